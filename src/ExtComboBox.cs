/*
 * Configures an Ext.form.ComboBox on the client from server-side properties. GetScriptDescriptors
 * takes the first descriptor produced by Field and sets its client type. It then walks a fixed
 * list of option names, reads each same-named property by reflection and adds it to the
 * descriptor, falling back to the property's DefaultValue attribute when the property is null.
 * Enum options are quoted from their Ext names, strings are converted with ToJsString and other
 * values are passed as they are. When a store or simpleStore is set, it is rendered as a
 * construction script and attached as the store option.
 */
namespace MVCnExt.Web.UI.Ext
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary for ExtComboBox
    /// </summary>
    public class ExtComboBox : Field
    {
        /// <summary>
        /// Field's references are returned unchanged; the store descriptors built in
        /// GetScriptDescriptors contribute no references through this method.
        /// </summary>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        /// <summary>
        /// Relies on Field returning at least one descriptor whose first entry is a
        /// ScriptControlDescriptorBase; an empty list fails at the index and any other type fails
        /// the cast.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            var descriptor = (ScriptControlDescriptorBase)descriptors[0];
            descriptor.Type = "Ext.form.ComboBox";

            // Each name must match a public property of ExtComboBox exactly, including case,
            // because it is both looked up by reflection and used unchanged as the client option
            // key.
            string[] configOptions = new string[] { 
                "allQuery", 
                "displayField", 
                "editable",
                "forceSelection",
                "handleHeight",
                "hiddenName",
                "lazyRender",
                "listAlign", 
                "listClass",
                "listWidth",
                "loadingText",
                "maxHeight",
                "minHeight",
                "minChars",
                "minListWidth",
                "minListWidth",
                "pageSize",
                "queryDelay",
                "queryParam",
                "resizable",
                "selectedClass",
                "enableShadow",
                "selectOnFocus",
                "transform",
                "title",
                "typeAhead",
                "typeAheadDelay",
                "valueField",
                "valueNotFoundText",
                "triggerAction",
                "mode"
            };

            Type theType = typeof(ExtComboBox);

            foreach (string configOption in configOptions)
            {
                // GetProperty without binding flags finds only public properties and matches
                // case-sensitively, so a misspelled or non-public name reaches the throw below.
                PropertyInfo property = theType.GetProperty(configOption);
                if (property == null)
                {
                    throw new InvalidOperationException(
                        string.Format("Property not found, 'ExtComboBox.{0}'", configOption));
                }

                // mode and triggerAction are non-nullable enums, so their boxed value is never
                // null; they are always emitted, and their DefaultValue attributes are not read
                // here.
                object value = property.GetValue(this, null);
                // An unset nullable or string property falls back to its DefaultValue attribute,
                // so options with a default are sent even when the page never sets them. For
                // example, an unset editable is sent as true and an unset loadingText as the text
                // Loading.... Properties without the attribute, such as allQuery, stay null and
                // are left out.
                if (value == null)
                {
                    PropertyDescriptorCollection propertyDescriptors =
                    TypeDescriptor.GetProperties(this);

                    System.ComponentModel.AttributeCollection attributes = propertyDescriptors[configOption].Attributes;
                    // The indexer returns null when the property carries no DefaultValueAttribute,
                    // and the following check handles that case.
                    var defaultValue = (DefaultValueAttribute)attributes[typeof(DefaultValueAttribute)];

                    if (defaultValue != null)
                    {
                        // The attribute value is used with its own type. For example, handleHeight's
                        // and minListWidth's attributes yield Units of 8 and 70.
                        value = defaultValue.Value;
                    }
                }

                // The value keeps the attribute's type, not the property's. typeAheadDelay is a
                // string property, but its default is the int 250, so it takes the first branch
                // below and goes out unquoted as 250.
                if (value != null)
                {
                    // Three-way split: values that are neither strings nor one of the two enums go
                    // out as they are, the enums are quoted, and strings are converted by
                    // ToJsString.
                    if (value is string == false && value is TriggerAction == false && value is DataLoadMode == false)
                    {
                        descriptor.AddPropertyBase(configOption, value);
                    }
                    else
                    {
                        if (value is TriggerAction || value is DataLoadMode)
                        {
                            // The enums are written through ToExtString inside single quotes, so
                            // the client receives a string literal rather than a bare identifier.
                            descriptor.AddPropertyBase(configOption, string.Format("'{0}'", value.ToExtString()));
                        }
                        else
                        {
                            descriptor.AddPropertyBase(configOption, value.ToJsString());
                        }
                    }
                }
            }

            // The store's first descriptor is written with ScriptType.NewOnly, and the resulting
            // text becomes the store option. The store must yield at least one
            // ExtScriptControlDescriptor, or the index or the cast fails.
            if (this.store != null)
            {
                StringBuilder controlScript = new StringBuilder();
                IList<ScriptDescriptor> storeDescriptors = this.store.GetScriptDescriptors();
                controlScript.Append(((ExtScriptControlDescriptor)storeDescriptors[0]).WriteScript(ScriptType.NewOnly));

                descriptor.AddPropertyBase("store", controlScript);
            }

            // simpleStore is written under the same store key. When both properties are set, its
            // entry is added after the one for store.
            if (this.simpleStore != null)
            {
                StringBuilder controlScript = new StringBuilder();
                IList<ScriptDescriptor> simpleStoreDescriptors = this.simpleStore.GetScriptDescriptors();
                controlScript.Append(((ExtScriptControlDescriptor)simpleStoreDescriptors[0]).WriteScript(ScriptType.NewOnly));

                descriptor.AddPropertyBase("store", controlScript);
            }

            return descriptors;
        }

        [Description("The text query to send to the server to return all records for the list with no filtering (defaults to '').")]
        [Category("Config Options")]
        public string allQuery { get; set; }

        /// <summary>
        /// Besides serving as designer metadata, the DefaultValue attributes in this class feed the
        /// fallback in GetScriptDescriptors, so changing one changes the script sent for unset
        /// properties.
        /// </summary>
        [DefaultValue(DataLoadMode.Remote)]
        [Description("Set to 'local' if the ComboBox loads local data (defaults to 'remote' which loads from the server).")]
        public DataLoadMode mode { get; set; }

        [Category("Config Options")]
        [Description("The underlying data field name to bind to this ComboBox (defaults to undefined if mode = 'remote' or 'text' if transforming a select).")]
        public string displayField { get; set; }

        [DefaultValue(TriggerAction.Query)]
        [Description("The action to execute when the trigger field is activated. Use 'All' to run the query specified by the allQuery config option (defaults to 'Query').")]
        public TriggerAction triggerAction { get; set; }

        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("False to prevent the user from typing text directly into the field, just like a traditional select (defaults to true).")]
        public bool? editable { get; set; }

        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("True to restrict the selected value to one of the values in the list, false to allow the user to set arbitrary text into the field (defaults to false).")]
        public bool? forceSelection { get; set; }

        [DefaultValue(typeof(Unit), "8")]
        [Category("Config Options")]
        [Description("The height in pixels of the dropdown list resize handle if resizable = true (defaults to 8).")]
        public Unit? handleHeight { get; set; }

        [Description("If specified, a hidden form field with this name is dynamically generated to store the field's data value (defaults to the underlying DOM element's name). Required for the combo's value to automatically post during a form submission.")]
        public string hiddenName { get; set; }

        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("True to prevent the ComboBox from rendering until requested (should always be used when rendering into an Ext.Editor, defaults to false).")]
        public bool? lazyRender { get; set; }

        [Description("A valid anchor position value. See Ext.Element.alignTo for details on supported anchor positions (defaults to 'tl-bl').")]
        [Category("Config Options")]
        public string listAlign { get; set; }

        [Category("Config Options")]
        [Description("CSS class to apply to the dropdown list element (defaults to '').")]
        public string listClass { get; set; }

        [Category("Config Options")]
        [Description("The width in pixels of the dropdown list (defaults to the width of the ComboBox field).")]
        public Unit? listWidth { get; set; }

        [DefaultValue("Loading...")]
        [Category("Config Options")]
        [Description("The text to display in the dropdown list while data is loading. Only applies when mode = 'remote' (defaults to 'Loading...').")]
        [Localizable(true)]
        public string loadingText { get; set; }

        [DefaultValue(typeof(Unit), "300")]
        [Category("Config Options")]
        [Description("The maximum height in pixels of the dropdown list before scrollbars are shown (defaults to 300).")]
        public Unit? maxHeight { get; set; }

        [Category("Config Options")]
        [DefaultValue(typeof(Unit), "90")]
        [Description("The minimum height in pixels of the dropdown list when the list is constrained by its distance to the viewport edges (defaults to 90).")]
        public Unit? minHeight { get; set; }

        [Description("The minimum number of characters the user must type before autocomplete and typeahead activate (defaults to 4 if remote or 0 if local, does not apply if editable = false).")]
        public string minChars { get; set; }

        [DefaultValue(typeof(Unit), "70")]
        [Description("The minimum width of the dropdown list in pixels (defaults to 70, will be ignored if listWidth has a higher value).")]
        public string minListWidth { get; set; }

        public string boxLabel { get; set; }

        /// <summary>
        /// Because of its default of 0, an unset pageSize is still emitted, as 0.
        /// </summary>
        [DefaultValue(0)]
        [Description("If greater than 0, a paging toolbar is displayed in the footer of the dropdown list and the filter queries will execute with page addToStart and limit parameters. Only applies when mode = 'remote' (defaults to 0).")]
        public int? pageSize { get; set; }

        [Description("The length of time in milliseconds to delay between the addToStart of typing and sending the query to filter the dropdown list (defaults to 500 if mode = 'remote' or 10 if mode = 'local').")]
        public string queryDelay { get; set; }

        [Description("Name of the query as it will be passed on the querystring (defaults to 'query').")]
        [DefaultValue("query")]
        public string queryParam { get; set; }

        [Description("True to add a resize handle to the bottom of the dropdown list (defaults to false)")]
        [DefaultValue(false)]
        public bool? resizable { get; set; }

        [Description("CSS class to apply to the selected items in the dropdown list (defaults to 'x-combo-selected').")]
        public string selectedClass { get; set; }

        [DefaultValue(true)]
        public bool? enableShadow { get; set; }

        [Description("True to automatically select any existing field text when the field receives input focus (defaults to false).")]
        public bool? selectOnFocus { get; set; }

        [Description("The ID of an existing select to convert to a ComboBox.")]
        public string transform { get; set; }

        [Description("If supplied, a header element is created containing this text and added into the top of the dropdown list.")]
        public string title { get; set; }

        [Description("True to populate and autoselect the remainder of the text being typed after a configurable delay (typeAheadDelay) if it matches a known value (defaults to false).")]
        public bool? typeAhead { get; set; }

        [DefaultValue(250)]
        [Description("The length of time in milliseconds to wait until the typeahead text is displayed if TypeAhead = true (defaults to 250).")]
        public string typeAheadDelay { get; set; }

        [Description("The underlying data value name to bind to this ComboBox (defaults to undefined if mode = 'remote' or 'value' if transforming a select) Note: use of a valueField requires the user to make a selection in order for a value to be mapped.")]
        public string valueField { get; set; }

        [Description("When using a name/value combo, if the value passed to setValue is not found in the store, valueNotFoundText will be displayed as the field text if defined (defaults to undefined).")]
        public string valueNotFoundText { get; set; }

        /// <summary>
        /// Declared as an inner element in markup. Its script is written under the client option
        /// store, the same key that simpleStore uses.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ExtContainer))]
        [Description("The data store to use.")]
        public ExtStore store
        {
            get;
            set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateInstance(TemplateInstance.Single)]
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ExtContainer))]
        [Description("The data store to use.")]
        public ExtSimpleStore simpleStore
        {
            get;
            set;
        }
    }
}
