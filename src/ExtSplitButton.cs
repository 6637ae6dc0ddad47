using System;
using System.Collections.Generic;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Split button that reuses the whole ExtButton configuration, including any menu, and adds the
    /// arrow settings.
    /// </summary>
    public class ExtSplitButton : ExtButton
    {
        #region Public

        #region Public Properties

        /// <summary>
        /// A JS function name that will be called when the user clicks the trigger element or presses the ALT key and presses 
        /// the down arrow key(defaults to the base button element).
        /// </summary>
        public string arrowHandler { get; set; }

        /// <summary>
        /// The title attribute added to the arrow element. This quickTip does not follow the typical extjs quickTip convention that the attribute
        /// be named 'qtip', rather it will display only the title.
        /// </summary>
        public string arrowTooltip { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Return ScriptDescriptors, adding the arrow settings to the button's descriptor.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors() {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            // Replaces "Ext.Button". Everything ExtButton added stays in the config.
            desc.Type = "Ext.SplitButton";
            // Null or empty values are skipped. This is stricter than the reflection loop in
            // ExtButton, which sends an empty string as ''.
            if (!string.IsNullOrEmpty(arrowHandler)) {
                // The handler is written as given, a function name or a function.
                desc.AddPropertyBase("arrowHandler", arrowHandler);
            }
            if (!string.IsNullOrEmpty(arrowTooltip)) {
                desc.AddPropertyBase("arrowTooltip", arrowTooltip.ToJsString());
            }
            return descriptors;
        }        

        #endregion

        #endregion
    }
}
