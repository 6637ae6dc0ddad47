using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Server-side checkbox that emits an "Ext.form.Checkbox" configuration. Unlike ExtTextField,
    /// there is no DefaultValue fallback here. An unset (null) property is left out, so the
    /// DefaultValue attributes on the CSS class properties are never sent from this method.
    /// </summary>
    public class ExtCheckBox : Field
    {
        #region Public Members

        #region Override Methods

        /// <summary>
        /// Return ScriptReferences.
        /// Inherited from <see cref="IScriptReference"/>.
        /// </summary>
        /// <returns>ScriptReferences</returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        /// <summary>
        /// Return ScriptDescriptors.
        /// Inherited from <see cref="IScriptControl"/>.
        /// </summary>
        /// <returns>ScriptDescriptors</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            // Precondition: the base must return at least one descriptor, and the first must be a
            // ScriptControlDescriptorBase. Otherwise the index or the cast throws. Only that first
            // descriptor is changed.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();            
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            desc.Type = "Ext.form.Checkbox";
            // Each name must match a public property name exactly, because reflection lookup is
            // case-sensitive. Each name is also used unchanged as the config key, except
            // "Checked", which goes out as the client's "checked".
            var strings = new string[] { "boxLabel", "Checked", "checkedCls", "focusCls", "inputValue", "mouseDownCls", "overCls"};
            var type = typeof(ExtCheckBox);
            foreach(var s in strings) {
                var property = type.GetProperty(s);
                if (property == null) {
                  // Fails fast when this list and the property names drift apart, for example
                  // after a rename.
                  throw new InvalidOperationException(string.Format("Property not found, '{0}.{1}'", "ExtCheckbox", s));
                }
                var obj = property.GetValue(this, null);
                // Null means "not set" and the key is left out. Checked is bool?, so null is
                // omitted while an explicit false is sent.
                if (obj != null) {
                    if (!(obj is String)) {
                        // Non-string values, such as a boxed bool from Checked, are passed on as
                        // objects.
                        desc.AddPropertyBase(s == "Checked" ? "checked" : s, obj);
                    } else {
                        // Strings are wrapped in single quotes, so boxLabel = Agree is added as
                        // 'Agree'.
                        desc.AddPropertyBase(s, obj.ToJsString());
                    }
                }
            }
            return descriptors;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text that appears beside the checkbox (defaults to '').
        /// </summary>
        /// <value>Text</value>        
        [Description("The text that appears beside the checkbox (defaults to '').")]
        public string boxLabel 
        {
            get; set;
        }

        /// <summary>
        /// True if the the checkbox should render already checked (defaults to false).
        /// </summary>
        /// <value>Boolean</value>        
        [Description("True if the the checkbox should render already checked (defaults to false).")]
        public bool? Checked 
        {
            get; set;
        }

        /// <summary>
        /// The CSS class to use when the control is checked (defaults to 'x-form-check-checked'). Note that this class applies to both checkboxes
        /// and radio buttons and is added to the control's wrapper element.
        /// </summary>
        /// <value>CSS Class Name</value>
        [DefaultValue("x-form-check-checked")]
        [Description("The CSS class to use when the control is checked (defaults to 'x-form-check-checked'). Note that this class applies to both checkboxes " + 
                     "and radio buttons and is added to the control's wrapper element.")]
        public string checkedCls 
        {
            get; set;
        }
        
        /// <summary>
        /// The CSS class to use when the control receives input focus (defaults to 'x-form-check-focus'). Note that this class applies to both checkboxes
        /// and radio buttons and is added to the control's wrapper element.
        /// </summary>
        /// <value>CSS Class Name</value>
        [DefaultValue("x-form-check-focus")]
        [Description("The CSS class to use when the control receives input focus (defaults to 'x-form-check-focus'). Note that this class applies to both checkboxes " + 
                     "and radio buttons and is added to the control's wrapper element.")]
        public string focusCls
        {
            get; set;
        }

        /// <summary>
        /// The value that should go into the generated input element's value attribute (defaults to undefined, with no value attribute)
        /// </summary>
        /// <value>Value</value>        
        [Description("The value that should go into the generated input element's value attribute (defaults to undefined, with no value attribute)")]
        public string inputValue
        {
            get; set;
        }
        
        /// <summary>
        /// The CSS class to use when the control is being actively clicked (defaults to 'x-form-check-down'). Note that this class applies to both checkboxes
        /// and radio buttons and is added to the control's wrapper element.
        /// </summary>
        /// <value>CSS Class Name</value>
        [DefaultValue("x-form-check-down")]
        [Description("The CSS class to use when the control is being actively clicked (defaults to 'x-form-check-down'). Note that this class applies to both checkboxes " + 
                     "and radio buttons and is added to the control's wrapper element.")]
        public string mouseDownCls
        {
            get; set;
        }

        /// <summary>
        /// The CSS class to use when the control is hovered over (defaults to 'x-form-check-over'). Note that this class applies to both checkboxes
        /// and radio buttons and is added to the control's wrapper element.
        /// </summary>
        /// <value>CSS Class Name</value>
        [DefaultValue("x-form-check-over")]
        [Description("The CSS class to use when the control is hovered over (defaults to 'x-form-check-over'). Note that this class applies to both checkboxes " + 
                     "and radio buttons and is added to the control's wrapper element.")]
        public string overCls
        {
            get; set;
        }
        #endregion

        #endregion
    }
}
