<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Window</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtWindow ID="win" runat="server" title="Dialog" modal="true" layout="fit">
    <html><p>Window content</p></html>
  </ext:ExtWindow>
</form>
</body>
</html>
