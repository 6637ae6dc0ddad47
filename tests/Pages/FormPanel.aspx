<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<script runat="server">
    // An item of the page's own that needs a script of the application.
    public class ScriptedPanel : MVCnExt.Web.UI.Ext.ExtPanel
    {
        public override List<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> references = base.GetScriptReferences();
            references.Add(new ScriptReference("~/Scripts/item.js"));
            return references;
        }
    }

    void Page_Load(object sender, EventArgs e)
    {
        address.items.Insert(0, new ScriptedPanel { ID = "scripted" });
    }
</script>
<html>
<head runat="server"><title>Form panel</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtFormPanel ID="form1" runat="server" renderTo="form1" labelWidth="80" hideLabels="false" itemCls="x-wide">
    <items>
      <ext:ExtTextField ID="firstName" runat="server" fieldLabel="First name" />
      <ext:ExtFieldSet ID="address" runat="server" title="Owner's address" itemCls="required">
        <items>
          <ext:ExtTextField ID="city" runat="server" fieldLabel="City" />
          <ext:ExtPanel ID="fieldsetNote" runat="server"><html><p id="fieldsetHtml">Inside the fieldset</p></html></ext:ExtPanel>
        </items>
      </ext:ExtFieldSet>
      <ext:ExtPanel ID="note" runat="server"><html><p id="noteHtml">Please fill in</p></html></ext:ExtPanel>
    </items>
  </ext:ExtFormPanel>
</form>
</body>
</html>
