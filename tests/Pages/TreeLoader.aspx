<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Tree loader</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtTreePanel ID="tree" runat="server" enableDD="true" ddGroup="org" ddScroll="true">
    <root>
      <ext:ExtTreeNode id="source" text="Files" />
    </root>
    <loader>
      <ext:ExtTreeLoader dataUrl="nodes.ashx?owner=O'Neil" preloadChildren="true" />
    </loader>
  </ext:ExtTreePanel>
  <ext:ExtTreeSorter ID="sorter" runat="server" targetID="tree" folderSort="true" dir="desc" caseSensitive="false" sortType="function(n){ return n.text; }" />
  <ext:ExtTreeEditor ID="editor" runat="server" targetID="tree" completeOnEnter="true" cancelOnEsc="true" />
</form>
</body>
</html>
