using System;
using System.Web.UI;
using System.ComponentModel;

namespace MVCnExt.Web.UI.Ext {
    [System.ComponentModel.DefaultProperty("name"),
     System.Web.UI.ToolboxData("<{0}:ConfigItem name=\"\" value=\"\" />")
    ]
#if !NOT_VS2010
    [ToolboxItem(false)]
#endif
    public class ConfigItem {
        [PersistenceMode(PersistenceMode.Attribute)]
        public string name { get; set; }

        [PersistenceMode(PersistenceMode.Attribute)]
        public string value { get; set; }

        [PersistenceMode(PersistenceMode.Attribute)]
        public bool script { get; set; }
    }
}
