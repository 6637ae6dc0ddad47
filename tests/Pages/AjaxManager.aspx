<%@ Page Language="C#" %>
<html>
<head runat="server"><title>ASP.NET AJAX ScriptManager</title></head>
<body>
<form runat="server">
  <asp:ScriptManager ID="manager" runat="server" />
  <ext:ExtPanel ID="panel1" runat="server" title="Ajax" />
</form>
</body>
</html>
