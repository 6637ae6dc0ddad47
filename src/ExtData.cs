/*
 * Holds one text value, Description, which the ASP.NET page parser fills from the element's inner
 * content because ParseChildren names Description as the default property.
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
    [ToolboxData("<{0}:ExtData runat=server></{0}:ExtData>")]
    [DefaultProperty("Description")]
    [ParseChildren(true, "Description")]
    public class ExtData
    {
         /// <summary>
         /// DefaultValue only informs designers and serialization; it does not assign anything, so
         /// Description stays null until markup or code sets it.
         /// </summary>
         [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [DefaultValue("default description")]
        [Localizable(true)]
        [Category("Appearance")]
        [Bindable(true)]
        public string Description { get; set; }
    }
}
