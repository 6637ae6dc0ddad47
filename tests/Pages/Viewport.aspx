<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Viewport</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtViewport ID="view" runat="server" layout="border">
    <items>
      <ext:ExtPanel ID="north" runat="server" region="north" title="North" />
      <ext:ExtPanel ID="west" runat="server" region="west" title="West" split="true" collapsible="true" />
      <ext:ExtTabPanel ID="tabs" runat="server" region="center" activeTab="tab1" resizeTabs="true">
        <items>
          <ext:ExtPanel ID="tab1" runat="server" title="First tab" />
          <ext:ExtPanel ID="tab2" runat="server" title="Second tab" />
        </items>
      </ext:ExtTabPanel>
    </items>
  </ext:ExtViewport>
</form>
</body>
</html>
