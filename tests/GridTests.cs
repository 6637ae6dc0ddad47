/*
 * Renders grid, store and reader pages and checks the nested constructor script written for each.
 * Each expected fragment fixes the order, quoting and nesting of column models, selection models,
 * stores, proxies, readers and views, and the last test checks that stores with no rows leave out
 * their data key.
 */
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class GridTests
    {
        [Fact]
        public void GridOnASimpleStoreWithColumnsAndRowSelection()
        {
            string script = PageHost.Script("GridSimple.aspx");
            // The column model is written as a plain array of column configs passed to the
            // ColumnModel constructor, each with properties in alphabetical order.
            Assert.Contains("var grid = new Ext.grid.GridPanel ({autoExpandColumn : 'company',cm : new Ext.grid.ColumnModel([{dataIndex : 'company',header : 'Company\\u0027s name',id : 'company',sortable : true,width : 160},", script);
            // renderer is written as a raw script call, not a quoted string.
            Assert.Contains("{dataIndex : 'changed',fixed : true,header : 'Changed',renderer : Ext.util.Format.dateRenderer('m/d/Y'),width : 85}]),", script);
            Assert.Contains("selModel : new Ext.grid.RowSelectionModel ({singleSelect : true}),", script);
            // A date field carries its dateFormat beside name and type, while the other field
            // defaults to type 'auto'.
            Assert.Contains("store : new Ext.data.SimpleStore ({data : [['3m Co', '9/1 12:00am'], ['Alcoa Inc', '9/1 12:00am']],fields : [{name : 'company',type : 'auto'},{dateFormat : 'n/j h:ia',name : 'changed',type : 'date'}],", script);
        }

        [Fact]
        public void GridOnAStoreWithHttpProxyJsonReaderAndSortInfo()
        {
            string script = PageHost.Script("GridRemote.aspx");
            Assert.Contains("store : new Ext.data.Store ({dirtyWarningText : 'Your changes will be lost',", script);
            // The proxy and reader are nested constructor calls inside the store's own config.
            Assert.Contains("proxy : new Ext.data.HttpProxy ({method : 'POST',url : 'quotes.ashx'}),", script);
            // A field's sortDir and sortType sit in its field config, separate from the
            // store-level sortInfo below.
            Assert.Contains("reader : new Ext.data.JsonReader ({fields : [{mapping : 'p',name : 'price',sortDir : 'DESC',sortType : 'asFloat',type : 'float'},{dateFormat : 'Y-m-d',name : 'changed',type : 'date'}],root : 'rows',totalProperty : 'total'}),", script);
            // sortInfo is written as one object literal with "field:" and no space before the
            // colon, unlike the other properties.
            Assert.Contains("sortInfo : {field: 'price', direction: 'DESC'},", script);
        }

        [Fact]
        public void StoresWithArrayAndXmlReaders()
        {
            string script = PageHost.Script("Readers.aspx");
            Assert.Contains("store : new Ext.data.Store ({data : [['Ann', 31], ['Bob', 42]],", script);
            Assert.Contains("reader : new Ext.data.ArrayReader ({fields : [{name : 'name',type : 'auto'},{name : 'age',type : 'int'}]}),", script);
            Assert.Contains("reader : new Ext.data.XmlReader ({fields : [{mapping : 'ItemAttributes \\u003e Title',name : 'title',type : 'auto'}],record : 'Item',totalRecords : '@total'}),url : 'books.xml',", script);
        }

        [Fact]
        public void GroupingGrid()
        {
            string script = PageHost.Script("Grouping.aspx");
            Assert.Contains("store : new Ext.data.GroupingStore ({data : [['3m Co', 'Manufacturing'], ['Alcoa Inc', 'Manufacturing']],groupField : 'industry',", script);
            // A grouping store carries both its groupField and its own sortInfo.
            Assert.Contains("sortInfo : {field: 'company', direction: 'ASC'},", script);
            // autoFill and deferEmptyText are bools; unset depths and scrollOffset are left out.
            Assert.Contains("view : new Ext.grid.GroupingView ({autoFill : false,deferEmptyText : false,emptyText : 'Nothing\\u0027s here',groupTextTpl : '{text} ({[values.rs.length]} items)'})});", script);
        }

        [Fact]
        public void EditorGridWithFieldEditorAndCheckColumn()
        {
            string script = PageHost.Script("EditorGrid.aspx");
            // A column editor is written as a full field constructor nested inside that column's
            // config.
            Assert.Contains("var grid = new Ext.grid.EditorGridPanel ({clicksToEdit : 1,cm : new Ext.grid.ColumnModel([{dataIndex : 'name',editor : new Ext.form.TextField ({allowBlank : false,", script);
            // The check column is written as a plain config object with checked in lowercase.
            Assert.Contains("{boxLabel : 'Yes',checked : true,dataIndex : 'active',header : 'Active',name : 'active'}]),", script);
        }

        [Fact]
        public void PropertyGridWithASource()
        {
            // The property grid source keys are quoted, as is each value.
            Assert.Contains("var props = new Ext.grid.PropertyGrid ({id : 'props',source : {'Name' : 'Properties Grid','Version' : '0.01'}});", PageHost.Script("PropertyGrid.aspx"));
        }

        [Fact]
        public void ComboBoxOnARemoteStore()
        {
            string script = PageHost.Script("RemoteCombo.aspx");
            Assert.Contains("var search = new Ext.form.ComboBox ({displayField : 'title',", script);
            Assert.Contains("mode : 'remote',", script);
            // Remote combos use a Store with an HttpProxy and a JsonReader. Unset flags such as
            // ignoreExtraFields and pruneModifiedRecords still come out as false.
            Assert.Contains("store : new Ext.data.Store ({ignoreExtraFields : false,proxy : new Ext.data.HttpProxy ({method : 'GET',url : 'search.ashx'}),pruneModifiedRecords : false,reader : new Ext.data.JsonReader ({fields : [{name : 'title',type : 'auto'}],root : 'topics',totalProperty : 'totalCount'}),", script);
        }

        [Fact]
        public void EmptyDataWritesNoDataKey()
        {
            string script = PageHost.Script("EmptyData.aspx");
            Assert.Contains("store : new Ext.data.Store ({ignoreExtraFields : false,", script);
            Assert.Contains("store : new Ext.data.SimpleStore ({pruneModifiedRecords : false})", script);
            Assert.Contains("store : new Ext.data.GroupingStore ({groupField : 'x',", script);
            // None of the three stores has rows, so no data key may appear anywhere, though their
            // other properties are still written.
            Assert.DoesNotContain("data :", script);
        }
    }
}
