/*
 * Configures an Ext.DatePicker on the client. GetScriptDescriptors takes the first descriptor from
 * ExtComponent and sets its client type. It then copies each listed property that is not null into
 * the descriptor under the property's own name, throwing if a listed name has no public property.
 * Unlike the combo box, null properties are simply skipped; there is no fallback to DefaultValue
 * attributes.
 */
namespace MVCnExt.Web.UI.Ext
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Reflection;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary for ExtDatePicker
    /// </summary>
    public class ExtDatePicker : ExtComponent
    {
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            var descriptor = (ScriptControlDescriptorBase)descriptors[0];
            descriptor.Type = "Ext.DatePicker";

            // These names serve both as reflection lookups and as client option keys, so they must
            // match the properties below exactly.
            string[] configOptions = new string[] { 
                "cancelText", 
                "constrainToViewport", 
                "dayNames",
                "disabledDatesRE",
                "disabledDatesText",
                "disabledDays",
                "disabledDaysText",
                "format",
                "maxDate",
                "maxText",
                "minDate",
                "minText",
                "monthNames",
                "monthYearText",
                "nextText",
                "okText",
                "prevText",
                "startDay",
                "todayText",
                "todayTip"
            };

            Type theType = typeof(ExtDatePicker);

            foreach (string configOption in configOptions)
            {
                PropertyInfo property = theType.GetProperty(configOption);
                if (property == null)
                {
                    throw new InvalidOperationException(
                        string.Format("Property not found, 'Ext.DatePicker.{0}'", configOption));
                }

                object value = property.GetValue(this, null);

                if (value != null)
                {
                    // A DateTime becomes a client Date; bool? and int? values, the disabledDays,
                    // dayNames and monthNames arrays and the disabledDatesRE RegExp go through
                    // unquoted. Other strings are wrapped in single quotes.
                    if (value is DateTime)
                    {
                        DateTime date = (DateTime)value;
                        // The client Date constructor counts months from zero, hence Month - 1: a
                        // DateTime on the 15th of March becomes new Date(year, 2, 15). The time of
                        // day is dropped.
                        descriptor.AddPropertyBase(configOption, string.Format("new Date({0}, {1}, {2})", date.Year, date.Month - 1, date.Day));
                    }
                    else if (value is string == false || configOption == "disabledDays" || configOption == "dayNames" || configOption == "monthNames" || configOption == "disabledDatesRE")
                    {
                        descriptor.AddPropertyBase(configOption, value);
                    }
                    else
                    {
                        descriptor.AddPropertyBase(configOption, value.ToJsString());
                    }
                }
            }

            return descriptors;
        }

        /// <summary>
        /// Each property feeds the option of the same name in GetScriptDescriptors; leaving it null
        /// leaves that option out of the script.
        /// </summary>
        public string cancelText { get; set; }
        public bool? constrainToViewport { get; set; }
        public string dayNames { get; set; }
        public string disabledDatesRE { get; set; }
        public string disabledDatesText { get; set; }
        public string disabledDays { get; set; }
        public string disabledDaysText { get; set; }
        public string format { get; set; }
        public DateTime? maxDate { get; set; }
        public string maxText { get; set; }
        public DateTime? minDate { get; set; }
        public string minText { get; set; }
        public string monthNames { get; set; }
        public string monthYearText { get; set; }
        public string nextText { get; set; }
        public string okText { get; set; }
        public string prevText { get; set; }
        public int? startDay { get; set; }
        public string todayText { get; set; }
        public string todayTip { get; set; }
    }
}
