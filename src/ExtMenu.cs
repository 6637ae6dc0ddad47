using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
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
    /// <summary>
    /// Inner markup fills the items and defaults lists. The menu is written as Ext.menu.Menu.
    /// </summary>
    [
    ParseChildren(true)
    ]
    public class ExtMenu : MVCnExt.Web.UI.Ext.ExtObservable
    {
        #region Private Fields
        private List<ConfigItem> _defaults = new List<ConfigItem>();
        private List<ExtObservable> _items = new List<ExtObservable>();
        /// <summary>
        /// Gathers the script references of items during GetScriptDescriptors. They show up in
        /// GetScriptReferences only after that call.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();
        #endregion

        #region Overriden Methods
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }
        #endregion

        #region ExtConfig Implementation
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> _baseDesc = base.GetScriptDescriptors();

            // Assumes the base returned at least one descriptor.
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_baseDesc[0];
            _descriptor.Type = "Ext.menu.Menu";

            // Add properties
            string[] _clientProperties = { "allowOtherMenus", "defaultAlign", "minWidth", "shadow", "subMenuAlign" };
            Type _type = typeof(ExtMenu);
            for (int i = 0; i < _clientProperties.Length; i++)
            {
                PropertyInfo _prop = _type.GetProperty(_clientProperties[i]);
                if (_prop == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtJsMenu.{0}'", _clientProperties[i]));
                }

                object _propVal = _prop.GetValue(this, null);
                if (_propVal != null)
                {
                    // Strings and the shadow enum, by its member name, are quoted.
                    if (!(_propVal is String) && !(_propVal is shadow))
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal);
                    }
                    else
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal.ToJsString());
                    }
                }
            }

            // Every default value is quoted, so name minWidth with value 150 gives {minWidth :
            // '150'}.
            if (_defaults.Count != 0)
            {
                StringBuilder _defs = new StringBuilder("{");
                for (int i = 0; i < _defaults.Count; i++)
                {
                    if (i != 0)
                    {
                        _defs.Append(",");
                    }
                    _defs.AppendFormat("{0} : {1}", _defaults[i].name, _defaults[i].value.ToJsString());
                }
                _defs.Append("}");
                _descriptor.AddPropertyBase("defaults", _defs);
            }

            if (items.Count != 0)
            {
                StringBuilder _items = new StringBuilder("[");
                for (int i = 0; i < items.Count; i++)
                {
                    // Every item must implement IMenuItem. A single item that doesn't aborts the
                    // whole descriptor, including items already written.
                    if (!(items[i] is IMenuItem))
                    {
                        throw new InvalidOperationException("Controls in the 'items' property of ExtJsMenu must implement IMenuItem.");
                    }
                    if (i != 0)
                    {
                        _items.Append(",");
                    }
                    // Each item supplies its own finished script text rather than a descriptor.
                    _items.Append(((IMenuItem)items[i]).GetMenuItemScript());
                    // Adds the item references here, so a later GetScriptReferences call includes
                    // them.
                    IEnumerable<ScriptReference> _scriptReferences = items[i].GetScriptReferences();
                    _references.AddRange(_scriptReferences);
                }
                _items.Append("]");
                _descriptor.AddPropertyBase("items", _items);
            }

            return _baseDesc;
        }
        #endregion

        #region Client Configuration properties
        /// <summary>
        /// True to allow multiple menus to be displayed at the same time (defaults to false).
        /// </summary>
        public bool? allowOtherMenus
        { get; set; }

        /// <summary>
        /// The default Ext.Element#getAnchor anchor position value for this menu relative to its element of origin (defaults to 'tl-bl?').
        /// </summary>
        public string defaultAlign
        { get; set; }

        /// <summary>
        /// An object containing properties which will be applied to all.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public List<ConfigItem> defaults
        {
            get { return _defaults; }
        }

        /// <summary>
        /// An array of Ext.Components to add to this container.
        /// </summary>
        [
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public List<ExtObservable> items
        {
            get { return _items; }
        }

        /// <summary>
        /// The minimum width of the menu in pixels (defaults to 120).
        /// </summary>
        public int? minWidth
        { get; set; }

        /// <summary>
        /// True or "sides" for the default effect, "frame" for 4-way shadow, and "drop" for bottom-right.
        /// </summary>
        public shadow? shadow
        { get; set; }

        /// <summary>
        /// The Ext.Element#getAnchor anchor position value to use for submenus of this menu (defaults to 'tl-tr?').
        /// </summary>
        public string subMenuAlign
        { get; set; }
        #endregion
    }
}
