<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Grid on a simple store</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtGridPanel ID="grid" runat="server" autoExpandColumn="company" renderTo="grid">
    <simpleStore>
      <fields>
        <ext:ExtRecord name="company" />
        <ext:ExtRecord name="changed" type="Date" dateFormat="n/j h:ia" />
      </fields>
      <data>[['3m Co', '9/1 12:00am'], ['Alcoa Inc', '9/1 12:00am']]</data>
    </simpleStore>
    <cm>
      <ext:ExtColumn columnID="company" header="Company's name" width="160" sortable="true" dataIndex="company" />
      <ext:ExtColumn header="Changed" width="85" isfixed="true" dataIndex="changed">
        <renderer dateRenderer="m/d/Y" />
      </ext:ExtColumn>
    </cm>
    <selModel>
      <ext:ExtRowSelectionModel singleSelect="true" />
    </selModel>
  </ext:ExtGridPanel>
</form>
</body>
</html>
