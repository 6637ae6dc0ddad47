using System.Web.UI;

[assembly: WebResource("MVCnExt.Web.UI.Ext.Scripts.adapter.ext.ext-base.js", "text/javascript")]
[assembly: WebResource("MVCnExt.Web.UI.Ext.Scripts.ext-all.js", "text/javascript")]
[assembly: WebResource("MVCnExt.Web.UI.Ext.Scripts.resources.css.ext-all.css", "text/css")]
[assembly: WebResource("MVCnExt.Web.UI.Ext.Scripts.resources.images.default.s.gif", "image/gif")]
