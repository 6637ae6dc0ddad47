<%@ Page Language="C#" %>
<script runat="server">
    // A checkbox of the page's own on the abstract base.
    public class Tick : MVCnExt.Web.UI.Ext.CheckBox { }

    void Page_Load(object sender, EventArgs e)
    {
        Form.Controls.Add(new Tick { ID = "tick", boxLabel = "Tick", Checked = true });
    }
</script>
<html>
<head runat="server"><title>Check boxes</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtCheckBox ID="agree" runat="server" boxLabel="I'm in" Checked="true" />
  <ext:ExtRadio ID="red" runat="server" boxLabel="Red" groupName="color" Checked="true" />
  <ext:ExtRadio ID="blue" runat="server" boxLabel="Blue" groupName="color" />
</form>
</body>
</html>
