<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Empty data</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtGridPanel ID="plain" runat="server">
    <store><ext:ExtStore><data></data></ext:ExtStore></store>
  </ext:ExtGridPanel>
  <ext:ExtGridPanel ID="simple" runat="server">
    <simpleStore><data></data></simpleStore>
  </ext:ExtGridPanel>
  <ext:ExtGridPanel ID="grouped" runat="server">
    <store><ext:ExtGroupingStore groupField="x"><data></data></ext:ExtGroupingStore></store>
  </ext:ExtGridPanel>
</form>
</body>
</html>
