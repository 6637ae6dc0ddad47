/*
 * Combines a list of components, a list of config items and a script block into one client object.
 * CreateChildControls first turns any html templates on those items, including nested items, into
 * server Panels whose client IDs become each item's contentEl. GetScriptDescriptors then renders
 * each component as a construction script inside a function body, each config item as config text,
 * and the script text, and stores them under header, zcomponents, xtype and zscript. The
 * children's script references are gathered along the way and returned by GetScriptReferences.
 */
namespace MVCnExt.Web.UI.Ext
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Reflection;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary for ExtJSON
    /// </summary>
    [ParseChildren(true, "component")]
    public class ExtJSON : ExtControl
    {
        /// <summary>
        /// Child references are collected only inside GetScriptDescriptors, so this returns them
        /// only after the descriptors have been built.
        /// </summary>
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            // When ExtControl yields no descriptor, an Ext.util.Observable descriptor keyed by
            // ClientID and ID is created, so the options below have somewhere to go.
            if (descriptors.Count == 0)
            {
                descriptors.Add(new ExtScriptControlDescriptor("Ext.util.Observable", this.ClientID, this.ID));
            }

            var descriptor = (ScriptControlDescriptorBase)descriptors[0];
            StringBuilder controlScript = new StringBuilder();

            if ((this.component != null && this.component.Count > 0) || (this.xtype != null && this.xtype.Count > 0))
            {
                // The header opens an assignment to a variable named after the server ID: for ID
                // main, it is a tab followed by var main = .
                descriptor.AddPropertyBase("header", string.Format("	var {0} = ", this.ID));
            }

            //get component items
            if (this.component.Count > 0)
            {
                // Components are joined by commas inside a function body, so two components A and
                // B give function () {A,B}.
                StringBuilder managedComponents = new StringBuilder("function () {");

                for (int i = 0; i < this.component.Count; i++)
                {
                    if (i != 0)
                        managedComponents.Append(",");

                    IList<ScriptDescriptor> componentDescriptors = this.component[i].GetScriptDescriptors();
                    List<ScriptReference> componentReferences = this.component[i].GetScriptReferences();
                    _references.AddRange(componentReferences);
                    managedComponents.Append(((ExtScriptControlDescriptor)componentDescriptors[0]).WriteScript(ScriptType.NewOnly));
                }

                managedComponents.Append("}");
                descriptor.AddPropertyBase("zcomponents", managedComponents);
            }

            //get xtype items
            if (this.xtype.Count > 0)
            {
                StringBuilder xtypes = new StringBuilder();

                // A single item is written bare and more than one as an array: one item gives X,
                // and three give [X,Y,Z].
                if (this.xtype.Count > 1)
                {
                    xtypes.Append("[");
                }

                for (int i = 0; i < this.xtype.Count; i++)
                {
                    if (i != 0)
                        xtypes.Append(",");

                    IList<ScriptDescriptor> itemDescriptors = this.xtype[i].GetScriptDescriptors();
                    List<ScriptReference> itemReferences = this.xtype[i].GetScriptReferences();
                    _references.AddRange(itemReferences);
                    xtypes.Append(((ExtScriptControlDescriptor)itemDescriptors[0]).WriteScript(ScriptType.ConfigOnly));

                }

                if (this.xtype.Count > 1)
                {
                    xtypes.Append("]");
                }

                descriptor.AddPropertyBase("xtype", xtypes);
            }

            //get Ext.Script
            if (this.script != null && string.IsNullOrEmpty(this.script.text) == false)
            {
                // After an assignment the script starts a statement of its own.
                if (this.component.Count > 0 || this.xtype.Count > 0)
                {
                    controlScript.Append(";");
                }
                controlScript.Append(this.script.text);
                descriptor.AddPropertyBase("zscript", controlScript);
            }

            return descriptors;
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            // Templates are instantiated after the base children have been created, so the
            // generated panels are appended to this control's Controls collection.
            InstantiateTemplate(this.component);
            InstantiateTemplate(this.xtype);
        }

        /// <summary>
        /// Walks items depth first: any item with an items property is recursed into before its own
        /// html template is handled. The nested value must be a non-null List&lt;T&gt; of the same
        /// element type, or the cast or the Count check fails.
        /// </summary>
        public virtual void InstantiateTemplate<T>(List<T> items)
        {
            if (items.Count == 0)
                return;

            for (int i = 0; i < items.Count; i++)
            {
                T item = items[i];
                PropertyInfo itemsPI = item.GetType().GetProperty("items");
                if (itemsPI != null)
                {
                    //Lets recursively drill into nested items.
                    InstantiateTemplate((List<T>)itemsPI.GetValue(items[i], null));
                }

                PropertyInfo htmlPI = item.GetType().GetProperty("html");
                if (htmlPI != null)
                {
                    var template = (ITemplate)htmlPI.GetValue(items[i], null);
                    if (template != null)
                    {
                        var childControl = new Panel();
                        template.InstantiateIn(childControl);

                        // The panel ID is taken from the item's ID, then from its id, then from a
                        // new Guid; an item with ID north gets a panel named north_El.
                        if (items[i].GetType().GetProperty("ID") != null && items[i].GetType().GetProperty("ID").GetValue(items[i], null) != null)
                        {
                            childControl.ID = string.Format("{0}_El", items[i].GetType().GetProperty("ID").GetValue(items[i], null));
                        }
                        else if (items[i].GetType().GetProperty("id") != null && items[i].GetType().GetProperty("id").GetValue(items[i], null) != null)
                        {
                            childControl.ID = string.Format("{0}_El", items[i].GetType().GetProperty("id").GetValue(items[i], null));
                        }
                        else
                        {
                            childControl.ID = Guid.NewGuid().ToString();
                        }
                        // The panel joins this control's hierarchy before its ClientID is read on
                        // the next line. The item must expose a settable contentEl property, or
                        // that line throws.
                        this.Controls.Add(childControl);
                        items[i].GetType().GetProperty("contentEl").SetValue(items[i], childControl.ClientID, null);
                    }
                }
            }
        }

        #region Properties

        /// <summary>
        /// Getter-only and initialized with the object, so it is never null. ParseChildren on the
        /// class makes it the default property that inner markup elements fill.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual List<ExtComponent> component
        {
            get
            {
                return this._component;
            }
        }

        /// <summary>
        /// JS
        /// </summary>
        [Localizable(true)]
        [Bindable(true)]
        [DefaultValue("")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ExtScript script { get; set; }

        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual List<ExtItem> xtype
        {
            get
            {
                return this._xtype;
            }
        }
       

        #endregion

        private List<ExtComponent> _component = new List<ExtComponent>();
        private List<ExtItem> _xtype = new List<ExtItem>();
        /// <summary>
        /// Filled by GetScriptDescriptors from the components and config items, and appended to the
        /// base references by GetScriptReferences.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();
    }
}
