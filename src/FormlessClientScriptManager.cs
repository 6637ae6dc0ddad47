/*
 * Takes over rendering of the page header so that registered script blocks, array declarations,
 * startup scripts and stylesheet links are written inside the head element. The constructor
 * installs RenderHtmlHead as the header's render delegate, so the page must have a Header when an
 * instance is created. CSS includes are not written at their usual point; they are emitted later
 * as link tags from the base's collected list.
 */
using System;
using System.Web.UI;
using System.Reflection;
using System.Collections.Specialized;

namespace MVCnExt.Web.UI.Ext {
    internal class FormlessClientScriptManager : ClientScriptManagerWrapper  {

        public FormlessClientScriptManager(Page page)
            : base(page) {
            page.Header.SetRenderMethodDelegate(new RenderMethod(RenderHtmlHead));
        }
        
        /// <summary>
        /// Left empty so nothing is written here; RenderHtmlHead emits the collected includes as
        /// link elements instead.
        /// </summary>
        protected override void RenderClientCssInclude(string url) {
        }


        private void RenderHtmlHead(HtmlTextWriter output, Control container) {
            output.RenderBeginTag(HtmlTextWriterTag.Head);

            ClientScriptManager csm = container.Page.ClientScript;
            Type t = csm.GetType();
            Type[] paramTypes = new Type[] { typeof(HtmlTextWriter) };
            // These non-public ClientScriptManager methods are looked up by reflection, by .NET's
            // names and then by Mono's, and they take only the writer.
            MethodInfo renderScriptBlocks = t.GetMethod("RenderClientScriptBlocks", BindingFlags.NonPublic | BindingFlags.Instance, null, paramTypes, null) ?? t.GetMethod("WriteClientScriptBlocks", BindingFlags.NonPublic | BindingFlags.Instance, null, paramTypes, null);
            MethodInfo renderStartupScripts = t.GetMethod("RenderClientStartupScripts", BindingFlags.NonPublic | BindingFlags.Instance, null, paramTypes, null) ?? t.GetMethod("WriteStartupScriptBlocks", BindingFlags.NonPublic | BindingFlags.Instance, null, paramTypes, null);
            MethodInfo renderArrayDeclares = t.GetMethod("RenderArrayDeclares", BindingFlags.NonPublic | BindingFlags.Instance, null, paramTypes, null) ?? t.GetMethod("WriteArrayDeclares", BindingFlags.NonPublic | BindingFlags.Instance, null, paramTypes, null);
            object[] args = { output };

            // The order is script blocks, then array declarations, then startup scripts. All of
            // them come before the stylesheet links and the header's own child controls.
            renderScriptBlocks.Invoke(csm, args);
            renderArrayDeclares.Invoke(csm, args);
            renderStartupScripts.Invoke(csm, args);

            ListDictionary css = base.GetClientCssIncludes();
            foreach (String url in css.Values) {
                output.AddAttribute(HtmlTextWriterAttribute.Rel, "stylesheet");
                output.AddAttribute(HtmlTextWriterAttribute.Type, "text/css");
                output.AddAttribute(HtmlTextWriterAttribute.Href, url);
                output.RenderBeginTag(HtmlTextWriterTag.Link);
                output.RenderEndTag();
            }
            
            // The render delegate replaces the header's normal rendering, so its child controls,
            // such as title or meta, have to be rendered here explicitly.
            foreach (Control c in container.Controls) {
                c.RenderControl(output);
            }

            output.RenderEndTag();
        }
    }
}
