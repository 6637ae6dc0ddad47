using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.ComponentModel;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// This class encapsulates the user interface of an Ext.grid.GridPanel. Methods of this class may be used to access user interface elements to enable special display effects. Do not change the DOM structure of the user interface.This class does not provide ways to manipulate the underlying data. The data model of a Grid is held in an Ext.data.Store.
    /// </summary>
    [Description("This class encapsulates the user interface of an Ext.grid.GridPanel. Methods of this class may be used to access user interface elements to enable special display effects. Do not change the DOM structure of the user interface.This class does not provide ways to manipulate the underlying data. The data model of a Grid is held in an Ext.data.Store.")]
    public class ExtGridView : ExtBoxComponent
    {
        /// <summary>
        /// Adds no references of its own; the base list is returned unchanged.
        /// </summary>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();

            // Assumes the base always returns at least one descriptor, with this control's own
            // entry at index 0.
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            // Replaces whatever type the base set, so the client builds an Ext.grid.GridView.
            _descriptor.Type = "Ext.grid.GridView";

            //Get all properties of control that have matching property descriptors
            string[] _properties = new string[] 
            {
                "autoFill","columnsText","cellSelector","cellSelectorDepth","deferEmptyText","emptyText","enableRowBody","forceFit","rowSelector","rowSelectorDepth","scrollOffset","sortAscText","sortDescText"
                ,"height","width"

            };

            // Lookup is case-sensitive on this class. height and width are found through the
            // overrides declared here, so every name in the list must stay a public property.
            Type type = typeof(ExtGridView);
            PropertyInfo property;
            object propertyValue;

            foreach (string propertyName in _properties)
            {
                //determine if property is defined on the type
                property = type.GetProperty(propertyName);
                if (property == null)
                {
                    // A misspelt or removed entry fails the whole render instead of being skipped.
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtGridView.{0}'", propertyName));
                }

                //get value
                propertyValue = property.GetValue(this, null);
                // Unset values are null and left out, so the client defaults apply.
                if (propertyValue != null)
                {

                    //function attributes should not be quoted
                    if (!(propertyValue is string))
                    {
                        _descriptor.AddPropertyBase(propertyName, propertyValue);
                    }
                    else
                    {
                        // Strings are single-quoted. bool?, numeric and Unit? values go out raw.
                        _descriptor.AddPropertyBase(propertyName, propertyValue.ToJsString());
                    }

                }
            }

            return _descriptors;
        }



        /// <summary>
        /// True to auto expand the columns to fit the grid when the grid is created.
        /// </summary>
        [Description("True to auto expand the columns to fit the grid when the grid is created.")]
        public bool? autoFill { get; set; }

        public string groupTextTpl { get; set; }


        /// <summary>
        /// The text displayed in the "Columns" menu item
        /// </summary>
        [Description("The text displayed in the \"Columns\" menu item")]
        public string columnsText { get; set; }

        /// <summary>
        /// The selector used to find cells internally
        /// </summary>
        [Description("The selector used to find cells internally")]
        public string cellSelector { get; set; }

        /// <summary>
        /// The number of levels to search for cells in event delegation (defaults to 4)
        /// </summary>
        [Description("The number of levels to search for cells in event delegation (defaults to 4)")]
        public short? cellSelectorDepth { get; set; }

        /// <summary>
        /// True to defer emptyText being applied until the store's first load
        /// </summary>
        [DefaultValue(true)]
        [Description("True to defer emptyText being applied until the store's first load")]
        public bool? deferEmptyText { get; set; }

        /// <summary>
        /// Default text to display in the grid body when no rows are available (defaults to '').
        /// </summary>
        [Description("Default text to display in the grid body when no rows are available (defaults to '').")]
        public string emptyText { get; set; }

        /// <summary>
        /// True to add a second TR element per row that can be used to provide a row body that spans beneath the data row. Use the getRowClass method's rowParams config to customize the row body.
        /// </summary>
        [Description("True to add a second TR element per row that can be used to provide a row body that spans beneath the data row. Use the getRowClass method's rowParams config to customize the row body.")]
        public bool? enableRowBody { get; set; }

        /// <summary>
        /// True to auto expand/contract the size of the columns to fit the grid width and prevent horizontal scrolling.
        /// </summary>
        [Description("True to auto expand/contract the size of the columns to fit the grid width and prevent horizontal scrolling.")]
        public bool? forceFit { get; set; }

        /// <summary>
        /// The selector used to find rows internally
        /// </summary>
        [Description("The selector used to find rows internally")]
        public string rowSelector { get; set; }

        /// <summary>
        /// The number of levels to search for rows in event delegation (defaults to 10)
        /// </summary>
        [Description("The number of levels to search for rows in event delegation (defaults to 10)")]
        [DefaultValue(10)]
        public int? rowSelectorDepth { get; set; }

        /// <summary>
        /// The amount of space to reserve for the scrollbar (defaults to 19 pixels)
        /// </summary>
        [Description("The amount of space to reserve for the scrollbar (defaults to 19 pixels)")]
        [DefaultValue(19)]
        public int? scrollOffset { get; set; }

        /// <summary>
        /// The text displayed in the "Sort Ascending" menu item
        /// </summary>
        [Description("The text displayed in the \"Sort Ascending\" menu item")]
        public string sortAscText { get; set; }

        /// <summary>
        /// The text displayed in the "Sort Descending" menu item
        /// </summary>
        [Description("The text displayed in the \"Sort Descending\" menu item")]
        public string sortDescText { get; set; }

        /// <summary>
        /// Defaults to 100%.
        /// </summary>
        public override Unit? height { get; set; }

        /// <summary>
        /// Defaults to 100%
        /// </summary>
        public override Unit? width { get; set; }


    }

}
