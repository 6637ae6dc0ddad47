/* Stand-in for ExtJS 2.x ext-all.js. It defines only what the script written by
   MVCnExt.Web.UI.Ext calls: Ext.onReady, Ext.QuickTips.init, Ext.getCmp, Ext.data.Record.create,
   the Ext.util.Format functions that column renderers call, and one plain constructor for each
   client class that the controls write. Put the real ExtJS 2.x file at this path before building
   to replace it. */
(function () {
    var components = {};

    Ext.onReady = function (fn) {
        if (document.readyState === "complete") {
            fn();
        } else {
            window.addEventListener("load", function () { fn(); });
        }
    };
    Ext.QuickTips = { init: function () { } };
    Ext.getCmp = function (id) { return components[id]; };

    function ns(path) {
        var parts = path.split("."), o = window;
        for (var i = 0; i < parts.length; i++) {
            o = o[parts[i]] = o[parts[i]] || {};
        }
        return o;
    }

    // One constructor per class: keeps its last argument as its config, registers it by id,
    // and shows the class name with the config's title or text in its renderTo/applyTo element.
    function define(className) {
        var i = className.lastIndexOf(".");
        ns(className.substring(0, i))[className.substring(i + 1)] = function () {
            var config = arguments.length ? arguments[arguments.length - 1] : {};
            this.className = className;
            this.initialConfig = config;
            if (config && config.id) {
                components[config.id] = this;
            }
            var target = config && (config.renderTo || config.applyTo);
            var el = typeof target === "string" ? document.getElementById(target) : target;
            if (el && el.appendChild) {
                var div = document.createElement("div");
                div.className = "x-standin";
                var caption = config.title || config.text;
                div.appendChild(document.createTextNode(className + (caption ? ": " + caption : "")));
                el.appendChild(div);
            }
        };
    }

    var classes = ["Ext.BoxComponent", "Ext.Button", "Ext.ColorPalette", "Ext.Component",
        "Ext.Container", "Ext.DatePicker", "Ext.Panel", "Ext.SplitButton", "Ext.TabPanel",
        "Ext.Toolbar", "Ext.Viewport", "Ext.Window", "Ext.data.ArrayReader",
        "Ext.data.GroupingStore", "Ext.data.HttpProxy", "Ext.data.JsonReader",
        "Ext.data.SimpleStore", "Ext.data.Store", "Ext.data.XmlReader", "Ext.form.CheckBox",
        "Ext.form.Checkbox", "Ext.form.ComboBox", "Ext.form.DateField", "Ext.form.Field",
        "Ext.form.FieldSet", "Ext.form.FormPanel", "Ext.form.HtmlEditor", "Ext.form.NumberField",
        "Ext.form.Radio", "Ext.form.TextField", "Ext.form.TimeField", "Ext.form.TriggerField",
        "Ext.grid.ColumnModel", "Ext.grid.EditorGridPanel", "Ext.grid.GridPanel",
        "Ext.grid.GridView", "Ext.grid.GroupingView", "Ext.grid.PropertyGrid",
        "Ext.grid.RowSelectionModel", "Ext.menu.BaseItem", "Ext.menu.CheckItem",
        "Ext.menu.ColorItem", "Ext.menu.ColorMenu", "Ext.menu.DateItem", "Ext.menu.DateMenu",
        "Ext.menu.Item", "Ext.menu.Menu", "Ext.menu.Separator", "Ext.menu.TextItem",
        "Ext.tree.AsyncTreeNode", "Ext.tree.TreeEditor", "Ext.tree.TreeLoader",
        "Ext.tree.TreeNode", "Ext.tree.TreePanel", "Ext.tree.TreeSorter", "Ext.util.Observable"];
    for (var c = 0; c < classes.length; c++) {
        define(classes[c]);
    }

    // A record type made from a list of field definitions or names.
    Ext.data.Record = {
        create: function (fields) {
            var type = function (data, id) {
                this.data = data || {};
                this.id = id;
            };
            type.fields = fields;
            return type;
        }
    };

    function pad(n) { return (n < 10 ? "0" : "") + n; }
    var dateParts = {
        d: function (d) { return pad(d.getDate()); },
        j: function (d) { return d.getDate(); },
        m: function (d) { return pad(d.getMonth() + 1); },
        n: function (d) { return d.getMonth() + 1; },
        Y: function (d) { return d.getFullYear(); },
        y: function (d) { return String(d.getFullYear()).substring(2); },
        H: function (d) { return pad(d.getHours()); },
        G: function (d) { return d.getHours(); },
        i: function (d) { return pad(d.getMinutes()); },
        s: function (d) { return pad(d.getSeconds()); }
    };

    var Format = ns("Ext.util.Format");
    Format.undef = function (v) { return v !== undefined ? v : ""; };
    Format.htmlEncode = function (v) {
        return !v ? v : String(v).replace(/&/g, "&amp;").replace(/>/g, "&gt;").replace(/</g, "&lt;").replace(/"/g, "&quot;");
    };
    Format.trim = function (v) { return String(v).replace(/^\s+|\s+$/g, ""); };
    Format.substr = function (v, start, length) { return String(v).substr(start, length); };
    Format.lowercase = function (v) { return String(v).toLowerCase(); };
    Format.uppercase = function (v) { return String(v).toUpperCase(); };
    Format.capitalize = function (v) {
        return !v ? v : v.charAt(0).toUpperCase() + v.substr(1).toLowerCase();
    };
    Format.stripTags = function (v) { return !v ? v : String(v).replace(/<\/?[^>]+>/gi, ""); };
    Format.usMoney = function (v) {
        v = Math.round((parseFloat(v) || 0) * 100) / 100;
        var negative = v < 0, parts = Math.abs(v).toFixed(2).split(".");
        var whole = parts[0].replace(/\B(?=(\d{3})+(?!\d))/g, ",");
        return (negative ? "-$" : "$") + whole + "." + parts[1];
    };
    Format.date = function (v, format) {
        if (!v) {
            return "";
        }
        var d = v instanceof Date ? v : new Date(Date.parse(v));
        format = format || "m/d/Y";
        var out = "";
        for (var i = 0; i < format.length; i++) {
            var ch = format.charAt(i);
            out += dateParts[ch] ? dateParts[ch](d) : ch;
        }
        return out;
    };
    Format.dateRenderer = function (format) {
        return function (v) { return Format.date(v, format); };
    };
})();
