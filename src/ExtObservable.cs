/*
 * Creates the single client descriptor that the whole control chain shares, typed
 * Ext.util.Observable. It then adds the listeners block and the client events to it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    public abstract class ExtObservable : ExtControl
    {
        #region properties
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue("")]
        [Bindable(true), Localizable(true)]
        public ExtScript script { get; set; }
        #endregion
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> scripts = base.GetScriptDescriptors();
            if (scripts.Count == 0)
            {
                // When ClientID is empty, the descriptor id falls back to ctl00.
                scripts.Add(new ExtScriptControlDescriptor("Ext.util.Observable", string.IsNullOrEmpty(ClientID) ? "ctl00" : ClientID, ID));
            }
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)scripts[0];

            // The script text is wrapped in braces, so click: fn becomes {click: fn} under
            // listeners; without text, no listeners entry is added.
            StringBuilder sb = new StringBuilder("{");
            if (script != null && !string.IsNullOrEmpty(script.text))
            {
                sb.Append(script.text);
                sb.Append("}");
                desc.AddPropertyBase("listeners", sb);
            }
            this.RegisterClientEvents(desc);
            return scripts;
        }
    }
}
