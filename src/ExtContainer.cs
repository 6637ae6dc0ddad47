/*
 * Builds the client configuration shared by Ext containers by retyping the base descriptor as
 * Ext.Container and adding eight reflected properties. It then adds a defaults object literal, an
 * items array made from each child's NewOnly script, and the applyTo and contentEl element ids.
 * While it renders the children, it copies their script references into _references, which
 * GetScriptReferences returns later, so descriptors must be built first. CreateChildControls
 * places the raw html template in a Panel with the ID "El", and GetScriptDescriptors points
 * contentEl at that panel when no contentEl is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    [
    ParseChildren(true)
    ]
    public abstract class ExtContainer : MVCnExt.Web.UI.Ext.ExtBoxComponent, INamingContainer
    {
        #region Private Fields
        private List<ConfigItem> _defaults = new List<ConfigItem>();
        private List<ExtComponent> _items = new List<ExtComponent>();
        /// <summary>
        /// Holds either a whole number (Int16, Int32 or Int64) or a string that starts with
        /// "item-", as enforced by the setter.
        /// </summary>
        private object _activeItem;
        private List<ScriptReference> _references = new List<ScriptReference>();
        #endregion

        protected ExtContainer()
        {
        }

        #region Overriden Methods
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            // Repeated calls to GetScriptDescriptors add the child references again, so this list
            // can hold duplicates.
            references.AddRange(_references);
            return references;
        }
        #endregion

        #region ExtConfig implementation
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> _baseDesc = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_baseDesc[0];
            _descriptor.Type = "Ext.Container";

            // Add properties
            string[] _clientProperties = { "activeItem", "autoDestroy", "bufferResize", "defaultType", "hideBorders", "layout", "layoutConfig", "monitorResize" };
            // Reflection is done on ExtContainer, not on the runtime type, so only public
            // properties visible on ExtContainer are looked up.
            Type _type = typeof(ExtContainer);
            for (int i = 0; i < _clientProperties.Length; i++)
            {
                PropertyInfo _prop = _type.GetProperty(_clientProperties[i]);
                if (_prop == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtJsContainer.{0}'", _clientProperties[i]));
                }

                object _propVal = _prop.GetValue(this, null);
                if (_propVal != null)
                {
                    // Strings and xtype values go through ToJsString, and other values are added
                    // as they are. For example, activeItem 2 is added as the number 2, while
                    // "item-2" goes through ToJsString.
                    if (!(_propVal is String) && !(_propVal is xtype))
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal);
                    }
                    else
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal.ToJsString());
                    }
                }
            }

            if (_defaults.Count != 0)
            {
                StringBuilder _defs = new StringBuilder("{");
                for (int i = 0; i < _defaults.Count; i++)
                {
                    if (i != 0)
                    {
                        _defs.Append(",");
                    }
                    // Each entry's value goes through ToJsString whatever its type. For example,
                    // entries a=x and b=y give "{a : <x>,b : <y>}".
                    _defs.AppendFormat("{0} : {1}", _defaults[i].name , _defaults[i].value.ToJsString());
                }
                _defs.Append("}");
                _descriptor.AddPropertyBase("defaults", _defs);
            }

            if (items.Count != 0)
            {
                StringBuilder _items = new StringBuilder("[");
                for (int i = 0; i < items.Count; i++)
                {
                    if (i != 0)
                    {
                        _items.Append(",");
                    }

                    // The child's descriptors are built before its references are read, so
                    // references the child gathers from its own children are already there.
                    IList<ScriptDescriptor> _scriptDescriptors = items[i].GetScriptDescriptors();
                    IList<ScriptReference> _scriptReferences = items[i].GetScriptReferences();
                    _references.AddRange(_scriptReferences);
                    // This cast throws InvalidCastException if a child's first descriptor is not
                    // an ExtScriptControlDescriptor.
                    _items.Append(((ExtScriptControlDescriptor)_scriptDescriptors[0]).WriteScript(ScriptType.NewOnly));
                }
                _items.Append("]");
                _descriptor.AddPropertyBase("items", _items);
            }

            // The comparison ignores case. For example, applyTo "MainPanel" on a container with ID
            // "mainpanel" gives this container's own ClientID.
            if (!String.IsNullOrEmpty(applyTo))
            {
                // Check for self referencing first
                if (string.Compare(applyTo, this.ID, true) == 0)
                {
                    _descriptor.AddPropertyBase("applyTo", string.Format("'{0}'", this.ClientID));
                }
                else
                {
                    _descriptor.AddPropertyBase("applyTo", string.Format("'{0}'", GetControlID(this.applyTo)));
                }
            }

            if (!String.IsNullOrEmpty(contentEl))
            {
                // Check for self referencing first
                if (string.Compare(contentEl, this.ID, true) == 0)
                {
                    _descriptor.AddPropertyBase("contentEl", string.Format("'{0}'", this.ClientID));
                }
                else
                {
                    _descriptor.AddPropertyBase("contentEl", string.Format("'{0}'", GetControlID(contentEl)));
                }
            }
            else if (html != null)
            {
                // Automatically reference the 'El' Panel if it exists
                _descriptor.AddPropertyBase("contentEl", string.Format("'{0}'", GetControlID("El")));
            }

            return _baseDesc;
        }
        #endregion

        #region Panel Implementation
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            // The base children are created first, then the items, and the "El" panel is added
            // last, only when an html template exists.
            this.InstantiateTemplate(items);

            // Handling RAW Html
            if (html == null)
            {
                return;
            }
            Panel _divPanel = new Panel();
            html.InstantiateIn(_divPanel);
            // The ID is set after the template is instantiated but before the panel joins
            // Controls. Because this class is an INamingContainer, the panel's client id is scoped
            // under the container.
            _divPanel.ID = "El";      // This is expected by the ExtJs framework
            this.Controls.Add(_divPanel);
        }
        #endregion

        #region Client Configuration properties
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TemplateContainer(typeof(ExtContainer)),
        PersistenceMode(PersistenceMode.InnerProperty),
        TemplateInstance(TemplateInstance.Single)
        ]
        public ITemplate html { get; set; }

        public object activeItem
        {
            get
            {
                return _activeItem;
            }
            set
            {
                // A null value throws NullReferenceException at GetType. The switch matches on the
                // type's short name, so types such as Byte or UInt32 fall to the default case and
                // throw ArgumentException.
                int result;
                switch (value.GetType().Name)
                {
                    case "String":
                        // A numeric string is stored as an int, so "3" becomes 3 and is later
                        // written unquoted.
                        if (Int32.TryParse((string)value, out result))
                        {
                            _activeItem = result;
                        }
                        else
                        {
                            if (((string)value).StartsWith("item-"))
                            {
                                _activeItem = value;
                            }
                            else
                            {
                                throw new Exception("activeItem string values must be in the format 'item-1'");
                            }
                        }
                        break;

                    case "Int16":
                    case "Int32":
                    case "Int64":
                        // For example, a short of -1 throws here, while a long of 5 is stored as a
                        // long.
                        if (Convert.ToInt64(value) < 0)
                        {
                            throw new ArgumentException("Integer values for activeItem must be greater than or equal to 0");
                        }
                        _activeItem = value;
                        break;

                    default:
                        throw new ArgumentException("activeItem must be either an integer value or a string in the format 'item-1'");
                }
            }
        }

        public string applyTo
        { get; set; }

        public string contentEl
        { get; set; }

        public bool? autoDestroy
        { get; set; }

        public bool? bufferResize
        { get; set; }

        public xtype? defaultType
        { get; set; }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public List<ConfigItem> defaults
        {
            // There is no setter. Markup fills the existing list, and each entry needs a name and
            // a value for the defaults literal.
            get { return _defaults; }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public virtual List<ExtComponent> items
        {
            // Any change made here by an override also changes the children rendered into the
            // items array.
            get { return _items; }
        }

        public bool? hideBorders
        { get; set; }

        public string layout
        { get; set; }

        public string layoutConfig
        { get; set; }

        public bool? monitorResize
        { get; set; }
        #endregion    
    }
}
