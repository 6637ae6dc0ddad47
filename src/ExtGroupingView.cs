/*
 * Extends the ExtGridView script output so the client builds an Ext.grid.GroupingView. It takes
 * the base descriptors, retypes the first one, then copies a fixed list of this object's public
 * properties onto it by reflection. Script references pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.ComponentModel.Design;
using System.Web.UI.WebControls;
using System.Web;
using System.Reflection;

using CommonLibrary;

using MVCnExt.Web;

namespace MVCnExt.Web.UI.Ext
{
    [Description(@"This class encapsulates the user interface of an Ext.grid.GridPanel. Methods of this class may be used to access user interface elements to enable special display effects. Do not change the DOM structure of the user interface.This class does not provide ways to manipulate the underlying data. The data model of a Grid is held in an Ext.data.Store.")]
    public class ExtGroupingView : ExtGridView
    {
        #region GetScriptReferences, GetScriptDescriptors

        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }

        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> list = base.GetScriptDescriptors();
            // Relies on the base putting this control's descriptor first as a
            // ScriptControlDescriptorBase; an empty list or another descriptor type makes this
            // line throw.
            ScriptControlDescriptorBase descriptor = (ScriptControlDescriptorBase)list[0];
            // Overwrites the type the base set but keeps whatever the base already added to the
            // descriptor.
            descriptor.Type = "Ext.grid.GroupingView";

            // Lists the public property names to copy onto the client config.
            string[] names = new string[]
            {
                "groupTextTpl"
            };

            // Uses typeof(ExtGroupingView), not GetType(), so names resolve against this class
            // even when the instance is a subclass.
            Type thisType = typeof(ExtGroupingView);

            foreach (string name in names)
            {
                PropertyInfo property = thisType.GetProperty(name);
                if (property == null)
                {
                    // A listed name with no public property stops rendering with an exception
                    // instead of being dropped from the client config.
                    throw new InvalidOperationException(string.Format(
                        "Property not found, 'ExtGroupingView.{0}'", name));
                }
                    
                object value = property.GetValue(this, null);

                // Null values are skipped, so the descriptor gets no entry for that name.
                if (value != null)
                {
                    if (!(value is String))
                    {
                        // Non-string values are passed as the object itself, without the quoting
                        // that strings get below.
                        descriptor.AddPropertyBase(name, value);
                    }
                    else
                    {
                        // Strings are quoted and escaped so they reach the client as JavaScript
                        // string literals.
                        descriptor.AddPropertyBase(name, value.ToJsString());
                    }
                }
             }

            return list;
        }

         #endregion
    }
}
