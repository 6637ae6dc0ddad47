/*
 * Holds two strings, a name and an action, that page markup sets as attributes on a ClientEvent
 * tag. The toolbox entry inserts an empty ClientEvent tag with runat set to server.
 */
using System;
using System.Resources;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.UI.Design;
using System.Web.UI;
using System.Security.Principal;
using System.Xml.Serialization;

namespace MVCnExt.Web.UI.Ext
{
    [
    ToolboxData("<{0}:ClientEvent runat=\"server\"></{0}:ClientEvent>")
    ]
    public class ClientEvent
    {
        [
        PersistenceMode(PersistenceMode.Attribute)
        ]
        public string name
        { get; set; }

        [
        PersistenceMode(PersistenceMode.Attribute)
        ]
        public string action
        { get; set; }
    }
}
