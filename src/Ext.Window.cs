using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

namespace MVCnExt.Web.UI.Ext {
#if !NOT_VS2010
    [ToolboxItem(false)]
#endif
    [ParseChildren(true)]
    public class ExtWindow : ExtPanel, INamingContainer {

        List<ExtComponent> _items = new List<ExtComponent>();

        List<ScriptReference> _references = new List<ScriptReference>();

        public override List<ScriptReference> GetScriptReferences() {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors() {

            IList<ScriptDescriptor> l = base.GetScriptDescriptors();

            ScriptControlDescriptorBase d = (ScriptControlDescriptorBase)l[0];
            d.Type = "Ext.Window";

            string[] arr = { "modal", 
                             "title", "autoHeight", "autoWidth", "height", "pageX", "pageY", "width", "x", "y", 
                             "minSize", "maxSize", "layout" };

            Type t = typeof(ExtWindow);
            foreach (string s in arr) {
                PropertyInfo pi = t.GetProperty(s);
                if (pi == null) {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtWindow.{0}'", s));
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

        public string labelAlign {
            get; set;
        }

        public string labelWidth {
            get; set;
        }

        public bool? modal {
            get; set;
        }

        public override Unit? height {
            get;
            set;
        }

        public override Unit? width {
            get;
            set;
        }
    }
}
