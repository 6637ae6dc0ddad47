/*
 * Describes an Ext.Toolbar whose child components are serialized inline into an items array.
 * GetScriptDescriptors asks each child for its descriptor and script references and writes each
 * child as a NewOnly script. It collects the child references in a field that GetScriptReferences
 * later appends to the base list. References therefore include the children only after descriptors
 * have been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web;
using System.ComponentModel;

namespace MVCnExt.Web.UI.Ext
{
    [Description("Basic Toolbar class. Toolbar elements can be created explicitly via their constructors, or implicitly via their xtypes. Some items also have shortcut strings for creation.")]
    public class ExtToolbar : ExtComponent
    {

        #region Members
        private List<ExtComponent> _items = new List<ExtComponent>();

        /// <summary>
        /// Child script references gathered while the items array is built.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();

        #endregion

        #region Overrides

        /// <summary>
        /// The base references followed by the child references, which appear only after
        /// GetScriptDescriptors has run.
        /// </summary>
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

            _descriptor.Type = "Ext.Toolbar";

            // With no items, the items option is omitted entirely instead of being sent as [].
            if (items.Count != 0)
            {
                StringBuilder itemsArray = new StringBuilder("[");

                for (int i = 0; i < items.Count; i++)
                {
                    // A comma goes before every child except the first, so three children give
                    // [a,b,c].
                    if (i != 0)
                    {
                        itemsArray.Append(",");
                    }

                    IList<ScriptDescriptor> _scriptDescriptors = items[i].GetScriptDescriptors();
                    List<ScriptReference> _scriptReferences = items[i].GetScriptReferences();
                    _references.AddRange(_scriptReferences);


                    // The cast requires each child's first descriptor to be an
                    // ExtScriptControlDescriptor; any other type throws InvalidCastException.
                    itemsArray.Append(((ExtScriptControlDescriptor)_scriptDescriptors[0]).WriteScript(ScriptType.NewOnly));
                }
                itemsArray.Append("]");
                // The StringBuilder is added as is, so the array goes out as raw script, not as a
                // quoted string.
                _descriptor.AddPropertyBase("items", itemsArray);
            }
            return _descriptors;
        }
        #endregion


        #region Properties

        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public List<ExtComponent> items { get { return _items; } }

        #endregion

    }

}
