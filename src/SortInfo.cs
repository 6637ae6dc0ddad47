/*
 * Holds a sort field name and a direction, both persisted as markup attributes, for use as a sort
 * config object.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    [ToolboxData("<{0}:SortInfo field=\"\" direction=\"\"  />")]
    [Description("A config object in the format: {field: 'fieldName', direction: 'ASC|DESC'}. The direction property is case-sensitive.")]
    [DefaultProperty("field")]
    public class SortInfo
    {
        [PersistenceMode(PersistenceMode.Attribute)]
        [Description("Internal UI Event. Fired before the view is refreshed.")]
        public string field { get; set; }

        /// <summary>
        /// The direction is typed as sortDirection rather than as free text.
        /// </summary>
        [PersistenceMode(PersistenceMode.Attribute)]
        [Description("Internal UI Event. Fired before the view is refreshed.")]
        public sortDirection direction { get; set; }

    }
}
