<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Toolbar</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtToolbar ID="bar" runat="server" renderTo="bar">
    <items>
      <ext:ExtButton ID="save" runat="server" text="Save" />
      <ext:ExtButton ID="close" runat="server" text="Close" />
    </items>
  </ext:ExtToolbar>
</form>
</body>
</html>
