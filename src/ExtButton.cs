/*
 * Builds the client script configuration for a button. GetScriptDescriptors takes the first
 * descriptor from the base class, sets its client type, and copies each listed property that is
 * not null into it by reflection. When a menu is set, the menu builds its own descriptor, which is
 * written as nested config under the key menu, and its script references are gathered into the
 * instance list that GetScriptReferences adds after the base references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    public class ExtButton : ExtComponent
    {
        /// <summary>
        /// This list is kept per instance. GetScriptReferences returns the base references followed
        /// by it. The menu's references are appended only while GetScriptDescriptors runs, so they
        /// appear only after descriptors have been built.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();

        #region Override Methods

        /// <summary>
        /// Return ScriptReferences, including those collected from the menu.
        /// Inherited from <see cref="IScriptReference"/>.
        /// </summary>
        /// <returns>ScriptReferences</returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        /// <summary>
        /// Return ScriptDescriptors.
        /// Inherited from <see cref="IScriptControl"/>.
        /// </summary>
        /// <returns>ScriptDescriptors</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            // Assumes the base returns at least one descriptor and that the first is a
            // ScriptControlDescriptorBase; otherwise the index or the cast throws.
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            desc.Type = "Ext.Button";
            // Each name must match a public property exactly, since the reflection lookup is
            // case-sensitive, and is used unchanged as the config key. For example, text = Save is
            // added under the key text with the value from ToJsString.
            var strings = new string[] { "allowDepress", "clickEvent", "disabled", "enableToggle", "handleMouseEvents", "handler", "hidden", "icon",
                                         "iconCls", "menuAlign", "minWidth", "pressed", "repeat", "scope", "tabIndex", "template", "text",
                                         "toggleGroup", "toggleHandler", "tooltip", "tooltipType", "type" };
            var type = typeof(ExtButton);
            foreach (var s in strings) {
                var property = type.GetProperty(s);
                // A listed name with no property stops the whole build with
                // InvalidOperationException, so renaming a property means renaming its entry
                // above.
                if (property == null) {
                    throw new InvalidOperationException(string.Format("Property not found, '{0}.{1}'", "ExtJsButton", s));
                }
                // An unset bool?, int? or Unit? boxes to null and is skipped, so the client keeps
                // its own default.
                var obj = property.GetValue(this, null);
                if (obj != null) {
                    if (!(obj is String) || s == "handler" || s == "toggleHandler" || s == "scope") {
                        // Non-string values are passed on as objects. This covers the bool? flags,
                        // tabIndex, and minWidth as a Unit. The function settings and scope are
                        // written as given.
                        desc.AddPropertyBase(s, obj);
                    } else {
                        desc.AddPropertyBase(s, obj.ToJsString());
                    }
                }
            }
            if (menu != null) {
                // Only the menu's first descriptor is used, and it must be a
                // ScriptControlDescriptorBase.
                ScriptControlDescriptorBase menuDesc = (ScriptControlDescriptorBase)menu.GetScriptDescriptors()[0];
                // The list is never cleared, so each call with a menu appends the menu's
                // references again.
                _references.AddRange(menu.GetScriptReferences());
                // The menu's script is written in ConfigOnly form and added as the value of the
                // menu key.
                desc.AddPropertyBase("menu", menuDesc.WriteScript(ScriptType.ConfigOnly));
            }
            // The returned list is the one from the base, with its first descriptor changed in
            // place.
            return descriptors;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sent when set; unset leaves the client default.
        /// </summary>
        public bool? allowDepress
        {
            get; set;
        }

        public string clickEvent
        {
            get; set;
        }

        public bool? disabled
        {
            get; set;
        }

        public bool? enableToggle
        {
            get; set;
        }

        public bool? handleMouseEvents
        {
            get; set;
        }

        public string handler
        {
            get; set;
        }

        public bool? hidden
        {
            get; set;
        }

        public string icon
        {
            get; set;
        }

        public string iconCls
        {
            get; set;
        }

        /// <summary>
        /// These attributes let the menu be declared as inner content of the button's markup and
        /// saved by the designer by its contents.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ExtMenu menu
        {
            get; set;
        }

        public string menuAlign
        {
            get; set;
        }

        public Unit? minWidth
        {
            get; set;
        }

        public bool? pressed
        {
            get; set;
        }

        public bool? repeat
        {
            get; set;
        }

        public string scope
        {
            get; set;
        }

        public int? tabIndex
        {
            get; set;
        }

        public string template
        {
            get; set;
        }

        public string text
        {
            get; set;
        }

        public string toggleGroup
        {
            get; set;
        }

        public string toggleHandler
        {
            get; set;
        }

        public string tooltip
        {
            get; set;
        }

        public string tooltipType
        {
            get; set;
        }

        public string type
        {
            get; set;
        }

        #endregion
    }
}
