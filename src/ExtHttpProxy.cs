using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Base for data proxies. It carries a back-reference to the owning store.
    /// </summary>
    public abstract class ExtProxy : ExtConfig
    {
        private ExtStore store;

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            return descriptors;
        }

        /// <summary>
        /// Internal, so only code in this assembly can attach the owning store.
        /// </summary>
        internal ExtStore Store
        {
            get { return store; }
            set { store = value; }
        }
    }


    public class ExtHttpProxy : ExtProxy
    {
        #region Methods

        /// <summary>
        /// Gets the client component script for the control.
        /// </summary>
        /// <returns>An object that contains the client component script for the control.</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();

            // Guarantees that descriptors[0] exists below. The type given here is overwritten on
            // the next statement anyway.
            if (descriptors.Count == 0)
            {
                descriptors.Add(new ExtScriptControlDescriptor("Ext.data.HttpProxy", "ctl00"));
            }

            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)descriptors[0];
            descriptor.Type = "Ext.data.HttpProxy";
            
            // Each name must match a public property of ExtHttpProxy exactly, including case. A
            // renamed property that is not updated here makes the loop throw
            // InvalidOperationException.
            string[] properties = new string[] { "autoAbort", "disableCaching", "timeout", "url", "method"};

            Type t = typeof(ExtHttpProxy);
            PropertyInfo p;
            object value;
            foreach (string name in properties)
            {
                p = t.GetProperty(name);
                if (p == null)
                {
                    throw new InvalidOperationException(String.Format("Property not found, 'ExtHttpProxy.{0}'", name));
                }

                value = p.GetValue(this, null);

                // Unset nullable properties are left out of the configuration entirely.
                if (value != null)
                {
                    // Non-string values such as timeout are passed as objects. Strings and the
                    // method enum are wrapped in single quotes, so url "/data.ashx" is emitted as
                    // '/data.ashx'.
                    if (!(value is string) && !(value is httpMethod))
                    {

                        descriptor.AddPropertyBase(name, value);
                    }
                    else
                    {
                        descriptor.AddPropertyBase(name, value.ToJsString());
                    }
                }
            }

            return descriptors;
        }

        public ExtHttpProxy()
        {
        }

        #endregion


        /// <summary>
        /// Whether a new request should abort any pending requests. (defaults to false)
        /// </summary>
        [Description("Whether a new request should abort any pending requests. (defaults to false)")]
        public bool? autoAbort
        {
            get;
            set;
        }

        /// <summary>
        /// True to add a unique cache-buster param to GET requests. (defaults to true)
        /// </summary>
        [Description("True to add a unique cache-buster param to GET requests. (defaults to true)")]
        [DefaultValue(true)]
        public bool? disableCaching
        {
            get;
            set;
        }

        /// <summary>
        /// The timeout in milliseconds to be used for requests. (defaults to 30000)
        /// </summary>
        [Description("The timeout in milliseconds to be used for requests. (defaults to 30000)")]
        [DefaultValue(30000)]
        public int? timeout
        {
            get;
            set;
        }


        /// <summary>
        /// The default URL to be used for requests to the server.
        /// </summary>
        [Description("The default URL to be used for requests to the server.")]
        public string url
        {
            get;
            set;
        }


        /// <summary>
        /// The default HTTP method to be used for requests.
        /// </summary>
        [Description("The default HTTP method to be used for requests.")]
        public httpMethod? method
        {
            get;
            set;
        }
    }
}
