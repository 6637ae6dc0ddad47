/*
 * Builds the client descriptor for an Ext.data.SimpleStore. It starts from the base store's first
 * descriptor, or adds one if the base returned none, and sets the client type. It then writes each
 * field definition into a "fields" array and copies the inline data text into "data". Fields and
 * data are supplied as inner properties in markup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Small helper class to make creating Stores from Array data easier.
    /// </summary>
    [Description("Small helper class to make creating Stores from Array data easier.")]
    public class ExtSimpleStore : Store
    {
        List<ScriptReference> _references = new List<ScriptReference>();

        /// <summary>
        /// Created once and exposed without a setter, so markup adds field entries to this same
        /// list.
        /// </summary>
        List<ExtRecord> _fields = new List<ExtRecord>();
        List<object> _data = new List<object>();
        List<SortInfo> _sortInfo = new List<SortInfo>();


        #region Methods

        /// <summary>
        /// Gets the client component script for the control.
        /// </summary>
        /// <returns>An object that contains the client component script for the control.</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            // The fallback keeps `descriptors[0]` valid; its initial type string is replaced a few
            // lines below.
            if (descriptors.Count == 0)
            {
                descriptors.Add(new ExtScriptControlDescriptor("Ext.data.Store", "ctl00"));
            }

            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];

            descriptor.Type = "Ext.data.SimpleStore";

            if (fields.Count != 0)
            {
                StringBuilder sb = new StringBuilder("[");

                for (int i = 0; i < fields.Count; i++)
                {
                    // A comma is added before every entry but the first, so two fields produce
                    // "[f1,f2]".
                    if (i != 0) { sb.Append(","); }

                    IList<ScriptDescriptor> fieldDescriptors = fields[i].GetScriptDescriptors();
                    // Each field's first descriptor is written in `ScriptType.ConfigOnly` form.
                    sb.Append(((ExtScriptControlDescriptor)fieldDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                
                sb.Append("]");
                // Skipped entirely when there are no fields, so the descriptor then has no
                // "fields" property.
                descriptor.AddPropertyBase("fields", sb);
            }

            // The text is trimmed and each `Environment.NewLine` removed. On Windows,
            // "[\r\n['a',1]\r\n]" becomes "[['a',1]]"; a lone "\n" stays there.
            if (this.data != null && !string.IsNullOrEmpty(this.data.Description))
            {
                descriptor.AddPropertyBase("data", this.data.Description.Trim().Replace(Environment.NewLine, ""));
            }
            return descriptors;
        }
        #endregion

        public string id
        {
            get;
            set;
        }

        /// <summary>
        /// An array of field definition objects, or field name strings.
        /// </summary>
        [Description("An array of field definition objects, or field name strings.")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ExtRecord> fields
        {
            get { return _fields; }
        }

        /// <summary>
        /// An array of field definition objects, or field name strings.
        /// </summary>
        [Description("An array of field definition objects, or field name strings.")]
        [Bindable(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)] 
        [Localizable(true)]
        [DefaultValue("")]
        public ExtData data
        {
            // A null value, or one whose `Description` is empty, adds no "data" property.
            get;
            set;
        }
        

    }
}
