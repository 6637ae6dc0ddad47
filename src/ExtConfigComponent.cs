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
    /// Summary description for ExtConfigComponent.
    /// </summary>
    public abstract class ExtConfigComponent : ExtConfigObservable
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
            // The base must return at least one descriptor; this mirrors ExtComponent<T> for
            // config-only components.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
            instanceProperties.Type = "Ext.Component";

            #region Add Properties

            // Each name must match a public property of ExtConfigComponent; an unknown name throws
            // during rendering.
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

            // Reflects on the declaring type, so subclass shadows of these names are not seen.
            Type sType = typeof(ExtConfigComponent);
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
                    // xtype and hideMode values are written as quoted strings from the enum name,
                    // e.g. a member panel becomes 'panel'. plugins is script, an object or an array
                    // of objects, and is passed as a raw value.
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
            return descriptors;
        }
        #endregion
        #endregion

        #region Properties...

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
        public string disabledClass { get; set; }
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
        public string style { get; set; }
        #endregion

        #region xtype
        public xtype? xtype { get; set; }
        #endregion
        #endregion
    }
}
