<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Check boxes</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtCheckBox ID="agree" runat="server" boxLabel="I agree" Checked="true" />
  <ext:ExtRadio ID="red" runat="server" boxLabel="Red" groupName="color" Checked="true" />
  <ext:ExtRadio ID="blue" runat="server" boxLabel="Blue" groupName="color" />
</form>
</body>
</html>
