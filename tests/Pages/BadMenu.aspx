<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Bad menu</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtMenu ID="menu1" runat="server">
    <items>
      <ext:ExtPanel runat="server" title="Not a menu item" />
    </items>
  </ext:ExtMenu>
</form>
</body>
</html>
