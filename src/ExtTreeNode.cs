using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Reflection;

namespace MVCnExt.Web.UI.Ext
{
	/// <summary>
	/// Summary description for ExtTreeNode.
	/// </summary>
	public class ExtTreeNode : ExtConfig
	{
		/// <summary>
		/// Collected here but never read or written by the shown methods; node settings travel only
		/// through the reflected properties below.
		/// </summary>
		private List<ConfigItem> _attributes = new List<ConfigItem>();

		#region Methods and Events...
		/// <summary>
		/// Writes the Ext TreeNode markup. Called by the ExtTreePanel GetScriptDescriptors method.
		/// </summary>
		/// <returns>Returns the Ext TreeNode markup</returns>
		public override IList<ScriptDescriptor> GetScriptDescriptors()
		{
			// The base may return no descriptor, so a placeholder is added to guarantee
			// descriptors[0] exists for the cast below.
			IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
			if (descriptors.Count == 0)
				descriptors.Add(new ExtScriptControlDescriptor("Ext.tree.TreeNode", "ctl00"));
			ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
			// The type is forced to AsyncTreeNode whatever the placeholder said, so every node,
			// leaf or not, is emitted with the same client class.
			instanceProperties.Type = "Ext.tree.AsyncTreeNode";

			#region Add Properties

			// Each name must match a public property of ExtTreeNode exactly, including case
			// ("Checked"); a misspelt entry throws at render time, not at compile time.
			string[] sProperties = new string[] { 
                    "id",
                    "leaf",
                    "allowChildren",
                    "allowDrag",
                    "allowDrop",
                    "cls",
                    "disabled",
                    "draggable",
                    "expanded",
                    "href",
                    "hrefTarget",
                    "iconFile",
                    "icon",
                    "iconCls",
                    "isTarget",
                    "qtip",
                    "singleClickExpand",
                    "text",
                    "Checked"
                                              };

			Type sType = typeof(ExtTreeNode);
			PropertyInfo oPropertyInfo;
			object oPropertyValue;
			foreach (string sProperty in sProperties)
			{
				// GetProperty is case-sensitive by default, so renaming a property without
				// updating the list above breaks rendering.
				oPropertyInfo = sType.GetProperty(sProperty);
				if (oPropertyInfo == null)
				{
					throw new InvalidOperationException(string.Format("Property not found, 'ExtTreeNode.{0}'", sProperty));
				}
				oPropertyValue = oPropertyInfo.GetValue(this, null);                
				// Unset nullable values are skipped, leaving the client default in force; only
				// explicitly assigned values reach the script.
				if (oPropertyValue != null)
				{
					// Strings are quoted and escaped; other values such as bool are passed as they
					// are for the descriptor to write.
					if (oPropertyValue is string)
					{
                        instanceProperties.AddPropertyBase(sProperty, oPropertyValue.ToJsString());
					}
                    else
                    {
                        // Checked goes out as the client's "checked" (checked is a C# keyword).
                        instanceProperties.AddPropertyBase(sProperty == "Checked" ? "checked" : sProperty, oPropertyValue);
                    }					
				}
			}

            #endregion

			#region Render Children Nodes

			// A null or empty children list emits no "children" key, so the client sees an absent
			// property rather than an empty array.
			if (children != null && children.Count != 0)
			{
				StringBuilder sbChildren;
				sbChildren = new StringBuilder("[");
				for (int i = 0; i < children.Count; i++)
				{
                    // Commas go between entries only, e.g. three children give "[a,b,c]" with no
                    // trailing comma.
                    if (i != 0)
                    {
						sbChildren.Append(",");
					}
                    // Recursion: each child renders its own children the same way, so depth is
                    // limited only by the tree and the stack.
                    IList<ScriptDescriptor> descriptor = children[i].GetScriptDescriptors();
					// ConfigOnly writes the child as a bare config object rather than a
					// constructor call, which is what a children array expects.
					sbChildren.Append(((ExtScriptControlDescriptor)descriptor[0]).WriteScript(ScriptType.ConfigOnly));
				}
				sbChildren.Append("]");
                // The StringBuilder is passed unquoted, so the array goes out as script rather
                // than as a string.
                instanceProperties.AddPropertyBase("children", sbChildren);
			}
		    
            #endregion

            return descriptors;
		}
		
        #endregion

		#region Properties...

        /// <summary>
        /// The child nodes of this node.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The childrens of the tree.")]
		[TemplateInstance(TemplateInstance.Single)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(ExtContainer))]
		public List<ExtTreeNode> children { get { return _children; } }
		private List<ExtTreeNode> _children = new List<ExtTreeNode>();

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The ID value.</value>
        [Description("Identifier value.")]
        public string id { get; set; }

