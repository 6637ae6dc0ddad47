/*
 * Collects script descriptors from Ext controls and writes them as one startup script at
 * PreRenderComplete, after registering the Ext stylesheet at InitComplete and the framework
 * scripts at PreRenderComplete. RegisterScriptDescriptors only sorts descriptors into lists, so a
 * control must register before PreRenderComplete to be written. Descriptors from ExtOnReady and
 * ExtJSON controls are emitted ahead of the Ext.onReady callback, while all other descriptors and
 * the ExtOnReady script text go inside it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;


namespace MVCnExt.Web.UI.Ext
{
	/// <summary>
	/// <see href="http://www.extjs.com/help/jsandextjs/?file=ext/docs/Ext.ScriptManager.html" />
	/// </summary>
	public class ExtScriptManager : ScriptManagerBase
	{
		List<ScriptDescriptor> _descriptors = new List<ScriptDescriptor>();
		List<ScriptDescriptor> _functions = new List<ScriptDescriptor>();
		List<ExtScript> _scripts = new List<ExtScript>();

		public ExtScriptManager()
		{
		}

		/// <summary>
		/// These handlers are added after base.OnInit has subscribed its own, so at InitComplete
		/// the base handler assigns ClientScript before OnPageInitComplete here uses it.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			if (DesignMode == false)
			{
				Page.InitComplete += OnPageInitComplete;
				Page.PreRenderComplete += OnPagePreRenderComplete;
			}
		}

		void OnPageInitComplete(object sender, EventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}

            RegisterFrameworkStyles(this.ClientScript);
		}

		private void OnPagePreRenderComplete(object sender, EventArgs e)
		{
			AddFrameworkScripts();

            StringBuilder script = new StringBuilder();

            string blankImageUrl = ClientScript.GetWebResourceUrl(typeof(ExtComponent), "MVCnExt.Web.UI.Ext.Scripts.resources.images.default.s.gif");
            script.AppendFormat("Ext.BLANK_IMAGE_URL =\"{0}\";", blankImageUrl);

            script.Append("Ext.QuickTips.init();");

            // Function and JSON descriptors are written with AppendScript outside the onReady
            // callback, so they run as soon as the startup script does, ahead of the onReady body.
            foreach (ScriptDescriptor sd in this._functions)
            {
                script.AppendLine(((ScriptControlDescriptorBase)sd).AppendScript());
            }

			script.Append("Ext.onReady(function(){");

			foreach (ScriptDescriptor sd in this._descriptors)
			{
				script.AppendLine(((ScriptControlDescriptorBase)sd).WriteScript());
			}

			foreach (ExtScript es in this._scripts)
			{
				// RegisterScriptDescriptors stores the ExtOnReady script object without a check,
				// so a null entry is skipped here.
				if (es != null)
				{
					script.AppendLine(es.text);
				}
			}

			script.Append("});");

			// One block for the whole page, keyed by this manager's type and ClientID and wrapped
			// in script tags.
			base.ClientScript.RegisterStartupScript(this.GetType(), this.ClientID + "PageScript", script.ToString(), true);
		}

		public override void RegisterScriptDescriptors(IScriptControl scriptControl)
		{
			IEnumerable<ScriptDescriptor> scriptDescriptors;

			// ExtOnReady is tested before ExtJSON, so a control matching both follows only this
			// branch; its script object is kept for the onReady body and its descriptors go to the
			// function list.
			if (scriptControl is ExtOnReady)
			{
				this._scripts.Add(((ExtOnReady)scriptControl).script);

				scriptDescriptors = scriptControl.GetScriptDescriptors();

				foreach (ScriptDescriptor sd in scriptDescriptors)
				{
					this._functions.Add(sd);
				}

				return;
			}

            if (scriptControl is ExtJSON)
            {
                scriptDescriptors = scriptControl.GetScriptDescriptors();

                foreach (ScriptDescriptor sd in scriptDescriptors)
                {
                    this._functions.Add(sd);
                }

                return;
            }

			scriptDescriptors = scriptControl.GetScriptDescriptors();

			foreach (ScriptDescriptor sd in scriptDescriptors)
			{
				this._descriptors.Add(sd);
			}
		}

		private void AddFrameworkScripts()
		{
			if (Page != null)
			{
				/* Add framework scripts first: */
				IList<System.Web.UI.ScriptReference> scriptReferences = GetFrameworkScripts(this.ClientScript);

				RegisterScriptReferences(scriptReferences);
			}
		}

        internal static void RegisterFrameworkStyles(ClientScriptManagerBase ClientScript)
        {
            string theme = ClientScript.GetWebResourceUrl(typeof(ExtPanel), "MVCnExt.Web.UI.Ext.Scripts.resources.css.ext-all.css");
            ClientScript.RegisterClientCssInclude(typeof(ExtPanel), "_extallcss", theme);
        }

		internal static List<System.Web.UI.ScriptReference> GetFrameworkScripts(ClientScriptManagerBase ClientScript)
		{
			return new List<System.Web.UI.ScriptReference>()
			{
				new System.Web.UI.ScriptReference( 
					ClientScript.GetWebResourceUrl(typeof(ExtScriptManager), "MVCnExt.Web.UI.Ext.Scripts.adapter.ext.ext-base.js") 
					),
				new System.Web.UI.ScriptReference(
					ClientScript.GetWebResourceUrl(typeof(ExtScriptManager), "MVCnExt.Web.UI.Ext.Scripts.ext-all.js")
					)
			};
		}
	}
}
