using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
	/// <summary>
	/// Summary description for ExtTreeSorter.
	/// </summary>
	public class ExtTreeSorter : ExtComponent
	{
		#region Methods and Events...
		/// <summary>
		/// Writes the Ext TreeSorter markup.
		/// </summary>
		/// <returns>Returns the Ext TreeSorter markup</returns>
		public override System.Collections.Generic.IList<ScriptDescriptor> GetScriptDescriptors()
		{
			// A placeholder descriptor is added when the base returns none, so descriptors[0]
			// below is always present.
			System.Collections.Generic.IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
			if (descriptors.Count == 0)
				descriptors.Add(new ExtScriptControlDescriptor("Ext.tree.TreeNode", "ctl00"));
			ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
			instanceProperties.Type = "Ext.tree.TreeSorter";
			// Marks the descriptor as overloaded; the base descriptor type defines what that
			// changes in the written script.
			instanceProperties.Overloaded = true;

			#region Add Properties

			// Names must match public properties of ExtTreeSorter exactly; an unknown name throws
			// InvalidOperationException during rendering.
			string[] sProperties = new string[]{                   
					"caseSensitive",
                    "dir",
                    "folderSort",
                    "leafAttr",
                    "property",
                    "sortType"
                    };

            Type sType = typeof(ExtTreeSorter);
			System.Reflection.PropertyInfo oPropertyInfo;
			object oPropertyValue;
			foreach (string sProperty in sProperties)
			{
				oPropertyInfo = sType.GetProperty(sProperty);
				if (oPropertyInfo == null)
				{
					throw new InvalidOperationException(string.Format("Property not found, 'ExtTreeSorter.{0}'", sProperty));
				}
				oPropertyValue = oPropertyInfo.GetValue(this, null);                
				// Null means not set, so the property is left out and the client default applies.
				if (oPropertyValue != null)
				{
					// sortType is a casting function, written as given.
					if (oPropertyValue is string && sProperty != "sortType")
					{
						instanceProperties.AddPropertyBase(sProperty, oPropertyValue.ToJsString());
					}
                    else
                    {
                        instanceProperties.AddPropertyBase(sProperty, oPropertyValue);
                    }					
				}
			}
			#endregion

			#region ExtJs Properties

            // targetID is resolved in one of two ways. When GetControlID returns the text
            // unchanged (compared ignoring case), the value is taken as a client component id and
            // looked up with Ext.getCmp. Otherwise the resolved value is written raw, with no
            // quoting.
            if (!string.IsNullOrEmpty(targetID))
            {
                if (String.Compare(targetID, GetControlID(targetID), true) == 0)
                {
                    instanceProperties.AddPropertyBase("targetID", string.Format("Ext.getCmp({0})", targetID.ToJsString()));
                }
                else
                {
                    // Written without ToJsString, so whatever GetControlID returns is placed
                    // directly into the script.
                    instanceProperties.AddPropertyBase("targetID", GetControlID(targetID));
                }
            }
			#endregion

			return descriptors;
		}
		#endregion

		#region Properties...
		/// <summary>
		/// The ID of the tree panel ID to sort.
		/// </summary>
		[Description("tree panel ID to sort.")]
		public string targetID { get; set; }

        /// <summary>
        /// TRUE for case sensitive sort (defaults to false).
        /// </summary>
        [Description("true for case sensitive sort (defaults to false)")]
        public bool? caseSensitive { get; set; }

        /// <summary>
        /// Gets or sets the sorting direction.
        /// </summary>
        /// <value>The sorting direction.</value>
        [Description("The direction to sort (asc or desc) (defaults to asc)")]
        public string dir { get; set; }

        /// <summary>
        /// True to sort leaf nodes under non leaf nodes.
        /// </summary>
        [Description("True to sort leaf nodes under non leaf nodes")]
        public bool? folderSort { get; set; }

        /// <summary>
        /// The attribute used to determine leaf nodes in folder sort (defaults to "leaf").
        /// </summary>
        [Description("The attribute used to determine leaf nodes in folder sort (defaults to leaf)")]
        public string leafAttr { get; set; }

        /// <summary>
        /// The named attribute on the node to sort by (defaults to "text").
        /// </summary>
        [Description("The named attribute on the node to sort by (defaults to text)")]
        public string property { get; set; }

        /// <summary>
        /// A custom casting function used to convert node values before sorting.
        /// </summary>
        [Description("A custom casting function used to convert node values before sorting")]
        public string sortType { get; set; }

        #endregion
	}
}
