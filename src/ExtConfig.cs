/*
 * Gives script controls a base that returns empty descriptor and reference lists, which subclasses
 * override and extend; the explicit IScriptControl members forward to these virtual methods so
 * calls through the interface reach the overrides.
 */
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    public abstract class ExtConfig : IScriptControl
    {
        /// <summary>
        /// Identifier value.
        /// </summary>
        [Description("Identifier value.")]
        public virtual string id 
        {
            get; set;
        }

        #region Implementation

        public virtual IList<ScriptDescriptor> GetScriptDescriptors() 
        {
            // A new list is made on each call, so subclasses that add to it don't affect other
            // calls.
            List<ScriptDescriptor> descriptors = new List<ScriptDescriptor>();
            return descriptors;
        }

        public virtual List<ScriptReference> GetScriptReferences() 
        {            
            List<ScriptReference> references = new List<ScriptReference>();
            return references;
        }

        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences() {
            return GetScriptReferences();
        }
        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors() {
            return GetScriptDescriptors();
        }

        #endregion
    }
}
