<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Active item</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtPanel ID="cards" runat="server" layout="card" activeItem="first" />
</form>
</body>
</html>
