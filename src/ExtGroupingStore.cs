/*
 * Reuses the descriptor that ExtStore builds, with its store, grouping, proxy, reader and sort
 * settings, and switches its client type to Ext.data.GroupingStore. The only value added here is
 * the inline data declared on this class.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;

using System.ComponentModel;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
    [ToolboxData("<{0}:ExtStore />")]
    public class ExtGroupingStore : ExtStore
    {
        private List<ScriptReference> _references = new List<ScriptReference>();
        private List<SortInfo> _sortInfo = new List<SortInfo>();

        /// <summary>
        /// An array of field definition objects, or field name strings.
        /// </summary>
        [Description("An array of field definition objects, or field name strings.")]
        [Localizable(true)]
        [Bindable(true)]
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ExtData data
        {
            // Declaring data again hides ExtStore.data, so ExtStore's descriptor code reads the
            // base property while the check near the end of GetScriptDescriptors reads this one.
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
            descriptor.Type = "Ext.data.GroupingStore";

            // Empty, so the reflection loop adds nothing; a name placed here must be a public
            // property of ExtGroupingStore, or the loop throws.
            string[] properties = {};

            Type type = typeof(ExtGroupingStore);

            foreach (string property in properties)
            {
                PropertyInfo pi = type.GetProperty(property);

                if (pi == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtGroupingStore.{0}'", property));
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

            if (this.data != null && !String.IsNullOrEmpty(this.data.Description))
            {
                // Passed without ToJsString, so the text goes in unquoted; outer whitespace is
                // trimmed and Environment.NewLine sequences are removed.
                descriptor.AddPropertyBase("data", this.data.Description.Trim().Replace(Environment.NewLine, ""));
            }

            return list;
        }
    }
}
