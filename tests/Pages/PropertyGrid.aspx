<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Property grid</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtPropertyGrid ID="props" runat="server">
    <source>
      <ext:ConfigItem name="Name" value="Properties Grid" />
      <ext:ConfigItem name="Version" value="0.01" />
    </source>
  </ext:ExtPropertyGrid>
</form>
</body>
</html>
