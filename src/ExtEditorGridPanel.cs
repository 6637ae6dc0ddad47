#if DOTNET3
using System.Web;
#endif
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// This class represents the primary interface of a component based grid control.
    /// </summary>
    [Description("This class represents the primary interface of a component based grid control.")]
    [ToolboxData("<{0}:ExtEditorGridPanel runat=\"server\"></{0}:ExtEditorGridPanel>")]
    public class ExtEditorGridPanel : ExtGridPanel
    {
        #region Methods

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
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];

            descriptor.Type = "Ext.grid.EditorGridPanel";

            return descriptors;
        }

        #endregion
    }
}
