/*
 * Renders one page for each form field type and checks the configuration script written for it.
 * Tests pin the exact text of fragments: which properties appear, their alphabetical order, which
 * values are quoted and which are written as raw script, and which unset or default values are
 * left out entirely.
 */
using Xunit;

namespace MVCnExt.Web.UI.Ext.Tests
{
    public class FieldTests
    {
        [Fact]
        public void TextFieldWithValidation()
        {
            string script = PageHost.Script("TextField.aspx");
            // Fragments from several properties are checked separately, because other properties
            // fall between them in alphabetical order.
            Assert.Contains("var code = new Ext.form.TextField ({allowBlank : false,", script);
            Assert.Contains("maxLength : 3,", script);
            Assert.Contains("vtype : 'email'", script);
            Assert.Contains("blankText : 'Can\\u0027t be empty',fieldLabel : 'Your mail\\u0027s address',", script);
        }

        [Fact]
        public void RegexMaskAndValidatorAreWrittenAsScript()
        {
            string script = PageHost.Script("TextField.aspx");
            // maskRe, regex and validator are written without quotes, so the client receives a
            // regex literal and a function reference, not strings.
            Assert.Contains("maskRe : /[A-Z]/,", script);
            Assert.Contains("regex : /^[A-Z]{3}$/,", script);
            Assert.Contains("validator : checkCode,", script);
        }

        [Fact]
        public void NumberFieldWithRangeLeavesDecimalPrecisionToTheClient()
        {
            string script = PageHost.Script("NumberField.aspx");
            // Numeric limits are unquoted, while minText is quoted. decimalPrecision is never set
            // on the page, so it must not appear at all.
            Assert.Contains("maxValue : 10,minText : 'At least one',minValue : 1,", script);
            Assert.DoesNotContain("decimalPrecision", script);
        }

        [Fact]
        public void DateFieldsWithFormatAndAltFormats()
        {
            string script = PageHost.Script("DateField.aspx");
            // [^}]* lets other properties come between the constructor and format while keeping
            // the match inside this field's object literal.
            Assert.Matches(@"var born = new Ext\.form\.DateField \(\{[^}]*format : 'Y-m-d',", script);
            Assert.Matches(@"var due = new Ext\.form\.DateField \(\{[^}]*altFormats : 'm/d/Y\|Y-m-d',", script);
            // An unset altFormats must be left out rather than written as false.
            Assert.DoesNotContain("altFormats : false", script);
            // disabledDays is written as a numeric array literal, and the unset dates maxDate and
            // minDate are left out.
            Assert.Contains("disabledDays : [0, 6],", script);
            Assert.DoesNotContain("maxDate", script);
            Assert.DoesNotContain("minDate", script);
        }

        [Fact]
        public void TimeFieldSendsIncrementOnlyWhenSet()
        {
            string script = PageHost.Script("TimeField.aspx");
            Assert.Matches(@"var start = new Ext\.form\.TimeField \(\{id : 'start',labelSeparator : ':',maxText : 'We\\u0027re closed by then',maxValue : '6:00 PM',minValue : '8:00 AM',", script);
            Assert.Contains("var slot = new Ext.form.TimeField ({id : 'slot',increment : 30,", script);
            // The slot field sets increment and the start field does not, so a zero value must
            // never be written.
            Assert.DoesNotContain("increment : 0", script);
        }

        [Fact]
        public void ComboBoxOnLocalData()
        {
            string script = PageHost.Script("ComboBox.aspx");
            Assert.Contains("var state = new Ext.form.ComboBox ({displayField : 'name',", script);
            Assert.Contains("mode : 'local',", script);
            // Fields given only a name get type 'auto'. Rows and fields are written inside the
            // store literal.
            Assert.Contains("store : new Ext.data.SimpleStore ({data : [['AL', 'Alabama'], ['AK', 'Alaska']],fields : [{name : 'abbr',type : 'auto'},{name : 'name',type : 'auto'}],", script);
            Assert.Contains("triggerAction : 'all',", script);
            // Shown at the end of the fragment: valueNotFoundText is the last property and closes
            // the constructor call.
            Assert.Contains("valueField : 'abbr',valueNotFoundText : 'Don\\u0027t know'});", script);
        }

        [Fact]
        public void CheckedCheckboxAndRadioGroup()
        {
            string script = PageHost.Script("CheckBoxes.aspx");
            // Checked is written as lowercase checked. Here the client type is spelled Checkbox,
            // while the abstract base writes CheckBox, as the fragment for tick checks.
            Assert.Contains("var agree = new Ext.form.Checkbox ({boxLabel : 'I\\u0027m in',checked : true,", script);
            Assert.Contains("var red = new Ext.form.Radio ({boxLabel : 'Red',checked : true,id : 'red',labelSeparator : ':',msgFx : 'normal',name : 'color',", script);
            Assert.Contains("var blue = new Ext.form.Radio ({boxLabel : 'Blue',id : 'blue',labelSeparator : ':',msgFx : 'normal',name : 'color',", script);
            // groupName must not reach the script; the radios share a group through name.
            Assert.DoesNotContain("groupName", script);
            // A checkbox on the abstract base.
            Assert.Contains("var tick = new Ext.form.CheckBox ({boxLabel : 'Tick',checked : true,", script);
        }

        [Fact]
        public void HtmlEditorWithoutSourceEdit()
        {
            // fontFamilies is written as an array of quoted strings, and the disabled source edit
            // as a bare false.
            Assert.Contains("var body = new Ext.form.HtmlEditor ({enableSourceEdit : false,fieldLabel : 'Body',fontFamilies : ['Arial', 'Tahoma'],", PageHost.Script("HtmlEditor.aspx"));
        }

        [Fact]
        public void FieldsInAFormPanelAreWrittenInline()
        {
            string script = PageHost.Script("FormFields.aspx");
            // Items of a FormPanel are written inline in the items array as new constructor calls,
            // each closed by "})," before the next.
            Assert.Contains("var order = new Ext.form.FormPanel ({border : false,id : 'order',items : [new Ext.form.TextField ({", script);
            Assert.Contains("regex : /^[A-Z]{3}$/,", script);
            Assert.Contains("}),new Ext.form.NumberField ({", script);
            Assert.Contains("}),new Ext.form.DateField ({allowBlank : true,altFormats : 'm/d/Y|Y-m-d',", script);
            Assert.Contains("}),new Ext.form.TimeField ({fieldLabel : 'At',id : 'at',", script);
            Assert.Contains("}),new Ext.form.Checkbox ({boxLabel : 'Rush',checked : true,", script);
            Assert.Contains("}),new Ext.form.TriggerField ({allowBlank : true,fieldLabel : 'Lookup',", script);
        }
    }
}
