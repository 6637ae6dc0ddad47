using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Collections;

#if !NOT_VS2010
using System.Web.UI.Design;
#endif

namespace MVCnExt.Web.UI.Ext {
    [
    Description("Provides editor functionality for inline tree node editing. Any valid Ext.form.Field can be used as the editor field."),
    ]
#if !NOT_VS2010
    [ToolboxItem(false)]
#endif
    public class ExtTreeEditor : ExtComponent {
        ScriptControlDescriptorBase desc;
        public override IList<ScriptDescriptor> GetScriptDescriptors() {
            IList<ScriptDescriptor> l = base.GetScriptDescriptors();

            if (l.Count == 0) {
                l.Add(new ExtScriptControlDescriptor("Ext.tree.TreeEditor", "ctl00"));
            }

            desc = (ScriptControlDescriptorBase)l[0];
            desc.Type = "Ext.tree.TreeEditor";
            desc.Overloaded = true;

            Type tc = typeof(ExtTreeEditor);
            IEnumerable<PropertyInfo> q = from property in tc.GetProperties() 
                                          where property.DeclaringType == tc 
                                          select property;
            q.ToList().ForEach(AddProperty);

            if (string.IsNullOrEmpty(targetID) == false) {
                if (string.Compare(targetID, GetControlID(targetID), true) == 0) {
                    desc.AddPropertyBase("targetID", string.Format("Ext.getCmp('{0}')", targetID));
                }
                else {
                    desc.AddPropertyBase("targetID", GetControlID(targetID));
                }
            }

            return l;
        }

        [
        Description("True to cancel the edit when the escape key is pressed (defaults to false)"),
        ]
        public bool? cancelOnEsc {
            get;
            set;
        }

        [
        Description("tree panel ID to edit."),
        ]
        public string targetID {
            get;
            set;
        }

        [
        Description("The position to align to (see Ext.Element.alignTo for more details, defaults to l-l)."),
        ]
        public string alignment {
            get;
            set;
        }

        [
        Description("True for the editor to automatically adopt the size of the underlying field, width to adopt the width only, or height to adopt the height only (defaults to false) "),
        ]
        public bool? autosize {
            get;
            set;
        }

        [
        Description("True to complete the edit when the enter key is pressed (defaults to false) "),
        ]
        public bool? completeOnEnter {
            get;
            set;
        }

        [
        Description("True to constrain the editor to the viewport "),
        ]
        public bool? constrain {
            get;
            set;
        }

        [
        Description("CSS class added to the component when it is disabled (defaults to x-item-disabled). "),
        ]
        public string disableClass {
            get;
            set;
        }

        [
        Description("True to hide the bound element while the editor is displayed (defaults to false) "),
        ]
        public bool? hideEl {
            get;
            set;
        }

        [
        Description("True to skip the the edit completion process (no save, no events fired) if the user completes an edit and the value has not changed (defaults to false). Applies only to string values - edits for other data types will never be ignored."),
        ]
        public bool? ignoreNoChange {
            get;
            set;
        }

        [
        Description("True to shim the editor if selects/iframes could be displayed beneath it (defaults to false) "),
        ]
        public bool? shim {
            get;
            set;
        }
    }
}
