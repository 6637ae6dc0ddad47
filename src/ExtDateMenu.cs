using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace MVCnExt.Web.UI.Ext
{
	/// <summary>
	/// Summary description for ExtDateMenu.
	/// </summary>
    public class ExtDateMenu : ExtMenu, ISubMenu, IMenuItem, IScriptControl 
	{
        /// <summary>
        /// This list lives as long as the control and is appended to on each call, both here and
        /// when GetScriptDescriptors adds the picker references, so repeated calls can hold
        /// duplicate entries.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();

        #region Methods and Events...
        #region GetScriptReferences

        /// <summary>
        /// Gets the script references.
        /// </summary>
        /// <returns></returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            // The base references come first, then whatever the picker descriptor pass has already
            // added; calling order decides whether the picker's references are included.
            List<ScriptReference> references = base.GetScriptReferences();
            references.AddRange(_references);
            return references;
        }

        #endregion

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
			// Assumes the base ExtMenu returns at least one descriptor.
			ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
			instanceProperties.Type = "Ext.menu.DateMenu";

            #region Properties

            #region picker
            // Without a picker no "picker" key is written and the client builds its own default.
            if (picker != null)
            {
                ScriptControlDescriptorBase pickerDesc =(ScriptControlDescriptorBase)picker.GetScriptDescriptors()[0];
                // The picker's references are collected so the page loads its scripts along with
                // the menu.
                _references.AddRange(picker.GetScriptReferences());
                // ConfigOnly embeds the picker as a plain config object inside this menu's config.
                instanceProperties.AddPropertyBase("picker", pickerDesc.WriteScript( ScriptType.ConfigOnly));
            }

            #endregion

            #endregion
				
            return descriptors;
        }
        #endregion
        #endregion

        #region Properties...

        #region picker
        /// <summary>
        /// Gets or sets the picker.
        /// </summary>
        /// <value>The picker.</value>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExtDatePicker picker { get; set; }
        #endregion

        #region text
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string text { get; set; }
        #endregion

        #region menu markup
        /// <summary>
        /// Gets the menu item script.
        /// </summary>
        /// <returns></returns>
        public string GetMenuItemScript()
        {
            // Runs the full descriptor pass, so this call also appends the picker's references
            // again each time.
            ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)GetScriptDescriptors()[0];

            // A second descriptor wraps the menu: its text goes at the top level and the menu
            // itself goes under "menu" as a constructor call.
            ExtScriptControlDescriptor des = new ExtScriptControlDescriptor("Ext.menu.DateMenu", string.IsNullOrEmpty(this.ID) ? "ctl00" : this.ID);
            des.AddPropertyBase("text",this.text.ToJsString());
			// NewOnly writes the inner descriptor as a new-expression, so the client gets an
			// instantiated menu rather than a config.
			des.AddPropertyBase("menu",instanceProperties.WriteScript(ScriptType.NewOnly));
			// The wrapper is returned as a config object for use inside a parent menu's items.
			return des.WriteScript( ScriptType.ConfigOnly);
        }
        #endregion

        #endregion
    }
}
