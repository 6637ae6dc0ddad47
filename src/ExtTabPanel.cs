/*
 * Renders a tab panel for the client as an Ext.TabPanel. GetScriptDescriptors takes the descriptor
 * built by ExtPanel and adds each tab option that is set. When tbar holds components, it writes
 * their configs into one inline array. It also collects those components' references into
 * _references, which GetScriptReferences appends, so they are included only once descriptors have
 * been built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// A basic tab contentContainer. Tab panels can be used exactly like a standard
    /// Ext.Panel for layout purposes, but also have special support for containing
    /// child Panels that are converted into tabs.
    /// </summary>
    [Description("A basic tab contentContainer. Tab panels can be used exactly like a standard Ext.Panel for layout purposes, but also have special support for containing child Panels that get automatically converted into tabs.")]
    public class ExtTabPanel : ExtPanel
    {
        #region Private Fields

        /// <summary>
        /// Toolbar components, exposed through the read-only tbar property so that markup fills
        /// this same list.
        /// </summary>
        private List<ExtComponent> _tbar = new List<ExtComponent>();
        /// <summary>
        /// Script references of the toolbar components; GetScriptDescriptors adds to it and
        /// GetScriptReferences reads it, and the shown code only ever adds.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();

        #endregion Private Fields

        #region Public Methods

        public override List<ScriptReference> GetScriptReferences()
        {
            // The base references, then the toolbar references, which are added by
            // GetScriptDescriptors, so they appear here only if descriptors were built before this
            // call.
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];
            descriptor.Type = "Ext.TabPanel";

            // Each name must match a public property of ExtTabPanel exactly, case included,
            // because it is looked up by reflection and also used as the client config key.
            string[] properties = {"resizeTabs","minTabWidth","tabWidth","enableTabScroll","activeTab",
                                      "deferredRender"};
            Type t = typeof(ExtTabPanel);
            foreach (string p in properties)
            {
                PropertyInfo pInfo = t.GetProperty(p);
                if (pInfo == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtJsTabPanel.{0}'", p));
                }
                object value = pInfo.GetValue(this, null);
                // Unset values are null and left out, so the client defaults apply.
                if (value != null)
                {
                    // Boxed nullable numbers and booleans go in unchanged, so tabWidth = 120 and
                    // resizeTabs = true are written as 120 and true; strings such as activeTab
                    // pass through ToJsString first.
                    if (!(value is string))
                    {
                        descriptor.AddPropertyBase(p, value);
                    }
                    else
                    {
                        descriptor.AddPropertyBase(p, value.ToJsString());
                    }
                }
            }

            // Each toolbar item is rendered as a bare config object and joined into an array
            // literal, so two items give [{...},{...}]; nothing is added when the list is empty.
            if (tbar.Count > 0)
            {
                StringBuilder sb = new StringBuilder("[");
                for (int i = 0; i < tbar.Count; i++)
                {
                    if (i != 0)
                    {
                        sb.Append(",");
                    }
                    IList<ScriptDescriptor> tbarDescriptors = tbar[i].GetScriptDescriptors();
                    // Collected here so that GetScriptReferences can include the scripts the
                    // toolbar items need.
                    List<ScriptReference> tbarReferences = tbar[i].GetScriptReferences();
                    _references.AddRange(tbarReferences);
                    // Requires each item's first descriptor to be an ExtScriptControlDescriptor,
                    // or the cast throws; ConfigOnly leaves out the constructor, variable and
                    // semicolon.
                    sb.Append(((ExtScriptControlDescriptor)tbarDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                sb.Append("]");
                // The StringBuilder itself is stored, and its ToString supplies the array text
                // when the descriptor writes its properties.
                descriptor.AddPropertyBase("tbar", sb);
            }

            return descriptors;
        }
        #endregion Public Methods

        #region Public Properties

        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ExtComponent> tbar
        {
            get
            {
                return _tbar;
            }
        }

        public int? minTabWidth { get; set; }

        public int? tabWidth { get; set; }

        public string activeTab { get; set; }

        public bool? deferredRender { get; set; }

        public bool? resizeTabs { get; set; }

        public bool? enableTabScroll { get; set; }

        public override Unit? height { get; set; }

        public override Unit? width { get; set; }

        #endregion Public Properties
    }
}
