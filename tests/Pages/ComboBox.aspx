<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Combo box</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtComboBox ID="state" runat="server" fieldLabel="State" mode="Local" triggerAction="All" displayField="name" valueField="abbr" valueNotFoundText="Don't know">
    <simpleStore>
      <fields>
        <ext:ExtRecord name="abbr" />
        <ext:ExtRecord name="name" />
      </fields>
      <data>[['AL', 'Alabama'], ['AK', 'Alaska']]</data>
    </simpleStore>
  </ext:ExtComboBox>
</form>
</body>
</html>
