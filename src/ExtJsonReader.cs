using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Emits Ext.data.JsonReader. The base call has already added the id and fields settings.
    /// </summary>
    public class ExtJsonReader : ExtReader
    {
        private List<ExtRecord> _fields = new List<ExtRecord>();

		/// <summary>
		/// Name of the property which contains the Array of row objects.
		/// </summary>
		[Description("Name of the property which contains the Array of row objects.")]
		public string root
		{ get; set; }

		/// <summary>
		/// Name of the property from which to retrieve the success attribute used by forms.
		/// </summary>
		[Description("Name of the property from which to retrieve the success attribute used by forms.")]
		public string successProperty
		{ get; set; }

		/// <summary>
		/// The DomQuery path from which to retrieve the total number of records in the dataset. This is only needed if the whole dataset is not passed in one go, but is being paged from the remote server.
		/// </summary>
		[Description("The DomQuery path from which to retrieve the total number of records in the dataset. This is only needed if the whole dataset is not passed in one go, but is being paged from the remote server.")]
		public string totalProperty
		{ get; set; }
    
        public override IList<ScriptDescriptor> GetScriptDescriptors()
		{
			IList<ScriptDescriptor> list = base.GetScriptDescriptors();

			if (list.Count == 0)
			{
                list.Add(new ExtScriptControlDescriptor("Ext.data.JsonReader", "ctl00"));
			}

			ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)list[0];
            // Replaces the Ext.data.Record.create type that the base set.
            descriptor.Type = "Ext.data.JsonReader";

			// Null strings are skipped. Others are quoted, so a root of "rows" becomes root:
			// 'rows'.
			string[] properties = {
				"root",
				"successProperty",
				"totalProperty",
			};

			Type type = typeof(ExtJsonReader);

			foreach (string property in properties)
			{
				PropertyInfo pi = type.GetProperty(property);

				if (pi == null)
				{
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtJsonReader.{0}'", property));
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
