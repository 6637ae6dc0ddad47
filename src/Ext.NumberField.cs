using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;

namespace MVCnExt.Web.UI.Ext {
#if !NOT_VS2010
    [ToolboxItem(false)]
#endif
    [Description("Numeric text field that provides automatic keystroke filtering and numeric validation.")]
    public class ExtNumberField : ExtTextField {

        public override List<ScriptReference> GetScriptReferences() {
            return base.GetScriptReferences();
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors() {
            IList<ScriptDescriptor> l = base.GetScriptDescriptors();

            ScriptControlDescriptorBase d = (ScriptControlDescriptorBase)l[0];
            d.Type = "Ext.form.NumberField";

            string[] arr = { "allowDecimals", "allowNegative", "baseChars", "decimalPrecision", "decimalSeparator",  "maxText", "maxValue", "growMin", "minText", "minValue", "nanText" };

            Type t = typeof(ExtNumberField);
            foreach (string s in arr) {
                PropertyInfo pi = t.GetProperty(s);
                if (pi == null) {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtNumberField.{0}'", s));
                }

                object o = pi.GetValue(this, null);

                if (o != null) {
                    if (!(o is string)) {
                        d.AddPropertyBase(s, o);
                    }
                    else {
                        d.AddPropertyBase(s, o.ToJsString());
                    }
                }
            }

            return l;
        }

        [
        DefaultValue(true),
        Description("False to disallow decimal values (defaults to true)."),
        ]
        public bool? allowDecimals {
            get;
            set;
        }

        [
        DefaultValue(true),
        Description("False to prevent entering a negative sign (defaults to true)."),
        ]
        public bool? allowNegative {
            get;
            set;
        }

        [
        Description("The base set of characters to evaluate as valid numbers (defaults to '0123456789')."),
        DefaultValue("0123456789"),
        ]
        public string baseChars {
            get;
            set;
        }

        [
        Description("The maximum precision to display after the decimal separator (defaults to 2)."),
        DefaultValue(2),
        ]
        public int? decimalPrecision {
            get; set;
        }

        [
        Description("Character(s) to allow as the decimal separator (defaults to '.')."),
        DefaultValue("."),
        ]
        public string decimalSeparator {
            get; set;
        }

        [
        Description("Error text to display if the maximum value validation fails (defaults to 'The maximum value for this field is {maxValue}')."),
        DefaultValue("The maximum value for this field is {maxValue}"),
        ]
        public string maxText {
            get;
            set;
        }
        
        [
        Description("The maximum allowed value (defaults to Double.MaxValue)"),
        DefaultValue(Double.MaxValue),
        ]
        public double? maxValue {
            get;
            set;
        }

        [
        Description("Error text to display if the minimum value validation fails (defaults to 'The minimum value for this field is {minValue}')."),
        DefaultValue("The minimum value for this field is {minValue}"),
        ]
        public string minText {
            get;
            set;
        }

        [
        Description("The minimum allowed value (defaults to Double.MinValue)"),
        DefaultValue(Double.MinValue),
        ]
        public double? minValue {
            get;
            set;
        }

        [
        Description("Error text to display if the value is not a valid number. For example, this can happen if a valid character like '.' or '-' is left in the field with no number (defaults to '{value} is not a valid number')."),
        DefaultValue("{value} is not a valid number"),
        ]
        public string nanText {
            get;
            set;
        }
    }
}
