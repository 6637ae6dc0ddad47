using System.ComponentModel;
using System.ComponentModel.Design;

namespace MVCnExt.Web.UI.Ext {
#if !NOT_VS2010
    [ToolboxItem(false)]
#endif
    public class ExtHttpWriteProxy {
        [
        Description("If save handler is web service then response will be xml. This option specifies how to handle response."),
        ]
        public bool? handleSaveResponseAsXml { get; set; }
    }
}
