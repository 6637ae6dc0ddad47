/*
 * Requests pages through PageHost.Site and checks what reaches the browser: the stylesheet and
 * script includes that point at WebResource.axd, a single Ext.onReady block holding the components
 * in page order, and the error text shown when a page has no script manager or two. One test
 * follows every WebResource URL and compares each served body with the matching file embedded in
 * the library.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class BuildTests
    {
        [Fact]
        public void PageGetsIncludesAndOneOnReadyBlock()
        {
            string html = PageHost.Site.Get("Panel.aspx");
            // Only the head is searched for the stylesheet link, so a link written into the body
            // would not count. If the page has no closing head tag, IndexOf returns -1 and
            // Substring throws.
            string head = html.Substring(0, html.IndexOf("</head>"));
            Assert.Matches(@"<link type=""text/css"" rel=""stylesheet"" href=""/WebResource.axd\?", head);
            // Exactly two WebResource script tags are expected, one for each JavaScript resource
            // the assembly registers.
            Assert.Equal(2, Regex.Matches(html, @"<script src=""/WebResource.axd\?[^""]*"" type=""text/javascript""></script>").Count);
            // A control's own script under "~/" is resolved against the application.
            Assert.Contains("<script src=\"Scripts/app.js\"", html);

            string script = PageHost.StartupScript(html);
            Assert.Contains("Ext.BLANK_IMAGE_URL =\"/WebResource.axd?", script);
            Assert.Contains("Ext.QuickTips.init();", script);
            // A second onReady block would mean components were written twice, so the count must
            // be exactly one.
            Assert.Single(Regex.Matches(script, @"Ext\.onReady\(function\(\)\{").Cast<Match>());
            string onReady = script.Substring(script.IndexOf("Ext.onReady(function(){"));
            int panel = onReady.IndexOf("var panel1 = new Ext.Panel ({id : 'panel1',title : 'First'});");
            int button = onReady.IndexOf("var button1 = new Ext.Button ({");
            // A missing panel gives -1 and fails the first check, and the button must come after
            // the panel. The script is passed as the message so a failure shows it.
            Assert.True(panel > 0 && button > panel, onReady);
            Assert.EndsWith("});", onReady.Trim());
        }

        [Fact]
        public void EachWebResourceAnswersWithItsEmbeddedFile()
        {
            string html = PageHost.Site.Get("Panel.aspx");
            // Query strings are HTML-decoded because the ampersands inside attributes are written
            // as entities, and Distinct collapses URLs that appear more than once.
            var urls = Regex.Matches(html, @"/WebResource.axd\?([^""]+)").Cast<Match>()
                .Select(m => HttpUtility.HtmlDecode(m.Groups[1].Value)).Distinct().ToList();
            // Four resources: the stylesheet, two scripts, and the blank image named by
            // Ext.BLANK_IMAGE_URL.
            Assert.Equal(4, urls.Count);

            var library = typeof(ExtScriptManager).Assembly;
            var served = urls.Select(query => PageHost.Site.Get("WebResource.axd", query)).ToList();
            foreach (string name in new[] { "MVCnExt.Web.UI.Ext.Scripts.adapter.ext.ext-base.js", "MVCnExt.Web.UI.Ext.Scripts.ext-all.js", "MVCnExt.Web.UI.Ext.Scripts.resources.css.ext-all.css" })
            {
                string embedded = new StreamReader(library.GetManifestResourceStream(name)).ReadToEnd();
                Assert.Contains(embedded, served);
            }
            // The image is not compared with its embedded bytes; it only has to start with the GIF
            // header, and exactly one response may.
            Assert.Single(served, s => s.StartsWith("GIF89a"));
        }

        [Fact]
        public void PageWithoutManagerFails()
        {
            Assert.Contains("A ScriptManagerBase control must exist on this page", PageHost.Site.Get("NoManager.aspx"));
        }

        [Fact]
        public void PageWithTwoManagersFails()
        {
            Assert.Contains("Only one script manager per page allowed.", PageHost.Site.Get("TwoManagers.aspx"));
        }
    }
}
