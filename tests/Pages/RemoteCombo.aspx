<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Remote combo box</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtComboBox ID="search" runat="server" displayField="title" mode="Remote" minChars="2">
    <store>
      <proxy>
        <ext:ExtHttpProxy url="search.ashx" method="GET" />
      </proxy>
      <reader>
        <ext:ExtJsonReader root="topics" totalProperty="totalCount">
          <fields>
            <ext:ExtRecord name="title" />
          </fields>
        </ext:ExtJsonReader>
      </reader>
    </store>
  </ext:ExtComboBox>
</form>
</body>
</html>
