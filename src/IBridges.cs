/*
 * Declares shared enums and interfaces used by the Ext control classes. These cover load modes,
 * alignment, regions, shadows, sorting, record types and component xtypes. IScriptManager lists
 * script, hidden-field and postback registration calls. IMenuItem and ISubMenu extend
 * IScriptControl for menu items. Each enum numbers its members from 0 in declaration order, so the
 * first member is the default of an unset field.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    public enum DataLoadMode
    {
        Default,
        Remote,
        Local
    }

    /// <summary>
    /// Internal, so only code in this assembly can implement or use it.
    /// </summary>
    internal interface IClientUrlResolver
    {
        string ResolveClientUrl(string relativeUrl);
    }

    /// <summary>
    /// Implementers are script controls that also return their own menu item script as a string.
    /// </summary>
    public interface IMenuItem : IScriptControl
    {
        string GetMenuItemScript();
    }

    /// <summary>
    /// Its members take the same parameters as ASP.NET ScriptManager's registration methods, so an
    /// implementation can forward each call.
    /// </summary>
    internal interface IScriptManager
    {
        /// <summary>
        /// These calls take the Control doing the registering as the first argument.
        /// </summary>
        void RegisterArrayDeclaration(Control control, string arrayName, string arrayValue);
        void RegisterClientScriptBlock(Control control, Type type, string key, string script, bool addScriptTags);
        void RegisterClientScriptInclude(Control control, Type type, string key, string url);
        void RegisterClientScriptResource(Control control, Type type, string resourceName);
        void RegisterDispose(Control control, string disposeScript);
        void RegisterExpandoAttribute(Control control, string controlId, string attributeName, string attributeValue, bool encode);
        void RegisterHiddenField(Control control, string hiddenFieldName, string hiddenFieldValue);
        void RegisterOnSubmitStatement(Control control, Type type, string key, string script);
        void RegisterPostBackControl(Control control);
        void RegisterStartupScript(Control control, Type type, string key, string script, bool addScriptTags);
        void SetFocus(Control control);
        void SetFocus(string clientID);

        void RegisterAsyncPostBackControl(Control control);
        void RegisterExtenderControl<TExtenderControl>(TExtenderControl extenderControl, Control targetControl) where TExtenderControl : Control, IExtenderControl;
        void RegisterProxy(ScriptManagerProxy proxy);
        void RegisterScriptControl<TScriptControl>(TScriptControl scriptControl) where TScriptControl : Control, IScriptControl;
        void RegisterScriptDescriptors(IExtenderControl extenderControl);
        void RegisterScriptDescriptors(IScriptControl scriptControl);
        void RegisterUpdatePanel(UpdatePanel updatePanel);
        void UnregisterUpdatePanel(UpdatePanel updatePanel);

        /// <summary>
        /// Read-only request state that callers can check, for example whether the request is an
        /// async postback, before deciding what to register.
        /// </summary>
        bool IsInAsyncPostBack { get; }
        bool SupportsPartialRendering { get; }
        string AsyncPostBackSourceElementID { get; }
    }

    /// <summary>
    /// Adds a text property to a menu item; restating IScriptControl adds no members, since
    /// IMenuItem already extends it.
    /// </summary>
    public interface ISubMenu : IMenuItem, IScriptControl
    {
        string text { get; set; }
    }

    public enum InputType
    {
        text,
        password
    }

    public enum ScriptType
    {
        StandAlone,
        NewOnly,
        ConfigOnly
    }

    public enum TriggerAction
    {
        All,
        Query
    }

    /// <summary>
    /// right is member 0, so default(align) is right, not left.
    /// </summary>
    public enum align
    {
        right,
        left,
        center
    }

    public enum collapseMode
    {
        mini
    }

    public enum ext
    {
        Component,
        Panel,
        TabPanel
    }

    public enum hideMode
    {
        visibility,
        offsets,
        display
    }

    public enum httpMethod
    {
        GET,
        POST
    }

    /// <summary>
    /// Auto is 0, so an unset recordType reads as Auto.
    /// </summary>
    public enum recordType
    {
        Auto,
        String,
        Int,
        Float,
        Boolean,
        Date
    }

    public enum region
    {
        north,
        south,
        east,
        west,
        center
    }

    public enum shadow
    {
        sides,
        frame,
        drop
    }

    /// <summary>
    /// Same three members in the same order as shadow, so a numeric cast maps sides, frame and drop
    /// one to one.
    /// </summary>
    public enum shadowMode
    {
        sides,
        frame,
        drop
    }

    public enum sortDirection
    {
        ASC,
        DESC
    }

    /// <summary>
    /// Values run from None as 0 to Custom as 7; inserting a member shifts every later number.
    /// </summary>
    public enum sortType
    {
        None,
        AsDate,
        AsFloat,
        AsInt,
        AsText,
        AsUCString,
        AsUCText,
        Custom
    }

    /// <summary>
    /// guidpropertygrid is member 0 and so the default; renaming a member changes the name that
    /// ToString returns.
    /// </summary>
    public enum xtype
    {
        guidpropertygrid,
        box,
        button,
        colorpalette,
        component,
        container,
        cycle,
        dataview,
        datepicker,
        editor,
        editorgrid,
        grid,
        paging,
        panel,
        progress,
        splitbutton,
        tabpanel,
        treepanel,
        viewport,
        window,
        toolbar,
        tbbutton,
        tbfill,
        tbitem,
        tbseparator,
        tbspacer,
        tbsplit,
        tbtext,
        form,
        checkbox,
        combo,
        datefield,
        /// <summary>
        /// The @ is only verbatim-identifier syntax; the member's name, as ToString returns it, is
        /// field.
        /// </summary>
        @field,
        fieldset,
        hidden,
        htmleditor,
        numberfield,
        radio,
        textarea,
        textfield,
        timefield,
        trigger,
        portal
    }
}
