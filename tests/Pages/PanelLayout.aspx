<%@ Page Language="C#" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        outer.style = "margin: 4px";
        Form.Controls.Add(new Plain { ID = "plain", plugins = "new Ext.ux.FitPlugin()", hideMode = MVCnExt.Web.UI.Ext.hideMode.offsets });
    }

    // A component of the page's own on the generic base.
    public class Plain : MVCnExt.Web.UI.Ext.ExtComponent<Plain> { }
</script>
<html>
<head runat="server"><title>Panel layout</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtPanel ID="outer" runat="server" title="Outer's" plugins="new Ext.ux.FitPlugin()" layout="column" buttonAlign="center" hideMode="offsets" disabledClass="x-off" renderTo="outer">
    <defaults>
      <ext:ConfigItem name="bodyStyle" value="padding:5px" />
    </defaults>
    <html><p id="outerText">Outer content</p></html>
    <items>
      <ext:ExtPanel ID="middle" runat="server" title="Middle">
        <items>
          <ext:ExtPanel ID="inner" runat="server" title="Inner" />
        </items>
      </ext:ExtPanel>
    </items>
  </ext:ExtPanel>
</form>
</body>
</html>
