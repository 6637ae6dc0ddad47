/*
 * Checks where rendered pages place their includes and script: in the head when there is no form,
 * and through an ASP.NET AJAX ScriptManager. It also covers listeners, extra onReady script and
 * items that lack ids. These tests read the startup block with PageHost.StartupScript directly, so
 * the script is not run through node --check.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class PlumbingTests
    {
        [Fact]
        public void PageWithoutFormGetsItsScriptInTheHead()
        {
            string html = PageHost.Site.Get("Formless.aspx");
            // Only the text before </head> is searched, so includes placed in the body would fail
            // these checks.
            string head = html.Substring(0, html.IndexOf("</head>"));
            Assert.Contains("<script src=\"/WebResource.axd?", head);
            // StartupScript finds the Ext.onReady block within the head alone.
            Assert.Contains("var panel1 = new Ext.Panel ({id : 'panel1',title : 'No form'});", PageHost.StartupScript(head));
            Assert.Contains("rel=\"stylesheet\"", head);
        }

        [Fact]
        public void AspNetAjaxScriptManagerServesTheControls()
        {
            string html = PageHost.Site.Get("AjaxManager.aspx");
            string extPage = PageHost.Site.Get("Panel.aspx");
            // Each script and stylesheet WebResource include that a plain Ext page emits must also
            // appear in the ScriptManager page.
            foreach (Match include in Regex.Matches(extPage, @"<(script src|link type=""text/css"" rel=""stylesheet"" href)=""/WebResource.axd[^""]*"""))
            {
                Assert.Contains(include.Value, html);
            }
            // Under the ScriptManager, the control's construction is registered through
            // Sys.Application.add_init.
            Assert.Matches(@"Sys\.Application\.add_init\(function\(\) \{\s*var panel1 = new Ext\.Panel \(\{id : 'panel1',title : 'Ajax'\}\);", html);
        }

        [Fact]
        public void ListenersAndClientEventsReachTheConfig()
        {
            string script = PageHost.StartupScript(PageHost.Site.Get("Listeners.aspx"));
            // A client event becomes its own config key holding function text, while listeners is
            // written as given.
            Assert.Contains("collapse : function(){ alert('gone'); }", script);
            Assert.Contains("listeners : {render: function(p){ p.body.highlight(); }}", script);
        }

        [Fact]
        public void OnReadyScriptRunsAfterTheControls()
        {
            string script = PageHost.StartupScript(PageHost.Site.Get("OnReady.aspx"));
            int onReady = script.IndexOf("Ext.onReady(function(){");
            int panel = script.IndexOf("var panel1 = new Ext.Panel (");
            int text = script.IndexOf("panel1.expand();");
            // The page's own script must follow the panel's construction, which must in turn
            // follow the onReady opener.
            Assert.True(onReady >= 0 && panel > onReady && text > panel, script);
        }

        [Fact]
        public void ItemWithoutIdIsWritten()
        {
            string script = PageHost.StartupScript(PageHost.Site.Get("NestedNoId.aspx"));
            Assert.Contains("items : [new Ext.Panel ({title : 'Inner'})]", script);
        }
    }
}
