<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Grid on a remote store</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtGridPanel ID="grid" runat="server">
    <store>
      <ext:ExtStore remoteSort="true" dirtyWarningText="Your changes will be lost">
        <proxy>
          <ext:ExtHttpProxy url="quotes.ashx" method="POST" />
        </proxy>
        <reader>
          <ext:ExtJsonReader root="rows" totalProperty="total">
            <fields>
              <ext:ExtRecord name="price" mapping="p" type="Float" sortType="AsFloat" sortDir="DESC" />
              <ext:ExtRecord name="changed" type="Date" dateFormat="Y-m-d" />
            </fields>
          </ext:ExtJsonReader>
        </reader>
        <sortInfo field="price" direction="DESC" />
      </ext:ExtStore>
    </store>
    <cm>
      <ext:ExtColumn header="Price" dataIndex="price" />
    </cm>
  </ext:ExtGridPanel>
</form>
</body>
</html>
