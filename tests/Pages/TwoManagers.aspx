<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Two managers</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager1" runat="server" />
  <ext:ExtScriptManager ID="manager2" runat="server" />
  <ext:ExtPanel ID="panel1" runat="server" title="First" />
</form>
</body>
</html>
