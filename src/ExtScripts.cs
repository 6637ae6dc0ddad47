/*
 * Declares two markup-bound holders. ExtScript keeps its inner content in its text property.
 * ExtClientScript keeps one ExtScript in its script property, which ParseChildren marks as the
 * default, so nested content is parsed into it.
 */
using System.ComponentModel;
using System.Web;

using System.Security;
using System.Security.Permissions;

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MVCnExt.Web.UI.Ext
{
    [ToolboxData("<{0}:ExtScript runat=server></{0}:ExtScript>")]
    [ParseChildren(true, "text")]
    [DefaultProperty("text")]
    public class ExtScript
    {
        /// <summary>
        /// DefaultValue does not initialize the auto-property; text is null until markup or code
        /// sets it.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [DefaultValue("default listeners")]
        [Localizable(true)]
        [Category("Appearance")]
        [Bindable(true)]
        public string text { get; set; }
    }

    [ToolboxData("<{0}:ExtScript runat=server></{0}:ExtScript>")]
    [ParseChildren(true, "script")]
    public class ExtClientScript
    {
        /// <summary>
        /// Stays null until the parser or code assigns an ExtScript.
        /// </summary>
        [Bindable(true)]
        [PersistenceModeAttribute(PersistenceMode.InnerProperty)]
        [Category("Appearance")]
        [Localizable(true)]
        public ExtScript script
        {
            get;
            set;
        }
    }
}
