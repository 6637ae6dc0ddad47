using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Standard contentContainer used for grouping form fields.
    /// </summary>
    [Description("Standard contentContainer used for grouping form fields.")]
    public class ExtFieldSet : ExtComponent
    {
        /// <summary>
        /// Child components, written as the "items" array in list order.
        /// </summary>
        List<ExtComponent> _items = new List<ExtComponent>();
        /// <summary>
        /// Name/value pairs written as the "defaults" object literal.
        /// </summary>
        List<ConfigItem> _defaults = new List<ConfigItem>();

        List<ScriptReference> _references = new List<ScriptReference>();

        #region Methods

        /// <summary>
        /// Gets the <see cref="T:System.Web.UI.ScriptReference"></see> objects that refer to the script library for the control.
        /// </summary>
        /// <returns>An IEnumerable&lt;T&gt; object that contains the <see cref="T:System.Web.UI.ScriptReference"></see> objects for the control.</returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }


        /// <summary>
        /// Gets the client component script for the control.
        /// </summary>
        /// <returns>An object that contains the client component script for the control.</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            // Relies on the base returning at least one descriptor. An empty list throws
            // ArgumentOutOfRangeException here.
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];

            descriptor.Type = "Ext.form.FieldSet";
            
            // Each name must match a public property of ExtFieldSet exactly. A missing one throws
            // InvalidOperationException when the descriptors are built.
            string[] properties = new string[] { "autoHeight", "autoWidth", "checkboxName", "checkboxToggle", "itemCls", "labelWidth", "title", "style"};

            Type t = typeof(ExtFieldSet);
            System.Reflection.PropertyInfo p;
            object value;
            foreach (string name in properties)
            {
                p = t.GetProperty(name);
                if (p == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtFieldSet.{0}'", name));
                }

                value = p.GetValue(this, null);

                // Unset properties are left out, so the client-side defaults apply.
                if (value != null)
                {
                    // Non-strings such as autoHeight or labelWidth are passed as objects. Strings
                    // are quoted, so title "Contact" becomes 'Contact'.
                    if (!(value is string))
                    {

                        descriptor.AddPropertyBase(name, value);
                    }
                    else
                    {
                        descriptor.AddPropertyBase(name, value.ToJsString());
                    }
                }
            }

            // The items entry is omitted when there are no children.
            if (this.items.Count != 0)
            {
                StringBuilder sb = new StringBuilder("[");

                for (int i = 0; i < this.items.Count; i++)
                {
                    if (i != 0) { sb.Append(","); }

                    // Child descriptors are rebuilt on every call. Child references are appended
                    // to _references each time, so two calls add every reference twice.
                    IList<ScriptDescriptor> contentDescriptors = this.items[i].GetScriptDescriptors();
                    List<ScriptReference> contentReferences = this.items[i].GetScriptReferences();
                    
                    _references.AddRange(contentReferences);
                    
                    // Only the first descriptor of each child is written, in NewOnly form. It must
                    // be an ExtScriptControlDescriptor or the cast throws.
                    sb.Append(((ExtScriptControlDescriptor)contentDescriptors[0]).WriteScript(ScriptType.NewOnly));
                }
                sb.Append("]");
                descriptor.AddPropertyBase("items", sb);
            }

            // Produces an object literal with unquoted names and quoted values. Defaults width=200
            // and anchor=95% give "{width : '200',anchor : '95%'}".
            if (this.defaults.Count != 0)
            {
                StringBuilder sb = new StringBuilder("{");

                for (int i = 0; i < this.defaults.Count; i++)
                {
                    if (i != 0) { sb.Append(","); }
                    // Values are always emitted as quoted strings, so numbers and booleans reach
                    // the client as text.
                    sb.AppendFormat("{0} : {1}", this.defaults[i].name, this.defaults[i].value.ToJsString());
                }
                
                sb.Append("}");
                descriptor.AddPropertyBase("defaults", sb);
            }

            return descriptors;
        }

        /// <summary>
        /// The items' html templates are instantiated after the base children.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            InstantiateTemplate<ExtComponent>(items);
        }
        #endregion

        /// <summary>
        /// Filled from inner markup; the list itself is never replaced.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public virtual List<ExtComponent> items
        {
            get { return _items; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public List<ConfigItem> defaults
        {
            get { return _defaults; }
        }

        public string title
        {
            get;
            set;
        }


        /// <summary>
        /// True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.
        /// </summary>
        [Description("True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.")]
        public bool? autoHeight
        {
            get;
            set;
        }

        /// <summary>
        /// True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.
        /// </summary>
        [Description("True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.")]
        public bool? autoWidth
        {
            get;
            set;
        }


        /// <summary>
        /// True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.
        /// </summary>
        [Description("True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.")]
        public string checkboxName
        {
            get;
            set;
        }

        /// <summary>
        /// True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.
        /// </summary>
        [Description("True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.")]
        public bool? checkboxToggle
        {
            get;
            set;
        }


        /// <summary>
        /// A css class to apply to the x-form-items of fields. This property cascades to child containers.
        /// </summary>
        [Description("A css class to apply to the x-form-items of fields. This property cascades to child containers.")]
        public string itemCls
        {
            get;
            set;
        }

        /// <summary>
        /// The width of labels. This property cascades to child containers.
        /// </summary>
        [Description("The width of labels. This property cascades to child containers.")]
        [DefaultValue("75")]
        public Unit? labelWidth
        {
            get;
            set;
        }
    }
}