        /// <summary>
        /// Gets or sets the leaf.
        /// </summary>
        /// <value>The leaf value.</value>
        [DefaultValue(false)]
        [Description("True if this node is a leaf and does not have children")]
        public bool? leaf { get; set; }

        /// <summary>
        /// Gets or sets the allow children.
        /// </summary>
        /// <value>The allow children value.</value>
        [DefaultValue(true)]
        [Description("False to not allow this node to have child nodes (defaults to true)")]
        public bool? allowChildren { get; set; }

        /// <summary>
        /// Gets or sets the allow drag.
        /// </summary>
        /// <value>The allow drag value.</value>
        [DefaultValue(true)]
        [Description("False to make this node undraggable if draggable = true (defaults to true)")]
        public bool? allowDrag { get; set; }

        /// <summary>
        /// Gets or sets the allow drop.
        /// </summary>
        /// <value>The allow drop value.</value>
        [DefaultValue(true)]
        [Description("False if this node cannot have child nodes dropped on it (defaults to true)")]
        public bool? allowDrop { get; set; }

        /// <summary>
        /// Gets or sets the CSS class.
        /// </summary>
        /// <value>The CSS class value.</value>
        [DefaultValue("")]
        [Description("A css class to be added to the node.")]
        public string cls { get; set; }

        /// <summary>
        /// Gets or sets the disabled.
        /// </summary>
        /// <value>The disabled value.</value>
        [DefaultValue(false)]
        [Description("True to start the node disabled")]
        public bool? disabled { get; set; }

        /// <summary>
        /// Gets or sets the draggable.
        /// </summary>
        /// <value>The draggable value.</value>
        [DefaultValue(false)]
        [Description("True to make this node draggable (defaults to false)")]
        public bool? draggable { get; set; }

        /// <summary>
        /// Gets or sets the expanded.
        /// </summary>
        /// <value>The expanded value.</value>
        [DefaultValue(false)]
        [Description("True to start the node expanded")]
        public bool? expanded { get; set; }

        /// <summary>
        /// Gets or sets the href.
        /// </summary>
        /// <value>The href value.</value>
        [DefaultValue("#")]
        [Description("URL of the link used for the node (defaults to #)")]
        public string href { get; set; }

        /// <summary>
        /// Gets or sets the href target.
        /// </summary>
        /// <value>The href target value.</value>
        [DefaultValue("")]
        [Description("Target frame for the link")]
        public string hrefTarget { get; set; }

        /// <summary>
        /// Gets or sets the icon file.
        /// </summary>
        /// <value>The icon file value.</value>
        [DefaultValue("")]
        [Description("The path to an icon for the node. The preferred way to do this is to use the cls or iconCls attributes and add the icon via a CSS background image.")]
        public string iconFile { get; set; }

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>The icon value.</value>
        [DefaultValue("")]
        [Description("The icon to use for the Node. See also, IconCls to set an icon with a custom Css class.")]
        public string icon { get; set; }

        /// <summary>
        /// Gets or sets the icon CLS.
        /// </summary>
        /// <value>The icon CLS value.</value>
        [DefaultValue("")]
        [Description("A css class to be added to the nodes icon element for applying css background images")]
        public string iconCls { get; set; }

        /// <summary>
        /// Gets or sets the is target.
        /// </summary>
        /// <value>The is target value.</value>
        [DefaultValue(true)]
        [Description("False to not allow this node to act as a drop target (defaults to true)")]
        public bool? isTarget { get; set; }

        /// <summary>
        /// Gets or sets the q tip.
        /// </summary>
        /// <value>The q tip value.</value>
        [DefaultValue("")]
        [Description("An Ext QuickTip for the node")]
        public string qtip { get; set; }

        /// <summary>
        /// Gets or sets the single click expand.
        /// </summary>
        /// <value>The single click expand value.</value>
        [DefaultValue(false)]
        [Description("True for single click expand on this node")]
        public bool? singleClickExpand { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text value.</value>
        [DefaultValue("")]
        [Description("The text for this node")]
        public string text { get; set; }

        /// <summary>
        /// Gets or sets the checked.
        /// </summary>
        /// <value>The checked value.</value>
        [DefaultValue("")]
        [Description("True to render a checked checkbox for this node, false to render an unchecked checkbox (defaults to undefined with no..")]
        public bool? Checked { get; set; }
		#endregion
	}
}
