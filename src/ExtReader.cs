/*
 * Builds the client configuration that data readers share: the record id property and the field
 * list, both added to the first descriptor that the base call returns. ExtJsonReader calls this
 * first and then replaces the client type, so id and fields carry into the JSON and array readers'
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    public abstract class ExtReader : ExtConfig
    {
		/// <summary>
		/// Name of the property within a row object that contains a record identifier value.
		/// </summary>
		[Description("Name of the property within a row object that contains a record identifier value.")]
		public string id
		{ get; set; }

		private List<ExtRecord> _fields = new List<ExtRecord>();
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
		public List<ExtRecord> fields
		{
			get
			{
				return this._fields;
			}
		}

        public override IList<ScriptDescriptor> GetScriptDescriptors()
		{
			IList<ScriptDescriptor> list = base.GetScriptDescriptors();

			if (list.Count == 0)
			{
                list.Add(new ExtScriptControlDescriptor("Ext.data.Record.create", "ctl00"));
			}

			ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)list[0];
            descriptor.Type = "Ext.data.Record.create";

			string[] properties = {
                "id",
			};

			// Lookup runs on ExtReader rather than on the runtime type, so each listed name must
			// be a public property visible from ExtReader; a null value is skipped and a string is
			// quoted with ToJsString.
			Type type = typeof(ExtReader);

			foreach (string property in properties)
			{
				PropertyInfo pi = type.GetProperty(property);

				if (pi == null)
				{
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtReader.{0}'", property));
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

			// Each record adds the config-only script of its first descriptor, and these are
			// joined into an array literal, so two records give [cfgA,cfgB]; an empty list adds no
			// fields entry.
			if (this._fields.Count > 0)
			{
				StringBuilder builder = new StringBuilder("[");

				for (int i = 0; i < this._fields.Count; i++)
				{
					if (i != 0)
					{
						builder.Append(",");
					}

					IList<ScriptDescriptor> r = this._fields[i].GetScriptDescriptors();
                    builder.Append(((ExtScriptControlDescriptor)r[0]).WriteScript(ScriptType.ConfigOnly));
				}

				builder.Append("]");
				descriptor.AddPropertyBase("fields", builder);
			}

            return list;
		}
    }
}
