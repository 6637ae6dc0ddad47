using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Reflection;
using System.Text;

namespace MVCnExt.Web.UI.Ext
{

	/// <summary>
	/// Base for data store controls. GetScriptDescriptors writes every setting into the first
	/// descriptor of the list and sets its type to Ext.data.Store.
	/// </summary>
	public abstract class Store : ExtConfig
	{
		private List<ScriptReference> _references = new List<ScriptReference>();
		private List<SortInfo> _sortInfo = new List<SortInfo>();
		private List<ExtProxy> _proxy = new List<ExtProxy>();
		private List<ExtReader> _reader = new List<ExtReader>();

		/// <summary>
		/// The Proxy object which provides access to a data object.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("The Proxy object which provides access to a data object.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public List<ExtProxy> proxy
		{ get { return _proxy; } }
		
		/// <summary>
		/// The ExtReader object which processes the data object and returns an Array of Ext.data.Record objects which are cached keyed by their id property.
		/// </summary>
		[Description("The ExtReader object which processes the data object and returns an Array of Ext.data.Record objects which are cached keyed by their id property.")]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(ExtContainer))]
		[TemplateInstance(TemplateInstance.Single)]
		public List<ExtReader> reader
		{ get { return _reader; } }

		/// <summary>
		/// An object which determines the Store sorting information.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("An object which determines the Store sorting information.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public SortInfo sortInfo
		{ get; set; }
        

		/// <summary>
		/// If passed, this store's load method is automatically called after creation with the autoLoad object.
		/// </summary>
		[Description("If passed, this store's load method is automatically called after creation with the autoLoad object.")]
		public bool? autoLoad
		{ get; set; }
		/// <summary>
		/// True if sorting is to be handled by requesting the Proxy to provide a refreshed version of the data object in sorted order, as opposed to sorting the Record cache in place (defaults to false).
		/// 
		/// If remote sorting is specified, then clicking on a column header causes the current page to be requested from the server with the addition of the following two parameters:
		/// 	sort : String The name (as specified in the Record's Field definition) of the field to sort on.
		/// 	dir : String The direction of the sort, 'ASC' or 'DESC' (case-sensitive).
		/// </summary>
		[Description("True if sorting is to be handled by requesting the Proxy to provide a refreshed version of the data object in sorted order, as opposed to sorting the Record cache in place (defaults to false). If remote sorting is specified, then clicking on a column header causes the current page to be requested from the server with the addition of the following two parameters: sort: String - The name (as specified in the Record's Field definition) of the field to sort on. dir : String - The direction of the sort, 'ASC' or 'DESC' (case-sensitive).")]
		public bool? remoteSort
		{ get; set; }


		[Description("True to clear all modified record information each time the store is loaded or when a record is removed. (defaults false")]
		public bool pruneModifiedRecords
		{ get; set;  }


		public override IList<ScriptDescriptor> GetScriptDescriptors()
		{
			IList<ScriptDescriptor> list = base.GetScriptDescriptors();

			// Makes sure list[0] exists. Everything below writes into that one descriptor.
			if (list.Count == 0)
			{
				list.Add(new ExtScriptControlDescriptor("Ext.data.Store", "ctl00"));
			}

			ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)list[0];
			descriptor.Type = "Ext.data.Store";

			// Each name must match a public property of Store exactly, or the loop throws. Null
			// values are skipped, so an unset nullable bool lets the toolkit use its own default.
			// pruneModifiedRecords is a plain bool and is always sent, as false when unset.
			string[] properties = {
				"autoLoad",
				"pruneModifiedRecords",
				"remoteSort",
			};

			Type type = typeof(Store);

			foreach (string property in properties)
			{
				PropertyInfo pi = type.GetProperty(property);

				if (pi == null)
				{
					throw new InvalidOperationException(String.Format("Property not found, 'ExtStore.{0}'", property));
				}

				object o = pi.GetValue(this, null);

				if (o != null)
				{
					// Strings are wrapped in single quotes. Other values are passed as they are.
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


			// Proxies are joined with commas and no brackets, so a single proxy becomes one object
			// literal. Each proxy must return at least one descriptor, because r[0] is read.
			if (this.proxy != null && this.proxy.Count > 0)
			{
				StringBuilder builder = new StringBuilder();

				for (int i = 0; i < this.proxy.Count; i++)
				{
					if (i != 0)
					{
						builder.Append(",");
					}

					IList<ScriptDescriptor> r = this.proxy[i].GetScriptDescriptors();
					builder.Append(((ExtScriptControlDescriptor)r[0]).WriteScript(ScriptType.NewOnly));
				}

				descriptor.AddPropertyBase("proxy", builder);
			}


			// Readers follow the same rule as proxies: joined with commas, no brackets, and each
			// must return at least one descriptor.
			if (this.reader != null && this.reader.Count > 0)
			{
				StringBuilder builder = new StringBuilder();

				for (int i = 0; i < this.reader.Count; i++)
				{
					if (i != 0)
					{
						builder.Append(",");
					}

					IList<ScriptDescriptor> r = this.reader[i].GetScriptDescriptors();
					builder.Append(((ExtScriptControlDescriptor)r[0]).WriteScript(ScriptType.NewOnly));
				}

				descriptor.AddPropertyBase("reader", builder);
			}

			// Written as an object literal. For example, field "name" and direction "ASC" give
			// {field: 'name', direction: 'ASC'}.
			if (this.sortInfo != null)
			{
				StringBuilder builder = new StringBuilder("{");
				builder.AppendFormat("field: {0}, direction: '{1}'", this.sortInfo.field.ToJsString(), this.sortInfo.direction);
				builder.Append("}");
				descriptor.AddPropertyBase("sortInfo", builder);
			}
			


			return list;
		}
	}
}
