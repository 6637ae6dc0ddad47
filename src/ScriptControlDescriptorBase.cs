using System;
using System.Collections.Generic;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Adds property, prototype and script collections on top of ScriptControlDescriptor. Every
    /// property is also kept in a name-sorted list.
    /// </summary>
    public class ScriptControlDescriptorBase : ScriptControlDescriptor
    {
        public ScriptControlDescriptorBase(string type, string elementId) : base(type, elementId) { }

        /// <summary>
        /// Writes the script.
        /// </summary>
        public virtual string WriteScript()
        {
            return base.GetScript();
        }

        /// <summary>
        /// Writes the script.
        /// </summary>
        /// <param name="scriptType">Type of the script.</param>
        public virtual string WriteScript(ScriptType scriptType)
        {
            // The script type is ignored at this level, so all script types produce the same
            // output unless a subclass overrides this.
            return this.WriteScript();
        }

        /// <summary>
        /// Gets the script.
        /// </summary>
        protected override string GetScript()
        {
            // Output is routed through WriteScript(StandAlone), so subclass overrides control what
            // the page receives. WriteScript() calls ScriptControlDescriptor's GetScript, not this
            // override, so no call loop forms.
            return this.WriteScript(ScriptType.StandAlone);
        }

        /// <summary>
        /// Appends the script.
        /// </summary>
        public virtual string AppendScript()
        {
            return "";
        }

        protected SortedList<string, object> _properties = new SortedList<string, object>();
        protected List<string> _prototype = new List<string>();
        protected List<string> _script = new List<string>();

        public void AddPropertyBase(string name, object value)
        {
            // An empty name throws ArgumentNullException as well as a null one.
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            // Assigning through the indexer means a repeated name replaces the earlier value in
            // the sorted list. The base descriptor still receives every call.
            this._properties[name] = value;

            base.AddProperty(name, value);
        }

        /// <summary>
        /// Adds the script.
        /// </summary>
        /// <param name="value">The value.</param>
        public void AddScriptBase(string value)
        {
            // Null or empty fragments are dropped silently.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            this._script.Add(value);
        }

        /// <summary>
        /// Adds the prototype method.
        /// </summary>
        /// <param name="value">The value.</param>
        public void AddPrototype(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            this._prototype.Add(value);
        }

        /// <summary>
        /// Adds the property.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void AddProperty(string name, object value)
        {
            // This hides the base AddProperty rather than overriding it. Calls made through a
            // ScriptComponentDescriptor reference bypass the sorted property list.
            this.AddPropertyBase(name, value);
        }

        public bool Overloaded
        {
            get;
            set;
        }
    }
}
