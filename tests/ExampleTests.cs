/*
 * Renders Default.aspx with PageHost.Example and checks that every kind of component on the page
 * (panel, form fields, combo, grid, tree, button menu) appears inside the single onReady block.
 * The expected fragments are exact, so they pin down property order and quoting as well as
 * presence.
 */
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ExamplePageWritesEveryComponentInItsOnReadyBlock()
        {
            string script = PageHost.Script("Default.aspx", PageHost.Example);
            // The search starts at onReady, so output written before the block cannot satisfy the
            // checks. If the block is missing, IndexOf returns -1 and Substring throws.
            string onReady = script.Substring(script.IndexOf("Ext.onReady(function(){"));
            // Properties come out in alphabetical order. renderTo is the panel's own ID, so it is
            // written as its ClientID, 'main'.
            Assert.Contains("var main = new Ext.Panel ({contentEl : 'main_El',id : 'main',layout : 'fit',renderTo : 'main',title : 'Customer desk',width : 640});", onReady);
            Assert.Contains("var customer = new Ext.form.FormPanel ({", onReady);
            Assert.Contains("new Ext.form.TextField ({allowBlank : false,fieldLabel : 'Name',", onReady);
            Assert.Contains("new Ext.form.NumberField ({", onReady);
            Assert.Contains("new Ext.form.DateField ({", onReady);
            Assert.Contains("new Ext.form.ComboBox ({displayField : 'name',", onReady);
            // Local store data is written as a nested array literal, one inner array per row.
            Assert.Contains("store : new Ext.data.SimpleStore ({data : [['AL', 'Alabama'], ['AK', 'Alaska'], ['AZ', 'Arizona']],", onReady);
            Assert.Contains("var orders = new Ext.grid.GridPanel ({autoExpandColumn : 'product',cm : new Ext.grid.ColumnModel([", onReady);
            Assert.Contains("var tree = new Ext.tree.TreePanel ({", onReady);
            Assert.Contains("root : new Ext.tree.AsyncTreeNode ({children : [{leaf : true,text : 'Sales'},{leaf : true,text : 'Support'}],expanded : true,text : 'Company'}),", onReady);
            // Menu items are written inline inside the button's menu object. A check item's
            // Checked comes out as lowercase checked, and a separator with no settings is still
            // written, with an empty config.
            Assert.Contains("var actions = new Ext.Button ({handler : sayHello,id : 'actions',menu : {items : [new Ext.menu.Item ({handler : sayHello,text : 'Say hello'}),new Ext.menu.CheckItem ({checked : true,text : 'Show details'}),new Ext.menu.Separator ({}),", onReady);
        }
    }
}
