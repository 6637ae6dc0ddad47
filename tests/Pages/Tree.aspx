<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Tree</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtTreePanel ID="tree" runat="server" renderTo="tree">
    <root>
      <ext:ExtTreeNode text="Root" expanded="true">
        <children>
          <ext:ExtTreeNode text="Docs" icon="folder.gif">
            <children>
              <ext:ExtTreeNode text="Guide" leaf="true" href="guide.html" Checked="true" />
            </children>
          </ext:ExtTreeNode>
          <ext:ExtTreeNode text="Readme" leaf="true" />
        </children>
      </ext:ExtTreeNode>
    </root>
  </ext:ExtTreePanel>
</form>
</body>
</html>
