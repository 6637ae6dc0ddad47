/*
 * Renders test-site pages with Ext layout controls and checks both their HTML and their startup
 * script. PageHost.Script takes the script from the Ext.onReady block and first confirms that it
 * parses with node --check. The assertions match exact substrings, so any change in key order,
 * quoting, escaping or spacing of the generated config breaks them. In the expected text, the keys
 * of each config object are in alphabetical order. A panel's HTML content is expected in a div
 * whose id is the control id plus _El, and the config names that div as contentEl.
 */
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class LayoutTests
    {
        [Fact]
        public void PanelWithHtmlNestedItemsDefaultsLayoutAndButtonAlign()
        {
            string html = PageHost.Site.Get("PanelLayout.aspx");
            // The panel's inner markup stays in the page inside outer_El, and the regex allows any
            // whitespace between the div tag and the paragraph.
            Assert.Matches(@"<div id=""outer_El"">\s*<p id=""outerText"">Outer content</p>", html);
            string script = PageHost.Script("PanelLayout.aspx");
            // defaults is written as a nested object literal, and buttonAlign, contentEl and
            // defaults come before items because of the alphabetical key order.
            Assert.Contains("var outer = new Ext.Panel ({buttonAlign : 'center',contentEl : 'outer_El',defaults : {bodyStyle : 'padding:5px'},", script);
            // Child panels nest as new Ext.Panel expressions inside items arrays, two levels deep
            // here.
            Assert.Contains("items : [new Ext.Panel ({id : 'middle',items : [new Ext.Panel ({id : 'inner',title : 'Inner'})],title : 'Middle'})],layout : 'column',", script);
        }

        [Fact]
        public void EnumsAndStringSettingsOfAComponentAreQuoted()
        {
            string script = PageHost.Script("PanelLayout.aspx");
            // Enum-valued settings such as hideMode and plain string settings are both
            // single-quoted.
            Assert.Contains("disabledClass : 'x-off',hideMode : 'offsets',", script);
            Assert.Contains("style : 'margin: 4px',", script);
            // Text is escaped; plugins is script and goes out as written.
            Assert.Contains("plugins : new Ext.ux.FitPlugin(),renderTo : 'outer',style : 'margin: 4px',title : 'Outer\\u0027s'});", script);
            // A bare Ext.Component gets only the settings it was given, with no id or renderTo
            // key.
            Assert.Contains("var plain = new Ext.Component ({hideMode : 'offsets',plugins : new Ext.ux.FitPlugin()});", script);
        }

        [Fact]
        public void ViewportWithBorderRegionsAndTabs()
        {
            string script = PageHost.Script("Viewport.aspx");
            // The Viewport's items are constructed in place, and the TabPanel's activeTab is the
            // id string of its first tab.
            Assert.Contains("var view = new Ext.Viewport ({id : 'view',items : [new Ext.Panel ({id : 'north',region : 'north',title : 'North'}),new Ext.Panel ({collapsible : true,id : 'west',region : 'west',split : true,title : 'West'}),new Ext.TabPanel ({activeTab : 'tab1',id : 'tabs',items : [", script);
            // The tabs are nested inside the TabPanel's own items array.
            Assert.Contains("items : [new Ext.Panel ({id : 'tab1',title : 'First tab'}),new Ext.Panel ({id : 'tab2',title : 'Second tab'})],", script);
            // Unset tab widths and deferredRender are left out.
            Assert.Contains("region : 'center',resizeTabs : true})],layout : 'border'});", script);
        }

        [Fact]
        public void ModalWindowWithHtml()
        {
            // The window's markup stays in the page in win_El, and the config refers to it by
            // contentEl.
            Assert.Matches(@"<div id=""win_El"">\s*<p>Window content</p>", PageHost.Site.Get("Window.aspx"));
            Assert.Contains("var win = new Ext.Window ({contentEl : 'win_El',id : 'win',layout : 'fit',modal : true,title : 'Dialog'});", PageHost.Script("Window.aspx"));
        }

        [Fact]
        public void ToolbarWithButtons()
        {
            string script = PageHost.Script("Toolbar.aspx");
            // Each [^}]* lets a button carry other keys that sort before id, as long as they hold
            // no closing brace; save must still come before close.
            Assert.Matches(@"var bar = new Ext\.Toolbar \(\{id : 'bar',items : \[new Ext\.Button \(\{[^}]*id : 'save',text : 'Save'\}\),new Ext\.Button \(\{[^}]*id : 'close',text : 'Close'\}\)\],renderTo : 'bar'\}\);", script);
        }

        [Fact]
        public void FormPanelItemsKeepTheirHtml()
        {
            string html = PageHost.Site.Get("FormPanel.aspx");
            // The form's own item and the item nested in the fieldset both keep their HTML in _El
            // divs.
            Assert.Matches(@"<div id=""note_El"">\s*<p id=""noteHtml"">Please fill in</p>", html);
            Assert.Matches(@"<div id=""fieldsetNote_El"">\s*<p id=""fieldsetHtml"">Inside the fieldset</p>", html);
            // The script of an item in the fieldset reaches the page through the fieldset and the form.
            Assert.Contains("<script src=\"Scripts/item.js\"", html);
            string script = PageHost.Script("FormPanel.aspx");
            // border and hideLabels appear with the value false, so false booleans are written
            // rather than dropped.
            Assert.Contains("var form1 = new Ext.form.FormPanel ({border : false,hideLabels : false,id : 'form1',itemCls : 'x-wide',items : [", script);
            Assert.Contains("new Ext.form.FieldSet ({id : 'address',itemCls : 'required',items : [", script);
            Assert.Contains("new Ext.Panel ({contentEl : 'fieldsetNote_El',id : 'fieldsetNote'})],title : 'Owner\\u0027s address'}),new Ext.Panel ({contentEl : 'note_El',id : 'note'})],labelWidth : 80,renderTo : 'form1'});", script);
        }

        [Fact]
        public void JsonAssignsComponentsAndConfigsBeforeItsScript()
        {
            string script = PageHost.Script("Json.aspx");
            Assert.Contains("var parts = function () {new Ext.Panel ({id : 'jsonPanel',title : 'Made by JSON'}),new Ext.Button ({", script);
            Assert.Contains("var configs = {buttons : [{enableKeyEvents : true,grow : false,minDate : new Date(2010, 0, 1),name : 'size',scope : this,text : 'Bold',toggleHandler : onBold},{arrowHandler : onMore,text : 'More'},{html : '\\u003cb\\u003eNote\\u003c/b\\u003e',plugins : new Ext.ux.FitPlugin(),text : 'It\\u0027s'}],ddGroup : 'org',disabledClass : 'x-off',hideMode : 'offsets',keys : [{ctrl : true,key : 's',shift : false,stopEvent : true}],minText : 'Too small',style : 'color: red',title : 'Config'};configs.title = 'x';", script);
            // The configs variable must be declared earlier in the script than the Ext.onReady
            // call.
            Assert.True(script.IndexOf("var configs") < script.IndexOf("Ext.onReady("), script);
        }

        [Fact]
        public void ActiveItemNameMustBeItemN()
        {
            // This is matched against raw page output, where the message's apostrophes appear
            // HTML-encoded as &#39;.
            Assert.Contains("activeItem string values must be in the format &#39;item-1&#39;", PageHost.Site.Get("ActiveItem.aspx"));
        }
    }
}
