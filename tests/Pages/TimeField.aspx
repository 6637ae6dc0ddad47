<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Time field</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtTimeField ID="start" runat="server" minValue="8:00 AM" maxValue="6:00 PM" maxText="We're closed by then" />
  <ext:ExtTimeField ID="slot" runat="server" minValue="9:00 AM" maxValue="5:00 PM" increment="30" />
</form>
</body>
</html>
