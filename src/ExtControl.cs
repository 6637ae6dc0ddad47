/*
 * A Panel that acts as the base script control for the Ext wrappers. During PreRender it finds the
 * page's ScriptManagerBase and registers styles when that manager is the wrapper type. It then
 * registers itself for scripts and descriptors. ClientEvent children parsed from markup are
 * collected into a list, which derived classes write into the descriptor through
 * RegisterClientEvents. Its own GetScriptDescriptors returns an empty list that the subclasses
 * fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace MVCnExt.Web.UI.Ext
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class ExtControl : Panel, IScriptControl
    {
        #region properties
        /// <summary>
        /// The inherited styling members are overridden as plain auto-properties hidden from the
        /// designer, so values set on them stay in these fields and do not reach the Panel base
        /// implementation. Font is a string that hides the inherited member instead of overriding
        /// it.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public override string AccessKey { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override Color BackColor { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override Color BorderColor { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override BorderStyle BorderStyle { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override Unit BorderWidth { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override string CssClass { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override bool EnableTheming { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public string Font { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override Color ForeColor { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override string SkinID { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override short TabIndex { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        public override string ToolTip { get; set; }
        /// <summary>
        /// Assigned only in OnPreRender; GetScriptReferences reads its type name, so it expects
        /// PreRender to have run first.
        /// </summary>
        private ScriptManagerBase _manager;
        private List<ClientEvent> _events = new List<ClientEvent>();
        #endregion
        #region Methods
        protected internal ScriptManagerBase ScriptManager
        {
            get
            {
                return _manager;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!DesignMode)
            {
                _manager = ScriptManagerBase.GetCurrent(Page);

                // Outside design mode, a missing ScriptManagerBase stops the page with an
                // HttpException.
                if (_manager == null)
                {
                    throw new HttpException("A ScriptManagerBase control must exist on this page");
                }

                // The type is matched by exact name with an ordinal compare, so a class derived
                // from the wrapper does not get the framework styles.
                if (string.CompareOrdinal(_manager.GetType().Name, "ScriptManagerWrapper") == 0)
                {
                    ExtScriptManager.RegisterFrameworkStyles(_manager.ClientScript);
                }

                _manager.RegisterScriptControl(this);
                _manager.RegisterScriptDescriptors(this);
            }

            base.OnPreRender(e);
        }

        protected override void AddParsedSubObject(object obj)
        {
            #region ClientEvent
            // Markup children of type ClientEvent are kept out of the control tree; every other
            // child goes to the Panel as usual.
            if (obj is ClientEvent)
            {
                _events.Add((ClientEvent)obj);
                return;
            }
            #endregion
            base.AddParsedSubObject(obj); 
        }
        #endregion
              
        protected virtual void RegisterClientEvents(ScriptControlDescriptorBase descriptor)
        {
            foreach (ClientEvent item in ClientEvents)
            {
                // Each event becomes a descriptor property keyed by its name, with the action as
                // the value.
                descriptor.AddPropertyBase(item.name, item.action);
            }
        }

        #region ClientEvents

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
        public List<ClientEvent> ClientEvents { get { return _events; } }
        protected string GetControlID(string name)
        {
            Control c = FindControl(name);
            return c == null ? name : c.ClientID;
        }
        #endregion

        #region IScriptControl Members

        public virtual IList<ScriptDescriptor> GetScriptDescriptors()
        {

            // Returned empty so that ExtObservable can tell no descriptor exists yet and add the
            // first one.
            List<ScriptDescriptor> scripts = new List<ScriptDescriptor>();
            return scripts;
        }

        public virtual List<ScriptReference> GetScriptReferences()
        {

            List<ScriptReference> scripts = new List<ScriptReference>();
            if (Page != null && string.CompareOrdinal(_manager.GetType().Name, "ScriptManagerWrapper") == 0)
            {
                scripts = ExtScriptManager.GetFrameworkScripts(this.ScriptManager.ClientScript);
            }
            return scripts;
        }
        #endregion

        #region IScriptControl Members

        /// <summary>
        /// The explicit interface members forward to the virtual methods, so callers through
        /// IScriptControl get the subclass overrides.
        /// </summary>
        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            return this.GetScriptReferences();
        }

        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            return this.GetScriptDescriptors();
        }

        #endregion
    }
}
