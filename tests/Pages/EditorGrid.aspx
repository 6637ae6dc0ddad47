<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Editor grid</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtEditorGridPanel ID="grid" runat="server" clicksToEdit="1">
    <cm>
      <ext:ExtColumn header="Name" dataIndex="name">
        <editor>
          <ext:ExtTextField runat="server" allowBlank="false" />
        </editor>
      </ext:ExtColumn>
      <ext:ExtCheckColumn header="Active" dataIndex="active" boxLabel="Yes" checked="true" name="active" />
    </cm>
  </ext:ExtEditorGridPanel>
</form>
</body>
</html>
