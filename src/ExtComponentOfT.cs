using System.Web.UI.WebControls;
namespace MVCnExt.Web.UI.Ext
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Text;
    using System.Web.UI;

    /// <summary>
    /// Summary description for ExtComponent.
    /// </summary>
    public abstract class ExtComponent<T> : ExtObservable
    {
        #region Methods and Events...

        #region GetScriptDescriptors
        /// <summary>
        /// When overridden in a derived class, returns client script component descriptors that describe the client component that should be created.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="T:System.Web.UI.ScriptDescriptor" /> objects that describe the client script components of a control.
        /// </returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            // The base must supply at least one descriptor; subclasses overwrite Type after this
            // method returns.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
            instanceProperties.Type = "Ext.Component";

            #region Add Properties

            // Every name must resolve on ExtComponent<T>; the error message names ExtJsComponent,
            // so look for it under that name in logs.
            string[] sProperties = new string[] { 
                    "allowDomMove",
                    "autoShow",
                    "cls",
                    "ctCls",
                    "disabledClass",
                    "hideMode",
                    "hideParent",
                    "plugins",
                    "stateEvents",
                    "stateId",
                    "stateful",
                    "style",
                    "xtype"
                                              };

            // Reflection uses the generic base type, so only members declared on or inherited by
            // ExtComponent<T> are found, not those added by subclasses.
            Type sType = typeof(ExtComponent<T>);
            PropertyInfo oPropertyInfo;
            object oPropertyValue;
            foreach (string sProperty in sProperties)
            {
                oPropertyInfo = sType.GetProperty(sProperty);
                if (oPropertyInfo == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtJsComponent.{0}'", sProperty));
                }
                oPropertyValue = oPropertyInfo.GetValue(this, null);
                if (oPropertyValue != null)
                {
                    // Strings and the xtype and hideMode names are quoted; plugins is script, an
                    // object or an array of objects, and is handed on unquoted like other values.
                    if (oPropertyValue is string && sProperty != "plugins" || oPropertyValue is xtype || oPropertyValue is hideMode)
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

            #region ExtJs Properties

            // renderTo, applyTo and contentEl share one rule. A value equal to this control's ID
            // (ignoring case) becomes this control's ClientID; any other value is resolved through
            // GetControlID. An empty value emits nothing.
            if (!string.IsNullOrEmpty(renderTo))
            {
                if (String.Compare(renderTo, this.ID, true) == 0)
                {
                    // ClientID is used rather than ID because the page naming container may prefix
                    // the rendered element id.
                    instanceProperties.AddPropertyBase("renderTo", string.Format("'{0}'", this.ClientID));
                }
                else
                {
					instanceProperties.AddPropertyBase("renderTo", GetControlID(renderTo).ToJsString());
                }
            }
            if (!string.IsNullOrEmpty(applyTo))
            {
                if (String.Compare(applyTo, this.ID, true) == 0)
                {
                    instanceProperties.AddPropertyBase("applyTo", string.Format("'{0}'", this.ClientID));
                }
                else
                {
					instanceProperties.AddPropertyBase("applyTo", GetControlID(applyTo).ToJsString());
                }
            }
            if (!string.IsNullOrEmpty(contentEl))
            {
                if (String.Compare(contentEl, this.ID, true) == 0)
                {
                    instanceProperties.AddPropertyBase("contentEl", string.Format("'{0}'", this.ClientID));
                }
                else
                {
					instanceProperties.AddPropertyBase("contentEl", GetControlID(contentEl).ToJsString());
                }
            }

            #endregion

            return descriptors;
        }
        #endregion

        #region CreateChildControls
        /// <summary>
        /// Called by the ASP.NET page framework to notify server controls that use composition-based implementation to create any child controls they contain in preparation for posting back or rendering.
        /// </summary>
        protected override void CreateChildControls()
        {
            // The base children are created first, then templated content panels are added for the
            // items.
            base.CreateChildControls();
            // Runs during child-control creation so the generated panels exist before rendering
            // and their ClientIDs are settled.
            CreateExtControls(items);
        }

        /// <summary>
        /// Creates the ext controls.
        /// </summary>
        /// <param name="list">The list.</param>
        public virtual void CreateExtControls(List<ExtComponent<T>> list)
        {
             // list is assumed non-null; items never is because its backing field is initialized.
             if (list.Count == 0)
                return;
            PropertyInfo oPropertyInfo;
            for (int i = 0; i < list.Count; i++)
            {
                // Looked up by name through reflection so any item type that exposes items or html
                // takes part without a shared interface.
                oPropertyInfo = list[i].GetType().GetProperty("items");
                if (oPropertyInfo != null && oPropertyInfo.GetValue(list[i], null) != null)
                {
                    // Recurses into nested items. Panels created deeper down are added to the
                    // nested component's own Controls, not to this one.
                    list[i].GetType().GetMethod("CreateExtControls").Invoke(list[i], new object[] { oPropertyInfo.GetValue(list[i], null) });
                }

                oPropertyInfo = list[i].GetType().GetProperty("html");
                if (oPropertyInfo != null)
                {
                    // The html property must be an ITemplate or the cast throws.
                    ITemplate template = (ITemplate)oPropertyInfo.GetValue(list[i],null);
                    if (template != null)
                    {
                        Panel panel = new Panel();
                        template.InstantiateIn(panel);
                        // The id combines the item's ID and its index, e.g. item "grid1" at index
                        // 2 gives "El_grid1_2", so two items with the same ID still get distinct
                        // panels.
                        panel.ID = string.Format("El_{0}_{1}", list[i].GetType().GetProperty("ID").GetValue(list[i], null), i);
                        // The panel must join the control tree before ClientID is read, so that
                        // the id carries the naming-container prefix.
                        this.Controls.Add(panel);
                        // contentEl is pointed at the generated panel, so the client component
                        // renders that markup. Any contentEl set earlier is overwritten.
                        list[i].GetType().GetProperty("contentEl").SetValue(list[i], panel.ClientID, null);
                    }
                }
            }
        }
        #endregion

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
        public List<ExtComponent<T>> items
        {
            // Read-only so markup can fill the list while the instance itself is never replaced.
            get { return _items; }  
        }
        private List<ExtComponent<T>> _items = new List<ExtComponent<T>>();
       
        #endregion
        #region applyTo
        /// <summary>
        /// An id, DOM node or Ext.Element indicating an element already present in the document that should be used as this component's target element. See specifyingApplyTo for details.
        /// </summary>
        public string applyTo {get;set;}
        #endregion

        #region contentEl
        /// <summary>
        /// An id or Ext.Element which will be the source of the render. See specifyingContent for details.
        /// </summary>
        public string contentEl {get;set;}
        #endregion

        #region allowDomMove
        /// <summary>
        /// Whether the component can move the Dom node when rendering (defaults to true).
        /// </summary>
        public bool? allowDomMove { get; set; }
        #endregion

        #region autoShow
        /// <summary>
        /// True if the component should check for hidden classes (e.g. 'x-hidden' or 'x-hide-display') and remove them on render (defaults to false).
        /// </summary>
        public bool? autoShow { get; set; }
        #endregion

        #region cls
        /// <summary>
        /// An optional extra CSS class that will be added to this component's Element (defaults to '').  This can be useful for adding customized styles to the component or any of its children using standard CSS rules.
        /// </summary>
        public string cls { get; set; }
        #endregion

        #region ctCls
        /// <summary>
        /// An optional extra CSS class that will be added to this component's container. This can be useful for adding customized styles to the container or any of its children using standard CSS rules. See efficientLayoutTips. Defaults to "" (empty string).
        /// </summary>
        public string ctCls { get; set; }
        #endregion
        #region disabledClass
        /// <summary>
        /// Allow the Component to specify an alternate disabled class. Only applies if the Component responds to enable/disable (defaults to "x-item-disabled").
        /// </summary>
        public Style disabledClass { get; set; }
        #endregion

        #region hideMode
        public hideMode? hideMode { get; set; }
        #endregion

        #region hideParent
        /// <summary>
        /// A flag to defer hiding/showing this Component to its parentNode if its owner Container is hiding/showing it as a unit.
        /// </summary>
        public bool? hideParent { get; set; }
        #endregion

        #region plugins
        /// <summary>
        /// An object or array of objects that will provide custom functionality for this component.  The only requirement for a valid plugin is that it contain an init method that accepts a reference of type Ext.Component.  When a component is created, if any plugins are available, the component will call the init method on each plugin, passing a reference to itself.  Each plugin can then call methods or respond to events on the component as needed to provide its functionality.
        /// </summary>
        public string plugins { get; set; }
        #endregion

        #region renderTo
        /// <summary>
        /// Render this component into the passed HTML element (defaults to undefined).
        /// </summary>
        public string renderTo { get; set; }
        #endregion

        #region stateEvents
        /// <summary>
        /// An array of events that, when fired, should trigger this component to save its state (defaults to none). These can be any types of events supported by this component, including browser or custom events (e.g., ['click','customerchange']).
        /// </summary>
        public string stateEvents { get; set; }
        #endregion

        #region stateId
        /// <summary>
        /// The unique id for this component to use for state management purposes (defaults to the component id if one was set, otherwise null if the component is using a generated id).
        /// </summary>
        public string stateId { get; set; }
        #endregion

        #region stateful
        /// <summary>
        /// A flag which causes the Component to attempt to restore the state of internal properties from a saved state on startup. The component must have either a stateId or id assigned for state to be managed. Auto-generated ids are not guaranteed to be stable across page loads and cannot be relied upon to save and restore the same state for a component.
        /// </summary>
        public bool? stateful { get; set; }
        #endregion

        #region style
        /// <summary>
        /// A custom style specification to be applied to this component's Element.  Should be a valid argument to Ext.Element#applyStyles.
        /// </summary>
        public Style style { get; set; }
        #endregion

        #region xtype
        public xtype? xtype { get; set; }
        #endregion

        #endregion
    }
}
