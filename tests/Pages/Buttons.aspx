<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Buttons</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtButton ID="bold" runat="server" text="Bold" handler="onBold" scope="this" enableToggle="true" toggleGroup="format" toggleHandler="function(b, pressed){ onToggle(pressed); }" />
  <ext:ExtButton ID="actions" runat="server" text="Actions">
    <menu>
      <items>
        <ext:ExtMenuItem runat="server" text="Open" handler="onOpen" />
        <ext:ExtMenuItem runat="server" text="Close" handler="onClose" />
      </items>
    </menu>
  </ext:ExtButton>
  <ext:ExtSplitButton ID="save" runat="server" text="Save what's new" arrowHandler="onArrow">
    <menu>
      <items>
        <ext:ExtMenuItem runat="server" text="Save as" />
      </items>
    </menu>
  </ext:ExtSplitButton>
</form>
</body>
</html>
