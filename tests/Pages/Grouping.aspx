<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Grouping grid</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtGridPanel ID="grid" runat="server">
    <store>
      <ext:ExtGroupingStore groupField="industry">
        <reader>
          <ext:ExtArrayReader>
            <fields>
              <ext:ExtRecord name="company" />
              <ext:ExtRecord name="industry" />
            </fields>
          </ext:ExtArrayReader>
        </reader>
        <sortInfo field="company" direction="ASC" />
        <data>[['3m Co', 'Manufacturing'], ['Alcoa Inc', 'Manufacturing']]</data>
      </ext:ExtGroupingStore>
    </store>
    <view>
      <ext:ExtGroupingView autoFill="false" deferEmptyText="false" emptyText="Nothing's here" groupTextTpl="{text} ({[values.rs.length]} items)" />
    </view>
  </ext:ExtGridPanel>
</form>
</body>
</html>
