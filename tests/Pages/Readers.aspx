<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Readers</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtGridPanel ID="arrayGrid" runat="server">
    <store>
      <ext:ExtStore>
        <reader>
          <ext:ExtArrayReader>
            <fields>
              <ext:ExtRecord name="name" />
              <ext:ExtRecord name="age" type="Int" />
            </fields>
          </ext:ExtArrayReader>
        </reader>
        <data>[['Ann', 31], ['Bob', 42]]</data>
      </ext:ExtStore>
    </store>
  </ext:ExtGridPanel>
  <ext:ExtGridPanel ID="xmlGrid" runat="server">
    <store>
      <ext:ExtStore url="books.xml">
        <reader>
          <ext:ExtXMLReader record="Item" totalRecords="@total">
            <fields>
              <ext:ExtRecord name="title" mapping="ItemAttributes > Title" />
            </fields>
          </ext:ExtXMLReader>
        </reader>
      </ext:ExtStore>
    </store>
  </ext:ExtGridPanel>
</form>
</body>
</html>
