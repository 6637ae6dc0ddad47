/*
 * Writes the client script for an Ext component from its stored properties. WriteScript emits one
 * of three forms: a variable assignment with a constructor call, a bare constructor call, or a
 * plain config object. Each property is written as key : value through GetValue. An xtype property
 * forces the config form, and an Overloaded descriptor passes targetID as the first constructor
 * argument. GetScript and the parameterless WriteScript both use the standalone form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MVCnExt.Web.UI.Ext
{
    public class ExtScriptControlDescriptor : ScriptControlDescriptorBase
    {
        #region Public Constructors

        public ExtScriptControlDescriptor(string type, string elementId)
            : base(type, elementId)
        { }

        public ExtScriptControlDescriptor(string type, string elementId, string id)
            : base(type, elementId)
        {
            // Used only as the variable name in the standalone form.
            varId = id;
        }

        #endregion Public Constructors
        
        #region Public Methods

        public override string WriteScript(ScriptType scriptType)
        {
            StringBuilder sb = new StringBuilder();
            object value;
            // Any xtype value switches to the config form, whatever scriptType was passed in.
            _properties.TryGetValue("xtype", out value);
            if (value != null)
            {
                scriptType = ScriptType.ConfigOnly;
            }
            if (scriptType == ScriptType.StandAlone)
            {
                sb.AppendFormat("\tvar {0} = ", varId);
            }
            if (Overloaded)
            {
                // targetID is removed so it becomes the first constructor argument and is not
                // repeated in the config object, giving new Type (target,{...}).
                _properties.TryGetValue("targetID", out value);
                _properties.Remove("targetID");
                sb.AppendFormat("new {0} ({1},{{", this.Type, value);
            }
            else if (scriptType != ScriptType.ConfigOnly)
            {
                sb.AppendFormat("new {0} ({{", this.Type);
            }
            else
            {
               sb.Append("{");
            }
            for (int i = 0; i < _properties.Count; i++)
            {
                if (i != 0)
                {
                    sb.Append(",");
                }
                // Values go through GetValue, so strings appear exactly as stored and must already
                // be quoted by whoever added them.
                sb.AppendFormat("{0} : {1}",
                                  _properties.Keys[i],
                                  GetValue(_properties[_properties.Keys[i]]));
            }
            if (scriptType != ScriptType.ConfigOnly)
            {
                sb.Append("})");
            }
            else
            {
                sb.Append("}");
            }

            // we only add the semi colon if the method is only called to create this
            if (scriptType == ScriptType.StandAlone)
            {
                sb.Append(";");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends the text of every property value after the base output, with no keys or
        /// separators.
        /// </summary>
        public override string AppendScript()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.AppendScript());
            for (int i = 0; i < _properties.Count; i++)
            {
                sb.Append(GetValue(_properties[_properties.Keys[i]]));
            }
            return sb.ToString();
        }

        public override string WriteScript()
        {
            return WriteScript(ScriptType.StandAlone);
        }

        #endregion Public Methods
        
        #region Protected Methods

        protected override string GetScript()
        {
            return this.WriteScript();
        }

        protected string GetValue(object value)
        {
            switch (value.GetType().Name)
            {
                case "Boolean":
                    return value.ToString().ToLowerInvariant();
                case "String":
                    return (string)value;
                case "Int16":
                    return value.ToString();
                case "Int32":
                    return value.ToString();
                case "Int64":
                    return value.ToString();
                case "Unit":
                    Unit u = (Unit)value;
                    if (u.Type == UnitType.Pixel)
                    {
                        // Pixel units become whole numbers, so 120.6px is written as 121; any
                        // other unit falls out of the switch and is quoted, so 50% becomes '50%'.
                        return u.Value.ToString("########0");
                    }
                    break;
                // Other types, such as the StringBuilder that ExtTabPanel stores for tbar, are
                // written by their ToString without quotes.
                default:
                    return value.ToString();
            }
            return String.Format("'{0}'", value.ToString());
        }

        #endregion Protected Methods

        #region Private Properties

        string varId { get; set; }
  
        #endregion Private Properties

    }
}
