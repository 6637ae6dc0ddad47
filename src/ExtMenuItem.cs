using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
	/// <summary>
	/// Summary description for ExtMenuItem.
	/// </summary>
    public class ExtMenuItem : ExtMenuBaseItem
    {
        #region Methods and Events...
        #region GetScriptReferences

        /// <summary>
        /// This list persists across calls and each GetScriptReferences appends the base references
        /// again, so repeated calls gather duplicates.
        /// </summary>
        private List<ScriptReference> _references = new List<ScriptReference>();
        /// <summary>
        /// Gets the script references.
        /// </summary>
        /// <returns></returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            // Submenu references are added to this list during GetScriptDescriptors, so calling
            // that first makes them part of the result here.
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
			
			// Assumes ExtMenuBaseItem returns at least one descriptor.
			ScriptControlDescriptorBase instanceProperties = (ScriptControlDescriptorBase)descriptors[0];
			instanceProperties.Type = "Ext.menu.Item";

            #region Add Properties

            // Each name must match a public property reachable from ExtMenuItem; an unknown name
            // throws during rendering.
            string[] sProperties = new string[]{                   
                    "href",
                    "hrefTarget",
                    "icon",
                    "iconCls",
                    "itemCls",
                    "showDelay",
                    "text"
                    };

            // Reflecting on ExtMenuItem means ExtMenuCheckItem's own properties are not covered
            // here and are added separately by that class.
            Type sType = typeof(ExtMenuItem);
            System.Reflection.PropertyInfo oPropertyInfo;
            object oPropertyValue;
            foreach (string sProperty in sProperties)
            {
                oPropertyInfo = sType.GetProperty(sProperty);
                if (oPropertyInfo == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'Ext.menu.Item.{0}'", sProperty));
                }
                oPropertyValue = oPropertyInfo.GetValue(this, null);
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

            #region Menu

            // Without a submenu no "menu" key is written.
            if (menu != null)
            {
                ScriptControlDescriptorBase extScript =(ScriptControlDescriptorBase) menu.GetScriptDescriptors()[0];
                // The submenu's scripts must load for the nested constructor call to work on the
                // client.
                _references.AddRange(menu.GetScriptReferences());
                // NewOnly embeds the submenu as a constructor call, unquoted.
                instanceProperties.AddPropertyBase("menu", extScript.WriteScript(ScriptType.NewOnly));
            }
            #endregion

            return descriptors;
        }
        #endregion
        #endregion

        #region Properties...
        #region href
        /// <summary>
        /// Gets or sets the href.
        /// </summary>
        /// <value>The href.</value>
        public string href { get; set; }
        #endregion

        #region hrefTarget
        /// <summary>
        /// Gets or sets the href target.
        /// </summary>
        /// <value>The href target.</value>
        public string hrefTarget { get; set; }
        #endregion

        #region icon
        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>The icon.</value>
        public string icon { get; set; }
        #endregion

        #region iconCls
        /// <summary>
        /// Gets or sets the icon CLS.
        /// </summary>
        /// <value>The icon CLS.</value>
        public string iconCls { get; set; }
        #endregion

        #region itemCls
        /// <summary>
        /// Gets or sets the item CLS.
        /// </summary>
        /// <value>The item CLS.</value>
        public string itemCls { get; set; }
        #endregion
        #region menu
        /// <summary>
        /// Gets or sets the menu.
        /// </summary>
        /// <value>The menu.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public ExtMenu menu { get; set; }
        #endregion
        #region showDelay
        /// <summary>
        /// Gets or sets the show delay.
        /// </summary>
        /// <value>The show delay.</value>
        public int? showDelay { get; set; }
        #endregion

        #region text
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string text { get; set; }
        #endregion
        
        #endregion
	}
}
