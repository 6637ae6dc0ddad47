using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using System.Web;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Base for menu items. Subclasses call this first, then overwrite Type and add their own
    /// settings.
    /// </summary>
    public class ExtMenuBaseItem : ExtComponent, IMenuItem, IScriptControl
    {
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            // Subclasses overwrite this after the call returns, so this type applies only to a
            // plain ExtMenuBaseItem.
            _descriptor.Type = "Ext.menu.BaseItem";


            //Get all properties of control that have matching property descriptors
            string[] _properties = new string[] 
            {
                "activeClass","canActivate","handler","hideDelay","hideOnClick","scope"

            };

            // Lookup uses this class, so only these six names are checked. Properties added by
            // subclasses are written by the subclasses themselves.
            Type type = typeof(ExtMenuBaseItem);
            PropertyInfo property;
            object propertyValue;

            foreach (string propertyName in _properties)
            {
                //determine if property is defined on the type
                property = type.GetProperty(propertyName);
                if (property == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'Ext.menu.BaseItem.{0}'", propertyName));
                }

                //get value
                propertyValue = property.GetValue(this, null);
                // Null values are skipped. Strings are wrapped in single quotes, except handler and
                // scope, while a hideDelay of 50 goes out as the number 50.
                if (propertyValue != null)
                {

                    //function attributes should not be quoted
                    if (!(propertyValue is string) || propertyName == "handler" || propertyName == "scope")
                    {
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

        /// <summary>
        /// String 
        /// The CSS class to use when the item becomes activated.
        /// </summary>
        public string activeClass { get; set; }

        /// <summary>
        /// Boolean 
        /// Whether or not this item can be clicked and produce any action as a result thereof (defaults to true). If canActivate is false, the item will also be disabled.
        /// </summary>
        public bool? canActivate { get; set; }

        /// <summary>
        /// Function 
        /// A function that will handle the click event of this menu item (defaults to undefined).
        /// </summary>
        public string handler { get; set; }

        /// <summary>
        /// Number 
        /// The delay in milliseconds before this item is hidden on click. See also the hideOnClick option (defaults to 50).
        /// </summary>
        public int? hideDelay { get; set; }

        /// <summary>
        /// Boolean 
        /// Whether or not to automatically hide the parent menu when this menu item is clicked (defaults to true). See also the hideDelay option.
        /// </summary>
        public bool? hideOnClick { get; set; }

        /// <summary>
        /// Object 
        /// The scope (this reference) in which the handler function will be called.
        /// </summary>
        public string scope { get; set; }

        #region IMenuItem Members

        /// <summary>
        /// Rebuilds the descriptors on every call. The call is virtual, so a subclass's type and
        /// settings are included. Written in NewOnly form.
        /// </summary>
        public virtual string GetMenuItemScript()
        {
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)GetScriptDescriptors()[0];
            return _descriptor.WriteScript(ScriptType.NewOnly);
        }

        #endregion
    }
}
