<%@ Page Language="C#" %>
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
