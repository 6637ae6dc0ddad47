<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Text field</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtTextField ID="code" runat="server" fieldLabel="Code" allowBlank="false" maxLength="3" regex="/^[A-Z]{3}$/" maskRe="/[A-Z]/" validator="checkCode" renderTo="code" />
  <ext:ExtTextField ID="mail" runat="server" fieldLabel="Your mail's address" vtype="email" blankText="Can't be empty" />
</form>
</body>
</html>
