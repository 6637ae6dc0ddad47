<%@ Page Language="C#" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        picker.minDate = new DateTime(2010, 1, 1);
        picker.maxDate = new DateTime(2010, 12, 31);
        palette.tpl = "<tpl for='.'><a class='color-{.}'><em>{.}</em></a></tpl>";
    }
</script>
<html>
<head runat="server"><title>Pickers</title></head>
<body>
<form runat="server">
  <ext:ExtScriptManager ID="manager" runat="server" />
  <ext:ExtColorPalette ID="palette" runat="server" value="FF0000" colors="['FF0000', '00FF00']" renderTo="palette" />
  <ext:ExtDatePicker ID="picker" runat="server" renderTo="picker" todayText="Aujourd'hui" dayNames="['D','L','M','M','J','V','S']" />
</form>
</body>
</html>
