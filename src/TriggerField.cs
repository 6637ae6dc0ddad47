using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Provides a convenient wrapper for TextFields that adds a clickable trigger button (looks like a combobox by default).
    /// The trigger has no default action, so you must assign a function to implement the trigger click handler by overriding onTriggerClick. You
    /// can create a TriggerField directly, as it renders exactly like a combobox for which you can provide a custom implementation.
    /// </summary>
    [Description("Provides a convenient wrapper for TextFields that adds a clickable trigger button (looks like a combobox by default). The trigger has " + 
                 "no default action, so you must assign a function to implement the trigger click handler by overriding onTriggerClick. You can create a " + 
                 "TriggerField directly, as it renders exactly like a combobox for which you can provide a custom implementation.")]
    public abstract class TriggerField : ExtTextField
    {
        #region Override Methods

        /// <summary>
        /// Return ScriptReferences.
        /// Inherited from <see cref="IScriptReference"/>.
        /// </summary>
        /// <returns>ScriptReferences</returns>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        /// <summary>
        /// Return ScriptDescriptors.
        /// Inherited from <see cref="IScriptControl"/>.
        /// </summary>
        /// <returns>ScriptDescriptors</returns>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> descriptors = base.GetScriptDescriptors();            
            ScriptControlDescriptorBase desc = (ScriptControlDescriptorBase)descriptors[0];
            // Overwrites the type set by ExtTextField while keeping every property that
            // ExtTextField already added, including its DefaultValue fallbacks. Subclasses such as
            // ExtDateField overwrite the type again.
            desc.Type = "Ext.form.TriggerField";
            // hideTrigger is a non-nullable bool, so it is never null and is always sent, as false
            // when it has not been set. An unset triggerClass is omitted.
            var strings = new string[] { "hideTrigger", "triggerClass" };
            var type = typeof(TriggerField);
            foreach (var s in strings) {
                var property = type.GetProperty(s);
                if (property == null) {
                    // Fails fast when this list and the property names drift apart.
                    throw new InvalidOperationException(string.Format("Property not found, '{0}.{1}'", "TriggerField", s));
                }
                var obj = property.GetValue(this, null);
                if (obj != null) {
                    if (!(obj is string)) {
                        desc.AddPropertyBase(s, obj);
                    }
                    else {
                        // triggerClass is wrapped in single quotes, so x-form-date-trigger becomes
                        // 'x-form-date-trigger'.
                        desc.AddPropertyBase(s, obj.ToJsString());
                    }
                }
            }
            return descriptors;
        }        
        #endregion
        
        #region Properties

        /// <summary>
        /// True to hide the trigger element and display only the base text field (defaults to false).
        /// </summary>
        /// <value>Flag</value>
        [Description("True to hide the trigger element and display only the base text field (defaults to false).")]
        public bool hideTrigger
        {
            get; set;
        }

        /// <summary>
        /// A CSS class to apply to the trigger.
        /// </summary>
        /// <value>Class name</value>
        [Description("A CSS class to apply to the trigger.")]
        public string triggerClass
        {
            get; set;
        }

        #endregion

    }
}
