/*
 * Builds the client script for a property grid on top of the grid panel's descriptors.
 * GetScriptDescriptors takes the first descriptor from the base, changes its client type, adds the
 * editable flag when it is set, and turns the source list into an object literal of name/value
 * pairs. Script references come only from the base grid.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
	/// Summary description for ExtPropertyGrid.
	/// </summary>
	[ToolboxData("<{0}:PropertyGrid runat=\"server\"></{0}:PropertyGrid>")]
    [Description("A specialized grid implementation intended to mimic the traditional property grid as typically seen in development IDEs. Each row in the grid represents a property of some object, and the data is stored as a set of name/value pairs")]
	public class ExtPropertyGrid : ExtGridPanel
	{
        /// <summary>
        /// Backing list for source. The getter returns this same list, so inner markup fills it in
        /// place; it is never null.
        /// </summary>
        private List<ConfigItem> _source = new List<ConfigItem>();

		#region Methods and Events...
        /// <summary>
        /// Gets the script references.
        /// </summary>
        /// <returns></returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            // The grid adds no references of its own.
            return base.GetScriptReferences();
        }
		#region GetScriptDescriptors

        /// <summary>
        /// When overridden in a derived class, returns client script component descriptors that describe the client component that should be created.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="T:System.Web.UI.ScriptDescriptor" /> objects that describe the client script components of a control.
        /// </returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
			
			// This cast and index assume the base always returns at least one descriptor, and that
			// the first is a ScriptControlDescriptorBase.
			ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
			// The type is set after the base call so that it replaces the type the base grid
			// wrote.
			instanceProperties.Type = "Ext.grid.PropertyGrid";

            #region Add Properties

            // Each name must match a public property of ExtPropertyGrid, or the loop throws
            // InvalidOperationException.
            string[] sProperties = new string[] { 
                    "editable"
                                              };

            Type sType = typeof(ExtPropertyGrid);
            PropertyInfo oPropertyInfo;
            object oPropertyValue;
            foreach (string sProperty in sProperties)
            {
                oPropertyInfo = sType.GetProperty(sProperty);
                if (oPropertyInfo == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtPropertyGrid.{0}'", sProperty));
                }
                oPropertyValue = oPropertyInfo.GetValue(this, null);
                // An unset editable (null) is left out, so the client default applies. A set value
                // is a bool, so it goes to the raw branch unquoted.
                if (oPropertyValue != null)
                {
                    if (oPropertyValue is string)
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

            #region Render Properties 

            // With an empty source, no source key is written at all.
            if (source.Count != 0)
            {
                StringBuilder sbSource;
                // Entries are joined by commas only between items. For example, a valued item and
                // a null-valued item give {name1 : value1,name2 : null}, with each name and value
                // passed through ToJsString.
                sbSource = new StringBuilder("{");
                for (int i = 0; i < source.Count; i++)
                {
                    if (i != 0)
                    {
                        sbSource.Append(",");
                    }
                    string value = source[i].value;
                    // A null value becomes the script literal null rather than a quoted string.
                    if (value == null)
                    {
                        // A null name yields the key ''.
                        sbSource.AppendFormat("{0} : null", source[i].name.ToJsString());
                    }
                    else
                    {
                        sbSource.AppendFormat("{0} : {1}", source[i].name.ToJsString(), value.ToJsString());
                    }
                    
                }
                sbSource.Append("}");
                // The builder is passed as raw script, so the literal is not quoted again.
                instanceProperties.AddPropertyBase("source", sbSource);
            }
            #endregion

            return descriptors;
        }
		#endregion

        #endregion

		#region Properties...

        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>The source.</value>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        public List<ConfigItem> source
        {
            get { return _source; }
        }
		/// <summary>
		/// Gets or sets the editable.
		/// </summary>
		/// <value>The editable value.</value>
		[DefaultValue(true)]
		[Description("If false then all cells will be read only")]
		public bool? editable { get; set; }
        #endregion
	}
}
