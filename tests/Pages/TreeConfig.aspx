<%@ Page Language="C#" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        var tree = new MVCnExt.Web.UI.Ext.ExtItem { title = "Org", rootVisible = false };
        tree.root.Add(new MVCnExt.Web.UI.Ext.ExtTreeNode { text = "Staff" });
        var node = new MVCnExt.Web.UI.Ext.ExtItem { text = "Ann", Checked = true };
        node.children.Add(new MVCnExt.Web.UI.Ext.ExtTreeNode { text = "Reports", leaf = true });
        org.xtype.Add(tree);
        org.xtype.Add(node);
    }
</script>
<html>
<head runat="server"><title>Tree configs</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtJSON ID="org" runat="server" />
</form>
</body>
</html>
