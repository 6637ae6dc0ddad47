<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Listeners</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtPanel ID="panel1" runat="server" title="Events">
    <ext:script>render: function(p){ p.body.highlight(); }</ext:script>
    <ClientEvents>
      <ext:ClientEvent name="collapse" action="function(){ alert('gone'); }" />
    </ClientEvents>
  </ext:ExtPanel>
</form>
</body>
</html>
