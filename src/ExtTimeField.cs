using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Provides a time input field with a time dropdown and automatic time validation.
    /// </summary>
    [Description("Provides a time input field with a time dropdown and automatic time validation.")]
    public class ExtTimeField : Field
    {
        #region Public Methods

        /// <summary>
        /// Adds no script files beyond those of the base field.
        /// </summary>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();

        }
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            // Create a script descriptor from our base class
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            // create our event handling script descriptor
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];
            // Type equates to the JavaScript class the control will be made from. Global namespace is fine
            descriptor.Type = "Ext.form.TimeField";

            // Loop properties exposed by attribute, these are the Config Options from the Ext.form.TimeField class
            string[] properties = {"format","increment","maxText","maxValue","minText","minValue"};
            // The names below must match public properties of this class exactly, or rendering
            // throws.
            Type t = typeof(ExtTimeField);
            foreach (string p in properties)
            {
                PropertyInfo pInfo = t.GetProperty(p);
                if (pInfo == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtTimeField.{0}'", p));
                }
                // An unset increment is null and left out, so the client's default of 15 applies.
                // DefaultValue only informs designers and does not set it.
                object value = pInfo.GetValue(this, null);
                if (value != null)
                {
                    if (!(value is string))
                    {
                        descriptor.AddPropertyBase(p, value);
                    }
                    else
                    {

                        // String options are quoted, so maxValue "5:00 PM" becomes '5:00 PM'. The
                        // DefaultValue on format does not assign it, so format is skipped while it
                        // is null.
                        descriptor.AddPropertyBase(p, value.ToJsString());
                    }
                }
            }

            // Returns the base descriptors with the first one retyped as Ext.form.TimeField.
            return descriptors;
        }

        #endregion Public Methods
        
        #region Public Properties
        /// <summary>
        /// The default date format string which can be overriden for localization support. The format must be valid according to Date.parseDate (defaults to 'm/d/y').
        /// </summary>
        [DefaultValue("MM/dd/yy"),
        Description("The default date format string which can be overriden for localization support. The format must be valid according to Date.parseDate (defaults to 'm/d/y').")]
        public string format { get; set; }

        /// <summary>
        /// The number of minutes between each time value in the list (defaults to 15).
        /// </summary>
        [Description("The number of minutes between each time value in the list (defaults to 15)."),
        DefaultValue(15)]
        public int? increment { get; set; }
        /// <summary>
        /// The error text to display when the time is after maxValue (defaults to 'The time in this field must be equal to or before {0}').
        /// </summary>
        [Description("The error text to display when the time is after maxValue (defaults to 'The time in this field must be equal to or before {0}').")]
        public string maxText { get; set; }
        /// <summary>
        /// The maximum allowed time. Can be either a Javascript date object or a string date in a valid format (defaults to null).
        /// </summary>
        [Description("The maximum allowed time. Can be either a Javascript date object or a string date in a valid format (defaults to null).")]
        public string maxValue { get; set; }
        /// <summary>
        /// The error text to display when the date in the cell is before minValue (defaults to 'The time in this field must be equal to or after {0}')
        /// </summary>
        [Description("The error text to display when the date in the cell is before minValue (defaults to 'The time in this field must be equal to or after {0}').")]
        public string minText { get; set; }
        /// <summary>
        /// The minimum allowed time. Can be either a Javascript date object or a string date in a valid format (defaults to null).
        /// </summary>
        [Description("The minimum allowed time. Can be either a Javascript date object or a string date in a valid format (defaults to null).")]
        public string minValue { get; set; }

        #endregion Public Properties

    }
}
