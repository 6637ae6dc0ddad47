/*
 * Builds the client configuration for a checkbox column by taking the descriptor that ExtColumn
 * fills and retyping it as Ext.form.Checkbox. All of ExtColumn's column properties stay in that
 * descriptor, and four checkbox properties are added after them. Each of the four is read by
 * reflection, and a null value is left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Resources;
using System.Reflection;
using System.Security.Permissions;
using System.Collections;
using Microsoft.Win32;

namespace MVCnExt.Web.UI.Ext
{
    public class ExtCheckColumn : ExtColumn
    {
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        #region ExtConfig implementation
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> _baseDesc = base.GetScriptDescriptors();

            // ExtColumn adds a descriptor when its base returns none, so index 0 exists here.
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_baseDesc[0];
            // This replaces the blank type that ExtColumn sets, so the column's own settings end
            // up in a checkbox config.
            _descriptor.Type = "Ext.form.Checkbox";

            string[] _clientProperties = { "boxLabel", "checked", "fieldLabel", "name" };
            // Each name must exist as a public property of ExtCheckColumn, or
            // InvalidOperationException is thrown.
            Type _panelType = typeof(ExtCheckColumn);
            for (int i = 0; i < _clientProperties.Length; i++)
            {
                // The C# property is declared as @checked, but its reflected name is plain
                // "checked", so this lookup finds it.
                PropertyInfo _prop = _panelType.GetProperty(_clientProperties[i]);
                if (_prop == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtCheckColumn.{0}'", _clientProperties[i]));
                }

                object _propVal = _prop.GetValue(this, null);
                if (_propVal != null)
                {
                    // A bool? such as checked = true reaches this point as a boxed bool and is
                    // added unchanged. Only strings go through ToJsString.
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

        /// <summary>
        /// editable is not in the list above, so GetScriptDescriptors never writes it to the client
        /// config.
        /// </summary>
        public bool editable
        {
            get;
            set;
        }

        public string boxLabel
        { get; set; }

        public bool? @checked
        { get; set; }

        public string fieldLabel
        { get; set; }

        public string name
        { get; set; }

    }
}
