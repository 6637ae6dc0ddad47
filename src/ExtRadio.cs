using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.ComponentModel;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Single radio field. Can be used as a direct replacement for traditional Radio controls.
    /// </summary>
    [Description("Single radio field. Can be used as a direct replacement for traditional Radio controls.")]
    public class ExtRadio : ExtCheckBox 
    {
        /// <summary>
        /// Return ScriptReferences.
        /// Inherited from <see cref="IScriptReference"/>.
        /// </summary>
        /// <returns>ScriptReferences</returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        /// <summary>
        /// Return ScriptDescriptors.
        /// Inherited from <see cref="IScriptControl"/>.
        /// </summary>
        /// <returns>ScriptDescriptors</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();            
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            // Replaces the type set by ExtCheckBox. The checkbox properties added by the base call
            // stay in the config, and groupName is added after them.
            desc.Type = "Ext.form.Radio";
            // This must match the property name exactly, because reflection lookup is
            // case-sensitive. It is the field's HTML name, so it is sent under the key "name".
            var strings = new string[] { "groupName" };
            var type = typeof(ExtRadio);
            foreach (var s in strings) {
                var property = type.GetProperty(s);
                if (property == null) {
                    throw new InvalidOperationException(string.Format("Property not found, '{0}.{1}'", "ExtRadio", s));
                }
                var obj = property.GetValue(this, null);
                if (obj != null) {
                    if (!(obj is String)) {
                        desc.AddPropertyBase(s, obj);
                    }
                    else {
                        // An unset groupName is omitted. A set one is quoted, so groupName =
                        // colour becomes name : 'colour'.
                        desc.AddPropertyBase("name", obj.ToJsString());
                    }
                }
            }
            return descriptors;
        }   

        #region Properties

        /// <summary>
        /// The field's HTML name attribute.
        /// </summary>
        /// <value>groupName</value>
        [Description("The field's HTML name attribute.")]
        public string groupName
        {
            get; set;
        }

        #endregion
    }
}
