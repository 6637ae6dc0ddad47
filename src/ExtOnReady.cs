/*
 * When the base supplies no descriptors, the list falls back to a single Ext.util.Observable
 * descriptor built from the control's client and server IDs. The script property is persisted as
 * inner markup.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext {
    public class ExtOnReady : ExtControl {        
        [
        Bindable(true),
        DefaultValue(""),
        Description("An array of field definition objects, or field name strings."),
        Localizable(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        ]
        public ExtScript script { get; set; }

        public override IList<ScriptDescriptor> GetScriptDescriptors() {
            IList<ScriptDescriptor> l = base.GetScriptDescriptors();
            if (l.Count == 0) {
                l.Add(new ExtScriptControlDescriptor("Ext.util.Observable", this.ClientID, this.ID));
            }

            return l;
        }
    }
}
