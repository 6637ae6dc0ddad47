using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Script.Services;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Collections;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// The default SelectionModel used by Ext.grid.Grid. It supports multiple selections and keyboard selection/navigation. The objects stored as selections and returned by getSelected, and getSelections are the Records which provide the data for the selected rows.
    /// </summary>
    [
    Description("The default SelectionModel used by Ext.grid.Grid. It supports multiple selections and keyboard selection/navigation. The objects stored as selections and returned by getSelected, and getSelections are the Records which provide the data for the selected rows.")
    ]
    public class ExtRowSelectionModel : ExtConfig
    {
        #region ExtConfig Implementation
        /// <summary>
        /// Writes the grid row selection model. If the base yields no descriptors, a placeholder of
        /// the same type is added so index 0 exists.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> _baseDesc = base.GetScriptDescriptors();
            if (_baseDesc.Count == 0)
            {
                _baseDesc.Add(new ExtScriptControlDescriptor("Ext.grid.RowSelectionModel", "ctl00"));
            }

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_baseDesc[0];
            // The type is forced even when the base supplied a descriptor.
            _descriptor.Type = "Ext.grid.RowSelectionModel";

            // Add properties
            string[] _clientProperties = { "singleSelect", "moveEditorOnEnter" };
            // Both names must match properties on this type exactly, including case, or rendering
            // throws.
            Type _type = typeof(ExtRowSelectionModel);
            for (int i = 0; i < _clientProperties.Length; i++)
            {
                PropertyInfo _prop = _type.GetProperty(_clientProperties[i]);
                if (_prop == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtRowSelectionModel.{0}'", _clientProperties[i]));
                }

                object _propVal = _prop.GetValue(this, null);
                // Unset values are skipped, so the client default applies. singleSelect set to
                // true is passed as a bool, not quoted.
                if (_propVal != null)
                {
                    if (!(_propVal is String))
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal);
                    }
                    else
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal.ToJsString());
                    }
                }
            }
            return _baseDesc;
        }
        #endregion

        #region Client Configuration properties

        /// <summary>
        /// True to allow selection of only one row at a time (defaults to false).
        /// </summary>
        [
        Description("True to allow selection of only one row at a time (defaults to false).")
        ]
        public bool? singleSelect
        { get; set; }

        /// <summary>
        /// False to turn off moving the editor to the next cell when the enter key is pressed.
        /// </summary>
        [
        Description("False to turn off moving the editor to the next cell when the enter key is pressed."),
        DefaultValue(true)
        ]
        public bool? moveEditorOnEnter
        { get; set; }
        #endregion
    }
}
