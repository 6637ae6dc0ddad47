<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Menu</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtMenu ID="menu1" runat="server" shadow="frame">
    <items>
      <ext:ExtMenuItem runat="server" text="New" handler="onNew" />
      <ext:ExtMenuCheckItem runat="server" text="Small" group="size" />
      <ext:ExtMenuCheckItem runat="server" text="Large" group="size" Checked="true" />
      <ext:ExtMenuSeparator runat="server" />
      <ext:ExtMenuTextItem runat="server" text="User's options" />
      <ext:ExtMenuItem runat="server" text="More">
        <menu>
          <items>
            <ext:ExtMenuItem runat="server" text="Even more">
              <menu>
                <items>
                  <ext:ExtMenuItem runat="server" text="Deepest" />
                </items>
              </menu>
            </ext:ExtMenuItem>
          </items>
        </menu>
      </ext:ExtMenuItem>
      <ext:ExtMenuColorItem runat="server" />
      <ext:ExtMenuDateItem runat="server" />
      <ext:ExtColorMenu runat="server" text="Colors" />
      <ext:ExtDateMenu runat="server" text="Dates" />
    </items>
  </ext:ExtMenu>
</form>
</body>
</html>
