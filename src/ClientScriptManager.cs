/*
 * Provides an abstract script-registration interface that mirrors ASP.NET's `ClientScriptManager`,
 * plus one implementation bound to a single `Page`. The base class itself does only one job: it
 * tracks stylesheet includes. Each include is stored in a `ListDictionary` keyed by `ScriptKey`,
 * and the first registration of a key immediately calls the abstract `RenderClientCssInclude`.
 * `ClientScriptManagerWrapper` implements that hook by adding a link element to the page header.
 * Every other member it overrides hands its arguments straight to the page's own `ClientScript`
 * and returns its result. `ScriptKey` supplies value equality, so a repeated type and key pair
 * counts as a duplicate registration.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Identifies a registration by type, key and the include flag, compared by value, so two keys
    /// built separately from the same three values match in `ListDictionary.Contains`.
    /// </summary>
    internal class ScriptKey
    {
        private Type _type;
        private string _key;
        private bool _isInclude;

        /// <summary>
        /// Builds a non-include key, so (typeof(Page), "a") never equals (typeof(Page), "a", true).
        /// </summary>
        public ScriptKey(System.Type type, string key) : this(type, key, false) {}

        public ScriptKey(System.Type type, string key, bool isInclude)
        {
            _type = type;
            _key = key;
            _isInclude = isInclude;
        }

        public override bool Equals(object obj)
        {
            // Callers must pass a `ScriptKey`; an argument of another type makes this cast throw
            // `InvalidCastException`.
            ScriptKey key = (ScriptKey)obj;

            // String inequality compares text, not instances, so keys built from different string
            // objects with the same characters still match here.
            if (key._key != _key)
            {
                return false;
            }
            if (key._type != _type)
            {
                return false;
            }
            if (key._isInclude != _isInclude)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Hashes the same three fields `Equals` compares, so equal keys always produce equal
            // hash codes; `_type` and `_key` must be non-null for this call.
            return CombineHashCodes(CombineHashCodes(_type.GetHashCode(), _key.GetHashCode()), _isInclude.GetHashCode());
        }

        private static int CombineHashCodes(int h1, int h2)
        {
            // Addition binds tighter than XOR, so this is (h1 * 33) ^ h2; for h1 = 1 and h2 = 2
            // that is 33 ^ 2 = 35. Overflow wraps in C#'s default unchecked context.
            return (h1 << 5) + h1 ^ h2;
        }
    }

    /// <summary>
    /// Declares every script member of ASP.NET's `ClientScriptManager` as abstract and adds CSS
    /// include tracking. Subclasses must supply the rendering hook and the script members.
    /// </summary>
    public abstract class ClientScriptManagerBase
    {
        // Methods

        protected ClientScriptManagerBase() { }

        #region CSS Registration
        /// <summary>
        /// Maps `ScriptKey` to URL for this instance only. `ListDictionary` searches linearly with
        /// `Equals`, so registrations on another manager instance are not seen as duplicates.
        /// </summary>
        private ListDictionary _cssScriptBlocks = new ListDictionary();

        internal bool IsClientCssIncludeRegistered(ScriptKey key)
        {
            return this._cssScriptBlocks.Contains(key);
        }

        /// <summary>
        /// The check must run before `Add`, because `ListDictionary.Add` throws `ArgumentException`
        /// for an existing key. A later call with an equal key returns here even if its URL
        /// differs, so the first URL wins and is rendered once.
        /// </summary>
        internal void RegisterClientCssInclude(ScriptKey key, string url)
        {
            if (this.IsClientCssIncludeRegistered(key))
            {
                return;
            }
            this._cssScriptBlocks.Add(key, url);
            this.RenderClientCssInclude(url);
        }

        /// <summary>
        /// Called synchronously from registration, once per distinct key, with the URL exactly as
        /// passed.
        /// </summary>
        protected abstract void RenderClientCssInclude(string url);

        /// <summary>
        /// The public overloads always build include keys (`isInclude` true), so lookups match what
        /// the `Type`-based registration stored.
        /// </summary>
        public virtual bool IsClientCssIncludeRegistered(Type type, string key)
        {
            return this.IsClientCssIncludeRegistered(new ScriptKey(type, key, true));
        }

        /// <summary>
        /// Key-only overloads scope the key to typeof(Page), so
        /// IsClientCssIncludeRegistered("site") sees a prior RegisterClientCssInclude(typeof(Page),
        /// "site", url).
        /// </summary>
        public virtual bool IsClientCssIncludeRegistered(string key)
        {
            return this.IsClientCssIncludeRegistered(typeof(Page), key);
        }

        public virtual void RegisterClientCssInclude(Type type, string key, string url)
        {
            this.RegisterClientCssInclude(new ScriptKey(type, key, true), url);
        }

        public virtual void RegisterClientCssInclude(string key, string url)
        {
            this.RegisterClientCssInclude(typeof(Page), key, url);
        }

        /// <summary>
        /// Returns the live dictionary itself, so a subclass that adds or removes entries changes
        /// which keys later count as registered.
        /// </summary>
        protected virtual ListDictionary GetClientCssIncludes()
        {
            return this._cssScriptBlocks;
        }
        #endregion


        // Client Callback
        public abstract string GetCallbackEventReference(Control control, string argument, string clientCallback, string context);
        /// <summary>
        /// These overloads, like all abstract members below, keep the signatures of the matching
        /// `ClientScriptManager` members.
        /// </summary>
        public abstract string GetCallbackEventReference(Control control, string argument, string clientCallback, string context, bool useAsync);
        public abstract string GetCallbackEventReference(string target, string argument, string clientCallback, string context, string clientErrorCallback, bool useAsync);
        public abstract string GetCallbackEventReference(Control control, string argument, string clientCallback, string context, string clientErrorCallback, bool useAsync);

        // PostBack
        public abstract string GetPostBackClientHyperlink(Control control, string argument);
        public abstract string GetPostBackClientHyperlink(Control control, string argument, bool registerForEventValidation);
        public abstract string GetPostBackEventReference(PostBackOptions options);
        public abstract string GetPostBackEventReference(Control control, string argument);
        public abstract string GetPostBackEventReference(PostBackOptions options, bool registerForEventValidation);
        public abstract string GetPostBackEventReference(Control control, string argument, bool registerForEventValidation);

        //Others
        public abstract string GetWebResourceUrl(Type type, string resourceName);

        //Script registration
        public abstract bool IsClientScriptBlockRegistered(string key);
        public abstract bool IsClientScriptBlockRegistered(Type type, string key);
        public abstract bool IsClientScriptIncludeRegistered(string key);
        public abstract bool IsClientScriptIncludeRegistered(Type type, string key);
        public abstract bool IsOnSubmitStatementRegistered(string key);
        public abstract bool IsOnSubmitStatementRegistered(Type type, string key);
        public abstract bool IsStartupScriptRegistered(string key);
        public abstract bool IsStartupScriptRegistered(Type type, string key);

        //Others
        public abstract void RegisterArrayDeclaration(string arrayName, string arrayValue);

        //ClientScript Registration
        public abstract void RegisterClientScriptBlock(Type type, string key, string script);
        public abstract void RegisterClientScriptBlock(Type type, string key, string script, bool addScriptTags);
        public abstract void RegisterClientScriptInclude(string key, string url);
        public abstract void RegisterClientScriptInclude(Type type, string key, string url);
        public abstract void RegisterClientScriptResource(Type type, string resourceName);

        //Others
        public abstract void RegisterExpandoAttribute(string controlId, string attributeName, string attributeValue);
        public abstract void RegisterExpandoAttribute(string controlId, string attributeName, string attributeValue, bool encode);

        public abstract void RegisterForEventValidation(string uniqueId);
        public abstract void RegisterForEventValidation(PostBackOptions options);
        public abstract void RegisterForEventValidation(string uniqueId, string argument);
        public abstract void RegisterHiddenField(string hiddenFieldName, string hiddenFieldInitialValue);

        //Scripting registration
        public abstract void RegisterOnSubmitStatement(Type type, string key, string script);
        public abstract void RegisterStartupScript(Type type, string key, string script);
        public abstract void RegisterStartupScript(Type type, string key, string script, bool addScriptTags);
        public abstract void ValidateEvent(string uniqueId);
        public abstract void ValidateEvent(string uniqueId, string argument);
    }


    /// <summary>
    /// Binds to one `Page`. Script registrations go to that page's `ClientScript`, so they share
    /// ASP.NET's duplicate checks with code that calls `page.ClientScript` directly. CSS includes
    /// are tracked only in this wrapper.
    /// </summary>
    internal class ClientScriptManagerWrapper : ClientScriptManagerBase
    {
        private ClientScriptManager _manager;
        /// <summary>
        /// Kept so CSS includes can be added to the page's header.
        /// </summary>
        private Page _page;

        public ClientScriptManagerWrapper(Page page)
        {
            this._page = page;
            // The page must be non-null; its `ClientScript` is read once here and used for every
            // forwarded call.
            this._manager = page.ClientScript;
        }

        /// <summary>
        /// Adds `&lt;link type="text/css" rel="stylesheet"&gt;` with the given href as a child of
        /// `Page.Header`. `Page.Header` is null unless the page's head element is a server control,
        /// and registering a CSS include then throws.
        /// </summary>
        protected override void RenderClientCssInclude(string url)
        {
            // A new control is created for each distinct key, because the base class only calls
            // this method once per key.
            HtmlLink link = new HtmlLink();
            link.Attributes.Add("type", "text/css");
            link.Attributes.Add("rel", "stylesheet");
            link.Href = url;
            _page.Header.Controls.Add(link);
        }

        /// <summary>
        /// Like every override below, passes its arguments through unchanged and returns the
        /// result, so behaviour on null or invalid arguments is that of ASP.NET's
        /// `ClientScriptManager`.
        /// </summary>
        public override string GetCallbackEventReference(Control control, string argument, string clientCallback, string context)
        {
            return this._manager.GetCallbackEventReference(control, argument, clientCallback, context);
        }

        public override string GetCallbackEventReference(Control control, string argument, string clientCallback, string context, bool useAsync)
        {
            return this._manager.GetCallbackEventReference(control, argument, clientCallback, context, useAsync);
        }

        public override string GetCallbackEventReference(string target, string argument, string clientCallback, string context, string clientErrorCallback, bool useAsync)
        {
            return this._manager.GetCallbackEventReference(target, argument, clientCallback, context, clientErrorCallback, useAsync);
        }

        public override string GetCallbackEventReference(Control control, string argument, string clientCallback, string context, string clientErrorCallback, bool useAsync)
        {
            return this._manager.GetCallbackEventReference(control, argument, clientCallback, context, clientErrorCallback, useAsync);
        }

        public override string GetPostBackClientHyperlink(Control control, string argument)
        {
            return this._manager.GetPostBackClientHyperlink(control, argument);
        }

        public override string GetPostBackClientHyperlink(Control control, string argument, bool registerForEventValidation)
        {
            return this._manager.GetPostBackClientHyperlink(control, argument, registerForEventValidation);
        }

        public override string GetPostBackEventReference(PostBackOptions options)
        {
            return this._manager.GetPostBackEventReference(options);
        }

        public override string GetPostBackEventReference(Control control, string argument)
        {
            return this._manager.GetPostBackEventReference(control, argument);
        }

        public override string GetPostBackEventReference(PostBackOptions options, bool registerForEventValidation)
        {
            return this._manager.GetPostBackEventReference(options, registerForEventValidation);
        }

        public override string GetPostBackEventReference(Control control, string argument, bool registerForEventValidation)
        {
            return this._manager.GetPostBackEventReference(control, argument, registerForEventValidation);
        }

        public override string GetWebResourceUrl(Type type, string resourceName)
        {
            return this._manager.GetWebResourceUrl(type, resourceName);
        }

        public override bool IsClientScriptBlockRegistered(string key)
        {
            return this._manager.IsClientScriptBlockRegistered(key);
        }

        public override bool IsClientScriptBlockRegistered(Type type, string key)
        {
            return this._manager.IsClientScriptBlockRegistered(type, key);
        }

        public override bool IsClientScriptIncludeRegistered(string key)
        {
            return this._manager.IsClientScriptIncludeRegistered(key);
        }

        public override bool IsClientScriptIncludeRegistered(Type type, string key)
        {
            return this._manager.IsClientScriptIncludeRegistered(type, key);
        }

        public override bool IsOnSubmitStatementRegistered(string key)
        {
            return this._manager.IsOnSubmitStatementRegistered(key);
        }

        public override bool IsOnSubmitStatementRegistered(Type type, string key)
        {
            return this._manager.IsOnSubmitStatementRegistered(type, key);
        }

        public override bool IsStartupScriptRegistered(string key)
        {
            return this._manager.IsStartupScriptRegistered(key);
        }

        public override bool IsStartupScriptRegistered(Type type, string key)
        {
            return this._manager.IsStartupScriptRegistered(type, key);
        }

        /// <summary>
        /// Forwarding keeps ordering and duplicate handling in the page's manager, which also
        /// renders these registrations.
        /// </summary>
        public override void RegisterArrayDeclaration(string arrayName, string arrayValue)
        {
            this._manager.RegisterArrayDeclaration(arrayName, arrayValue);
        }

        public override void RegisterClientScriptBlock(Type type, string key, string script)
        {
            this._manager.RegisterClientScriptBlock(type, key, script);
        }

        public override void RegisterClientScriptBlock(Type type, string key, string script, bool addScriptTags)
        {
            this._manager.RegisterClientScriptBlock(type, key, script, addScriptTags);
        }

        public override void RegisterClientScriptInclude(string key, string url)
        {
            this._manager.RegisterClientScriptInclude(key, url);
        }

        public override void RegisterClientScriptInclude(Type type, string key, string url)
        {
            this._manager.RegisterClientScriptInclude(type, key, url);
        }

        public override void RegisterClientScriptResource(Type type, string resourceName)
        {
            this._manager.RegisterClientScriptResource(type, resourceName);
        }

        public override void RegisterExpandoAttribute(string controlId, string attributeName, string attributeValue)
        {
            this._manager.RegisterExpandoAttribute(controlId, attributeName, attributeValue);
        }

        public override void RegisterExpandoAttribute(string controlId, string attributeName, string attributeValue, bool encode)
        {
            this._manager.RegisterExpandoAttribute(controlId, attributeName, attributeValue, encode);
        }

        public override void RegisterForEventValidation(string uniqueId)
        {
            this._manager.RegisterForEventValidation(uniqueId);
        }

        public override void RegisterForEventValidation(PostBackOptions options)
        {
            this._manager.RegisterForEventValidation(options);
        }

        public override void RegisterForEventValidation(string uniqueId, string argument)
        {
            this._manager.RegisterForEventValidation(uniqueId, argument);
        }

        public override void RegisterHiddenField(string hiddenFieldName, string hiddenFieldInitialValue)
        {
            this._manager.RegisterHiddenField(hiddenFieldName, hiddenFieldInitialValue);
        }

        public override void RegisterOnSubmitStatement(Type type, string key, string script)
        {
            this._manager.RegisterOnSubmitStatement(type, key, script);
        }

        public override void RegisterStartupScript(Type type, string key, string script)
        {
            this._manager.RegisterStartupScript(type, key, script);
        }

        public override void RegisterStartupScript(Type type, string key, string script, bool addScriptTags)
        {
            this._manager.RegisterStartupScript(type, key, script, addScriptTags);
        }

        public override void ValidateEvent(string uniqueId)
        {
            this._manager.ValidateEvent(uniqueId);
        }

        public override void ValidateEvent(string uniqueId, string argument)
        {
            this._manager.ValidateEvent(uniqueId, argument);
        }
    }
}
