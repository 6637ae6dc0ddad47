<%@ Page Language="C#" %>
<html>
<head runat="server"><title>No manager</title></head>
<body>
<form runat="server">
  <ext:ExtPanel ID="panel1" runat="server" title="First" />
</form>
</body>
</html>
