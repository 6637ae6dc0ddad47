using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Summary description for ExtMenuCheckItem.
    /// </summary>
    public class ExtMenuCheckItem : ExtMenuItem
    {
        #region Methods and Events...
        #region GetScriptDescriptors
        /// <summary>
        /// When overridden in a derived class, returns client script component descriptors that describe the client component that should be created.
        /// </summary>
        /// <returns>
        /// A collection of <see cref="T:System.Web.UI.ScriptDescriptor" /> objects that describe the client script components of a control.
        /// </returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            // Runs the full ExtMenuItem pass first, then overrides Type and adds the
            // check-specific keys.
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
			
			ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
			instanceProperties.Type = "Ext.menu.CheckItem";

            #region Properties

            #region Checked
            // Only an explicit true or false is written; null leaves the key absent.
            if (Checked.HasValue)
            {
                // The client's key is lower-case; the property is spelled Checked because checked
                // is a C# keyword.
                instanceProperties.AddPropertyBase("checked", Checked.Value);
            }
            #endregion

            #region group
            // Null and empty group or groupClass are both skipped, so an empty string cannot be
            // sent to clear a value.
            if (!string.IsNullOrEmpty(group))
            {
                instanceProperties.AddPropertyBase("group", group.ToJsString());
            }
            #endregion

            #region groupClass
            if (!string.IsNullOrEmpty(groupClass))
            {
                instanceProperties.AddPropertyBase("groupClass", groupClass.ToJsString());
            }
            #endregion

            #endregion
            return descriptors;
        }
        #endregion
        #endregion

        #region Properties...
        #region checked
        public bool? Checked { get; set; }
        #endregion

        #region group
        public string group { get; set; }
        #endregion

        #region groupClass
        /// <summary>
        /// Gets or sets the state of the group class.
        /// </summary>
        /// <value>The state of the group class.</value>
        public string groupClass { get; set; }
        #endregion

        #endregion

    }
}
