/*
 * Configures an Ext.data.XmlReader on the client. GetScriptDescriptors makes sure a descriptor
 * exists and sets its client type. It then copies the record, successProperty and totalRecords
 * properties into the descriptor under their own names when they are not null, throwing if a
 * listed name has no public property.
 */
namespace MVCnExt.Web.UI.Ext
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary for ExtXMLReader
    /// </summary>
    public class ExtXMLReader : ExtReader
    {
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            // When ExtReader yields no descriptor, one is created with the fixed ID ctl00, so the
            // options below still have a target.
            if (descriptors.Count == 0)
            {
                descriptors.Add(new ExtScriptControlDescriptor("Ext.data.XmlReader", "ctl00"));
            }

            var descriptor = (ScriptControlDescriptorBase)descriptors[0];
            descriptor.Type = "Ext.data.XmlReader";

            string[] configOptions = new string[] { 
                "record", 
                "successProperty", 
                "totalRecords"
            };

            Type theType = typeof(ExtXMLReader);

            foreach (string configOption in configOptions)
            {
                PropertyInfo property = theType.GetProperty(configOption);
                if (property == null)
                {
                    throw new InvalidOperationException(
                        string.Format("Property not found, 'ExtXMLReader.{0}'", configOption));
                }

                object value = property.GetValue(this, null);

                if (value != null)
                {
                    // All three listed options are string properties, so each value that is set
                    // goes through ToJsString. The unquoted branch applies only to a non-string
                    // property added to the list.
                    if (value is string == false)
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
        /// Property names are used unchanged as client option keys, so renaming one changes the
        /// script output and must be matched in the option list in GetScriptDescriptors.
        /// </summary>
        [Description("The DomQuery path to the repeated element which contains record information.")]
        public string record { get; set; }

        [Description("Name of the property from which to retrieve the success attribute used by forms.")]
        public string successProperty { get; set; }
        
        [Description("The DomQuery path from which to retrieve the total number of records in the dataset. This is only needed if the whole dataset is not passed in one go, but is being paged from the remote server.")]
        public string totalRecords { get; set; }

        private List<ExtRecord> _fields = new List<ExtRecord>();
    }
}
