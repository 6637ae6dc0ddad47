<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Date field</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtDateField ID="born" runat="server" fieldLabel="Born" format="Y-m-d" disabledDays="[0, 6]" />
  <ext:ExtDateField ID="due" runat="server" fieldLabel="Due" altFormats="m/d/Y|Y-m-d" />
</form>
</body>
</html>
