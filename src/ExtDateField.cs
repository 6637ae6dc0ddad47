using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Single radio field. Can be used as a direct replacement for traditional Radio controls.
    /// </summary>
    [Description("Single radio field. Can be used as a direct replacement for traditional Radio controls.")]
    public class ExtDateField : TriggerField
    {
        #region Public Properties
        
        /// <summary>
        /// Sent quoted when set; unset leaves the client default.
        /// </summary>
        [Description("Multiple date formats separated by \" | \" to try when parsing a user input value and it doesn't match the defined format ('MM/dd/yyyy|MM-dd-yy|MM-dd-yyyy|MM/dd|MM-dd|dd').")]
        public string altFormats
        {
            get; set;
        }

        /// <summary>
        /// An array of "dates" to disable, as strings. These strings will be used to build a dynamic regular expression so they are very powerful.
        /// </summary>
        /// <value>Array of due dates as strings</value>
        [Description("An array of \"dates\" to disable, as strings. These strings will be used to build a dynamic regular expression so they are very powerful.")]
        public string[] disabledDates
        {
            get; set;
        }

        /// <summary>
        /// The tooltip text to display when the date falls on a disabled date (defaults to 'Disabled').
        /// </summary>
        /// <value>Text</value>
        [Description("The tooltip text to display when the date falls on a disabled date (defaults to 'Disabled').")]
        public string disabledDatesText
        {
            get; set;
        }

        /// <summary>
        /// An array of days to disable, 0 based. For example, [0, 6] disables Sunday and Saturday (defaults to null).
        /// </summary>
        /// <value>String of days (leaded wiht '[' and delimited with ',')</value>
        [Description("An array of days to disable, 0 based. For example, [0, 6] disables Sunday and Saturday (defaults to null).")]
        public string disabledDays
        {
            get; set;
        }

        /// <summary>
        /// The tooltip to display when the date falls on a disabled day (defaults to 'Disabled').
        /// </summary>
        /// <value>Tooltip</value>
        [Description("The tooltip to display when the date falls on a disabled day (defaults to 'Disabled').")]
        public string disabledDaysText
        {
            get; set;
        }

        /// <summary>
        /// The tooltip to display when the date falls on a disabled day (defaults to 'Disabled').
        /// </summary>
        /// <value>Tooltip</value>
        [Description("The tooltip to display when the date falls on a disabled day (defaults to 'Disabled').")]
        public string format
        {
            get; set;
        }

        /// <summary>
        /// The error text to display when the date in the cell is after MaxValue (defaults to 'The date in this field must be before {MaxValue}').
        /// </summary>
        /// <value>Error text</value>
        [Description("The error text to display when the date in the cell is after MaxValue (defaults to 'The date in this field must be before {MaxValue}').")]
        public string maxText
        {
            get; set;
        }

        /// <summary>
        /// The maximum allowed date.
        /// </summary>
        /// <value>Date</value>
        [Description("The maximum allowed date.")]
        public DateTime? maxDate
        {
            get; set;
        }
        
        /// <summary>
        /// The error text to display when the date in the cell is before MinValue (defaults to 'The date in this field must be after {MinValue}').
        /// </summary>
        /// <value>Error text</value>
        [Description("The error text to display when the date in the cell is before MinValue (defaults to 'The date in this field must be after {MinValue}').")] 
        public string minText
        {
            get; set;
        }

        /// <summary>
        /// The minimum allowed date.
        /// </summary>
        /// <value>Date</value>
        [Description("The minimum allowed date.")]
        public DateTime? minDate
        {
            get; set;
        }

        /// <summary>
        /// The text to display on the cancel button.
        /// </summary>
        /// <value>Button label</value>
        [Description("The text to display on the cancel button.")]
        public string cancelText
        {
            get; set;
        }

        /// <summary>
        /// An array of textual day names which can be overriden for localization support (defaults to Date.dayNames).
        /// </summary>
        /// <value>Array of day name strings.</value>
        [Description("An array of textual day names which can be overriden for localization support (defaults to Date.dayNames).")]
        public string[] dayNames
        {
            get; set;
        }

        /// <summary>
        /// An array of textual month names which can be overriden for localization support (defaults to Date.monthNames).
        /// </summary>
        /// <value>Array of month name strings.</value>
        [Description("An array of textual month names which can be overriden for localization support (defaults to Date.monthNames).")]
        public string[] monthNames
        {
            get; set;
        }

        /// <summary>
        /// The header month selector tooltip (defaults to 'Choose a month (Control+Up/Down to move years)').
        /// </summary>
        /// <value>Tooltip</value>
        [Description("The header month selector tooltip (defaults to 'Choose a month (Control+Up/Down to move years)').")]
        public string monthYearText
        {
            get; set;
        }

        /// <summary>
        /// The next month navigation button tooltip (defaults to 'Next Month (Control+Right)').
        /// </summary>
        /// <value>Tooltip</value>
        [Description("The next month navigation button tooltip (defaults to 'Next Month (Control+Right)').")]
        [DefaultValue("Next Month (Control+Right)")]
        public string nextText
        {
            get; set;
        }

        /// <summary>
        /// The text to display on the ok button.
        /// </summary>
        /// <value>Button label</value>
        [Description("The text to display on the ok button.")]
        public string okText
        {
            get; set;
        }

        /// <summary>
        /// The previous month navigation button tooltip (defaults to 'Previous Month (Control+Left)').
        /// </summary>
        /// <value>Tooltip</value>
        [Description("The previous month navigation button tooltip (defaults to 'Previous Month (Control+Left)').")]
        [DefaultValue("Previous Month (Control+Left)")]
        public string prevText
        {
            get; set;
        }

        /// <summary>
        /// Day index at which the week should begin, 0-based (defaults to 0, which is Sunday).
        /// </summary>
        /// <value>Day index</value>
        [Description("Day index at which the week should begin, 0-based (defaults to 0, which is Sunday).")]
        [DefaultValue(0)]
        public int? startDay
        {
            get; set;
        }

        /// <summary>
        /// The text to display on the button that selects the current date (defaults to 'Today').
        /// </summary>
        /// <value>Button label</value>
        [Description("The text to display on the button that selects the current date (defaults to 'Today').")]
        [DefaultValue("Today")]
        public string todayText
        {
            get; set;
        }

        /// <summary>
        /// The tooltip to display for the button that selects the current date (defaults to '{current date} (Spacebar)').
        /// </summary>
        /// <value>Tooltip</value>
        [Description("The tooltip to display for the button that selects the current date (defaults to '{current date} (Spacebar)').")]
        [DefaultValue("{current date} (Spacebar)")]
        public string todayTip
        {
            get; set;
        }
        #endregion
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
            // The base chain (ExtTextField, then TriggerField) adds its properties first,
            // including ExtTextField's defaults. This method then replaces the type and appends
            // the date settings.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();            
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            desc.Type = "Ext.form.DateField";
            // Only these names are sent. disabledDates, dayNames and monthNames are not listed, so
            // they do not reach the config from this method. Each name must match a property
            // exactly.
            var strings = new string[] { "altFormats", "disabledDatesText", "disabledDays", "disabledDaysText", "format", "maxText", "maxDate", "minText", "minDate",
                                         "cancelText", "monthYearText", "nextText", "okText", "prevText", "startDay", "todayText", "todayTip" };
            var type = typeof(ExtDateField);
            foreach(var s in strings) {
                var property = type.GetProperty(s);
                if (property == null) {
                  // Fails fast when this list and the property names drift apart.
                  throw new InvalidOperationException(string.Format("Property not found, '{0}.{1}'", "ExtDateField", s));
                }
                var obj = property.GetValue(this, null);
                // Unset string properties are omitted. Nothing here falls back to DefaultValue.
                if (obj != null) {
                    // DateTime values are quoted like strings, in the server's current culture,
                    // so the text of maxDate and minDate depends on that culture.
                    if (!(obj is String || obj is DateTime) || s == "disabledDays") {
                        // Non-string values are passed on as objects. disabledDays is an array,
                        // so "[0,6]" goes out as written.
                        desc.AddPropertyBase(s, obj);
                    } else {
                        desc.AddPropertyBase(s, obj.ToJsString());
                    }
                }
            }
            return descriptors;
        }

        #endregion
    }
}
