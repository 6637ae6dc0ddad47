<%@ Page Language="C#" %>
<html>
<head runat="server"><title>HTML editor</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtHTMLEditor ID="body" runat="server" fieldLabel="Body" enableSourceEdit="false" fontFamilies="['Arial', 'Tahoma']" />
</form>
</body>
</html>
