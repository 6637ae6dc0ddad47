/*
 * Declares an Ext.util.Format entry: GetScriptDescriptors only sets the client type on the first
 * descriptor from ExtConfig and adds no options itself. The string properties below are not read
 * by this class's own code.
 */
namespace MVCnExt.Web.UI.Ext
{
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary for ExtFormatUtil
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ExtFormatUtil : ExtConfig
    {
        /// <summary>
        /// Expects ExtConfig to return at least one descriptor of type ScriptControlDescriptorBase.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            var descriptor = (ScriptControlDescriptorBase)descriptors[0];
            descriptor.Type = "Ext.util.Format";

            return descriptors;
        }

        public string capitalize { get; set; }
        public string date { get; set; }
        public string dateRenderer { get; set; }
        public string htmlEncode { get; set; }
        public string lowercase { get; set; }
        public string stripTags { get; set; }
        public string substr { get; set; }
        public string trim { get; set; }
        public string undef { get; set; }
        public string uppercase { get; set; }
        public string usMoney { get; set; }
    }
}
