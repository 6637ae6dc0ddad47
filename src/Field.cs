/*
 * Builds the client descriptor for a form field. The base chain creates and fills the descriptor,
 * then this class retypes it as Ext.form.Field and copies a fixed list of its own properties onto
 * it by reflection. Unlike ExtBoxComponent, an unset property falls back to its
 * DefaultValueAttribute, so properties that carry one are written even when markup never sets
 * them. Strings go through ToJsString and other values are passed as objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
    [Description("Base class for form fields that provides default event handling, sizing, value handling and other functionality.")]
    public class Field : ExtBoxComponent
    {
        #region properties
        /// <summary>
        /// Of the attributes on these properties, only DefaultValue is read by GetScriptDescriptors
        /// below.
        /// </summary>
        [Browsable(false)]
        [Description("A DomHelper element spec (defaults to {tag: 'input', type: 'text', size: '20', autocomplete: 'off'}).")]
        public string autoCreate { get; set; }

        [Description("The CSS class used to provide field clearing (defaults to 'x-form-clear-left').")]
        public string clearCls { get; set; }

        [Description("The default CSS class for the field (defaults to 'x-form-field').")]
        public string fieldClass { get; set; }

        [Description("The label text to display next to this field (defaults to '').")]
        public string fieldLabel { get; set; }

        [Description("The CSS class to use when the field receives focus (defaults to 'x-form-focus').")]
        public string focusClass { get; set; }

        [Description("True to completely hide the label element (defaults to false).")]
        public bool? hideLabel { get; set; }

        [Description("The CSS class to use when marking a field invalid (defaults to 'x-form-invalid').")]
        public string invalidClass { get; set; }

        [Description("The error text to use when marking a field invalid and no message is provided (defaults to 'The value in this field is invalid').")]
        public string invalidText { get; set; }

        [Description("An additional CSS class to apply to this field (defaults to the contentContainer's itemCls value if set, or '').")]
        public string itemCls { get; set; }

        /// <summary>
        /// labelSeparator, msgFx, tabIndex, validateOnBlur, validateDelay and value carry defaults,
        /// so all six appear in every descriptor this class writes.
        /// </summary>
        [Description("The standard separator to display after the text of each form label (defaults is a colon ':'). To display no separator for this field's label specify empty string ''.")]
        [DefaultValue(":")]
        public string labelSeparator { get; set; }

        [Description("A CSS style specification to apply directly to this field's label (defaults to the contentContainer's labelStyle value if set, or ''). For example, labelStyle: 'font-weight:bold;'.")]
        public string labelStyle { get; set; }

        [Description("EXPERIMENTAL The effect used when displaying a validation message under the field (defaults to 'normal').")]
        [DefaultValue("normal")]
        public string msgFx { get; set; }

        [Description("True to mark the field as readOnly in HTML (defaults to false) -- Note: this only sets the element's readOnly DOM attribute.")]
        public bool? readOnly { get; set; }

        /// <summary>
        /// The default is boxed as a short to match the property type, so an unset tabIndex is
        /// written as the number 0.
        /// </summary>
        [Description("The tabIndex for this field. Note this only applies to fields that are rendered, not those which are built via applyTo (defaults to undefined).")]
        [DefaultValue((short)0)]
        public short? tabIndex { get; set; }

        [Description("Whether the field should validate when it loses focus (defaults to true).")]
        [DefaultValue(true)]
        public bool? validateOnBlur { get; set; }

        [Description("The length of time in milliseconds after user input begins until validation is initiated (defaults to 250).")]
        [DefaultValue(250)]
        public int? validateDelay { get; set; }

        [Description("The event that should initiate field validation. Set to false to disable automatic validation (defaults to 'keyup').")]
        public string validationEvent { get; set; }

        [Description("The Text value to initialize this field with.")]
        [DefaultValue("")]
        public string value { get; set; }

        [Description("A name of this field.")]
        public string name { get; set; }
        #endregion


        /// <summary>
        /// Adds nothing to the inherited script references.
        /// </summary>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> scripts = base.GetScriptDescriptors();

            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)scripts[0];

            // Set after the base call so it replaces the Ext.BoxComponent type written further up
            // the chain.
            desc.Type = "Ext.form.Field";


            // Each name must match a property of Field; an unknown name throws at render time.
            List<string> names = new List<string>() {
                "autoCreate","clearCls","fieldClass","fieldLabel","focusClass","hideLabel","invalidClass",
                "invalidText", "itemCls","name","labelSeparator","labelStyle","msgFx","readOnly","tabIndex",
                "validateOnBlur","validateDelay","validationEvent","value"
            };

            var type = typeof(Field);

            foreach (string name in names)
            {
                var property = type.GetProperty(name);
                if (property == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'Field.{0}'", name));
                }

                object value = property.GetValue(this, null);

                if (value == null)
                {
                    // TypeDescriptor lists this instance's properties with their attributes. For
                    // example, an unset validateDelay becomes 250 and is written as a number,
                    // while an unset msgFx becomes normal and goes through ToJsString.
                    System.ComponentModel.AttributeCollection attribs = System.ComponentModel.TypeDescriptor.GetProperties(this)[name].Attributes;
                    System.ComponentModel.DefaultValueAttribute defaultValueAttribute = (System.ComponentModel.DefaultValueAttribute)attribs[typeof(System.ComponentModel.DefaultValueAttribute)];
                    if(defaultValueAttribute!=null)
                    {
                        value = defaultValueAttribute.Value;
                    }
                }

                // Properties with neither a value nor a default are left out.
                if (value == null) continue;
                if (!(value is string))
                {
                    desc.AddPropertyBase(name, value);
                    continue;
                }
                desc.AddPropertyBase(name, value.ToJsString());
            }

            return scripts;
        }
    }
}
