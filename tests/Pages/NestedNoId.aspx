<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Nested</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtPanel ID="outer" runat="server" title="Outer">
    <items>
      <ext:ExtPanel runat="server" title="Inner" />
    </items>
  </ext:ExtPanel>
</form>
</body>
</html>
