using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.ComponentModel;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// A TreeLoader provides for lazy loading of an Ext.tree.TreeNode's child nodes from a specified URL. The response must be a javascript Array definition who's elements are node definition objects
    /// </summary>
    [Description("A TreeLoader provides for lazy loading of an Ext.tree.TreeNode's child nodes from a specified URL. The response must be a javascript Array definition who's elements are node definition objects")]
    public class ExtTreeLoader : ExtConfig
    {

        /// <summary>
        /// ExtConfig may return no descriptors, so one is created here when needed.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();
            // Created with the fixed "ctl00" id when the base emits none. Its TreeNode type is
            // replaced just below.
            if (_descriptors.Count == 0)
            {
                _descriptors.Add(new ExtScriptControlDescriptor("Ext.tree.TreeNode", "ctl00"));
            }
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            // Set whether the descriptor came from the base or was created above.
            _descriptor.Type = "Ext.tree.TreeLoader";

            //Get all properties of control that have matching property descriptors
            string[] _properties = new string[] 
            {
                "clearOnLoad","dataUrl","preloadChildren","timeout"
            };

            // Names are checked case-sensitively on this class, and a misspelt entry throws.
            Type type = typeof(ExtTreeLoader);
            PropertyInfo property;
            object propertyValue;

            foreach (string propertyName in _properties)
            {
                //determine if property is defined on the type
                property = type.GetProperty(propertyName);
                if (property == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtTreeLoader.{0}'", propertyName));
                }

                //get value
                propertyValue = property.GetValue(this, null);
                // Unset values are left out. DefaultValue attributes do not assign values, so
                // clearOnLoad and timeout stay null unless set.
                if (propertyValue != null)
                {

                    //function attributes should not be quoted
                    if (!(propertyValue is string))
                    {
                        _descriptor.AddPropertyBase(propertyName, propertyValue);
                    }
                    else
                    {
                        // Strings are single-quoted, so a dataUrl of "nodes.ashx" becomes
                        // 'nodes.ashx' and a timeout of "30000" becomes '30000'. Booleans go out
                        // raw.
                        _descriptor.AddPropertyBase(propertyName, propertyValue.ToJsString());
                    }

                }
            }

            return _descriptors;
        }


        /// <summary>
        /// Boolean 
        /// (optional) Default to true. Remove previously existing child nodes before loading.
        /// </summary>
        [DefaultValue(true)]
        [Description("(optional) Default to true. Remove previously existing child nodes before loading.")]
        public bool? clearOnLoad { get; set; }

        /// <summary>
        /// String 
        /// The URL from which to request a Json string which specifies an array of node definition objects representing the child nodes to be loaded.
        /// </summary>
        [DefaultValue("")]
        [Description("The URL from which to request a Json string which specifies an array of node definition objects representing the child nodes to be loaded.")]
        public string dataUrl { get; set; }

        /// <summary>
        /// Boolean 
        /// If set to true, the loader recursively loads 'children' attributes when doing the first load on nodes.
        /// </summary>
        [DefaultValue(false)]
        [Description("If set to true, the loader recursively loads 'children' attributes when doing the first load on nodes.")]
        public bool? preloadChildren { get; set; }

        /// <summary>
        /// Number 
        /// The timeout in milliseconds to be used for requests. (defaults to 30000)
        /// </summary>
        [DefaultValue(30000)]
        [Description("The timeout in milliseconds to be used for requests. (defaults to 30000)")]
        public string timeout { get; set; }
    }
}
