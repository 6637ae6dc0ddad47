/*
 * Configures an Ext.menu.ColorItem. GetScriptDescriptors sets the client type and, when a palette
 * is set, embeds the palette's config script as the palette option and saves the palette's script
 * references. GetScriptReferences then appends those saved references to the inherited ones, so
 * descriptors must be built before references are read.
 */
namespace MVCnExt.Web.UI.Ext
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary for ExtMenuColorItem
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ExtMenuColorItem : ExtMenuAdapter
    {
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            var descriptor = (ScriptControlDescriptorBase)descriptors[0];

            descriptor.Type = "Ext.menu.ColorItem";

            if (this.palette != null)
            {
                // The palette must return at least one descriptor. It is written with
                // ScriptType.ConfigOnly, so only its settings are embedded under the palette key.
                var paletteDescriptor = (ScriptControlDescriptorBase)this.palette.GetScriptDescriptors()[0];
                _references.AddRange(this.palette.GetScriptReferences());
                descriptor.AddPropertyBase("palette", paletteDescriptor.WriteScript(ScriptType.ConfigOnly));

            }

            return descriptors;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ExtColorPalette palette { get; set; }

        private List<ScriptReference> _references = new List<ScriptReference>();
    }
}
