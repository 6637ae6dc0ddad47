/*
 * Maps the common component settings onto the client descriptor. GetScriptDescriptors takes the
 * descriptor built by ExtObservable and retypes it as Ext.Component. It stores the descriptor in a
 * field and passes each property declared directly on ExtComponent to AddProperty, which writes
 * through that field. It then resolves renderTo and adds the server ID. InstantiateTemplate
 * separately turns html templates on nested items into child panels that the items reference
 * through contentEl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
    public abstract class ExtComponent : ExtObservable
    {
        #region properties
        public bool? allowDomMove { get; set; }
        public bool? autoShow { get; set; }
        public string cls { get; set; }
        public string ctCls { get; set; }
        public string disabledClass { get; set; }
        public hideMode? hideMode { get; set; }
        public bool? hideParent { get; set; }
        public string plugins { get; set; }
        public string renderTo { get; set; }
        public string stateEvents { get; set; }
        public string stateId { get; set; }
        public bool? stateful { get; set; }
        public string style { get; set; }
        public xtype? xtype { get; set; }
        #endregion

        /// <summary>
        /// Set by GetScriptDescriptors and read by AddProperty, so AddProperty works only after
        /// GetScriptDescriptors has run on this instance.
        /// </summary>
        private ScriptControlDescriptorBase desc;
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> scripts = base.GetScriptDescriptors();
            desc = (ScriptControlDescriptorBase)scripts[0];
            desc.Type = "Ext.Component";

            var type = typeof(ExtComponent);

            // The DeclaringType filter keeps inherited and subclass properties out; for example
            // cls is included but ExtBoxComponent.width is not.
            IEnumerable<PropertyInfo> props = from property in type.GetProperties() where property.DeclaringType == type select property;
            props.ToList().ForEach(AddProperty);
            if (!string.IsNullOrEmpty(this.renderTo))
            {
                // A renderTo equal to this control's own ID, compared case-insensitively, becomes
                // its ClientID. Any other name is looked up by GetControlID, which returns the
                // name unchanged when no control is found.
                if (string.Compare(this.renderTo, ID, true) == 0)
                {
                    desc.AddPropertyBase("renderTo", string.Format("'{0}'", this.ClientID));
                }
                else
                {
                    desc.AddPropertyBase("renderTo", string.Format("'{0}'", this.GetControlID(renderTo)));
                }
            }
            if (!string.IsNullOrEmpty(ID))
            {
                desc.AddPropertyBase("id", string.Format("'{0}'", ID));
            }
            return scripts;
        }
        /// <summary>
        /// Null values are skipped. Strings, xtype and hideMode values are quoted, for example cls
        /// "x-box" becomes 'x-box'. plugins, which is script, and other values are passed through
        /// as objects.
        /// </summary>
        public virtual void AddProperty(PropertyInfo property)
        {
            if (property == null)
            {
                throw new InvalidOperationException(string.Format("Property not found, 'ExtJsComponent.{0}'", property));
            }

            object value = property.GetValue(this, null);
            if (value == null) return;
            // Because && binds tighter than ||, a plugins value is passed through raw whatever its
            // type.
            if (!(value is string) && !(value is xtype) && !(value is hideMode) || property.Name == "plugins")
            {
                desc.AddPropertyBase(property.Name, value);
                return;
            }
            desc.AddPropertyBase(property.Name, value.ToJsString());
        }
        public virtual void InstantiateTemplate<T>(List<T> items)
        {
            if (items.Count == 0) return;
            for (int i = 0; i < items.Count; i++)
            {
                // Nested items are handled depth first through their own items list before the
                // current item's html template.
                var itemsProperty = items[i].GetType().GetProperty("items");
                if (itemsProperty != null)
                    InstantiateTemplate<T>((List<T>)itemsProperty.GetValue(items[i], null));

                var htmlProperty = items[i].GetType().GetProperty("html");
                if(htmlProperty != null)
                {
                    var iTemplate = (ITemplate)htmlProperty.GetValue(items[i], null);
                    if (iTemplate == null)
                        continue;
                    // Each non-null template is rendered into a new Panel named after the item;
                    // for example, an item with ID grid1 gets a container grid1_El.
                    Panel container = new Panel();
                    iTemplate.InstantiateIn(container);
                    container.ID =string.Format("{0}_El", items[i].GetType().GetProperty("ID").GetValue(items[i], null));
                    Controls.Add(container);
                    // ClientID is read only after the panel joins this control's Controls, so it
                    // reflects the naming containers above this control.
                    items[i].GetType().GetProperty("contentEl").SetValue(items[i], container.ClientID, null);
  
                }
                
            }
        }

    }
}
