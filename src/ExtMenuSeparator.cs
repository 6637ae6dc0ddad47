/*
 * Turns a menu item into an Ext.menu.Separator descriptor. It reuses everything ExtMenuBaseItem
 * writes and adds itemCls as a quoted string when itemCls is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;

namespace MVCnExt.Web.UI.Ext
{
    public class ExtMenuSeparator : ExtMenuBaseItem
    {
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            _descriptor.Type = "Ext.menu.Separator";

            // A null or empty itemCls is omitted, so the client default applies.
            if (!String.IsNullOrEmpty(itemCls))
            {
                _descriptor.AddPropertyBase("itemCls", itemCls.ToJsString());
            }


            return _descriptors;
        }

        /// <summary>
        /// String 
        /// Default to: "x-menu-text" Defaults to x-menu-text
        /// </summary>
        public string itemCls { get; set; }

    }

}
