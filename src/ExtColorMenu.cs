/*
 * Produces a color-picker menu by extending ExtMenu's descriptor and retyping it as
 * Ext.menu.ColorMenu. When a palette is set, its config-only script is embedded as the palette
 * property. The palette's script references are copied into _references, and GetScriptReferences
 * returns them after the base references. Those references only appear after GetScriptDescriptors
 * or GetMenuItemScript has run, so descriptors must be built before references are requested. Each
 * later call appends the palette's references again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Resources;
using System.Security.Permissions;
using System.Collections;
using Microsoft.Win32;

namespace MVCnExt.Web.UI.Ext
{
    public class ExtColorMenu : MVCnExt.Web.UI.Ext.ExtMenu, ISubMenu
    {
        #region Private Fields
        /// <summary>
        /// GetScriptDescriptors writes to this list and GetScriptReferences reads it. Nothing in
        /// this class clears it.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();
        #endregion

        #region Overriden Methods
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            // The base references come first and the palette references gathered here follow them.
            references.AddRange(_references);
            return references;
        }
        #endregion

        #region ExtConfig Implementation
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> _baseDesc = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_baseDesc[0];
            _descriptor.Type = "Ext.menu.ColorMenu";

            // With no palette, neither a palette property nor any palette references are added.
            if (palette != null)
            {
                // A cast failure throws InvalidCastException if the palette's first descriptor is
                // not a ScriptControlDescriptorBase.
                ScriptControlDescriptorBase _palDesc = (ScriptControlDescriptorBase)palette.GetScriptDescriptors()[0];
                // References
                _references.AddRange(palette.GetScriptReferences());
                _descriptor.AddPropertyBase("palette", _palDesc.WriteScript(ScriptType.ConfigOnly));
            }
            return _baseDesc;
        }
        #endregion

        #region Client Configuration properties
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public ExtColorPalette palette
        { get; set; }
        #endregion

        #region ISubMenu Implementation
        /// <summary>
        /// Builds a wrapper entry holding the text and the full menu in constructor form. A null
        /// text gives ''.
        /// </summary>
        public string GetMenuItemScript()
        {
            ScriptControlDescriptorBase _baseDesc = (ScriptControlDescriptorBase)GetScriptDescriptors()[0];
            // An ID that is null or empty falls back to "ctl00".
            ExtScriptControlDescriptor _itemDesc = new ExtScriptControlDescriptor("Ext.menu.ColorMenu", string.IsNullOrEmpty(this.ID) ? "ctl00" : this.ID);
            _itemDesc.AddPropertyBase("text", text.ToJsString());
            // Calling GetScriptDescriptors above also refills _references, so a parent that reads
            // this menu's references afterwards gets the palette's references too. The nested menu
            // is written in its NewOnly form.
            _itemDesc.AddPropertyBase("menu", _baseDesc.WriteScript(ScriptType.NewOnly));

            return _itemDesc.WriteScript(ScriptType.ConfigOnly);
        }

        #endregion

        /// <summary>
        /// The text for the item
        /// </summary>
        public string text
        { get; set; }
    }
}
