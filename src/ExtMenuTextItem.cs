/*
 * Describes an Ext.menu.TextItem. It takes the ExtMenuBaseItem descriptor, changes its type, and
 * adds itemCls and text as quoted strings when they are non-empty; the menu script is written in
 * config-only form.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;

namespace MVCnExt.Web.UI.Ext
{
    public class ExtMenuTextItem : ExtMenuBaseItem
    {
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            _descriptor.Type = "Ext.menu.TextItem";

            if (!String.IsNullOrEmpty(itemCls))
            {
                _descriptor.AddPropertyBase("itemCls", itemCls.ToJsString());
            }

            // Empty text is left out rather than sent as ''.
            if (!String.IsNullOrEmpty(text))
            {
                _descriptor.AddPropertyBase("text", text.ToJsString());
            }


            return _descriptors;
        }

        /// <summary>
        /// String 
        /// Default to: "x-menu-text" Defaults to x-menu-text
        /// </summary>
        public string itemCls { get; set; }

        /// <summary>
        /// String 
        /// The text to render in the item.
        /// </summary>
        public string text { get; set; }

        #region IMenuItem Members

        /// <summary>
        /// ExtMenuBaseItem.GetMenuItemScript writes with ScriptType.NewOnly; this override writes
        /// the first descriptor from GetScriptDescriptors with ScriptType.ConfigOnly instead.
        /// </summary>
        public override string GetMenuItemScript()
        {
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)GetScriptDescriptors()[0];
            return _descriptor.WriteScript(ScriptType.ConfigOnly);
        }

        #endregion
    }

}
