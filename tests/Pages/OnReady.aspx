<%@ Page Language="C#" %>
<html>
<head runat="server"><title>OnReady</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtOnReady ID="ready" runat="server">
    <ext:script>panel1.expand();</ext:script>
  </ext:ExtOnReady>
  <ext:ExtPanel ID="panel1" runat="server" title="Ready" />
</form>
</body>
</html>
