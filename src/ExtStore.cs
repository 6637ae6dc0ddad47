using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;

using System.ComponentModel;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Store with inline data, a url and grouping options. The base call has already filled list[0]
    /// with the Store settings, and this method adds to that same descriptor.
    /// </summary>
    [ToolboxData("<{0}:ExtStore />")]
    public class ExtStore : Store
    {
        private List<ScriptReference> _references = new List<ScriptReference>();
        private List<SortInfo> _sortInfo = new List<SortInfo>();

        /// <summary>
		/// An array of field definition objects, or field name strings.
        /// </summary>
        [Description("An array of field definition objects, or field name strings.")]
        [Bindable(true)]
		[Localizable(true)]
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ExtData data
        {
            get;
            set;
        }

        /// <summary>
        /// Sent as a quoted string when not null.
        /// </summary>
        [Description("The default URL to be used for requests to the server.")]
        public string url
        {
            get;
            set;
        }


        [Description("If true show a warning before load/reload if store has dirty data")]
        [DefaultValue(true)]
        public bool warningOnDirty
        {
            get;
            set;
        }


        [Description("The title of window showing before load if the dirty data exists")]
        [DefaultValue("Uncommitted Changes")]
        public string dirtyWarningTitle
        {
            get;
            set;
        }

        [Description("The text of window showing before load if the dirty data exists")]
        [DefaultValue("You have uncommitted changes.  Are you sure you want to load/reload data?")]
        public string dirtyWarningText
        {
            get;
            set;
        }

        public Boolean? useIdConfirmation
        {
            get;
            set;
        }

        /// <summary>
        /// The field name by which to sort the store's data (defaults to '').
        /// </summary>
        [Description("The field name by which to sort the store's data (defaults to '').")]
        [DefaultValue("")]
        public string groupField
        {
            // Sent as a quoted string when not null. An empty string still goes out, as ''.
            get;
            set;
        }

        /// <summary>
        /// True to sort the data on the grouping field when a grouping operation occurs, false to sort based on the existing sort info (defaults to false).
        /// </summary>
        [Description("True to sort the data on the grouping field when a grouping operation occurs, false to sort based on the existing sort info (defaults to false).")]
        public bool? groupOnSort
        {
            get;
            set;
        }

        /// <summary>
        /// True if the grouping should apply on the server side, false if it is local only (defaults to false). If the grouping is local, it can be applied immediately to the data. If it is remote, then it will simply act as a helper, automatically sending the grouping field name as the 'groupBy' param with each XHR call.
        /// </summary>
        [Description("True if the grouping should apply on the server side, false if it is local only (defaults to false). If the grouping is local, it can be applied immediately to the data. If it is remote, then it will simply act as a helper, automatically sending the grouping field name as the 'groupBy' param with each XHR call.")]
        public bool? remoteGroup
        {
            get;
            set;
        }

        [Description("If true then only properties included to reader will be converted to json")]
        [DefaultValue(true)]
        public bool ignoreExtraFields
        {
            get;
            set;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> list = base.GetScriptDescriptors();

			if (list.Count == 0)
			{
				list.Add(new ExtScriptControlDescriptor("Ext.data.Store", "ctl00"));
			}

			ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)list[0];
			descriptor.Type = "Ext.data.Store";

			// Only the names listed here are sent. GetProperty on ExtStore also finds inherited
			// properties. warningOnDirty and ignoreExtraFields are plain bools and are always
			// sent. DefaultValue(true) is designer metadata only and sets nothing, so when unset
			// they go out as false.
			string[] properties = {
				"pruneModifiedRecords",
				"remoteSort",
				"warningOnDirty",
				"dirtyWarningTitle",
				"dirtyWarningText",

				"groupField", 
				"groupOnSort",
				"remoteGroup",

                "ignoreExtraFields",
                
                "url"
			};

			Type type = typeof(ExtStore);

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

			if (this.sortInfo != null)
			{
				StringBuilder builder = new StringBuilder("{");
				builder.AppendFormat("field: {0}, direction: '{1}'", this.sortInfo.field.ToJsString(), this.sortInfo.direction);
				builder.Append("}");
				descriptor.AddPropertyBase("sortInfo", builder);
			}

            // Inline data is sent only when its text is not empty. It is passed as raw script, not
            // quoted. Trim and the NewLine removal put it on one line, so "\r\n[[1,'a']]\r\n"
            // becomes [[1,'a']].
            if (this.data != null && !String.IsNullOrEmpty(this.data.Description))
            {
                descriptor.AddPropertyBase("data", this.data.Description.Trim().Replace(Environment.NewLine, ""));
            }

			return list;
        }
    }
}
