/*
 * Renders tree pages and checks the startup script for tree panels, their root nodes, loaders and
 * drag-and-drop settings. It also checks the sorter and editor that attach to a tree.
 */
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class TreeTests
    {
        [Fact]
        public void TreeWithAnInlineRootTwoLevelsDeep()
        {
            string script = PageHost.Script("Tree.aspx");
            // The inline root is an AsyncTreeNode whose children are plain object literals, nested
            // two levels deep.
            Assert.Contains("root : new Ext.tree.AsyncTreeNode ({children : [{children : [{checked : true,href : 'guide.html',leaf : true,text : 'Guide'}],icon : 'folder.gif',text : 'Docs'},{leaf : true,text : 'Readme'}],expanded : true,text : 'Root'}),", script);
        }

        [Fact]
        public void TreeWithoutFlagsSendsTheirDefaultsAndNoLoader()
        {
            string script = PageHost.Script("Tree.aspx");
            // animate, lines and rootVisible are written as true even though the page sets none of
            // them.
            Assert.Contains("var tree = new Ext.tree.TreePanel ({animate : true,", script);
            Assert.Contains("lines : true,", script);
            Assert.Contains("rootVisible : true});", script);
            // The whole script must lack the words border and loader, so no other control on the
            // page may produce them either.
            Assert.DoesNotContain("border", script);
            Assert.DoesNotContain("loader", script);
        }

        [Fact]
        public void TreeConfigsOfItemsAddedInCode()
        {
            // Trees and nodes added in code go out as config literals in a plain array, without
            // constructors.
            Assert.Contains("var org = [{root : {text : 'Staff'},rootVisible : false,title : 'Org'},{checked : true,children : [{leaf : true,text : 'Reports'}],text : 'Ann'}]", PageHost.Script("TreeConfig.aspx"));
        }

        [Fact]
        public void TreeLoadingFromAUrl()
        {
            string script = PageHost.Script("TreeLoader.aspx");
            Assert.Contains("loader : new Ext.tree.TreeLoader ({dataUrl : 'nodes.ashx?owner=O\\u0027Neil',preloadChildren : true}),", script);
            Assert.Contains("root : new Ext.tree.AsyncTreeNode ({id : 'source',text : 'Files'}),", script);
        }

        [Fact]
        public void DragAndDropSettings()
        {
            // The three drag-and-drop keys sit next to each other because of the alphabetical key
            // order.
            Assert.Contains("ddGroup : 'org',ddScroll : true,enableDD : true,", PageHost.Script("TreeLoader.aspx"));
        }

        [Fact]
        public void TreeSorterTargetsTheTree()
        {
            // The sorter's constructor gets the tree, looked up with Ext.getCmp, as its first
            // argument and its config second; sortType is function text written as is.
            Assert.Contains("var sorter = new Ext.tree.TreeSorter (Ext.getCmp('tree'),{caseSensitive : false,dir : 'desc',folderSort : true,id : 'sorter',sortType : function(n){ return n.text; }});", PageHost.Script("TreeLoader.aspx"));
        }

        [Fact]
        public void TreeEditorTargetsTheTree()
        {
            // The editor is built the same way, with the tree first and its config second.
            Assert.Contains("var editor = new Ext.tree.TreeEditor (Ext.getCmp('tree'),{cancelOnEsc : true,completeOnEnter : true,id : 'editor'});", PageHost.Script("TreeLoader.aspx"));
        }
    }
}
