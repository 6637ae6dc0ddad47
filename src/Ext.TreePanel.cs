using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext {

    [
    Description("The TreePanel provides tree-structured UI representation of tree-structured data."),
    ]
#if !NOT_VS2010
    [ToolboxItem(false)]
#endif
    public class ExtTreePanel : ExtComponent {

        List<ScriptReference> _references = new List<ScriptReference>();
        List<ExtTreeNode> _root = new List<ExtTreeNode>();
        List<ExtTreeLoader> _loader = new List<ExtTreeLoader>();


        public override List<ScriptReference> GetScriptReferences() {
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors() {
            IList<ScriptDescriptor> l = base.GetScriptDescriptors();

            ScriptControlDescriptorBase d = (ScriptControlDescriptorBase)l[0];
            d.Type = "Ext.tree.TreePanel";

            string[] arr = { "animate", 
                             "containerScroll", 
                             "ddAppendOnly", "ddGroup", "ddScroll", "enableDD", "enableDrag", "enableDrop", 
                             "highlightColor", "highlightDrop", "lines", "pathSeparator", "rootVisible", "singleExpand",
                             "border", "autoScroll", "ID"
                           };

            Type t = typeof(ExtTreePanel);
            foreach (string s in arr) {
                PropertyInfo pi = t.GetProperty(s);
                if (pi == null) {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtTreePanel.{0}'", s));
                }

                object o = pi.GetValue(this, null);

                if (o == null) {
                    //try get default value
                    System.ComponentModel.AttributeCollection aCol = TypeDescriptor.GetProperties(this)[s].Attributes;
                    DefaultValueAttribute aDefaultValue = (DefaultValueAttribute)aCol[typeof(DefaultValueAttribute)];
                    if (aDefaultValue != null) {
                        o = aDefaultValue.Value;
                    }
                }

                if (o != null) {
                    if (!(o is string)) {
                        d.AddPropertyBase(s, o);
                    }
                    else {
                        d.AddPropertyBase((s == "ID" ? s.ToLower() : s), o.ToJsString());
                    }
                }
            }

            { //root
                if (root != null && root.Count != 0) {
                    StringBuilder rb = new StringBuilder();
                    for (int j = 0; j < root.Count; j++) {
                        if (j != 0) {
                            rb.Append(",");
                        }

                        IList<ScriptDescriptor> sdl = root[j].GetScriptDescriptors();
                        List<ScriptReference> sdref = root[j].GetScriptReferences();
                        _references.AddRange(sdref);
                        rb.Append(((ExtScriptControlDescriptor)sdl[0]).WriteScript(ScriptType.NewOnly));
                    }

                    d.AddPropertyBase("root", rb);
                }
            }

            { //loader
                if (loader != null && loader.Count != 0) {
                    StringBuilder lb = new StringBuilder();
                    for (int k = 0; k < loader.Count; k++) {
                        if (k != 0) {
                            lb.Append(",");
                        }

                        IList<ScriptDescriptor> ldl = loader[k].GetScriptDescriptors();
                        List<ScriptReference> ldref = loader[k].GetScriptReferences();
                        _references.AddRange(ldref);
                        lb.Append(((ExtScriptControlDescriptor)ldl[0]).WriteScript(ScriptType.NewOnly));
                    }

                    d.AddPropertyBase("loader", lb);
                }
            }

            return l;
        }

        [
        Description("The root node for the tree."),
        ]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] //must have it to keep it from showing up as '(collection)'
        [TemplateContainer(typeof(ExtTreeNode))]
        [TemplateInstance(TemplateInstance.Single)]
        public List<ExtTreeNode> root {
            get { return _root; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] //must have it to keep it from showing up as '(collection)'
        [TemplateContainer(typeof(ExtTreeLoader))]
        [TemplateInstance(TemplateInstance.Single)]
        [
        Description("The loader for the tree."),
        ]
        public List<ExtTreeLoader> loader {
            get { return _loader; }
        }

        public bool? autoScroll {
            get;
            set;
        }

        public bool? border {
            get;
            set;
        }

        [
        DefaultValue(true),
        Description("true to enable animated expand/collapse (defaults to the value of Ext.enableFx)"),
        ]
        public bool? animate {
            get;
            set;
        }

        [
        Description("True to register this container with ScrollManager"),
        ]
        public bool? containerScroll {
            get;
            set;
        }

        [
        Description("True if the tree should only allow append drops (use for trees which are sorted)"),
        ]
        public bool? ddAppendOnly {
            get;
            set;
        }

        [
        DefaultValue(""),
        Description("The DD group this TreePanel belongs to"),
        ]
        public string ddGroup {
            get;
            set;
        }

        [
        Description("True to enable body scrolling"),
        ]
        public bool? ddScroll {
            get;
            set;
        }

        [
        Description("True to enable drag and drop"),
        ]
        public bool? enableDD {
            get;
            set;
        }

        [
        Description("True to enable just drag"),
        ]
        public bool? enableDrag {
            get;
            set;
        }

        [
        Description("True to enable just drop"),
        ]
        public bool? enableDrop {
            get;
            set;
        }

        [
        Description("The color of the node highlight (defaults to C3DAF9)"),
        DefaultValue("C3DAF9"),
        ]
        public string highlightColor {
            get;
            set;
        }

        [
        DefaultValue(true),
        Description("False to disable node highlight on drop (defaults to the value of Ext.enableFx)"),
        ]
        public bool? highlightDrop {
            get;
            set;
        }

        [
        Description("False to disable tree lines (defaults to true)"),
        DefaultValue(true),
        ]
        public bool? lines {
            get;
            set;
        }

        [
        Description("The token used to separate sub-paths in path strings (defaults to '/')"),
        DefaultValue("/"),
        ]
        public string pathSeparator {
            get;
            set;
        }

        [
        Description("false to hide the root node (defaults to true)"),
        DefaultValue(true),
        ]
        public bool? rootVisible {
            get;
            set;
        }

        [
        Description("true if only 1 node per branch may be expanded"),
        ]
        public bool? singleExpand {
            get;
            set;
        }

        [
        Description("False to disable mouse over highlighting"),
        DefaultValue(true),
        ]
        public bool trackMouseOver {
            get;
            set;
        }

        [
        Description("True to use Vista-style arrows in the tree (defaults to false)"),
        ]
        public bool? useArrows {
            get;
            set;
        }
    }
}
