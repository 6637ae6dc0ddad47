using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Server-side text field that emits an "Ext.form.TextField" configuration. Unlike the checkbox
    /// controls, an unset property falls back to its declared DefaultValue before it is sent.
    /// </summary>
    public class ExtTextField : Field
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
            // ScriptControlDescriptorBase. Subclasses rely on this method having added the
            // properties below before they overwrite Type.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();            
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            desc.Type = "Ext.form.TextField";
            // Only names listed here are sent. Each must match a public property name exactly, and
            // each becomes the config key unchanged.
            var strings = new string[] { "allowBlank", "blankText", "disableKeyFilter", "emptyClass", "emptyText", "grow", "growMax", "growMin",  
                                         "maskRe", "maxLength", "maxLengthText", "regex", "regexText", "selectOnFocus", "truncate", "validator", 
                                         "vtype", "vtypeText", "enableKeyEvents", "inputType" };
            Type type = typeof(ExtTextField);
            foreach(var s in strings) {
                System.Reflection.PropertyInfo property = type.GetProperty(s);
                if (property == null) {
                  // Fails fast when this list and the property names drift apart.
                  throw new InvalidOperationException(string.Format("Property not found, '{0}.{1}'", "ExtTextField", s));
                }
                object value = property.GetValue(this, null);
                // The fallback runs only for null. An explicitly set value, including false or an
                // empty string, is sent as it is.
                if (value == null) {
                    // The attributes come from TypeDescriptor, which sees the DefaultValue
                    // attributes declared on the properties. The name is known to exist because
                    // reflection has just found it.
                    System.ComponentModel.AttributeCollection attributes = TypeDescriptor.GetProperties(this)[s].Attributes;
                    DefaultValueAttribute defaultValueAttribute = (DefaultValueAttribute)attributes[typeof(DefaultValueAttribute)];
                    // A property with no DefaultValue stays null and is omitted below.
                    if (defaultValueAttribute != null) {
                        // Because of this fallback, allowBlank (true), truncate (true), growMax
                        // (Unit "800") and growMin (Unit "30") are always present in the config,
                        // even when never set, as is inputType, which is never null. The Unit
                        // defaults are converted from their strings by DefaultValueAttribute.
                        value = defaultValueAttribute.Value;
                    }
                }
                // Null after the fallback means the key is left out entirely.
                if (value != null) {
                    if (!(value is String || value is InputType) || s == "regex" || s == "maskRe" || s == "validator") {
                        // Non-string values, such as bool?, int? for maxLength, or Unit for
                        // growMin and growMax, are passed on as objects. regex, maskRe and
                        // validator are a RegExp and a function, so they go out as written.
                        desc.AddPropertyBase(s, value);
                    } else {
                        // Every other string, and the inputType name, is wrapped in single quotes.
                        // For example, vtype = email is added as 'email'.
                        desc.AddPropertyBase(s, value.ToJsString());
                    }
                }
            }
            return descriptors;
        }   

        #endregion

        #region Properties

        /// <summary>
        /// False to validate that the value length > 0 (defaults to true).
        /// </summary>
        /// <value>Flag</value>
        [DefaultValue(true)]
        [Description("False to validate that the value length > 0 (defaults to true).")]
        public bool? allowBlank
        {
            get; set;
        }
        
        /// <summary>
        /// Error text to display if the allow blank validation fails (defaults to 'This field is required').
        /// </summary>
        /// <value>Error text</value>        
        [Description("Error text to display if the allow blank validation fails (defaults to 'This field is required').")]
        public string blankText
        {
            get; set;
        }

        /// <summary>
        /// True to disable input keystroke filtering (defaults to false).
        /// </summary>
        /// <value>Flag</value>
        [Description("True to disable input keystroke filtering (defaults to false).")]
        public bool? disableKeyFilter
        {
            get; set;
        }

        /// <summary>
        /// The CSS class to apply to an empty field to style the emptyText (defaults to 'x-form-empty-field'). This class is automatically added and 
        /// removed as needed depending on the current field value.
        /// </summary>
        /// <value>CSS class name</value>
        [Description("The CSS class to apply to an empty field to style the emptyText (defaults to 'x-form-empty-field'). This class is automatically added and " + 
                     "removed as needed depending on the current field value.")]
        public string emptyClass
        {
            get; set;
        }

        /// <summary>
        /// The default text to display in an empty field (defaults to null).
        /// </summary>
        /// <value>Text</value>
        [Description("The default text to display in an empty field (defaults to null).")]
        public string emptyText
        {
            get; set;
        }

        /// <summary>
        /// True to enable the proxying of key events for the HTML input field (defaults to false)
        /// </summary>
        /// <value>Flag</value>
        [Description("True to enable the proxying of key events for the HTML input field (defaults to false)")]
        public bool? enableKeyEvents
        {
            get; set;
        }

        /// <summary>
        /// True if this field should automatically grow and shrink to its content (defaults to false).
        /// </summary>
        /// <value>Flag</value>
        [Description("True if this field should automatically grow and shrink to its content (defaults to false).")]
        public bool? grow
        {
            get; set;
        }

        /// <summary>
        /// The maximum width to allow when grow = true (defaults to 800).
        /// </summary>
        /// <value>Unit</value>
        [Description("The maximum width to allow when grow = true (defaults to 800).")]
        [DefaultValue(typeof(Unit), "800")]
        public Unit? growMax
        {
            get; set;
        }

        /// <summary>
        /// The minimum width to allow when grow = true (defaults to 30).
        /// </summary>
        /// <value>Unit</value>                
        [DefaultValue(typeof(Unit), "30")]
        [Description("The minimum width to allow when grow = true (defaults to 30).")]
        public Unit? growMin
        {
            get; set;
        }

        /// <summary>
        /// An input mask regular expression that will be used to filter keystrokes that don't match (defaults to null).
        /// </summary>
        /// <value>Regular expression.</value>
        [Description("An input mask regular expression that will be used to filter keystrokes that don't match (defaults to null).")]
        public string maskRe
        {
            get; set;
        }

        /// <summary>
        /// The type attribute for input fields. 
        /// </summary>
        /// <value>Input type.</value>
        [Description("The type attribute for input fields.")]
        [DefaultValue(InputType.text)]
        public InputType inputType
        {
            get; set;
        }
        /// <summary>
        /// Maximum input field length allowed (defaults to Number.MAX_VALUE).
        /// </summary>
        /// <value>Value</value>
        [Description("Maximum input field length allowed (defaults to Number.MAX_VALUE).")]
        public int? maxLength
        {
            get; set;
        }

        /// <summary>
        /// Error text to display if the maximum length validation fails (defaults to 'The maximum length for this field is {maxLength}').
        /// </summary>
        /// <value>Error Text</value> 
        [Description("Error text to display if the maximum length validation fails (defaults to 'The maximum length for this field is {maxLength}').")]
        public string maxLengthText
        {
            get; set;
        }

        /// <summary>
        /// A JavaScript RegExp object to be tested against the field value during validation (defaults to null). If available, this regex will be
        /// evaluated only after the basic validators all return true, and will be passed the current field value. If the test fails, the field will
        /// be marked invalid using RegexText.
        /// </summary>
        /// <value>Regular Expression</value>
        [Description("A JavaScript RegExp object to be tested against the field value during validation (defaults to null). If available, this regex will be " + 
                     "evaluated only after the basic validators all return true, and will be passed the current field value. If the test fails, the field will " +
                     "be marked invalid using RegexText.")]
        public string regex
        {
            get; set;
        }

        /// <summary>
        /// The error text to display if regex is used and the test fails during validation (defaults to '').
        /// </summary>
        /// <value>Error Text</value> 
        [Description("The error text to display if regex is used and the test fails during validation (defaults to '').")]
        public string regexText
        {
            get; set;
        }

        /// <summary>
        /// True to automatically select any existing field text when the field receives input focus (defaults to false).
        /// </summary>
        /// <value>Flag</value>
        [Description("True to automatically select any existing field text when the field receives input focus (defaults to false).")]
        public bool? selectOnFocus
        {
            get; set;
        }

        /// <summary>
        /// If MaxLength property has been set, more characters than the MaxLength can be entered if Truncate='false'. If 'false', then a validation error
        /// is rendered if more characters entered (or pasted) than the MaxLength property. Default value is 'true'.
        /// </summary>
        /// <value>Flag</value>
        [Description("If MaxLength property has been set, more characters than the MaxLength can be entered if Truncate='false'. " +
                     "If 'false', then a validation error is rendered if more characters entered (or pasted) than the MaxLength property. " + 
                     "Default value is 'true'.")]
        [DefaultValue(true)]
        public bool? truncate
        {
            get; set;
        }
        
        /// <summary>
        /// A custom validation function to be called during field validation (defaults to null). If available, this function will be called only
        /// after the basic validators all return true, and will be passed the current field value and expected to return boolean true if the value is
        /// valid or a string error message if invalid.
        /// </summary>
        /// <value>Validation function.</value>
        [Description("A custom validation function to be called during field validation (defaults to null). If available, this function will be called only " + 
                     "after the basic validators all return true, and will be passed the current field value and expected to return boolean true if the value is " + 
                     "valid or a string error message if invalid.")]
        public string validator
        {
            get; set;
        }

        /// <summary>
        /// A validation type name as defined in Ext.form.VTypes (defaults to null).
        /// </summary>
        /// <value>Validation type</value>
        [Description("A validation type name as defined in Ext.form.VTypes (defaults to null).")]
        public string vtype
        {
            get; set;
        }

        /// <summary>
        /// A custom error message to display in place of the default message provided for the vtype currently set for this field (defaults to '').
        /// Only applies if vtype is set, else ignored.
        /// </summary>
        /// <value>Error text</value>
        [Description("A custom error message to display in place of the default message provided for the vtype currently set for this field (defaults to ''). " + 
                     "Only applies if vtype is set, else ignored.")]
        public string vtypeText
        {
            get; set;
        }


        #endregion
    }
}
