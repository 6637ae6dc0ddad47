using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Emits Ext.data.ArrayReader by way of the JsonReader settings.
    /// </summary>
    public class ExtArrayReader : ExtJsonReader
    {
        private List<ExtRecord> _fields = new List<ExtRecord>();

        /// <summary>
        /// Name of the property which contains the Array of row objects.
        /// </summary>
        [Description("Name of the property which contains the Array of row objects.")]
        public new string root
        { get; set; }

        /// <summary>
        /// Name of the property from which to retrieve the success attribute used by forms.
        /// </summary>
        [Description("Name of the property from which to retrieve the success attribute used by forms.")]
        public new string successProperty
        { get; set; }

        /// <summary>
        /// The DomQuery path from which to retrieve the total number of records in the dataset. This is only needed if the whole dataset is not passed in one go, but is being paged from the remote server.
        /// </summary>
        [Description("The DomQuery path from which to retrieve the total number of records in the dataset. This is only needed if the whole dataset is not passed in one go, but is being paged from the remote server.")]
        public new string totalProperty
        { get; set; }
    
        public override IList<ScriptDescriptor> GetScriptDescriptors()
		{
            // The base loop reads the ExtJsonReader properties that this class hides. A value set
            // through the base type is sent there, and a value set here is sent by the loop below.
            IList<ScriptDescriptor> list = base.GetScriptDescriptors();

			if (list.Count == 0)
			{
                list.Add(new ExtScriptControlDescriptor("Ext.data.JsonReader", "ctl00"));
			}

			ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)list[0];
            // Must follow the base call, which set Ext.data.JsonReader.
            descriptor.Type = "Ext.data.ArrayReader";

			// Reads the new properties declared on this class, not the hidden ones.
			string[] properties = {
                "root",
                "successProperty",
                "totalProperty",
			};

			Type type = typeof(ExtArrayReader);

			foreach (string property in properties)
			{
				PropertyInfo pi = type.GetProperty(property);

				if (pi == null)
				{
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtArrayReader.{0}'", property));
				}

				object o = pi.GetValue(this, null);

				if (o != null)
				{
					if (!(o is String))
					{
						descriptor.AddPropertyBase(property, o);
					}
					else
					{
						descriptor.AddPropertyBase(property, o.ToJsString());
					}
				}
			}



            return list;
		}
    }
}
