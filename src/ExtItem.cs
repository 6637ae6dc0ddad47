/*
 * Models a client Ext component on the server and writes its settings out as script.
 * GetScriptDescriptors relabels the base descriptor and adds every non-null setting from a fixed
 * name list, read by reflection. It then renders nested buttons, items, keys, tree nodes, loaders,
 * a menu and a simple store by calling their own GetScriptDescriptors and embedding each first
 * descriptor's script text. Script references from nested objects are appended to _references
 * during that walk. GetScriptReferences returns them after the base ones, so descriptors must be
 * built first for them to appear. The activeItem setter accepts only an index or an item- string.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Reflection;
using System.Text;
using System.Collections.Generic;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// A body from which an Item can extend.
    /// </summary>
    [Description("Panel is a contentContainer that has specific functionality and structural components that make it the perfect building block for application-oriented user interfaces.")]
    public class ExtItem : ExtConfigBoxComponent
    {
        /// <summary>
        /// Name/value pairs written out as the defaults object literal. Each pair's script flag
        /// decides whether its value goes out raw or through ToJsString. The field is assigned only
        /// here and is read through a get-only property, so it is never null in this class.
        /// </summary>
        private List<ConfigItem> _defaults = new List<ConfigItem>();
        /// <summary>
        /// Child components rendered as the buttons array. Like the other list fields here, it is
        /// created once and exposed only through a get-only property. Markup or code therefore adds
        /// to it rather than replacing it.
        /// </summary>
        private List<ExtItem> _buttons = new List<ExtItem>();
        private List<ExtItem> _items = new List<ExtItem>();
        /// <summary>
        /// Key bindings rendered as the keys array. Each entry is an ExtItem, so its key, ctrl,
        /// shift and stopEvent settings come out through the same name list as any other setting.
        /// </summary>
        private List<ExtItem> _keys = new List<ExtItem>();
        /// <summary>
        /// Script references gathered from nested buttons, menu, root nodes, loaders, items and
        /// keys while GetScriptDescriptors runs. It is appended to on every call and never cleared,
        /// so building descriptors a second time adds the same references again.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();
        /// <summary>
        /// Name/value pairs written out as the tbar object literal, with every value passed through
        /// ToJsString.
        /// </summary>
        private List<ConfigItem> _tbar = new List<ConfigItem>();
        /// <summary>
        /// Tree nodes written out as the children array, each as its own config script.
        /// </summary>
        private List<ExtTreeNode> _children = new List<ExtTreeNode>();
        /// <summary>
        /// Tree nodes written out as the root setting. Several entries are joined by commas with no
        /// surrounding brackets.
        /// </summary>
        private List<ExtTreeNode> _root = new List<ExtTreeNode>();
        /// <summary>
        /// Tree loaders written out as the loader setting, joined the same way as root entries.
        /// </summary>
        private List<ExtTreeLoader> _loader = new List<ExtTreeLoader>();
        /// <summary>
        /// Backing value for activeItem. It is null until set; after that it holds an Int16, Int32
        /// or Int64, or a string beginning with item-, as the setter enforces.
        /// </summary>
        private object _activeItem;

        /// <summary>
        /// GetScriptReferences
        /// </summary>
        public override List<ScriptReference> GetScriptReferences()
        {
            // The base list comes first and the references gathered from nested objects are
            // appended to it. Nothing from nested objects is present until GetScriptDescriptors
            // has run on this instance.
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        /// <summary>
        /// GetScriptDescriptors
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            // The base must return at least one descriptor, and the first must be a
            // ScriptControlDescriptorBase. An empty list fails with ArgumentOutOfRangeException,
            // and another type fails the cast, before anything is written.
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];
            // Every ExtItem descriptor gets the same client type string, whatever kind of
            // component its settings describe. Every later step adds to this one descriptor.
            descriptor.Type = "Ext.xtype";

            // Client setting names, each of which must match a public ExtItem property exactly,
            // including case, because GetProperty is case-sensitive by default. The trailing
            // comments mark which component kind a run of names belongs to. Settings are added to
            // the descriptor in this order. A name listed more than once, such as title, layout or
            // shadow, is read and passed to AddPropertyBase once per appearance.
            string[] itemNames ={
                 "id",   //ExtComponent
                "animCollapse",
                "autoLoad",
                "autoScroll",//ExtPanel
                "baseCls",
                "bbar",
                "bodyBorder",
                "border",
                "bufferResizeMilliseconds",
                "buttonAlign",
                "collapseFirst",
                "collapsed",
                "collapsedCls",
                "collapsible",
                "draggable",
                "elements",
                "floating",
                "footer",
                "frame",
                "header",
                "headerAsText",
                "hideCollapseTool",
                "iconCls",
                "maskDisabled",
                "minButtonWidth",
                "shadow",
                "shadowOffset",
                "shim",
                "tabTip",
                "title",
                "titleCollapse",
                "tools",
                "region",
                "name",
                "split",
                "bodyStyle",
                "text",
                "activeItem",//ExtContainer
                "autoDestroy",
                "bufferResize",
                "defaultType",
                "hideBorders",
                "layout",
                "layoutConfig",
                "monitorResize",
                "resizeTabs",
                "minTabWidth",
                "tabWidth",
                "enableTabScroll",
                "activeTab",
                "deferredRender",
                "modal",
                "title",
                "autoHeight",
                "autoWidth",
                "pageX",
                "pageY",
                "x",
                "y",
                "minSize",
                "maxSize",
                "layout",
                "caseSensitive",//TreeSorter
                "dir",
                "folderSort",
                "leafAttr",
                "property",
                "sortType",
                "animate",//TreePanel
                "containerScroll",
                "ddAppendOnly",
                "ddGroup",
                "ddScroll",
                "enableDD",
                "enableDrag",
                "enableDrop",
                "highlightColor",
                "highlightDrop",
                "lines",
                "pathSeparator",
                "rootVisible",
                "singleExpand",
                "leaf",//TreeNode
                "allowChildren",
                "allowDrop",
                "cls",
                "disabled",
                "expanded",
                "href",
                "hrefTarget",
                "iconFile",
                "icon",
                "isTarget",
                "qtip",
                "singleClickExpand",
                "Checked",
                "allowOtherMenus",//Menu
                "defaultAlign",
                "minWidth",
                "shadow",
                "subMenuAlign",
                "activeClass",//BaseItem
                "canActivate",
                "hideDelay",
                "hideOnClick",
                "scope",
                "showDelay",
                "autoCreate",//Field
                "clearCls",
                "fieldClass",
                "fieldLabel",
                "focusClass",
                "hideLabel",
                "invalidClass",
                "invalidText",
                "labelSeparator",
                "labelStyle",
                "msgFx",
                "readOnly",
                "tabIndex",
                "validateOnBlur",
                "validateDelay",
                "validationEvent",
                "value",
                "allowBlank",//TextField
                "blankText",
                "disableKeyFilter",
                "emptyClass",
                "emptyText",
                "grow",
                "growMax",
                "growMin",
                "maskRe",
                "maxLength",
                "maxLengthText",
                "regex",
                "regexText",
                "selectOnFocus",
                "truncate",
                "vtype",
                "vtypeText",
                "groupName",
                "allowDecimals",//NumberField
                "allowNegative",
                "baseChars",
                "decimalPrecision",
                "decimalSeparator",
                "maxText",
                "maxValue",
                "growMin",
                "minText",
                "minValue",
                "nanText",
                "createLinkText",//HtmlEditor
                "defaultLinkValue",
                "enableAlignments",
                "enableColors",
                "enableFont",
                "enableFontSize",
                "enableFormat",
                "enableLinks",
                "enableLists",
                "enableSourceEdit",
                "fontFamilies",
                "checkboxName",
                "checkboxToggle",
                "style",
                "cancelText",//DateField
                "constrainToViewport",
                "dayNames",
                "disabledDatesRE",
                "disabledDatesText",
                "disabledDays",
                "disabledDaysText",
                "format",
                "maxDate",
                "maxText",
                "minDate",
                "minText",
                "monthNames",
                "monthYearText",
                "nextText",
                "okText",
                "prevText",
                "startDay",
                "todayText",
                "todayTip",
                "allQuery",//ComboBox
                "displayField",
                "editable",
                "forceSelection",
                "handleHeight",
                "hiddenName",
                "lazyRender",
                "listAlign",
                "listClass",
                "listWidth",
                "loadingText",
                "maxHeight",
                "minHeight",
                "minChars",
                "minListWidth",
                "minListWidth",
                "pageSize",
                "queryDelay",
                "queryParam",
                "resizable",
                "selectedClass",
                "enableShadow",
                "transform",
                "typeAhead",
                "typeAheadDelay",
                "valueField",
                "valueNotFoundText",
                "triggerAction",
                "mode",
                "allowReselect", //DataView
                "tpl",
                "colors",
                "checkedCls",//Radio
                "focusCls",
                "inputValue",
                "mouseDownCls",
                "overCls",
                "allowDepress", //TextItem
                "clickEvent",
                "enableToggle",
                "handleMouseEvents",
                "hidden",
                "menuAlign",
                "pressed",
                "repeat",
                "template",
                "toggleGroup",
                "toggleHandler",
                "tooltip",
                "tooltipType",
                "type",
                "closable",//Window
                "constrain",
                "anchor",
                "labelWidth",
                "inputType",
                "enableKeyEvents",
                "key",//KeyMap
                "ctrl",
                "shift",
                "stopEvent"
            };

            // Properties are looked up on ExtItem itself rather than on the runtime type, so a
            // subclass's extra properties cannot be named in the list. Overridden virtual
            // properties such as id still return the subclass value, because GetValue calls
            // through the instance.
            Type type = typeof(ExtItem);
            // Settings whose client value is script: handlers and scope, a RegExp or a casting
            // function, and arrays. They are written as given.
            string[] scriptNames = { "toggleHandler", "scope", "sortType", "maskRe", "regex", "disabledDatesRE", "colors", "fontFamilies", "disabledDays", "dayNames", "monthNames" };

            // Each named property is read and, when non-null, added under its client name. A null
            // value adds nothing, and every nullable or string setting is null until assigned. The
            // client's own default therefore stays in force for anything left unset.
            foreach (string itemName in itemNames)
            {
                PropertyInfo property = type.GetProperty(itemName);
                if (property == null)
                {
                    // Throws on the first name with no matching property. Renaming or removing a
                    // property without editing the list stops every render of every ExtItem, not
                    // just the ones that use that setting.
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtItem.{0}'", itemName));
                }
                // The getter is read on this instance with no index arguments; all listed
                // properties are plain, non-indexed properties.
                object value = property.GetValue(this, null);
                // The branches are tried in order: DateTime first, then raw output for scriptNames
                // and for any value that is neither a string nor a listed enum, then lowercased
                // quoting for DataLoadMode and TriggerAction, then ToJsString for the rest.
                // Because the scriptNames test comes before the type tests, a maskRe of /[0-9]/
                // goes out unquoted as a client RegExp, while a title is quoted.
                if (value != null)
                {
                    // Values that are not strings and not one of the listed enums are passed on as
                    // they are, for example bool?, int?, double?, Unit? and the shadow enum. A boxed
                    // nullable with a value arrives here as its underlying type. A DateTime becomes
                    // a client Date.
                    if (value is DateTime)
                    {
                        DateTime date = (DateTime)value;
                        // The client month is zero-based, so Month is reduced by one; a value in
                        // March gives new Date(year, 2, day). The time of day is dropped. minDate
                        // and maxDate are the DateTime? settings in the list.
                        descriptor.AddPropertyBase(itemName, string.Format("new Date({0}, {1}, {2})", date.Year, date.Month - 1, date.Day));
                    }
                    else if (Array.IndexOf(scriptNames, itemName) >= 0 || !(value is string) && !(value is region) && !(value is xtype) && !(value is DataLoadMode) && !(value is TriggerAction) && !(value is InputType) && !(value is align))
                    {
                        // Checked goes out as the client's "checked" (checked is a C# keyword).
                        descriptor.AddPropertyBase(itemName == "Checked" ? "checked" : itemName, value);
                    }
                    else if (value is DataLoadMode || value is TriggerAction)
                    {
                        // The enum member name is lowercased and wrapped in single quotes with no
                        // other escaping. DataLoadMode.Remote gives 'remote' and
                        // TriggerAction.Query gives 'query', so the client receives lowercase
                        // names.
                        descriptor.AddPropertyBase(itemName, string.Format("'{0}'", value.ToString().ToLower()));
                    }
                    else
                    {
                        // Strings and the remaining listed enums are quoted and escaped. For
                        // example, title "Users" gives 'Users' and region values use their enum
                        // name as written. A radio's groupName is the field's name.
                        descriptor.AddPropertyBase(itemName == "groupName" ? "name" : itemName, value.ToJsString());
                    }
                }
            }

            // Each button is written as its own config script, comma-separated inside brackets, so
            // two buttons give [first,second]. An empty list writes no buttons setting at all,
            // leaving the client default.
            if (buttons != null && buttons.Count > 0)
            {
                StringBuilder sb = new StringBuilder("[");
                for (int i = 0; i < buttons.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    // A button's descriptors are built before its references are read, because the
                    // button fills its own _references while building descriptors. Reversing these
                    // two calls would drop the button's nested references from this item's list.
                    // The same order is kept for root, loader, items and keys.
                    IList<ScriptDescriptor> buttonDescriptors = buttons[i].GetScriptDescriptors();
                    List<ScriptReference> buttonReferences = buttons[i].GetScriptReferences();
                    _references.AddRange(buttonReferences);
                    // The first descriptor is cast to ExtScriptControlDescriptor and written with
                    // ScriptType.ConfigOnly. A nested object whose base returns another descriptor
                    // type fails this cast.
                    sb.Append(((ExtScriptControlDescriptor)buttonDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                sb.Append("]");
                descriptor.AddPropertyBase("buttons", sb);
            }

            // The menu is written with ScriptType.NewOnly, unlike list members, which use
            // ConfigOnly.
            if (menu != null)
            {
                // The menu's first descriptor is fetched before its references are read, keeping
                // the same order as for buttons, so the references its own build gathered are
                // included.
                ScriptControlDescriptorBase scriptControlDescriptorBase = (ScriptControlDescriptorBase)menu.GetScriptDescriptors()[0];

                _references.AddRange(menu.GetScriptReferences());
                descriptor.AddPropertyBase("menu", scriptControlDescriptorBase.WriteScript(ScriptType.NewOnly));
            }
            // Tree children are joined into a bracketed array the same way as buttons, each
            // written with ConfigOnly.
            if (children != null && children.Count > 0)
            {
                //child collection
                StringBuilder sb = new StringBuilder("[");
                for (int i = 0; i < children.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    IList<ScriptDescriptor> childDescriptors = children[i].GetScriptDescriptors();
                    sb.Append(((ExtScriptControlDescriptor)childDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                sb.Append("]");
                descriptor.AddPropertyBase("children", sb);
            }
            // The simple store goes out under the client name store, written with NewOnly like the
            // menu.
            if (simpleStore != null)
            {
                //simple store
                StringBuilder sb = new StringBuilder();

                IList<ScriptDescriptor> storeDescriptors = simpleStore.GetScriptDescriptors();
                sb.Append(((ExtScriptControlDescriptor)storeDescriptors[0]).WriteScript(ScriptType.NewOnly));
                descriptor.AddPropertyBase("store", sb);
            }
            // Root entries are joined by commas with no brackets added. A single root node
            // therefore gives its config object as the whole root value. References are gathered
            // as for buttons.
            if (root != null && root.Count > 0)
            {
                //root node
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < root.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    IList<ScriptDescriptor> nodeDescriptors = root[i].GetScriptDescriptors();
                    List<ScriptReference> nodeReferences = root[i].GetScriptReferences();
                    _references.AddRange(nodeReferences);
                    sb.Append(((ExtScriptControlDescriptor)nodeDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                descriptor.AddPropertyBase("root", sb);
            }
            // Loaders are joined exactly like root entries, without brackets, and their references
            // are gathered the same way.
            if (loader != null && loader.Count > 0)
            {
                //loader node
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < loader.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    IList<ScriptDescriptor> nodeDescriptors = loader[i].GetScriptDescriptors();
                    List<ScriptReference> nodeReferences = loader[i].GetScriptReferences();
                    _references.AddRange(nodeReferences);
                    sb.Append(((ExtScriptControlDescriptor)nodeDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                descriptor.AddPropertyBase("loader", sb);
            }
            // The toolbar pairs become one object literal with names written unquoted. A pair
            // named title with value Users gives {title : 'Users'}, and further pairs follow after
            // commas.
            if (tbar != null && tbar.Count > 0)
            {
                StringBuilder sb = new StringBuilder("{");
                for (int i = 0; i < tbar.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    // Every value goes through ToJsString here; tbar has no raw-script option,
                    // unlike defaults.
                    sb.AppendFormat("{0} : {1}", tbar[i].name, tbar[i].value.ToJsString());
                }
                sb.Append("}");
                descriptor.AddPropertyBase("tbar", sb);
            }
            // Defaults are built like tbar but honour each pair's script flag. A pair named width
            // with value 200 and script true gives {width : 200}. With script false, the value
            // passes through ToJsString instead.
            if (defaults != null && defaults.Count > 0)
            {
                StringBuilder sb = new StringBuilder("{");
                for (int i = 0; i < defaults.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    if (defaults[i].script)
                        sb.AppendFormat("{0} : {1}", defaults[i].name, defaults[i].value);
                    else
                        sb.AppendFormat("{0} : {1}", defaults[i].name, defaults[i].value.ToJsString());
                }
                sb.Append("}");
                descriptor.AddPropertyBase("defaults", sb);
            }
            // Child items become a bracketed array of config scripts. Each child runs this same
            // method, so a nested layout is rendered depth-first. Since each child returns its own
            // gathered references, grandchildren's references reach this item one level per call.
            if (items != null && items.Count > 0)
            {
                StringBuilder sb = new StringBuilder("[");
                for (int i = 0; i < items.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    IList<ScriptDescriptor> nodeDescriptors = items[i].GetScriptDescriptors();
                    List<ScriptReference> nodeReferences = items[i].GetScriptReferences();
                    _references.AddRange(nodeReferences);
                    sb.Append(((ExtScriptControlDescriptor)nodeDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                sb.Append("]");
                descriptor.AddPropertyBase("items", sb);
            }
            // Key bindings are rendered exactly like items, each entry through its own
            // GetScriptDescriptors and ConfigOnly output.
            if (keys != null && keys.Count > 0)
            {
                //KeyMapConfig node
                StringBuilder sb = new StringBuilder("[");
                for (int i = 0; i < keys.Count; i++)
                {
                    if (i != 0)
                        sb.Append(",");

                    IList<ScriptDescriptor> nodeDescriptors = keys[i].GetScriptDescriptors();
                    List<ScriptReference> nodeReferences = keys[i].GetScriptReferences();
                    _references.AddRange(nodeReferences);
                    sb.Append(((ExtScriptControlDescriptor)nodeDescriptors[0]).WriteScript(ScriptType.ConfigOnly));
                }
                sb.Append("]");
                descriptor.AddPropertyBase("keys", sb);
            }
            // contentEl takes precedence over html: when contentEl is non-empty, the template is
            // never rendered. The element id is wrapped in single quotes as given, not through
            // ToJsString.
            if (!string.IsNullOrEmpty(contentEl))
            {
                descriptor.AddPropertyBase("contentEl", string.Format("'{0}'", contentEl));
            }
            else if (html != null)
            {
                // No contentEl points at the template, so its rendered text goes out as the html.
                Control body = new Control();
                // The template is instantiated into a local Control that is never added to the
                // page's control tree. Only its rendered markup is kept.
                html.InstantiateIn(body);
                System.IO.StringWriter text = new System.IO.StringWriter();
                body.RenderControl(new HtmlTextWriter(text));
                // The rendered markup goes through ToJsString so it reaches the client as a quoted
                // string.
                descriptor.AddPropertyBase("html", text.ToString().ToJsString());
            }
            if (!string.IsNullOrEmpty(arrowHandler))
            {
                // The handler is written as given, a function name or a function.
                descriptor.AddPropertyBase("arrowHandler", arrowHandler);
            }
            if (!string.IsNullOrEmpty(arrowTooltip))
            {
                // Unlike arrowHandler, the tooltip is quoted with ToJsString.
                descriptor.AddPropertyBase("arrowTooltip", arrowTooltip.ToJsString());
            }
            // width and height are written as given, unquoted, so 300 reaches the client as a
            // number and any quoting must be part of the value itself. An empty string counts as
            // unset.
            if (!string.IsNullOrEmpty(width))
            {
                descriptor.AddPropertyBase("width", width);
            }
            if (!string.IsNullOrEmpty(height))
            {
                // Same rule as width: raw, and skipped when empty.
                descriptor.AddPropertyBase("height", height);
            }
            // The list from the base is returned, with every setting above added to its first
            // descriptor.
            return descriptors;
        }

        #region Public properties
        /// <summary>
        /// A user-defined buttons list, always running scope of the current Item.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual List<ExtItem> buttons
        {
            // Returns the same list instance on every read. PersistenceMode.InnerProperty lets
            // page markup declare buttons as nested elements, which ASP.NET adds to this list.
            get
            {
                return this._buttons;
            }
        }

        /// <summary>
        /// Keys.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        public virtual List<ExtItem> keys
        {
            // Returns the same keys list on every read; entries are rendered like items.
            get
            {
                return this._keys;
            }
        }

        /// <summary>
        /// Button settings. As with every nullable or string setting here, a value left null is
        /// skipped by GetScriptDescriptors, and a bool? that is set is passed to AddPropertyBase as
        /// a bool.
        /// </summary>
        public bool? allowDepress { get; set; }
        public string clickEvent { get; set; }
        public bool? enableToggle { get; set; }
        public bool? handleMouseEvents { get; set; }
        public bool? hidden { get; set; }
        public string menuAlign { get; set; }
        public bool? pressed { get; set; }
        public bool? repeat { get; set; }
        public string template { get; set; }
        public string toggleGroup { get; set; }
        /// <summary>
        /// Listed in scriptNames, so it is written raw and must be a client function name or
        /// function expression, not text.
        /// </summary>
        public string toggleHandler { get; set; }
        public string tooltip { get; set; }
        public string tooltipType { get; set; }
        public string type { get; set; }

        #region Ext.Form.Checkbox
        /// <summary>
        /// DefaultValue attributes here and below only inform designers and serializers; they do
        /// not assign the property. The property still starts null and is not written unless set.
        /// </summary>
        [DefaultValue("x-form-check-checked")]
        [Description("The CSS class to use when the control is checked (defaults to 'x-form-check-checked'). Note that this class applies to both checkboxes and radio buttons and is added to the control's wrapper element.")]
        public string checkedCls { get; set; }
        [DefaultValue("x-form-check-focus")]
        [Description("The CSS class to use when the control receives input focus (defaults to 'x-form-check-focus'). Note that this class applies to both checkboxes and radio buttons and is added to the control's wrapper element.")]
        public string focusCls { get; set; }
        [Description("The value that should go into the generated input element's value attribute (defaults to undefined, with no value attribute)")]
        public string inputValue { get; set; }
        [DefaultValue("x-form-check-down")]
        [Description("The CSS class to use when the control is being actively clicked (defaults to 'x-form-check-down'). Note that this class applies to both checkboxes and radio buttons and is added to the control's wrapper element.")]
        public string mouseDownCls { get; set; }
        [DefaultValue("x-form-check-over")]
        [Description("The CSS class to use when the control is hovered over (defaults to 'x-form-check-over'). Note that this class applies to both checkboxes and radio buttons and is added to the control's wrapper element.")]
        public string overCls { get; set; }
        #endregion

        public bool? allowReselect { get; set; }
        public string tpl { get; set; }

        #region Ext.Form.ColorPalette
        /// <summary>
        /// In scriptNames, so it is written raw and must already be a client array expression.
        /// </summary>
        public string colors { get; set; }
        #endregion

        #region Ext.form.ComboBox
        [Description("The text query to send to the server to return all records for the list with no filtering (defaults to '').")]
        [Category("Config Options")]
        public string allQuery { get; set; }
        /// <summary>
        /// DataLoadMode values are lowercased and quoted on output, so Remote is sent as 'remote'.
        /// </summary>
        [DefaultValue(DataLoadMode.Remote)]
        [Description("Set to 'local' if the ComboBox loads local data (defaults to 'remote' which loads from the server).")]
        public DataLoadMode? mode { get; set; }
        [Description("The underlying data field name to bind to this ComboBox (defaults to undefined if mode = 'remote' or 'text' if transforming a select).")]
        [Category("Config Options")]
        public string displayField { get; set; }
        /// <summary>
        /// TriggerAction values are lowercased and quoted the same way as mode.
        /// </summary>
        [DefaultValue(TriggerAction.Query)]
        [Description("The action to execute when the trigger field is activated. Use 'All' to run the query specified by the allQuery config option (defaults to 'Query').")]
        public TriggerAction? triggerAction { get; set; }
        [DefaultValue(true)]
        [Description("False to prevent the user from typing text directly into the field, just like a traditional select (defaults to true).")]
        [Category("Behavior")]
        public bool? editable { get; set; }
        [DefaultValue(false)]
        [Description("True to restrict the selected value to one of the values in the list, false to allow the user to set arbitrary text into the field (defaults to false).")]
        [Category("Behavior")]
        public bool? forceSelection { get; set; }
        /// <summary>
        /// Unit? settings are neither strings nor listed enums, so they reach AddPropertyBase as a
        /// Unit value rather than as text.
        /// </summary>
        [DefaultValue("8")]
        [Description("The height in pixels of the dropdown list resize handle if resizable = true (defaults to 8).")]
        [Category("Config Options")]
        public Unit? handleHeight { get; set; }
        [Description("If specified, a hidden form field with this name is dynamically generated to store the field's data value (defaults to the underlying DOM element's name). Required for the combo's value to automatically post during a form submission.")]
        public string hiddenName { get; set; }
        [DefaultValue(false)]
        [Description("True to prevent the ComboBox from rendering until requested (should always be used when rendering into an Ext.Editor, defaults to false).")]
        [Category("Behavior")]
        public bool? lazyRender { get; set; }
        [Description("A valid anchor position value. See Ext.Element.alignTo for details on supported anchor positions (defaults to 'tl-bl').")]
        [Category("Config Options")]
        public string listAlign { get; set; }
        [Description("CSS class to apply to the dropdown list element (defaults to '').")]
        [Category("Config Options")]
        public string listClass { get; set; }
        [Description("The width in pixels of the dropdown list (defaults to the width of the ComboBox field).")]
        [Category("Config Options")]
        public Unit? listWidth { get; set; }
        [DefaultValue("Loading...")]
        [Description("The text to display in the dropdown list while data is loading. Only applies when mode = 'remote' (defaults to 'Loading...').")]
        [Localizable(true)]
        [Category("Config Options")]
        public string loadingText { get; set; }
        [DefaultValue("300")]
        [Description("The maximum height in pixels of the dropdown list before scrollbars are shown (defaults to 300).")]
        [Category("Config Options")]
        public Unit? maxHeight { get; set; }
        [Description("The minimum height in pixels of the dropdown list when the list is constrained by its distance to the viewport edges (defaults to 90).")]
        [DefaultValue("90")]
        [Category("Config Options")]
        public Unit? minHeight { get; set; }
        /// <summary>
        /// String settings such as minChars, queryDelay and typeAheadDelay are quoted on output
        /// even when they hold digits, so 4 is sent as a quoted string.
        /// </summary>
        [DefaultValue(4)]
        [Description("The minimum number of characters the user must type before autocomplete and typeahead activate (defaults to 4 if remote or 0 if local, does not apply if editable = false).")]
        public string minChars { get; set; }
        [DefaultValue(typeof(Unit), "70")]
        [Description("The minimum width of the dropdown list in pixels (defaults to 70, will be ignored if listWidth has a higher value).")]
        public string minListWidth { get; set; }

        public string boxLabel { get; set; }

        [DefaultValue(0)]
        [Description("If greater than 0, a paging toolbar is displayed in the footer of the dropdown list and the filter queries will execute with page addToStart and limit parameters. Only applies when mode = 'remote' (defaults to 0).")]
        public int? pageSize { get; set; }
        [DefaultValue(500)]
        [Description("The length of time in milliseconds to delay between the addToStart of typing and sending the query to filter the dropdown list (defaults to 500 if mode = 'remote' or 10 if mode = 'local').")]
        public string queryDelay { get; set; }
        [DefaultValue("query")]
        [Description("Name of the query as it will be passed on the querystring (defaults to 'query').")]
        public string queryParam { get; set; }
        [DefaultValue(false)]
        [Description("True to add a resize handle to the bottom of the dropdown list (defaults to false)")]
        public bool? resizable { get; set; }
        [Description("CSS class to apply to the selected items in the dropdown list (defaults to 'x-combo-selected').")]
        public string selectedClass { get; set; }
        [DefaultValue(true)]
        public bool? enableShadow { get; set; }
        [Description("The ID of an existing select to convert to a ComboBox.")]
        public string transform { get; set; }
        [Description("True to populate and autoselect the remainder of the text being typed after a configurable delay (typeAheadDelay) if it matches a known value (defaults to false).")]
        public bool? typeAhead { get; set; }
        [DefaultValue(250)]
        [Description("The length of time in milliseconds to wait until the typeahead text is displayed if TypeAhead = true (defaults to 250).")]
        public string typeAheadDelay { get; set; }
        [Description("The underlying data value name to bind to this ComboBox (defaults to undefined if mode = 'remote' or 'value' if transforming a select) Note: use of a valueField requires the user to make a selection in order for a value to be mapped.")]
        public string valueField { get; set; }
        [Description("When using a name/value combo, if the value passed to setValue is not found in the store, valueNotFoundText will be displayed as the field text if defined (defaults to undefined).")]
        public string valueNotFoundText { get; set; }
        #endregion

        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(ExtContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("The data store to use.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExtStore store { get; set; }
        /// <summary>
        /// Written under the client name store, using NewOnly like menu.
        /// </summary>
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(ExtContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("The data store to use.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExtSimpleStore simpleStore { get; set; }

        #region Ext.DatePicker
        public string cancelText { get; set; }
        public bool? constrainToViewport { get; set; }
        /// <summary>
        /// dayNames, monthNames and disabledDays are in scriptNames, so each must hold a client
        /// array expression, which is written as is.
        /// </summary>
        public string dayNames { get; set; }



        public string anchor { get; set; }
        /// <summary>
        /// In scriptNames, so the value is written raw as a client RegExp expression.
        /// </summary>
        public string disabledDatesRE { get; set; }
        public string disabledDatesText { get; set; }
        public string disabledDays { get; set; }
        public string disabledDaysText { get; set; }
        public string format { get; set; }
        /// <summary>
        /// Sent as new Date(year, month - 1, day); the time part is not sent.
        /// </summary>
        public DateTime? maxDate { get; set; }
        public DateTime? minDate { get; set; }
        public string monthNames { get; set; }
        public string monthYearText { get; set; }
        public string nextText { get; set; }
        public string okText { get; set; }
        public string prevText { get; set; }
        /// <summary>
        /// An int? setting, passed to AddPropertyBase as an int.
        /// </summary>
        public int? startDay { get; set; }
        public string todayText { get; set; }
        public string todayTip { get; set; }

        #endregion

        #region Ext.form.FieldSet
        [Description("True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.")]
        public string checkboxName { get; set; }
        [Description("True to render a checkbox into the fieldset frame just in front of the legend (defaults to false). The fieldset will be expanded or collapsed when the checkbox is toggled.")]
        public bool? checkboxToggle { get; set; }
        #endregion

        #region Ext.form.NumberField
        [DefaultValue(true)]
        [Description("False to disallow decimal values (defaults to true).")]
        public bool? allowDecimals { get; set; }
        [Description("False to prevent entering a negative sign (defaults to true).")]
        [DefaultValue(true)]
        public bool? allowNegative { get; set; }
        [Description("The base set of characters to evaluate as valid numbers (defaults to '0123456789').")]
        [DefaultValue("0123456789")]
        public string baseChars { get; set; }
        [DefaultValue(2)]
        [Description("The maximum precision to display after the decimal separator (defaults to 2).")]
        public int? decimalPrecision { get; set; }
        [Description("Character(s) to allow as the decimal separator (defaults to '.').")]
        [DefaultValue(".")]
        public string decimalSeparator { get; set; }
        [Description("Error text to display if the maximum value validation fails (defaults to 'The maximum value for this field is {maxValue}').")]
        [DefaultValue("The maximum value for this field is {maxValue}")]
        public string maxText { get; set; }
        [Description("The maximum allowed value (defaults to Double.MaxValue)")]
        [DefaultValue(double.MaxValue)]
        public double? maxValue { get; set; }
        [DefaultValue("The minimum value for this field is {minValue}")]
        [Description("Error text to display if the minimum value validation fails (defaults to 'The minimum value for this field is {minValue}').")]
        public string minText { get; set; }
        [DefaultValue(double.MinValue)]
        [Description("The minimum allowed value (defaults to Double.MinValue)")]
        public double? minValue { get; set; }
        [DefaultValue("{value} is not a valid number")]
        [Description("Error text to display if the value is not a valid number. For example, this can happen if a valid character like '.' or '-' is left in the field with no number (defaults to '{value} is not a valid number').")]
        public string nanText { get; set; }
        #endregion

        #region Ext.form.HtmlEditor
        [Localizable(true)]
        [Description("The default text for the create link prompt.")]
        public string createLinkText { get; set; }
        [DefaultValue("http:/" + "/")]
        [Description("The default value for the create link prompt (defaults to http://).")]
        public string defaultLinkValue { get; set; }
        [DefaultValue(true)]
        [Description("Enable the left, center, right alignment buttons (defaults to true).")]
        public bool? enableAlignments { get; set; }
        [DefaultValue(true)]
        [Description("Enable the fore/highlight color buttons (defaults to true).")]
        public bool? enableColors { get; set; }
        [DefaultValue(true)]
        [Description("Enable font selection. Not available in Safari. (defaults to true).")]
        public bool? enableFont { get; set; }
        [DefaultValue(true)]
        [Description("Enable the increase/decrease font size buttons (defaults to true).")]
        public bool? enableFontSize { get; set; }
        [DefaultValue(true)]
        [Description("Enable the bold, italic and underline buttons (defaults to true).")]
        public bool? enableFormat { get; set; }
        [DefaultValue(true)]
        [Description("Enable the create link button. Not available in Safari. (defaults to true).")]
        public bool? enableLinks { get; set; }
        [DefaultValue(true)]
        [Description("Enable the bullet and numbered list buttons. Not available in Safari. (defaults to true).")]
        public bool? enableLists { get; set; }
        [DefaultValue(true)]
        [Description("Enable the switch to source edit button. Not available in Safari. (defaults to true).")]
        public bool? enableSourceEdit { get; set; }
        /// <summary>
        /// In scriptNames, so it must be a client array expression, which is written raw.
        /// </summary>
        [DefaultValue(null)]
        [Description("An array of available font families.")]
        public string fontFamilies { get; set; }
        #endregion

        /// <summary>
        /// Sent under the client name name rather than groupName.
        /// </summary>
        [Description("The field's HTML name attribute.")]
        public string groupName { get; set; }
        /// <summary>
        /// Outside the name list. When non-empty, it is written raw by its own step near the end of
        /// GetScriptDescriptors.
        /// </summary>
        public string arrowHandler { get; set; }
        /// <summary>
        /// Outside the name list. When non-empty, it is quoted with ToJsString by its own step.
        /// </summary>
        public string arrowTooltip { get; set; }

        #region  Ext.form.TextField
        [DefaultValue(true)]
        [Description("False to validate that the value length > 0 (defaults to true).")]
        public bool? allowBlank { get; set; }
        [Description("Error text to display if the allow blank validation fails (defaults to 'This field is required').")]
        public string blankText { get; set; }
        [Description("True to disable input keystroke filtering (defaults to false).")]
        public bool? disableKeyFilter { get; set; }
        [Description("The CSS class to apply to an empty field to style the emptyText (defaults to 'x-form-empty-field'). This class is automatically added and removed as needed depending on the current field value.")]
        public string emptyClass { get; set; }
        [Description("The default text to display in an empty field (defaults to null).")]
        public string emptyText { get; set; }
        [Description("True to enable the proxying of key events for the HTML input field (defaults to false)")]
        public bool? enableKeyEvents { get; set; }
        [Description("True if this field should automatically grow and shrink to its content (defaults to false).")]
        public bool? grow { get; set; }
        /// <summary>
        /// KeyMap settings, read when this item is an entry of another item's keys list.
        /// </summary>
        public string key { get; set; }
        public bool? ctrl { get; set; }
        public bool? shift { get; set; }
        public bool? stopEvent { get; set; }
        [DefaultValue(typeof(Unit), "800")]
        [Description("The maximum width to allow when grow = true (defaults to 800).")]
        public Unit? growMax { get; set; }
        [DefaultValue(typeof(Unit), "30")]
        [Description("The minimum width to allow when grow = true (defaults to 30).")]
        public Unit? growMin { get; set; }
        /// <summary>
        /// In scriptNames, so it is written raw as a client RegExp.
        /// </summary>
        [Description("An input mask regular expression that will be used to filter keystrokes that don't match (defaults to null).")]
        public string maskRe { get; set; }
        /// <summary>
        /// InputType is one of the listed enums, so it is quoted through ToJsString rather than
        /// passed as an enum value.
        /// </summary>
        [DefaultValue(InputType.text)]
        [Description("The type attribute for input fields.")]
        public InputType? inputType { get; set; }
        [Description("Maximum input field length allowed (defaults to Number.MAX_VALUE).")]
        public int? maxLength { get; set; }
        [Description("Error text to display if the maximum length validation fails (defaults to 'The maximum length for this field is {maxLength}').")]
        public string maxLengthText { get; set; }
        /// <summary>
        /// In scriptNames, so it is written raw and must be a client RegExp literal or expression.
        /// </summary>
        [Description("A JavaScript RegExp object to be tested against the field value during validation (defaults to null). If available, this regex will be evaluated only after the basic validators all return true, and will be passed the current field value. If the test fails, the field will be marked invalid using RegexText.")]
        public string regex { get; set; }
        [Description("The error text to display if regex is used and the test fails during validation (defaults to '').")]
        public string regexText { get; set; }
        [Description("True to automatically select any existing field text when the field receives input focus (defaults to false).")]
        public bool? selectOnFocus { get; set; }
        [DefaultValue(true)]
        [Description("If MaxLength property has been set, more characters than the MaxLength can be entered if Truncate='false'. If 'false', then a validation error is rendered if more characters entered (or pasted) than the MaxLength property. Default value is 'true'.")]
        public bool? truncate { get; set; }
        [Description("A validation type name as defined in Ext.form.VTypes (defaults to null).")]
        public string vtype { get; set; }
        [Description("A custom error message to display in place of the default message provided for the vtype currently set for this field (defaults to ''). Only applies if vtype is set, else ignored.")]
        public string vtypeText { get; set; }
        #endregion

        #region Ext.form.Field
        [Browsable(false)]
        [Description("A DomHelper element spec (defaults to {tag: 'input', type: 'text', size: '20', autocomplete: 'off'}).")]
        public string autoCreate { get; set; }
        [Description("The CSS class used to provide field clearing (defaults to 'x-form-clear-left').")]
        public string clearCls { get; set; }
        [Description("The default CSS class for the field (defaults to 'x-form-field').")]
        public string fieldClass { get; set; }
        [Description("The label text to display next to this field (defaults to '').")]
        public string fieldLabel { get; set; }
        [Description("The CSS class to use when the field receives focus (defaults to 'x-form-focus').")]
        public string focusClass { get; set; }
        [Description("True to completely hide the label element (defaults to false).")]
        public bool? hideLabel { get; set; }
        [Description("The CSS class to use when marking a field invalid (defaults to 'x-form-invalid').")]
        public string invalidClass { get; set; }
        [Description("The error text to use when marking a field invalid and no message is provided (defaults to 'The value in this field is invalid').")]
        public string invalidText { get; set; }
        [DefaultValue(":")]
        [Description("The standard separator to display after the text of each form label (defaults is a colon ':'). To display no separator for this field's label specify empty string ''.")]
        public string labelSeparator { get; set; }
        [Description("A CSS style specification to apply directly to this field's label (defaults to the contentContainer's labelStyle value if set, or ''). For example, labelStyle: 'font-weight:bold;'.")]
        public string labelStyle { get; set; }
        [DefaultValue("normal")]
        [Description("EXPERIMENTAL The effect used when displaying a validation message under the field (defaults to 'normal').")]
        public string msgFx { get; set; }
        [Description("True to mark the field as readOnly in HTML (defaults to false) -- Note: this only sets the element's readOnly DOM attribute.")]
        public bool? readOnly { get; set; }
        /// <summary>
        /// A short? setting, passed to AddPropertyBase as a short.
        /// </summary>
        [DefaultValue((short)0)]
        [Description("The tabIndex for this field. Note this only applies to fields that are rendered, not those which are built via applyTo (defaults to undefined).")]
        public short? tabIndex { get; set; }
        [DefaultValue(true)]
        [Description("Whether the field should validate when it loses focus (defaults to true).")]
        public bool? validateOnBlur { get; set; }
        [DefaultValue(250)]
        [Description("The length of time in milliseconds after user input begins until validation is initiated (defaults to 250).")]
        public int? validateDelay { get; set; }
        [Description("The event that should initiate field validation. Set to false to disable automatic validation (defaults to 'keyup').")]
        public string validationEvent { get; set; }
        /// <summary>
        /// A string setting, quoted through ToJsString like any other non-script string.
        /// </summary>
        [DefaultValue("")]
        [Description("The Text value to initialize this field with.")]
        public string value { get; set; }
        #endregion

        public string itemCls { get; set; }

        /// <summary>
        /// An html item - a body example for Ext.Window.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(ExtContainer))]
        public ITemplate html { get; set; }
        /// <summary>
        /// Rendered with NewOnly, and its script references are added to this item's _references.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        public ExtMenu menu { get; set; }
        public int? showDelay { get; set; }
        public bool? allowOtherMenus { get; set; }
        public string defaultAlign { get; set; }
        public int? minWidth { get; set; }
        /// <summary>
        /// shadow is not a listed enum, so the enum value itself is passed to AddPropertyBase
        /// rather than quoted text.
        /// </summary>
        public shadow? shadow { get; set; }
        public string subMenuAlign { get; set; }
        public string activeClass { get; set; }
        public bool? canActivate { get; set; }
        public int? hideDelay { get; set; }
        public bool? hideOnClick { get; set; }
        /// <summary>
        /// In scriptNames, so it is written raw as a client expression.
        /// </summary>
        public string scope { get; set; }

        /// <summary>
        /// A node list.
        /// </summary>
        [TemplateContainer(typeof(ExtContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [Description("The childrens of the tree.")]
        public List<ExtTreeNode> children { get { return _children; } }
        /// <summary>
        /// Read through reflection on ExtItem like any other listed name, and quoted as a string.
        /// </summary>
        [Description("Identifier value.")]
        public override string id { get; set; }
        [DefaultValue(false)]
        [Description("True if this node is a leaf and does not have children")]
        public bool? leaf { get; set; }
        [DefaultValue(true)]
        [Description("False to not allow this node to have child nodes (defaults to true)")]
        public bool? allowChildren { get; set; }
        [DefaultValue(true)]
        [Description("False to make this node undraggable if draggable = true (defaults to true)")]
        public bool? allowDrag { get; set; }
        [DefaultValue(true)]
        [Description("False if this node cannot have child nodes dropped on it (defaults to true)")]
        public bool? allowDrop { get; set; }
        [DefaultValue("")]
        [Description("A css class to be added to the node.")]
        public string cls { get; set; }
        [DefaultValue(false)]
        [Description("True to start the node disabled")]
        public bool? disabled { get; set; }
        [DefaultValue(false)]
        [Description("True to make this node draggable (defaults to false)")]
        public bool? draggable { get; set; }
        [DefaultValue(false)]
        [Description("True to make this node closable (defaults to false)")]
        public bool? closable { get; set; }
        public bool? constrain { get; set; }
        [DefaultValue(false)]
        [Description("True to start the node expanded")]
        public bool? expanded { get; set; }
        [DefaultValue("#")]
        [Description("URL of the link used for the node (defaults to #)")]
        public string href { get; set; }
        [Description("Target frame for the link")]
        [DefaultValue("")]
        public string hrefTarget { get; set; }
        [Description("The path to an icon for the node. The preferred way to do this is to use the cls or iconCls attributes and add the icon via a CSS background image.")]
        [DefaultValue("")]
        public string iconFile { get; set; }
        [Description("The icon to use for the Node. See also, IconCls to set an icon with a custom Css class.")]
        [DefaultValue("")]
        public string icon { get; set; }
        [Description("A css class to be added to the nodes icon element for applying css background images")]
        [DefaultValue("")]
        public string iconCls { get; set; }
        [DefaultValue(true)]
        [Description("False to not allow this node to act as a drop target (defaults to true)")]
        public bool? isTarget { get; set; }
        [Description("An Ext QuickTip for the node")]
        [DefaultValue("")]
        public string qtip { get; set; }
        [DefaultValue(false)]
        [Description("True for single click expand on this node")]
        public bool? singleClickExpand { get; set; }
        [Description("The text for this node")]
        [DefaultValue("")]
        public string text { get; set; }
        /// <summary>
        /// The name list spells this Checked to match the property, since GetProperty is
        /// case-sensitive.
        /// </summary>
        [DefaultValue("")]
        [Description("True to render a checked checkbox for this node, false to render an unchecked checkbox (defaults to undefined with no..")]
        public bool? Checked { get; set; }

        /// <summary>
        /// A node list.
        /// </summary>
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(ExtTreeNode))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The root node for the tree.")]
        public List<ExtTreeNode> root { get { return _root; } }

        /// <summary>
        /// Returns the same loader list on every read; entries are written like root entries.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(ExtTreeLoader))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("The loader for the tree.")]
        public List<ExtTreeLoader> loader { get { return _loader; } }
        public bool? autoScroll { get; set; }
        public bool? border { get; set; }
        [DefaultValue(true)]
        [Description("true to enable animated expand/collapse (defaults to the value of Ext.enableFx)")]
        public bool? animate { get; set; }
        [Description("True to register this container with ScrollManager")]
        public bool? containerScroll { get; set; }
        [Description("True if the tree should only allow append drops (use for trees which are sorted)")]
        public bool? ddAppendOnly { get; set; }
        [DefaultValue("")]
        [Description("The DD group this TreePanel belongs to")]
        public string ddGroup { get; set; }
        [Description("True to enable body scrolling")]
        public bool? ddScroll { get; set; }
        [Description("True to enable drag and drop")]
        public bool? enableDD { get; set; }
        [Description("True to enable just drag")]
        public bool? enableDrag { get; set; }
        [Description("True to enable just drop")]
        public bool? enableDrop { get; set; }
        [Description("The color of the node highlight (defaults to C3DAF9)")]
        [DefaultValue("C3DAF9")]
        public string highlightColor { get; set; }
        [DefaultValue(true)]
        [Description("False to disable node highlight on drop (defaults to the value of Ext.enableFx)")]
        public bool? highlightDrop { get; set; }
        [DefaultValue(true)]
        [Description("False to disable tree lines (defaults to true)")]
        public bool? lines { get; set; }
        [DefaultValue("/")]
        [Description("The token used to separate sub-paths in path strings (defaults to '/')")]
        public string pathSeparator { get; set; }
        [DefaultValue(true)]
        [Description("false to hide the root node (defaults to true)")]
        public bool? rootVisible { get; set; }
        [Description("true if only 1 node per branch may be expanded")]
        public bool? singleExpand { get; set; }
        [DefaultValue(true)]
        [Description("False to disable mouse over highlighting")]
        public bool? trackMouseOver { get; set; }
        [Description("True to use Vista-style arrows in the tree (defaults to false)")]
        public bool? useArrows { get; set; }

        [Description("tree panel ID to sort.")]
        public string targetID
        {
            get;
            set;
        }
        [Description("true for case sensitive sort (defaults to false)")]
        public bool? caseSensitive
        {
            get;
            set;
        }
        [Description("The direction to sort (asc or desc) (defaults to asc)")]
        public string dir
        {
            get;
            set;
        }
        [Description("True to sort leaf nodes under non leaf nodes")]
        public bool? folderSort
        {
            get;
            set;
        }
        [Description("The attribute used to determine leaf nodes in folder sort (defaults to leaf)")]
        public string leafAttr
        {
            get;
            set;
        }
        [Description("The named attribute on the node to sort by (defaults to text)")]
        public string property
        {
            get;
            set;
        }
        /// <summary>
        /// In scriptNames, so it is written raw and must be a client function expression or name.
        /// </summary>
        [Description("A custom casting function used to convert node values before sorting")]
        public string sortType
        {
            get;
            set;
        }

        public string labelAlign { get; set; }
        public string labelWidth { get; set; }
        public bool? modal { get; set; }
        /// <summary>
        /// Returns the same list on every read; its pairs are always quoted on output.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ConfigItem> tbar
        {
            get { return _tbar; }
        }
        public int? minTabWidth { get; set; }
        public int? tabWidth { get; set; }
        public string activeTab { get; set; }
        public bool? deferredRender { get; set; }
        public bool? resizeTabs { get; set; }
        public bool? enableTabScroll { get; set; }
        /// <summary>
        /// Accepts an index or an item- prefixed string and turns numeric strings into ints. "2" is
        /// stored as the int 2 and later written unquoted; "item-3" stays a string and is quoted;
        /// "panel" throws. Integers keep their boxed type, Int16, Int32 or Int64.
        /// </summary>
        public object activeItem
        {
            get { return this._activeItem; }
            set
            {
                //allows activeItem to be set via an index int or an id string
                int result;

                // Switches on the runtime type's short name. A null value fails at GetType with a
                // NullReferenceException before any case is tried. Types such as byte or double
                // reach the default case and throw.
                switch (value.GetType().Name)
                {
                    case "String":
                        // Text that int.TryParse accepts is stored as an int, so it goes out
                        // unquoted.
                        if (int.TryParse((string)value, out result))
                        {
                            this._activeItem = result;
                        }
                        else
                        {
                            // StartsWith without a comparison argument is case-sensitive, so
                            // Item-1 is rejected.
                            if (((string)value).StartsWith("item-"))
                            {
                                this._activeItem = value;
                            }
                            else
                            {
                                throw new Exception("activeItem string values must be in the format 'item-1'");
                            }
                        }
                        break;
                    case "Int16":
                    case "Int32":
                    case "Int64":
                        // The value is converted to Int64 so one comparison covers all three
                        // widths. 0 is allowed and -1 throws.
                        if (Convert.ToInt64(value) < 0)
                            throw new ArgumentException("Integer values for activeItem must be greater than or equal to 0");
                        this._activeItem = value;
                        break;
                    default:
                        throw new ArgumentException("activeItem must be either an integer value or a string in the format 'item-1'");
                }
            }
        }

        public string applyTo { get; set; }
        /// <summary>
        /// When non-empty, it takes precedence over html, and the template is not rendered.
        /// </summary>
        public string contentEl { get; set; }

        public bool? autoDestroy { get; set; }
        public bool? bufferResize { get; set; }
        /// <summary>
        /// xtype is a listed enum, so it is quoted through ToJsString on output.
        /// </summary>
        public xtype? defaultType { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ConfigItem> defaults
        {
            get
            {
                // Returns the same defaults list on every read.
                return this._defaults;
            }
        }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual List<ExtItem> items
        {
            get
            {
                // Virtual, and GetScriptDescriptors reads it through the property, so an
                // override's list is the one rendered.
                return this._items;
            }
        }
        public bool? hideBorders { get; set; }

        public string layout { get; set; }
        public string layoutConfig { get; set; }
        public bool? monitorResize { get; set; }
        public bool? split { get; set; }
        public string margins { get; set; }
        public string cmargins { get; set; }
        /// <summary>
        /// region is a listed enum, so it is quoted through ToJsString.
        /// </summary>
        public region? region { get; set; }
        public string name { get; set; }

        #region  Ext.Panel
        public bool? animCollapse { get; set; }
        public string autoLoad { get; set; }
        public string baseCls { get; set; }
        /// <summary>
        /// A plain string setting that is quoted on output, unlike tbar, which is built from
        /// name/value pairs.
        /// </summary>
        public string bbar { get; set; }
        public bool? bodyBorder { get; set; }
        public string bodyStyle { get; set; }
        public int? bufferResizeMilliseconds { get; set; }
        /// <summary>
        /// align is a listed enum, so it is quoted through ToJsString.
        /// </summary>
        public align? buttonAlign { get; set; }
        public bool? collapseFirst { get; set; }
        public bool? collapsed { get; set; }
        public string collapsedCls { get; set; }
        public bool? collapsible { get; set; }
        public string elements { get; set; }
        public bool? floating { get; set; }
        public bool? footer { get; set; }
        public bool? frame { get; set; }
        public bool? header { get; set; }
        public bool? headerAsText { get; set; }
        public bool? hideCollapseTool { get; set; }
        public bool? maskDisabled { get; set; }
        public int? minButtonWidth { get; set; }
        public int? shadowOffset { get; set; }
        public bool? shim { get; set; }
        public string tabTip { get; set; }
        public string title { get; set; }
        public bool? titleCollapse { get; set; }
        /// <summary>
        /// A string setting, so it is quoted on output rather than written as a client array.
        /// </summary>
        public string tools { get; set; }
        #endregion
        #endregion
    }
}
