using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class MenuTests
    {
        [Fact]
        public void ToggleButtonWithHandlers()
        {
            string script = PageHost.Script("Buttons.aspx");
            // The toggleHandler function text goes out as written, and scope : this is also
            // unquoted.
            Assert.Contains("var bold = new Ext.Button ({enableToggle : true,handler : onBold,id : 'bold',scope : this,text : 'Bold',toggleGroup : 'format',toggleHandler : function(b, pressed){ onToggle(pressed); }});", script);
            // allowDepress must not appear anywhere in the script, so an unset setting is left out
            // entirely.
            Assert.DoesNotContain("allowDepress", script);
        }

        [Fact]
        public void ButtonWithMenuItemsWithoutIds()
        {
            // A button's menu is a plain object literal holding an items array, and menu items
            // without ids get no id key.
            Assert.Contains("var actions = new Ext.Button ({id : 'actions',menu : {items : [new Ext.menu.Item ({handler : onOpen,text : 'Open'}),new Ext.menu.Item ({handler : onClose,text : 'Close'})]},text : 'Actions'});", PageHost.Script("Buttons.aspx"));
        }

        [Fact]
        public void SplitButtonWithArrowHandlerAndMenu()
        {
            // A SplitButton takes arrowHandler as well as a menu.
            Assert.Contains("var save = new Ext.SplitButton ({arrowHandler : onArrow,id : 'save',menu : {items : [new Ext.menu.Item ({text : 'Save as'})]},text : 'Save what\\u0027s new'});", PageHost.Script("Buttons.aspx"));
        }

        [Fact]
        public void MenuWithEveryKindOfItem()
        {
            string script = PageHost.Script("Menu.aspx");
            Assert.Contains("var menu1 = new Ext.menu.Menu ({items : [new Ext.menu.Item ({handler : onNew,text : 'New'}),", script);
            // Only the checked item carries checked : true; the other check item omits it.
            Assert.Contains("new Ext.menu.CheckItem ({group : 'size',text : 'Small'}),new Ext.menu.CheckItem ({checked : true,group : 'size',text : 'Large'}),", script);
            // A separator is written with an empty config, and a text-only entry as a bare object
            // literal with no constructor.
            Assert.Contains("new Ext.menu.Separator ({}),{text : 'User\\u0027s options'},", script);
            // Submenus nest as new Ext.menu.Menu expressions under each item's menu key, three
            // menus deep.
            Assert.Contains("new Ext.menu.Item ({menu : new Ext.menu.Menu ({items : [new Ext.menu.Item ({menu : new Ext.menu.Menu ({items : [new Ext.menu.Item ({text : 'Deepest'})]}),text : 'Even more'})]}),text : 'More'}),", script);
            Assert.Contains("new Ext.menu.ColorItem ({}),new Ext.menu.DateItem ({}),", script);
            Assert.Contains("],shadow : 'frame'});", script);
        }

        [Fact]
        public void ColorAndDateMenusAsMenuEntries()
        {
            // Color and date menus appear as the menu of plain object entries, each with its own
            // text.
            Assert.Contains("{menu : new Ext.menu.ColorMenu ({}),text : 'Colors'},{menu : new Ext.menu.DateMenu ({}),text : 'Dates'}]", PageHost.Script("Menu.aspx"));
        }

        [Fact]
        public void PaletteAndDatePickerWithDatesFromCode()
        {
            string script = PageHost.Script("Pickers.aspx");
            Assert.Contains("var palette = new Ext.ColorPalette ({colors : ['FF0000', '00FF00'],id : 'palette',renderTo : 'palette',tpl : '\\u003ctpl for=\\u0027.\\u0027\\u003e\\u003ca class=\\u0027color-{.}\\u0027\\u003e", script);
            // Dates set in code become new Date calls, whose month argument is zero-based in
            // JavaScript.
            Assert.Contains("var picker = new Ext.DatePicker ({dayNames : ['D','L','M','M','J','V','S'],id : 'picker',maxDate : new Date(2010, 11, 31),minDate : new Date(2010, 0, 1),renderTo : 'picker',todayText : 'Aujourd\\u0027hui'});", script);
        }

        [Fact]
        public void MenuItemsMustBeMenuItems()
        {
            // A control in items that does not implement IMenuItem produces this HTML-encoded
            // error in the page.
            Assert.Contains("Controls in the &#39;items&#39; property of ExtJsMenu must implement IMenuItem.", PageHost.Site.Get("BadMenu.aspx"));
        }
    }
}
