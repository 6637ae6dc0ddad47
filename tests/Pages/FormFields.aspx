<%@ Page Language="C#" %>
<script runat="server">
    // A trigger field of the page's own, with no client type of its own.
    public class LookupField : MVCnExt.Web.UI.Ext.TriggerField { }

    void Page_Load(object sender, EventArgs e)
    {
        order.items.Add(new LookupField { ID = "lookup", fieldLabel = "Lookup" });
    }
</script>
<html>
<head runat="server"><title>Form fields</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtFormPanel ID="order" runat="server">
    <items>
      <ext:ExtTextField ID="code" runat="server" fieldLabel="Code" regex="/^[A-Z]{3}$/" />
      <ext:ExtNumberField ID="count" runat="server" fieldLabel="Count" minValue="1" />
      <ext:ExtDateField ID="due" runat="server" fieldLabel="Due" altFormats="m/d/Y|Y-m-d" />
      <ext:ExtTimeField ID="at" runat="server" fieldLabel="At" />
      <ext:ExtCheckBox ID="rush" runat="server" boxLabel="Rush" Checked="true" />
    </items>
  </ext:ExtFormPanel>
</form>
</body>
</html>
