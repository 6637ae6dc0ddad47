using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Column model component that only changes the client-side type of the base configuration.
    /// </summary>
    public class ExtColumnModel : ExtComponent
    {
        /// <summary>
        /// Gets the <see cref="T:System.Web.UI.ScriptReference"></see> objects that refer to the script library for the control.
        /// </summary>
        /// <returns>An IEnumerable&lt;T&gt; object that contains the <see cref="T:System.Web.UI.ScriptReference"></see> objects for the control.</returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();

            return references;
        }


        /// <summary>
        /// Gets the client component script for the control.
        /// </summary>
        /// <returns>An object that contains the client component script for the control.</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            // Assumes the base returns at least one descriptor and that the first is a
            // ScriptControlDescriptorBase. Otherwise the index or the cast throws.
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];

            descriptor.Type = "Ext.grid.ColumnModel";

            return descriptors;
        }
    }
}
