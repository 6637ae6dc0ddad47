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
    /// Describes one grid column and writes it out as client configuration. Properties are found by
    /// name through reflection. Every name in the lists below must match a public property exactly,
    /// including case, or rendering throws InvalidOperationException.
    /// </summary>
    public class ExtColumn : ExtConfig
    {
        /// <summary>
        /// Created once per instance. The property has only a getter, so the markup parser adds
        /// editors to this list and never replaces it.
        /// </summary>
        private List<ExtComponent> _editor = new List<ExtComponent>();

        /// <summary>
        /// (optional) The Ext.form.Field to use when editing values in this column if editing is supported by the grid.
        /// </summary>
        /// <remarks>
        /// Preliminary support in Ext 2.2
        /// </remarks>
        [
        Description("(optional) The Ext.form.Field to use when editing values in this column if editing is supported by the grid."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public virtual List<ExtComponent> editor
        {
            get { return _editor; }
        }

        /// <summary>
        /// Reusable data formatting functions
        /// </summary>
        [
        Description("Reusable data formatting functions"),
        Localizable(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public ExtFormatUtil renderer { get; set; }

        #region ExtConfig Implementation
        /// <summary>
        /// Returns the base descriptor list with column settings added to its first entry. Only
        /// non-null values are written, so an unset nullable property leaves the client-side
        /// default in place.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> _baseDesc = base.GetScriptDescriptors();
            // The base may return no descriptors. A placeholder is added here so that index 0
            // always exists below.
            if (_baseDesc.Count == 0)
            {
                _baseDesc.Add(new ExtScriptControlDescriptor(" ", "ctl00"));
            }

            // Only the first descriptor is configured. Any further descriptors from the base pass
            // through unchanged.
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_baseDesc[0];
            _descriptor.Type = " ";

            // Add properties
            string[] _clientProperties = { "css", "dataIndex", "isfixed", "header", "hidden", "hideable", "menuDisabled", "groupable", "resizable", "sortable", "tooltip", "width", "columnID" };
            // Names are resolved against ExtColumn and its base types. A property that exists only
            // on a subclass is not found here.
            Type _type = typeof(ExtColumn);
            for (int i = 0; i < _clientProperties.Length; i++)
            {
                PropertyInfo _prop = _type.GetProperty(_clientProperties[i]);
                if (_prop == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtColumn.{0}'", _clientProperties[i]));
                }

                object _propVal = _prop.GetValue(this, null);
                // isfixed and columnID are the client's fixed (a C# keyword) and id.
                string _key = _clientProperties[i] == "isfixed" ? "fixed" : _clientProperties[i] == "columnID" ? "id" : _clientProperties[i];
                // An unset bool? or Unit? boxes to null and is skipped entirely.
                if (_propVal != null)
                {
                    // Strings are wrapped in single quotes so they become script string literals.
                    // Other values are passed on unchanged. For example, header "Name" becomes
                    // 'Name', while hidden true is passed as a bool.
                    if (!(_propVal is String))
                    {
                        _descriptor.AddPropertyBase(_key, _propVal);
                    }
                    else
                    {
                        _descriptor.AddPropertyBase(_key, _propVal.ToJsString());
                    }
                }
            }

            // An empty editor list writes no "editor" key at all.
            if (editor.Count != 0)
            {
                StringBuilder _items = new StringBuilder();
                for (int i = 0; i < editor.Count; i++)
                {
                    // A comma goes before every editor except the first, so three editors give
                    // "a,b,c".
                    if (i != 0)
                    {
                        _items.Append(",");
                    }

                    IList<ScriptDescriptor> _scriptDescriptors = editor[i].GetScriptDescriptors();
                    // Each editor contributes only its first descriptor, written as a constructor
                    // expression.
                    _items.Append(((ExtScriptControlDescriptor)_scriptDescriptors[0]).WriteScript(ScriptType.NewOnly));
                }
                _descriptor.AddPropertyBase("editor", _items);
            }

            // Every non-null format property adds a "renderer" entry. If several are set, they are
            // all passed under the same key, in list order.
            if (renderer != null)
            {
                // Each name must be a public property of ExtFormatUtil, or
                // InvalidOperationException is thrown.
                string[] _formatStrings = { "capitalize", "date", "dateRenderer", "htmlEncode", "lowercase", "stripTags", "substr", "trim", "undef", "uppercase", "usMoney" };
                Type _formatType = typeof(ExtFormatUtil);
                for (int i = 0; i < _formatStrings.Length; i++)
                {
                    PropertyInfo _prop = _formatType.GetProperty(_formatStrings[i]);
                    if (_prop == null)
                    {
                        throw new InvalidOperationException(string.Format("Property not found, 'ExtFormatUtil.{0}'", _formatStrings[i]));
                    }

                    object _propVal = _prop.GetValue(renderer, null);
                    if (_propVal != null)
                    {
                        // A non-string argument is written unquoted, so substr set to 5 gives
                        // Ext.util.Format.substr(5). A string is quoted instead, so date set to
                        // m/d/Y gives Ext.util.Format.date('m/d/Y').
                        if (!(_propVal is String))
                        {
                            _descriptor.AddPropertyBase("renderer", string.Format("Ext.util.Format.{0}({1})", _formatStrings[i], _propVal));
                        }
                        else
                        {
                            _descriptor.AddPropertyBase("renderer", string.Format("Ext.util.Format.{0}({1})", _formatStrings[i], _propVal.ToJsString()));
                        }
                    }
                }
            }

            return _baseDesc;
        }
        #endregion

        #region Client Configuration properties
        /// <summary>
        /// (optional) Set custom CSS for all table cells in the column (excluding headers). Defaults to undefined.
        /// </summary>
        [
        Description("(optional) Set custom CSS for all table cells in the column (excluding headers). Defaults to undefined.")
        ]
        public string css
        { get; set; }

        /// <summary>
        /// (optional) The name of the field in the grid's Ext.data.Store's Ext.data.Record definition from which to draw the column's value. If not specified, the column's index is used as an index into the Record's data Array.
        /// </summary>
        [
        Description("(optional) The name of the field in the grid's Ext.data.Store's Ext.data.Record definition from which to draw the column's value. If not specified, the column's index is used as an index into the Record's data Array.")
        ]
        public string dataIndex
        { get; set; }

        /// <summary>
        /// (optional) True if the column width cannot be changed. Defaults to false.
        /// </summary>
        [
        Description("(optional) True if the column width cannot be changed. Defaults to false.")
        ]
        public bool? isfixed
        { get; set; }

        /// <summary>
        /// The header text to display in the Grid view.
        /// </summary>
        [
        Description("The header text to display in the Grid view."),
        DefaultValue("")
        ]
        public string header
        { get; set; }

        /// <summary>
        /// (optional) True to hide the column. Defaults to false.
        /// </summary>
        [
        Description("(optional) True to hide the column. Defaults to false.")
        ]
        public bool? hidden
        { get; set; }

        /// <summary>
        /// (optional) Specify as false to prevent the user from hiding this column. Defaults to true.
        /// </summary>
        [
        Description("(optional) Specify as false to prevent the user from hiding this column. Defaults to true."),
        DefaultValue(true)
        ]
        public bool? hideable
        { get; set; }

        /// <summary>
        /// (optional) Defaults to the column's initial ordinal position. A name which identifies this column. The id is used to create a CSS class name which is applied to all table cells (including headers) in that column.
        /// </summary>
        [
        Description("(optional) Defaults to the column's initial ordinal position. A name which identifies this column. The id is used to create a CSS class name which is applied to all table cells (including headers) in that column.")
        ]
        public string columnID
        { get; set; }

        /// <summary>
        /// (optional) True to disable the column menu. Defaults to false.
        /// </summary>
        [
        Description("(optional) True to disable the column menu. Defaults to false.")
        ]
        public bool? menuDisabled
        { get; set; }

        /// <summary>
        /// (optional) False to disable grouping by this column. Defaults to true.
        /// </summary>
        [
        Description("(optional) False to disable grouping by this column. Defaults to true."),
        DefaultValue(true)
        ]
        public bool? groupable
        { get; set; }

        /// <summary>
        /// (optional) False to disable column resizing. Defaults to true.
        /// </summary>
        [
        Description("(optional) False to disable column resizing. Defaults to true."),
        DefaultValue(true)
        ]
        public bool? resizable
        { get; set; }

        /// <summary>
        /// (optional) True if sorting is to be allowed on this column. Defaults to the value of the defaultSortable property. Whether local/remote sorting is used is specified in Ext.data.Store.remoteSort.
        /// </summary>
        [
        Description("(optional) True if sorting is to be allowed on this column. Defaults to the value of the defaultSortable property. Whether local/remote sorting is used is specified in Ext.data.Store.remoteSort.")
        ]
        public bool? sortable
        { get; set; }

        /// <summary>
        /// (optional) A text string to use as the column header's tooltip. If Quicktips are enabled, this value will be used as the text of the quick tip, otherwise it will be set as the header's HTML title attribute. Defaults to '' .
        /// </summary>
        [
        Description("(optional) A text string to use as the column header's tooltip. If Quicktips are enabled, this value will be used as the text of the quick tip, otherwise it will be set as the header's HTML title attribute. Defaults to ''.")
        ]
        public string tooltip
        { get; set; }

        /// <summary>
        /// (optional) The initial width in pixels of the column. Using this instead of Ext.grid.Grid.autoSizeColumns is more efficient.
        /// </summary>
        [
        Description("(optional) The initial width in pixels of the column. Using this instead of Ext.grid.Grid.autoSizeColumns is more efficient."),
        DefaultValue(100)
        ]
        public Unit? width
        { get; set; }  
        #endregion
    }
}
