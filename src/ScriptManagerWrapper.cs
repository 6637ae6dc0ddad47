/*
 * Adapts an ASP.NET AJAX ScriptManager to the ScriptManagerBase abstraction by forwarding every
 * member. Instance operations go to the wrapped manager: focus, dispose scripts, postback and
 * script control registration, and the async state properties. Script, array, expando, hidden
 * field and submit statement registrations go to the static ScriptManager methods keyed on the
 * passed control. Client script access is served by a ClientScriptManagerWrapper bound to the
 * wrapped manager's page.
 */
using System;
using System.Web.UI;
using System.Collections.Specialized;

namespace MVCnExt.Web.UI.Ext {
    internal class ScriptManagerWrapper :  ScriptManagerBase {
        ScriptManager _scriptManager;
        ClientScriptManagerBase _clientScript;

        /// <summary>
        /// The wrapped manager must not be null, because its Page is read here to build the client
        /// script wrapper once for the object's lifetime.
        /// </summary>
        public ScriptManagerWrapper(ScriptManager scriptManager) {
            _scriptManager = scriptManager;
            _clientScript = new ClientScriptManagerWrapper(_scriptManager.Page);
        }
        public override ClientScriptManagerBase ClientScript {
            get { return _clientScript; }
        }

        public override bool LoadPostData(string postDataKey, NameValueCollection postCollection) {
            // ScriptManager implements IPostBackDataHandler explicitly, so the cast is needed to
            // reach these members; the result is returned unchanged.
            return ((IPostBackDataHandler)_scriptManager).LoadPostData(postDataKey, postCollection);
        }

        public override void RaisePostDataChangedEvent() {
            ((IPostBackDataHandler)_scriptManager).RaisePostDataChangedEvent();
        }

        public override void RegisterArrayDeclaration(Control control, string arrayName, string arrayValue) {
            // This static overload ties the registration to the control rather than to this
            // wrapper's instance. That lets the ScriptManager include it in partial-page updates
            // that contain the control.
            ScriptManager.RegisterArrayDeclaration(control, arrayName, arrayValue);
        }

        public override void RegisterClientScriptBlock(Control control, Type type, string key, string script, bool addScriptTags) {
            ScriptManager.RegisterClientScriptBlock(control, type, key, script, addScriptTags);
        }

        public override void RegisterClientScriptInclude(Control control, Type type, string key, string url) {
            ScriptManager.RegisterClientScriptInclude(control, type, key, url);
        }

        public override void RegisterClientScriptResource(Control control, Type type, string resourceName) {
            ScriptManager.RegisterClientScriptResource(control, type, resourceName);
        }

        public override void RegisterDispose(Control control, string disposeScript) {
            // Goes through the wrapped instance, like the other non-static members below, rather
            // than a control-keyed static method.
            _scriptManager.RegisterDispose(control, disposeScript);
        }

        public override void RegisterExpandoAttribute(Control control, string controlId, string attributeName, string attributeValue, bool encode) {
            ScriptManager.RegisterExpandoAttribute(control, controlId, attributeName, attributeValue, encode);
        }

        public override void RegisterHiddenField(Control control, string hiddenFieldName, string hiddenFieldValue) {
            ScriptManager.RegisterHiddenField(control, hiddenFieldName, hiddenFieldValue);
        }

        public override void RegisterOnSubmitStatement(Control control, Type type, string key, string script) {
            ScriptManager.RegisterOnSubmitStatement(control, type, key, script);
        }

        public override void RegisterPostBackControl(Control control) {
            _scriptManager.RegisterPostBackControl(control);
        }

        public override void RegisterStartupScript(Control control, Type type, string key, string script, bool addScriptTags) {
            ScriptManager.RegisterStartupScript(control, type, key, script, addScriptTags);
        }

        public override void SetFocus(string clientID) {
            _scriptManager.SetFocus(clientID);
        }

        public override void SetFocus(Control control) {
            _scriptManager.SetFocus(control);
        }

        public override bool IsInAsyncPostBack {
            // Read from the wrapped manager on every access, so the value reflects the current
            // request.
            get { return _scriptManager.IsInAsyncPostBack; }
        }

        public override bool SupportsPartialRendering {
            get { return _scriptManager.SupportsPartialRendering; }
        }

        public override void RegisterAsyncPostBackControl(Control control) {
            _scriptManager.RegisterAsyncPostBackControl(control);
        }

        public override void RegisterExtenderControl<TExtenderControl>(TExtenderControl extenderControl, Control targetControl) {
            // Type arguments pass straight through to the wrapped manager's generic method.
            _scriptManager.RegisterExtenderControl<TExtenderControl>(extenderControl, targetControl);
        }

        public override void RegisterScriptControl<TScriptControl>(TScriptControl scriptControl) {
            _scriptManager.RegisterScriptControl<TScriptControl>(scriptControl);
        }

        public override void RegisterScriptDescriptors(IExtenderControl extenderControl) {
            _scriptManager.RegisterScriptDescriptors(extenderControl);
        }

        public override void RegisterScriptDescriptors(IScriptControl scriptControl) {
            _scriptManager.RegisterScriptDescriptors(scriptControl);
        }

        public override string AsyncPostBackSourceElementID {
            get { return _scriptManager.AsyncPostBackSourceElementID; }
        }
    }
}
