<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Number field</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtNumberField ID="count" runat="server" fieldLabel="Count" minValue="1" maxValue="10" minText="At least one" />
</form>
</body>
</html>
