using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    //http://docs.sencha.com/ext-js/3-4/#!/api/Ext.grid.GridPanel
    //prop http://dev.sencha.com/deploy/dev/docs/source/GridPanel.html#cls-Ext.grid.GridPanel-ColumnModel-cm
    //constructor http://dev.sencha.com/deploy/dev/docs/source/GridView.html#cls-Ext.grid.GridView
    [ToolboxData("<{0}:ExtGridPanel runat=\"server\"></{0}:ExtGridPanel>")]
    [Description("This class represents the primary interface of a component based grid control.")]
        
    public class ExtGridPanel : ExtBoxComponent
    {
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        /// <summary>
        /// Order: the base levels emit component and box settings, then grid settings, then view,
        /// cm, selModel and store.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> scripts = base.GetScriptDescriptors();

            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)scripts[0];
            desc.Type = "Ext.grid.GridPanel";


            // Every name must be a public property of ExtGridPanel, or an
            // InvalidOperationException is thrown. Unset (null) values are skipped.
            List<string> names = new List<string>() {"autoExpandColumn", "autoExpandMax", "autoExpandMin",
            "deferRowRender", "disableSelection", "enableColumnHide", "enableColumnMove", "enableColumnResize", 
            "enableDragDrop", "enableHdMenu", "hideHeaders", "minColumnWidth", "monitorWindowResize", "stripeRows", 
            "trackMouseOver", "autoEncode", "clicksToEdit", "fireSelectOnLoad", 
            "loadMask", "autoFill", "height", "width"};

            var type = typeof(ExtGridPanel);

            foreach (string name in names)
            {
                var property = type.GetProperty(name);
                if (property == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtGridPanel.{0}'", name));
                }

                object value = property.GetValue(this, null);
                if (value == null) continue;
                // Non-strings go out as objects. Strings are quoted, for example autoExpandColumn
                // "name" becomes 'name'.
                if (!(value is string))
                {
                    desc.AddPropertyBase(name, value);
                    continue;
                }

                desc.AddPropertyBase(name, value.ToJsString());
            }

            // view
            // ============================================
            if (view.Count > 0)
            {
                // Each view's first descriptor is written as a constructor call, and several views
                // are joined with commas into one value.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < view.Count; i++)
                {
                    if (i != 0)
                    {
                        sb.Append(",");
                    }

                    var scptColView = view[i].GetScriptDescriptors();
                    sb.Append(((ExtScriptControlDescriptor)scptColView[0]).WriteScript(ScriptType.NewOnly));
                }
                desc.AddPropertyBase("view", sb);
            }
            // column model
            // ============================================
            if (cm != null)
            {
                if (cm.Count > 0)
                {
                    // Columns are written as config objects inside one array, for example new
                    // Ext.grid.ColumnModel([{...},{...}]).
                    StringBuilder sb = new StringBuilder("new Ext.grid.ColumnModel([");
                    for (int i = 0; i < cm.Count; i++)
                    {
                        if (i != 0)
                        {
                            sb.Append(",");
                        }

                        // Only the first descriptor of each column is used.
                        var scptColMod = cm[i].GetScriptDescriptors();
                        sb.Append(((ExtScriptControlDescriptor)scptColMod[0]).WriteScript(ScriptType.ConfigOnly));
                    }
                    sb.Append("])");
                    desc.AddPropertyBase("cm", sb);
                }
            }

            // selModel
            // ============================================
            if (selModel != null)
            {
                if (selModel.Count > 0)
                {
                    // Each selection model's first descriptor is written as a constructor call,
                    // and several are comma-joined.
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < selModel.Count; i++)
                    {
                        if (i != 0)
                        {
                            sb.Append(",");
                        }

                        var scptSelMod = selModel[i].GetScriptDescriptors();
                        sb.Append(((ExtScriptControlDescriptor)scptSelMod[0]).WriteScript(ScriptType.NewOnly));
                    }
                    desc.AddPropertyBase("selModel", sb);
                }
            }

            // store
            // ============================================
            if (store.Count > 0)
            {
                // Each store's first descriptor is written as a constructor call, and several are
                // comma-joined.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < store.Count; i++)
                {
                    if (i != 0)
                    {
                        sb.Append(",");
                    }

                    var scptSimStore = store[i].GetScriptDescriptors();
                    sb.Append(((ExtScriptControlDescriptor)scptSimStore[0]).WriteScript(ScriptType.NewOnly));
                }
                desc.AddPropertyBase("store", sb);
            }

            // simpleStore is written under the same "store" key, as ExtComboBox does.
            if (simpleStore != null)
            {
                desc.AddPropertyBase("store", ((ExtScriptControlDescriptor)simpleStore.GetScriptDescriptors()[0]).WriteScript(ScriptType.NewOnly));
            }

            return scripts;         
        }
        #region Store store
              
        /// <summary>
        /// Getter-only and initialized at construction, so it is never null and markup items are
        /// appended to it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public virtual List<Store> store { get { return _store; } }
        List<Store> _store = new List<Store>();
		
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(ExtContainer))]
        [Description("The data store to use.")]
        public ExtSimpleStore simpleStore { get; set; }
        #endregion

        #region Views
        /// <summary>
        /// Getter-only and initialized at construction, so the view count check needs no null
        /// guard.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual List<ExtGridView> view { get { return _view; } }
        private List<ExtGridView> _view = new List<ExtGridView>();
        #endregion

        #region Column 
        /// <summary>
        /// Getter-only and initialized at construction; markup adds the columns.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(ExtContainer))]
        public List<ExtColumn> cm { get { return _cm; } }
        private List<ExtColumn> _cm = new List<ExtColumn>();
        #endregion

        #region Selection 
        /// <summary>
        /// Getter-only and initialized at construction; markup adds the selection model.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(ExtContainer))]
        public List<ExtRowSelectionModel> selModel { get { return _selModel; } }
        private List<ExtRowSelectionModel> _selModel = new List<ExtRowSelectionModel>();
        #endregion
        
        #region Properties - ExtGridPanel 
        /// <summary>
        /// The id of a column in this grid that should expand to fill unused space. This id can not be 0.
        /// </summary>
        [Description("The id of a column in this grid that should expand to fill unused space. This id can not be 0.")]
        public string autoExpandColumn { get; set; }
        
        public bool? loadMask { get; set; }

        public bool? autoFill { get; set; }

        /// <summary>
        /// The maximum width the autoExpandColumn can have (if enabled). Defaults to 1000.
        /// </summary>
        [Description("The maximum width the autoExpandColumn can have (if enabled). Defaults to 1000.")]
        [DefaultValue(1000)]
        public Unit? autoExpandMax { get; set; }

        /// <summary>
        /// The minimum width the autoExpandColumn can have (if enabled). defaults to 50.
        /// </summary>
        [Description("The minimum width the autoExpandColumn can have (if enabled). defaults to 50.")]
        [DefaultValue(50)]
        public Unit? autoExpandMin { get; set; }

        /// <summary>
        /// The Ext.grid.ColumnModel to use when rendering the grid (required).
        /// </summary>
        [Description("The Ext.grid.ColumnModel to use when rendering the grid (required).")]
        public bool? deferredRender { get; set; }

        /// <summary>
        /// True to enable deferred row rendering. Default is true.
        /// </summary>
        [Description("True to enable deferred row rendering. Default is true.")]
        [DefaultValue(true)]
        public bool? deferRowRender { get; set; }

        /// <summary>
        /// True to disable selections in the grid (defaults to false). - ignored a SelectionModel is specified.
        /// </summary>
        [Description("True to disable selections in the grid (defaults to false). - ignored a SelectionModel is specified.")]
        public bool? disableSelection { get; set; }

        /// <summary>
        /// True to enable hiding of columns with the header context menu.
        /// </summary>
        [Description("True to enable hiding of columns with the header context menu.")]
        [DefaultValue(true)]
        public bool? enableColumnHide { get; set; }

        /// <summary>
        /// True to enable drag and drop reorder of columns.
        /// </summary>
        [Description("True to enable drag and drop reorder of columns.")]
        [DefaultValue(true)]
        public bool? enableColumnMove { get; set; }

        /// <summary>
        /// False to turn off column resizing for the whole grid (defaults to true).
        /// </summary>
        [Description("False to turn off column resizing for the whole grid (defaults to true).")]
        [DefaultValue(true)]
        public bool? enableColumnResize { get; set; }

        /// <summary>
        /// True to enable drag and drop of rows.
        /// </summary>
        [Description("True to enable drag and drop of rows.")]
        public bool? enableDragDrop { get; set; }

        /// <summary>
        /// True to enable the drop down button for menu in the headers.
        /// </summary>
        [Description("True to enable the drop down button for menu in the headers.")]
        [DefaultValue(true)]
        public bool? enableHdMenu { get; set; }

        /// <summary>
        /// True to hide the grid's header (defaults to false).
        /// </summary>
        [Description("True to hide the grid's header (defaults to false).")]
        public bool? hideHeaders { get; set; }

        /// <summary>
        /// The minimum width a column can be resized to. Defaults to 25.
        /// </summary>
        [Description("The minimum width a column can be resized to. Defaults to 25.")]
        [DefaultValue(25)]
        public Unit? minColumnWidth { get; set; }

        /// <summary>
        /// True to autoSize the grid when the window resizes. Defaults to true.
        /// </summary>
        [Description("True to autoSize the grid when the window resizes. Defaults to true.")]
        [DefaultValue(true)]
        public bool? monitorWindowResize { get; set; }

        /// <summary>
        /// True to stripe the rows. Default is false.
        /// </summary>
        [Description("True to stripe the rows. Default is false.")]
        public bool? stripeRows { get; set; }

        /// <summary>
        /// True to highlight rows when the mouse is over. Default is true.
        /// </summary>
        [Description("True to highlight rows when the mouse is over. Default is true.")]
        [DefaultValue(true)]
        public bool? trackMouseOver { get; set; }

        /// <summary>
        /// True to automatically HTML encode and decode values pre and post edit (defaults to false).
        /// </summary>
        [Description("True to automatically HTML encode and decode values pre and post edit (defaults to false).")]
        public bool? autoEncode { get; set; }

        /// <summary>
        /// The number of clicks on a cell required to display the cell's editor (defaults to 2).
        /// </summary>
        [Description("The number of clicks on a cell required to display the cell's editor (defaults to 2).")]
        [DefaultValue(2)]
        public short? clicksToEdit { get; set; }

        /// <summary>
        /// Set init selecetion without event fires
        /// </summary>
        [Description("Set init selecetion without event fires")]
        public bool? fireSelectOnLoad { get; set; }

        /// <summary>
        /// These overrides keep their own storage. Because the base members are virtual,
        /// ExtBoxComponent's reflection reads these values.
        /// </summary>
        public override Unit? height { get; set; }

        public override Unit? width { get; set; }
        #endregion 
    }
}
