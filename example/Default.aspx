<%@ Page Language="C#" %>
<script runat="server">
    // Sizes and dates can't be set in markup under Mono's page parser.
    void Page_Load(object sender, EventArgs e)
    {
        main.width = 640;
        orders.height = 160;
        orders.width = 400;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
  <title>MVCnExt.Web.UI.Ext example</title>
  <script type="text/javascript">
    function sayHello(item) { alert('Hello from ' + item.text); }
  </script>
</head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />

  <ext:ExtPanel ID="main" runat="server" title="Customer desk" renderTo="main" layout="fit">
    <html><p>Everything below is written by the ExtJS controls of this page.</p></html>
  </ext:ExtPanel>

  <ext:ExtFormPanel ID="customer" runat="server" renderTo="customer">
    <items>
      <ext:ExtTextField ID="name" runat="server" fieldLabel="Name" allowBlank="false" />
      <ext:ExtNumberField ID="age" runat="server" fieldLabel="Age" minValue="0" maxValue="150" />
      <ext:ExtDateField ID="since" runat="server" fieldLabel="Customer since" format="Y-m-d" />
      <ext:ExtComboBox ID="state" runat="server" fieldLabel="State" mode="Local" triggerAction="All" displayField="name" valueField="abbr">
        <simpleStore>
          <fields>
            <ext:ExtRecord name="abbr" />
            <ext:ExtRecord name="name" />
          </fields>
          <data>[['AL', 'Alabama'], ['AK', 'Alaska'], ['AZ', 'Arizona']]</data>
        </simpleStore>
      </ext:ExtComboBox>
    </items>
  </ext:ExtFormPanel>

  <ext:ExtGridPanel ID="orders" runat="server" autoExpandColumn="product" renderTo="orders">
    <simpleStore>
      <fields>
        <ext:ExtRecord name="product" />
        <ext:ExtRecord name="amount" type="Float" />
      </fields>
      <data>[['Paper', 12.5], ['Ink', 30]]</data>
    </simpleStore>
    <cm>
      <ext:ExtColumn columnID="product" header="Product" dataIndex="product" sortable="true" />
      <ext:ExtColumn header="Amount" dataIndex="amount" width="80" />
    </cm>
  </ext:ExtGridPanel>

  <ext:ExtTreePanel ID="tree" runat="server" renderTo="tree">
    <root>
      <ext:ExtTreeNode text="Company" expanded="true">
        <children>
          <ext:ExtTreeNode text="Sales" leaf="true" />
          <ext:ExtTreeNode text="Support" leaf="true" />
        </children>
      </ext:ExtTreeNode>
    </root>
  </ext:ExtTreePanel>

  <ext:ExtButton ID="actions" runat="server" text="Actions" handler="sayHello" renderTo="actions">
    <menu>
      <items>
        <ext:ExtMenuItem runat="server" text="Say hello" handler="sayHello" />
        <ext:ExtMenuCheckItem runat="server" text="Show details" Checked="true" />
        <ext:ExtMenuSeparator runat="server" />
        <ext:ExtMenuItem runat="server" text="About" />
      </items>
    </menu>
  </ext:ExtButton>
</form>
</body>
</html>
