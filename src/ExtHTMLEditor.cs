/*
 * Describes an Ext.form.HtmlEditor for the client. GetScriptDescriptors starts from the descriptor
 * the Field base class builds, changes its type, and copies each listed editor option that has
 * been set into it by reflection. Strings are quoted with ToJsString, while booleans and
 * fontFamilies are written raw. Options left null are omitted, so the client keeps its defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.ComponentModel.Design;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    [Description("Provides a lightweight HTML Editor component. NOTE: HtmlEditor can not be hidden on initial page load. If placing within a TabPanel, please ensure the correct .ActiveTabIndex is set. If placing within a Window, please ensure ShowOnLoad is 'true'.")]
    [DefaultProperty("Text")]
    [PersistChildren(false)]
    [ToolboxData("<{0}:HtmlEditor runat=\"server\" />")]
    [ControlValueProperty("Text")]
    [ParseChildren(true)]
    [SupportsEventValidation()]
    [ValidationProperty("Text")]
    public class ExtHTMLEditor : Field
    {
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            // Only the type changes; anything the base class has already added to the descriptor
            // stays.
            _descriptor.Type = "Ext.form.HtmlEditor";

            //Get all properties of control that have matching property descriptors
            string[] _properties = new string[] 
            {
                "createLinkText","defaultLinkValue","enableAlignments","enableColors","enableFont","enableFontSize","enableFormat","enableLinks","enableLists","enableSourceEdit","fontFamilies"
            };

            Type type = typeof(ExtHTMLEditor);
            PropertyInfo property;
            object propertyValue;

            // Each name must match a public property of ExtHTMLEditor exactly, including case, or
            // every call throws InvalidOperationException.
            foreach (string propertyName in _properties)
            {
                //determine if property is defined on the type
                property = type.GetProperty(propertyName);
                if (property == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtHTMLEditor.{0}'", propertyName));
                }

                //get value
                propertyValue = property.GetValue(this, null);
                // A bool? that was never set boxes to null and is skipped, while an explicit false
                // is written as false.
                if (propertyValue != null)
                {

                    //function attributes should not be quoted
                    // fontFamilies is an array, written as given, e.g. ['Arial','Tahoma'].
                    if (!(propertyValue is string) || propertyName == "fontFamilies")
                    {
                        // Quoting fontFamilies would turn the array into a single string, so its
                        // text must already be valid script.
                        _descriptor.AddPropertyBase(propertyName, propertyValue);
                    }
                    else
                    {
                        _descriptor.AddPropertyBase(propertyName, propertyValue.ToJsString());
                    }

                }
            }

            return _descriptors;
        }

        #region Ext properties

        [Localizable(true)]
        [Description("The default text for the create link prompt.")]
        public string createLinkText { get; set; }

        /// <summary>
        /// DefaultValue only informs designers: an unset property is still null and is omitted, so
        /// the client's own default applies.
        /// </summary>
        [DefaultValue(@"http://")]
        [Description("The default value for the create link prompt (defaults to http://).")]
        public string defaultLinkValue { get; set; }

        [DefaultValue(true)]
        [Description("Enable the left, center, right alignment buttons (defaults to true).")]
        public bool? enableAlignments { get; set; }

        [DefaultValue(true)]
        [Description("Enable the fore/highlight color buttons (defaults to true).")]
        public bool? enableColors { get; set; }

        [DefaultValue(true)]
        [Description("Enable font selection. Not available in Safari. (defaults to true).")]
        public bool? enableFont { get; set; }

        [DefaultValue(true)]
        [Description("Enable the increase/decrease font size buttons (defaults to true).")]
        public bool? enableFontSize { get; set; }

        [DefaultValue(true)]
        [Description("Enable the bold, italic and underline buttons (defaults to true).")]
        public bool? enableFormat { get; set; }

        [DefaultValue(true)]
        [Description("Enable the create link button. Not available in Safari. (defaults to true).")]
        public bool? enableLinks { get; set; }

        [DefaultValue(true)]
        [Description("Enable the bullet and numbered list buttons. Not available in Safari. (defaults to true).")]
        public bool? enableLists { get; set; }

        [DefaultValue(true)]
        [Description("Enable the switch to source edit button. Not available in Safari. (defaults to true).")]
        public bool? enableSourceEdit { get; set; }

        /// <summary>
        /// Held as a string but written unquoted, so it must contain a script array literal.
        /// </summary>
        [DefaultValue(null)]
        [Description("An array of available font families.")]
        public string fontFamilies { get; set; }
        #endregion
    }
}
