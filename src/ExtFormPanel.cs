using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Summary description for ExtFormPanel.
    /// </summary>
    public class ExtFormPanel : ExtComponent
    {
        #region Methods and Events...
        /// <summary>
        /// Backing lists are created up front so items and buttons are never null.
        /// </summary>
        private List<ExtComponent> _items = new List<ExtComponent>();
        private List<ExtComponent> _buttons = new List<ExtComponent>();
        /// <summary>
        /// Collects the references of the items and buttons during GetScriptDescriptors.
        /// GetScriptReferences returns the base list followed by these collected references.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();
        #region GetScriptReferences
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }
        #endregion
        #region GetScriptDescriptors
        /// <summary>
        /// When overridden in a derived class, returns client script component descriptors that describe the client component that should be created.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="T:System.Web.UI.ScriptDescriptor" /> objects that describe the client script components of a control.
        /// </returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            // The base must return at least one descriptor or the index below throws.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
			
			ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
			instanceProperties.Type = "Ext.form.FormPanel";
            #region Add Properties

            // The panel settings and the layout settings that its fields take over.
            string[] sProperties = new string[]{                   
                    "border",
                    "bodyStyle",
                    "elementStyle", "labelSeparator", "labelStyle", "hideLabels", "itemCls", "labelPad", "labelWidth"
                    };

            Type sType = typeof(ExtFormPanel);
            PropertyInfo oPropertyInfo;
            object oPropertyValue;
            foreach (string sProperty in sProperties)
            {
                oPropertyInfo = sType.GetProperty(sProperty);
                if (oPropertyInfo == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtFormPanel.{0}'", sProperty));
                }
                // border is a non-nullable bool, so it is never null and is always written, false
                // included.
                oPropertyValue = oPropertyInfo.GetValue(this, null);
                if (oPropertyValue != null)
                {
                    if (oPropertyValue is string)
                    {
                        instanceProperties.AddPropertyBase(sProperty, oPropertyValue.ToJsString());
                    }
                    else
                    {
                        instanceProperties.AddPropertyBase(sProperty, oPropertyValue);
                    }
                }
            }
            #endregion

            #region items
            // Items are written as a JavaScript array of constructor calls (NewOnly), e.g. [new
            // X({...}),new Y({...})].
            if (items.Count != 0)
            {
                StringBuilder sbItems;
                sbItems = new StringBuilder("[");
                for (int i = 0; i < items.Count; i++)
                {
                    if (i != 0)
                    {
                        sbItems.Append(",");
                    }
                    // Each item builds its own descriptor; the cast assumes it is an
                    // ExtScriptControlDescriptor.
                    IList<ScriptDescriptor> descriptor = items[i].GetScriptDescriptors();
                    List<ScriptReference> referenceList = items[i].GetScriptReferences();
                    _references.AddRange(referenceList);
                    sbItems.Append(((ExtScriptControlDescriptor)descriptor[0]).WriteScript(ScriptType.NewOnly));
                }
                sbItems.Append("]");
                // The array text is passed unquoted so it is emitted as script.
                instanceProperties.AddPropertyBase("items", sbItems);
            }
            #endregion

            #region buttons
            // The null check cannot fail because buttons returns an initialized list; an empty
            // list simply emits no key.
            if (buttons != null && buttons.Count != 0)
            {
                StringBuilder sbButtons;
                sbButtons = new StringBuilder("[");
                for (int i = 0; i < buttons.Count; i++)
                {
                    if (i != 0)
                    {
                        sbButtons.Append(",");
                    }
                    IList<ScriptDescriptor> descriptor = buttons[i].GetScriptDescriptors();
                    List<ScriptReference> referenceList = buttons[i].GetScriptReferences();
                    _references.AddRange(referenceList);
                    sbButtons.Append(((ExtScriptControlDescriptor)descriptor[0]).WriteScript(ScriptType.NewOnly));
                }
                sbButtons.Append("]");

                instanceProperties.AddPropertyBase("buttons", sbButtons);
            }
            #endregion

            return descriptors;
        }
        #endregion

        /// <summary>
        /// The items' html templates are instantiated after the base children.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            InstantiateTemplate<ExtComponent>(items);
        }
        #endregion

        #region Properties...

        #region items
        /// <summary>
        /// Gets the items.
        /// </summary>
        /// <value>The items.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual List<ExtComponent> items
        {
            get { return _items; }
        }
        #endregion

        #region buttons
        /// <summary>
        /// Gets the buttons.
        /// </summary>
        /// <value>The buttons.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual List<ExtComponent> buttons
        {
            get { return _buttons; }
        }
        #endregion
        #region bodyStyle
        /// <summary>
        /// Gets or sets the body style.
        /// </summary>
        /// <value>The body style.</value>
        public string bodyStyle { get; set; }
        #endregion

        #region border
        /// <summary>
        /// Gets or sets the border.
        /// </summary>
        /// <value>The border.</value>
        public bool border { get; set; }
        #endregion

        #region elementStyle
        /// <summary>
        /// Gets or sets the element style.
        /// </summary>
        /// <value>The element style.</value>
        [Description("A CSS style specification string to add to each field element in this layout (defaults to '').")]
        public string elementStyle { get; set; }
        #endregion

        #region labelSeparator
        /// <summary>
        /// Gets or sets the label separator.
        /// </summary>
        /// <value>The label separator.</value>
        [Description("The standard separator to display after the text of each form label (defaults to a colon ':'). To turn off separators for all fields in this layout by default specify empty string '' (if the labelSeparator value is explicitly set at the field level, those will still be displayed).")]
        public string labelSeparator { get; set; }
        #endregion

        #region labelStyle
        /// <summary>
        /// Gets or sets the label style.
        /// </summary>
        /// <value>The label style.</value>
        [Description("A CSS style specification string to add to each field label in this layout (defaults to '').")]
        public string labelStyle { get; set; }
        #endregion

        #region hideLabels
        /// <summary>
        /// Gets or sets a value indicating whether [hide labels].
        /// </summary>
        /// <value><c>true</c> if [hide labels]; otherwise, <c>false</c>.</value>
        [Description("True to hide field labels by default (defaults to false).")]
        public bool? hideLabels { get; set; }
        #endregion

        #region itemCls
        /// <summary>
        /// Gets or sets the item CSS.
        /// </summary>
        /// <value>The item CSS.</value>
        [Description("A CSS class to add to the div wrapper that contains each field label and field element (the default class is 'x-form-item' and itemCls will be added to that)")]
        public string itemCls { get; set; }
        #endregion

        #region labelPad
        /// <summary>
        /// Gets or sets the label pad.
        /// </summary>
        /// <value>The label pad.</value>
        [Description("The default padding in pixels for field labels (defaults to 5). labelPad only applies if labelWidth is also specified, otherwise it will be ignored.")]
        public int? labelPad { get; set; }
        #endregion

        #region labelWidth
        /// <summary>
        /// Gets or sets the width of the label.
        /// </summary>
        /// <value>The width of the label.</value>
        [Description("The default width in pixels of field labels (defaults to 100).")]
        public Unit? labelWidth { get; set; }
        #endregion

        #endregion
    }
}
