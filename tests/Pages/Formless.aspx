<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Formless</title></head>
<body>
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtPanel ID="panel1" runat="server" title="No form" />
</body>
</html>
