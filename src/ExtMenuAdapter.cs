/*
 * Adds nothing of its own to ExtMenuBaseItem; menu item types such as ExtMenuColorItem derive from
 * it.
 */
namespace MVCnExt.Web.UI.Ext
{
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Summary for ExtMenuAdapter
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ExtMenuAdapter : ExtMenuBaseItem
    {
        public ExtMenuAdapter()
        {
        }
    }
}
