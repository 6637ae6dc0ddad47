/*
 * Describes an Ext.Viewport built from child components. GetScriptDescriptors changes the base
 * descriptor's type, writes layout as a quoted string and serializes each child in items into an
 * inline array. It also resolves applyTo and contentEl to client element ids. GetScriptReferences
 * appends the child references collected while the array is built, so descriptors should be built
 * before references are read. CreateChildControls also passes items to InstantiateTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Web.UI;
using System.Web;
using System.ComponentModel;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// A specialized contentContainer representing the viewable application area (the browser viewport).
    /// </summary>
    [Description("A specialized contentContainer representing the viewable application area (the browser viewport).")]
    public class ExtViewport : ExtComponent, INamingContainer
    {
        private List<ExtComponent> _items = new List<ExtComponent>();

        /// <summary>
        /// Filled only while GetScriptDescriptors serializes items.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();

        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            _descriptor.Type = "Ext.Viewport";


            //Get all properties of control that have matching property descriptors
            string[] _properties = new string[] 
            {
                "layout"

            };

            Type type = typeof(ExtViewport);
            PropertyInfo property;
            object propertyValue;

            // layout is the only reflected option; a value such as border goes out as 'border'.
            foreach (string propertyName in _properties)
            {
                //determine if property is defined on the type
                property = type.GetProperty(propertyName);
                if (property == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtViewport.{0}'", propertyName));
                }

                //get value
                propertyValue = property.GetValue(this, null);
                if (propertyValue != null)
                {

                    //function attributes should not be quoted
                    if (!(propertyValue is string))
                    {
                        _descriptor.AddPropertyBase(propertyName, propertyValue);
                    }
                    else
                    {
                        _descriptor.AddPropertyBase(propertyName, propertyValue.ToJsString());
                    }

                }
            }


            // Each child contributes its first descriptor, cast to ExtScriptControlDescriptor and
            // written with ScriptType.NewOnly, with commas between children. The array is added
            // unquoted and is omitted when items is empty.
            if (items.Count != 0)
            {
                StringBuilder itemsArray = new StringBuilder("[");

                for (int i = 0; i < items.Count; i++)
                {
                    if (i != 0)
                    {
                        itemsArray.Append(",");
                    }

                    IList<ScriptDescriptor> _scriptDescriptors = items[i].GetScriptDescriptors();
                    List<ScriptReference> _scriptReferences = items[i].GetScriptReferences();
                    _references.AddRange(_scriptReferences);


                    itemsArray.Append(((ExtScriptControlDescriptor)_scriptDescriptors[0]).WriteScript(ScriptType.NewOnly));
                }
                itemsArray.Append("]");
                _descriptor.AddPropertyBase("items", itemsArray);
            }

            if (!String.IsNullOrEmpty(applyTo))
            {
                // The match against this control's own ID ignores case: applyTo "Main" on a
                // viewport with ID "main" resolves to this.ClientID. Any other value is resolved
                // through GetControlID.
                if (String.Compare(applyTo, this.ID, true) == 0)
                {
                    // The id is wrapped in single quotes directly, without ToJsString escaping.
                    _descriptor.AddPropertyBase("applyTo", String.Format("'{0}'", this.ClientID));
                }
                else
                {
                    _descriptor.AddPropertyBase("applyTo", String.Format("'{0}'", GetControlID(applyTo)));
                }
            }

            // contentEl follows the same rule as applyTo.
            if (!String.IsNullOrEmpty(contentEl))
            {
                if (String.Compare(contentEl, this.ID, true) == 0)
                {
                    _descriptor.AddPropertyBase("contentEl", String.Format("'{0}'", this.ClientID));
                }
                else
                {
                    _descriptor.AddPropertyBase("contentEl", String.Format("'{0}'", GetControlID(contentEl)));
                }
            }
            return _descriptors;
        }

        /// <summary>
        /// The base child controls are created before items is passed to InstantiateTemplate.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            InstantiateTemplate<ExtComponent>(items);
        }

        /// <summary>
        /// The property is read-only: callers add to the returned list, and CreateChildControls and
        /// GetScriptDescriptors both use that same list.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public virtual List<ExtComponent> items
        {
            get { return _items; }
        }

        /// <summary>
        /// Element - The element to render the viewport into
        /// </summary>
        public string applyTo { get; set; }

        /// <summary>
        /// String - contentEl ID
        /// </summary>
        public string contentEl { get; set; }

        /// <summary>
        /// String - layout
        /// </summary>
        public string layout { get; set; }


    }
}
