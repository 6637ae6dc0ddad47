using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    ///  ColorPalette 
    /// </summary>
    public class ExtColorPalette : ExtComponent
    {

        #region Public Methods

        // Returns the client script descriptor(s) used to build the client object
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            // Create a script descriptor from our base class
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            // create our event handling script descriptor
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];
            // Type equates to the JavaScript class the control will be made from. Global namespace is fine
            descriptor.Type = "Ext.ColorPalette";
            // Loop properties exposed by attribute, these are the Config Options from the Ext.ColorPalette class
            string[] properties = {"allowReselect","itemCls","tpl","value","colors"};
            // The names below must match public properties of this class exactly, or rendering
            // throws.
            Type t = typeof(ExtColorPalette);
            foreach (string p in properties)
            {
                PropertyInfo pInfo = t.GetProperty(p);
                if (pInfo == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'Ext.ColorPalette.{0}'", p));
                }
                // allowReselect is nullable, so it is left out when unset and the client default
                // applies. The other properties are strings and are dropped when null.
                object value = pInfo.GetValue(this, null);
                if (value != null)
                {
                    // colors is an array, written as given, e.g. ['FF0000','00FF00'].
                    if (!(value is string) || p == "colors")
                    {
                        descriptor.AddPropertyBase(p, value);
                    }
                    else
                    {

                        // Every other string is quoted and escaped.
                        descriptor.AddPropertyBase(p, value.ToJsString());
                    }
                }
            }
            // The first descriptor now has type Ext.ColorPalette and carries only the options that
            // were set.
            return descriptors;
        }

        #endregion Public Methods
        
        #region Public Properties

        /// <summary>
        /// Whether the selected color can be reselected if clicked. Defaults to true.
        /// </summary>
        public bool? allowReselect { get; set; }
        /// <summary>
        /// The CSS class to apply to the containing element (defaults to 'x-color-palette')
        /// </summary>
        public string itemCls { get; set; }
        /// <summary>
        /// An Ext.XTemplate instance or an XTemplate definition string to use for the color palette. Defaults to:
        ///  new Ext.XTemplate(
        ///        '<tpl for="."><a href="#" class="color-{.}" hidefocus="on"><em><span style="background:#{.}" unselectable="on">&#160;</span></em></a></tpl>'
        ///           )
        /// </summary>
        public string tpl { get; set; }

        /// <summary>
        /// The initial color to highlight (should be a valid 6-digit color hex code without the # symbol). Note that the hex codes are case-sensitive.
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// An array of 6-digit color hex code strings (without the # symbol). This array can contain any number of colors, and each hex code should be unique. The width of the palette is controlled via CSS by adjusting the width property of the 'x-color-palette' class (or assigning a custom class), so you can balance the number of colors with the width setting until the box is symmetrical.
        /// </summary>
        public string colors { get; set; }

        #endregion Public Properties

    }
}
