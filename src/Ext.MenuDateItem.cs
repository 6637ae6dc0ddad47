/*
 * Configures a client menu date item. It reuses the base adapter's first descriptor, sets its
 * client type, and embeds a nested date picker's config-only script as the picker property when
 * one is present. Script references taken from the picker are stored in a field and appended in
 * GetScriptReferences, so GetScriptDescriptors must run first for them to be included.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel.Design;

namespace MVCnExt.Web.UI.Ext {
    public class ExtMenuDateItem : ExtMenuAdapter {

        List<ScriptReference> _references = new List<ScriptReference>();
        public override List<ScriptReference> GetScriptReferences() {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors() {
            IList<ScriptDescriptor> l = base.GetScriptDescriptors();


            ScriptControlDescriptorBase d = (ScriptControlDescriptorBase)l[0];

            d.Type = "Ext.menu.DateItem";

            if (picker != null) {
                ScriptControlDescriptorBase descPicker = (ScriptControlDescriptorBase)picker.GetScriptDescriptors()[0];
                _references.AddRange(picker.GetScriptReferences());
                d.AddPropertyBase("picker", descPicker.WriteScript(ScriptType.ConfigOnly));
            }

            return l;
        }

        
        /// <summary>
        /// Persisted as nested content, so the picker is authored as an inner element of the item's
        /// markup.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ExtDatePicker picker { get; set;  }
    }
}
