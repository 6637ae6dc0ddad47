using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext {
#if !NOT_VS2010
    [ToolboxItem(false)]
#endif
    public abstract class ExtConfigBoxComponent : ExtConfigComponent {
        public override IList<ScriptDescriptor> GetScriptDescriptors() {
            IList<ScriptDescriptor> l = base.GetScriptDescriptors();

            ScriptControlDescriptorBase d = (ScriptControlDescriptorBase)l[0];
            d.Type = "Ext.BoxComponent";

            string[] arr = { "autoHeight", "autoWidth", "pageX", "pageY", "x", "y", "minSize", "maxSize" };

            Type t = typeof(ExtConfigBoxComponent);
            foreach (string s in arr) {
                PropertyInfo pi = t.GetProperty(s);
                if (pi == null) {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtJsBoxComponent.{0}'", s));
                }
                object o = pi.GetValue(this, null);

                if (o != null) {
                    if (!(o is string)) {
                        d.AddPropertyBase(s, o);
                    } else {
                        d.AddPropertyBase(s, o.ToJsString());
                    }
                }
            }
            return l;
        }
                
        public bool? autoHeight {
            get;
            set;
        }

        public bool? autoWidth {
            get;
            set;
        }
        
        public virtual string height {
            get;
            set;
        }

        public int? pageX {
            get;
            set;
        }

        public int? pageY {
            get;
            set;
        }

        public Unit? minSize {
            get;
            set;
        }

        public Unit? maxSize {
            get;
            set;
        }

        public virtual string width {
            get;
            set;
        }

        public int? x {
            get;
            set;
        }

        public int? y {
            get;
            set;
        }
    }
}
