/*
 * Provides a page-wide script manager that stands in for the ASP.NET ScriptManager: it stores
 * itself in Page.Items during OnInit, picks a client-script backend at InitComplete, and at
 * PreRenderComplete registers the script includes of each control added through
 * RegisterScriptControl. The client-script registration methods forward to that backend, except
 * RegisterClientScriptResource and RegisterDispose, which throw like the postback, focus and
 * update-panel members. Every forwarding call needs InitComplete to have run, since the backend
 * field stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web;

namespace MVCnExt.Web.UI.Ext
{
	public abstract class ScriptManagerBase : Control, IPostBackDataHandler, IScriptManager
	{
		//Private fields
		List<IScriptControl> _scriptControls = new List<IScriptControl>();
		List<ServiceReference> _services = new List<ServiceReference>();
		private ClientScriptManagerBase _clientScript;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// In the designer none of the checks or event hooks run, so a design-time page never
			// throws for a second manager.
			if (DesignMode)
			{
				return;
			}

			// Only one script manager is allowed per page
			if (ScriptManagerBase.GetCurrent(Page) != null)
			{
				// GetCurrent also returns a wrapper around any ASP.NET ScriptManager it finds on
				// the page, so that case throws here as well.
				throw new InvalidOperationException("Only one script manager per page allowed.");
			}

			// Register this as the current ScriptManager for the page
			Page.Items[typeof(ScriptManagerBase)] = this;

            // Register the OnPagePreRenderComplete event.
            // This is used to register all scripts associated with the scriptcontrols
            Page.PreRenderComplete += OnPagePreRenderComplete;
			// Hooked here, ahead of anything a derived OnInit adds after calling base.OnInit, so
			// this InitComplete handler runs first and ClientScript is set before theirs run.
			Page.InitComplete += OnPageInitComplete;
		}

		private void OnPageInitComplete(object sender, EventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}

			// A page with no server form gets FormlessClientScriptManager and any other page gets
			// ClientScriptManagerWrapper; both are built from the current page.
			if (Page.Form == null)
			{
				_clientScript = new FormlessClientScriptManager(this.Page);
			}
			else
			{
				_clientScript = new ClientScriptManagerWrapper(this.Page);
			}
		}

		/// <summary>
		/// Returns the manager that OnInit stored, or else a new ScriptManagerWrapper around the
		/// page's ASP.NET ScriptManager on each call; it returns null when neither exists.
		/// </summary>
		public static ScriptManagerBase GetCurrent(Page page)
		{
			if (page == null)
			{
				throw new ArgumentNullException("page");
			}

			ScriptManagerBase smb = page.Items[typeof(ScriptManagerBase)] as ScriptManagerBase;
			if (smb == null)
			{
				System.Web.UI.ScriptManager sm = System.Web.UI.ScriptManager.GetCurrent(page);
				if (sm != null)
				{
					smb = new ScriptManagerWrapper(sm);
				}
			}
			return smb;
		}

		public virtual ClientScriptManagerBase ClientScript
		{
			get { return _clientScript; }
		}

		/// <summary>
		/// Neither postback data member is supported; both throw.
		/// </summary>
		public virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
		{
			throw new NotSupportedException();
		}

		public virtual void RaisePostDataChangedEvent()
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterArrayDeclaration(Control control, string arrayName, string arrayValue)
		{
			_clientScript.RegisterArrayDeclaration(arrayName, arrayValue);
		}

		public virtual void RegisterClientScriptBlock(Control control, Type type, string key, string script, bool addScriptTags)
		{
			_clientScript.RegisterClientScriptBlock(type, key, script, addScriptTags);
		}

		public virtual void RegisterClientScriptInclude(Control control, Type type, string key, string url)
		{
			_clientScript.RegisterClientScriptInclude(type, key, url);
		}

		public virtual void RegisterClientScriptResource(Control control, Type type, string resourceName)
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterDispose(Control control, string disposeScript)
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterExpandoAttribute(Control control, string controlId, string attributeName, string attributeValue, bool encode)
		{
			_clientScript.RegisterExpandoAttribute(controlId, attributeName, attributeValue, encode);
		}

		public virtual void RegisterHiddenField(Control control, string hiddenFieldName, string hiddenFieldValue)
		{
			_clientScript.RegisterHiddenField(hiddenFieldName, hiddenFieldValue);
		}

		public virtual void RegisterOnSubmitStatement(Control control, Type type, string key, string script)
		{
			_clientScript.RegisterOnSubmitStatement(type, key, script);
		}

		public virtual void RegisterPostBackControl(Control control)
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterStartupScript(Control control, Type type, string key, string script, bool addScriptTags)
		{
			_clientScript.RegisterStartupScript(type, key, script, addScriptTags);
		}

		public virtual void SetFocus(string clientID)
		{
			throw new NotSupportedException();
		}

		public virtual void SetFocus(Control control)
		{
			throw new NotSupportedException();
		}

		//IScriptManager
		public virtual bool IsInAsyncPostBack
		{
			get { throw new NotSupportedException(); }
		}

		public virtual bool SupportsPartialRendering
		{
			// Partial rendering is reported as unsupported, matching the update-panel and
			// async-postback members that throw.
			get { return false; }
		}

		public virtual void RegisterAsyncPostBackControl(Control control)
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterExtenderControl<TExtenderControl>(TExtenderControl extenderControl, Control targetControl) where TExtenderControl : Control, IExtenderControl
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterProxy(ScriptManagerProxy proxy)
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterScriptControl<TScriptControl>(TScriptControl scriptControl) where TScriptControl : Control, IScriptControl
		{
			// Only stores the control; its script references are registered later, at
			// PreRenderComplete, so controls added after that event are left out.
			this._scriptControls.Add(scriptControl);
		}

		public virtual void RegisterScriptDescriptors(IExtenderControl extenderControl)
		{
			throw new NotSupportedException();
		}

		public virtual void RegisterScriptDescriptors(IScriptControl scriptControl)
		{
			// Writes the control's descriptors at once as a single startup script, one WriteScript
			// line each, keyed by the control's type and its ClientID plus PageScript;
			// ExtScriptManager overrides this to collect them instead.
			IEnumerable<ScriptDescriptor> scriptDescriptors = scriptControl.GetScriptDescriptors();

			StringBuilder script = new StringBuilder();

			foreach (ScriptDescriptor sd in scriptDescriptors)
			{
				script.AppendLine(((ScriptControlDescriptorBase)sd).WriteScript());
			}

			this._clientScript.RegisterStartupScript(scriptControl.GetType(), ((Control)scriptControl).ClientID + "PageScript",  script.ToString(), true);
		}

		public virtual void RegisterUpdatePanel(UpdatePanel updatePanel)
		{
			throw new NotSupportedException();
		}

		public virtual void UnregisterUpdatePanel(UpdatePanel updatePanel)
		{
			throw new NotSupportedException();
		}

		public virtual string AsyncPostBackSourceElementID
		{ get { throw new NotSupportedException(); } }
		//Private methods

        private void OnPagePreRenderComplete(object sender, EventArgs e)
		{
			// Register all scripts associated with the ScriptControls
			RegisterScripts();
		}

		private void RegisterScripts()
		{
			/* Register all application script controls as: */
			foreach (IScriptControl control in this._scriptControls)
			{

				IEnumerable<ScriptReference> scriptReferences = control.GetScriptReferences();

				RegisterScriptReferences(scriptReferences);
			}
		}

		public void RegisterScriptReferences(IEnumerable<System.Web.UI.ScriptReference> references)
		{
			foreach (System.Web.UI.ScriptReference sr in references)
			{
				// The unresolved path serves as both the lookup key and the registration key, so
				// the same reference from several controls is included once.
				if (!ClientScript.IsClientScriptIncludeRegistered(sr.Path))
				{
					// Paths that start with WebResource.axd are used as given. Any other path,
					// such as one starting with "~/", is resolved relative to this control.
					if (sr.Path.IndexOf("WebResource.axd") == 0)
					{
						// Only a path whose first characters are exactly WebResource.axd takes
						// this branch; a leading slash, as in /WebResource.axd?d=x, goes through
						// ResolveClientUrl instead.
						ClientScript.RegisterClientScriptInclude(sr.Path, sr.Path);
					}
					else
					{
						ClientScript.RegisterClientScriptInclude(sr.Path, ResolveClientUrl(sr.Path));
					}
				}
			}
		}
	}
}
