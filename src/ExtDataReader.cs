/*
 * Exposes a reader whose client script descriptors are exactly those its base ExtReader builds;
 * GetScriptDescriptors returns the base list unchanged and sets no client type or properties of
 * its own.
 */
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Web.Compilation;
using System.Drawing.Design;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.ServiceModel.Web;

namespace MVCnExt.Web.UI.Ext
{
    public class ExtDataReader : ExtReader
    {

        #region Public Methods

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            return descriptors;
        }

        #endregion Public Methods
    }
}
