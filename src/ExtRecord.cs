using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// One field definition in a record layout, as listed in ExtSimpleStore.fields.
    /// </summary>
    public class ExtRecord : ExtConfig
    {
        #region Methods


        /// <summary>
        /// Gets the client component script for the control.
        /// </summary>
        /// <returns>An object that contains the client component script for the control.</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            if (descriptors.Count == 0)
            {
                // Guarantees that descriptors[0] exists. The type is set again on the next
                // statement.
                descriptors.Add(new ExtScriptControlDescriptor("Ext.grid.ColumnModel", "ctl00"));
            }
            
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];
            descriptor.Type = "Ext.grid.ColumnModel";

            // Each name must match a public property of ExtRecord exactly. A missing one throws
            // InvalidOperationException.
            string[] properties = new string[] { "name", "mapping", "type", "sortType", "sortDir", "dateFormat", "defaultValue" };

            Type t = typeof(ExtRecord);
            System.Reflection.PropertyInfo p;
            object value;
            foreach (string name in properties)
            {
                p = t.GetProperty(name);
                if (p == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtRecord.{0}'", name));
                }

                value = p.GetValue(this, null);

                // The property type is a non-nullable recordType, so it is always written. The
                // other properties are written only when set.
                if (value != null)
                {
                    // sortType goes out by its client function name ('asFloat'), sortDir quoted as
                    // it is ('DESC').
                    if (value is sortType)
                    {
                        descriptor.AddPropertyBase(name, String.Format("'{0}'", value.ToExtString()));
                    }
                    else if (!(value is string) && !(value is recordType) && !(value is sortDirection))
                    {
                        descriptor.AddPropertyBase(name, value);
                    }
                    else
                    {
                        if (value is recordType)
                        {
                            // The enum name is lowercased and quoted, so recordType.Auto becomes
                            // 'auto'. ToLower uses the current culture.
                            descriptor.AddPropertyBase(name, String.Format("'{0}'", value.ToString().ToLower()));
                        }
                        else
                        { 
                            descriptor.AddPropertyBase(name, value.ToJsString());
                        }
                    }
                }
            }

            return descriptors;
        }
        #endregion


        /// <summary>
        /// The name by which the field is referenced within the Record. This is referenced by, for example the DataIndex property in column definition objects passed to ColumnModel
        /// </summary>
        [Description("The name by which the field is referenced within the Record. This is referenced by, for example the DataIndex property in column definition objects passed to ColumnModel")]
        public string name
        {
            get;
            set;
        }


        /// <summary>
        /// (Optional) A path specification for use by the Reader implementation that is creating the Record to access the data value from the data object. If an JsonReader is being used, then this is a string containing the javascript expression to reference the data relative to the Record item's root. If an XmlReader is being used, this is an Ext.DomQuery path to the data item relative to the Record element. If the mapping expression is the same as the field name, this may be omitted.
        /// </summary>
        [Description("(Optional) A path specification for use by the Reader implementation that is creating the Record to access the data value from the data object. If an JsonReader is being used, then this is a string containing the javascript expression to reference the data relative to the Record item's root. If an XmlReader is being used, this is an Ext.DomQuery path to the data item relative to the Record element. If the mapping expression is the same as the field name, this may be omitted.")]
        public string mapping
        {
            get;
            set;
        }


        /// <summary>
        /// The data type for conversion to displayable value
        /// </summary>
        [Description("The data type for conversion to displayable value")]
        [DefaultValue(recordType.Auto)]
        public recordType type
        {
            get;
            set;
        }


        /// <summary>
        /// Sort method
        /// </summary>
        [Description("Sort method")]
        public sortType? sortType
        {
            get;
            set;
        }


        /// <summary>
        /// (Optional) Initial direction to sort
        /// </summary>
        [Description("(Optional) Initial direction to sort")]
        public sortDirection? sortDir
        {
            get;
            set;
        }


        /// <summary>
        /// (Optional) A format String for the Date.parseDate function
        /// </summary>
        [Description("(Optional) A format String for the Date.parseDate function")]
        public string dateFormat
        {
            get;
            set;
        }


        /// <summary>
        /// (Optional) The default value passed to the Reader when the field does not exist in the data object
        /// </summary>
        [Description("(Optional) The default value passed to the Reader when the field does not exist in the data object")]
        public string defaultValue
        {
            get;
            set;
        }
    }
}
