<%@ Page Language="C#" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        var item = new MVCnExt.Web.UI.Ext.ExtItem { title = "Config", ddGroup = "org", minText = "Too small", hideMode = MVCnExt.Web.UI.Ext.hideMode.offsets, disabledClass = "x-off", style = "color: red" };
        item.keys.Add(new MVCnExt.Web.UI.Ext.ExtItem { key = "s", ctrl = true, shift = false, stopEvent = true });
        item.buttons.Add(new MVCnExt.Web.UI.Ext.ExtItem { text = "Bold", toggleHandler = "onBold", scope = "this", grow = false, enableKeyEvents = true, groupName = "size", minDate = new DateTime(2010, 1, 1) });
        item.buttons.Add(new MVCnExt.Web.UI.Ext.ExtItem { text = "More", arrowHandler = "onMore" });
        item.buttons.Add(new MVCnExt.Web.UI.Ext.ExtItem { text = "It's", plugins = "new Ext.ux.FitPlugin()", html = new CompiledTemplateBuilder(c => c.Controls.Add(new LiteralControl("<b>Note</b>"))) });
        configs.xtype.Add(item);
        configs.script = new MVCnExt.Web.UI.Ext.ExtScript { text = "configs.title = 'x';" };
    }
</script>
<html>
<head runat="server"><title>JSON</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtJSON ID="parts" runat="server">
    <ext:ExtPanel ID="jsonPanel" runat="server" title="Made by JSON" />
    <ext:ExtButton ID="jsonButton" runat="server" text="Also" />
  </ext:ExtJSON>
  <ext:ExtJSON ID="configs" runat="server" />
</form>
</body>
</html>
