using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MVCnExt.Web.UI.Ext.Tests
{
    /// <summary>
    /// Renders pages of a site folder in-process under Mono's ASP.NET.
    /// </summary>
    public class PageHost : MarshalByRefObject
    {
        static readonly Lazy<PageHost> site = new Lazy<PageHost>(() => Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site")));

        static readonly Lazy<PageHost> example = new Lazy<PageHost>(() => Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example")));

        public static PageHost Site { get { return site.Value; } }

        public static PageHost Example { get { return example.Value; } }

        /// <summary>
        /// Copies this test assembly and the library into siteDir/bin and starts an application there.
        /// </summary>
        public static PageHost Create(string siteDir)
        {
            string bin = Path.Combine(siteDir, "bin");
            Directory.CreateDirectory(bin);
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                File.Copy(dll, Path.Combine(bin, Path.GetFileName(dll)), true);
            }
            return (PageHost)ApplicationHost.CreateApplicationHost(typeof(PageHost), "/", siteDir);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string Get(string page, string query)
        {
            var w = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, w));
            return w.ToString();
        }

        public string Get(string page)
        {
            return Get(page, "");
        }

        /// <summary>
        /// The startup script block that holds Ext.onReady.
        /// </summary>
        public static string StartupScript(string html)
        {
            foreach (Match m in Regex.Matches(html, @"<script type=""text/javascript"">\s*//<!\[CDATA\[(.*?)//\]\]>\s*</script>", RegexOptions.Singleline))
            {
                if (m.Groups[1].Value.Contains("Ext.onReady("))
                {
                    return m.Groups[1].Value;
                }
            }
            throw new Xunit.Sdk.XunitException("No Ext.onReady block in:\n" + html);
        }

        /// <summary>
        /// The startup script of a page (of the test site unless another host is given), after
        /// checking that it parses (node --check).
        /// </summary>
        public static string Script(string page, PageHost host = null)
        {
            string script = StartupScript((host ?? Site).Get(page));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".js");
            File.WriteAllText(file, script);
            var node = Process.Start(new ProcessStartInfo("node", "--check \"" + file + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string error = node.StandardError.ReadToEnd();
            node.WaitForExit();
            File.Delete(file);
            Assert.True(node.ExitCode == 0, page + ": " + error + "\n" + script);
            return script;
        }
    }
}
