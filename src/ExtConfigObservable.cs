/*
 * Supplies an Ext.util.Observable script descriptor for config objects and attaches script-valued
 * options to it. GetScriptDescriptors takes the descriptors the base class produces and adds a
 * default descriptor when there are none. It then writes listeners, validator, handler and fn into
 * the first descriptor as raw script rather than quoted strings. A derived class that calls this
 * base method therefore finds these options already set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web;
using System.ComponentModel;

namespace MVCnExt.Web.UI.Ext
{
    public abstract class ExtConfigObservable : ExtConfig
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue("")]
        [Description("An array of field definition objects, or field name strings.")]
        [Bindable(true)]
        [Localizable(true)]
        public ExtClientScript listeners { get; set; }

        [Description("A custom validation function to be called during field validation (defaults to null). If available, this function will be called only after the basic validators all return true, and will be passed the current field value and expected to return boolean true if the value is valid or a string error message if invalid.")]
        [Bindable(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Localizable(true)]
        public ExtClientScript validator { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Bindable(true)]
        [Localizable(true)]
        public ExtClientScript handler { get; set; }

        [Localizable(true)]
        [Bindable(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ExtClientScript fn { get; set; }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {

            IList<ScriptDescriptor> _descriptors = base.GetScriptDescriptors();
            // An empty list from the base means there is no descriptor yet, so one is created and
            // the writes below always have a target at index 0. A non-empty list is used as is,
            // whatever type it names.
            if (_descriptors.Count == 0 && !String.IsNullOrEmpty(id))
            {
                _descriptors.Add(new ExtScriptControlDescriptor("Ext.util.Observable", id, id));
            }
            else if (_descriptors.Count == 0)
            {
                // Without an id, the descriptor falls back to the fixed name "ctl00".
                _descriptors.Add(new ExtScriptControlDescriptor("Ext.util.Observable", "ctl00"));
            }
            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_descriptors[0];

            StringBuilder script;

            // An option is written only when its holder is set and its script text is non-empty;
            // otherwise the client keeps its own default.
            if (listeners != null && !String.IsNullOrEmpty(listeners.script.text))
            {
                // The listeners text is the body of an object literal: "click: onClick" goes out
                // as {click: onClick}.
                script = new StringBuilder("{");
                script.Append(listeners.script.text);
                script.Append("}");
                _descriptor.AddPropertyBase("listeners", script);
            }

            if (validator != null && !String.IsNullOrEmpty(validator.script.text))
            {
                // validator, handler and fn are passed through unwrapped, so their text must
                // already be a complete script expression, such as a function.
                script = new StringBuilder();
                script.Append(validator.script.text);
                _descriptor.AddPropertyBase("validator", script);
            }

            if (handler != null && !String.IsNullOrEmpty(handler.script.text))
            {
                script = new StringBuilder();
                script.Append(handler.script.text);
                _descriptor.AddPropertyBase("handler", script);
            }

            if (fn != null && !String.IsNullOrEmpty(fn.script.text))
            {
                script = new StringBuilder();
                script.Append(fn.script.text);
                _descriptor.AddPropertyBase("fn", script);
            }

            return _descriptors;
        }
    }
}
