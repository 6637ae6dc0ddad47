using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Abstract checkbox base that emits an "Ext.form.CheckBox" configuration. Its properties
    /// mirror ExtCheckBox, but here Checked is a non-nullable bool.
    /// </summary>
    [Description("Single checkbox field. Can be used as a direct replacement for traditional checkbox fields. ")]
    public abstract class CheckBox : Field
    {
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
            // ScriptControlDescriptorBase. Otherwise the index or the cast throws.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();            
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            desc.Type = "Ext.form.CheckBox";
            var strings = new string[] { "boxLabel", "Checked", "checkedCls", "focusCls", "inputValue", "mouseDownCls", "overCls" };
            var type = typeof(CheckBox);
            foreach (var s in strings) {
                var property = type.GetProperty(s);
                if (property == null) {
                    throw new InvalidOperationException(string.Format("Property not found, '{0}.{1}'", "CheckBox", s));
                }
                var obj = property.GetValue(this, null);
                // Null values are omitted, and there is no DefaultValue fallback.
                if (obj != null) {
                    if (!(obj is String)) {
                        // Checked goes out as the client's "checked" (checked is a C# keyword).
                        desc.AddPropertyBase(s == "Checked" ? "checked" : s, obj);
                    } else {
                        // Strings are wrapped in single quotes, so a value of x becomes 'x'.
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
        public bool Checked 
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
        [Description("The CSS class to use when the control receives input focus (defaults to 'x-form-check-focus'). Note that this class applies to both checkboxes " + 
                     "and radio buttons and is added to the control's wrapper element.")]
        [DefaultValue("x-form-check-focus")]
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
    }
}
