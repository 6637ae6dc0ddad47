<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<script runat="server">
    // A panel of the page's own that needs a script of the application.
    public class AppPanel : MVCnExt.Web.UI.Ext.ExtPanel
    {
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.Add(new ScriptReference("~/Scripts/app.js"));
            return references;
        }
    }

    void Page_Load(object sender, EventArgs e)
    {
        Form.Controls.Add(new AppPanel { ID = "appPanel" });
    }
</script>
<html>
<head runat="server"><title>Panel</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtPanel ID="panel1" runat="server" title="First" />
  <ext:ExtButton ID="button1" runat="server" text="Go" />
</form>
</body>
</html>
