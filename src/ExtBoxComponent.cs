/*
 * Extends the component descriptor with box sizing and position settings. The base classes first
 * build and fill the shared descriptor. This method then retypes it as Ext.BoxComponent and copies
 * each listed property that has a value onto it; subclasses that call it retype it again.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
    //http://dev.sencha.com/deploy/dev/docs/?class=Ext.BoxComponent
    public abstract class ExtBoxComponent : ExtComponent
    {
        #region properties
        public bool? autoHeight { get; set; }
        public bool? autoWidth { get; set; }
        public virtual Unit? height { get; set; }
        public int? pageX { get; set; }
        public int? pageY { get; set; }
        public Unit? minSize { get; set; }
        public Unit? maxSize { get; set; }
        public virtual Unit? width { get; set; }
        public int? x { get; set; }
        public int? y { get; set; }
        #endregion

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> scripts = base.GetScriptDescriptors();

            // Index 0 is the descriptor ExtObservable adds when the list comes back empty, so
            // every layer of the chain writes to the same object.
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)scripts[0];
            desc.Type = "Ext.BoxComponent";

            List<string> names = new List<string>() { "autoHeight", "autoWidth", "height", "pageX", "pageY", "width", "x", "y", "minSize", "maxSize" };

            var type = typeof(ExtBoxComponent);


            foreach (string name in names)
            {
                var property = type.GetProperty(name);
                // Each listed name must match a property on ExtBoxComponent; a misspelled entry
                // throws here at render time instead of being skipped.
                if (property == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtJsBoxComponent.{0}'", name));
                }

                object value = property.GetValue(this, null);
                // Unset nullable properties are left out of the descriptor.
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
