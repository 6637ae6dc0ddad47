using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Resources;
using System.Reflection;
using System.Security.Permissions;
using System.Collections;
using Microsoft.Win32;

namespace MVCnExt.Web.UI.Ext
{
    /// <summary>
    /// Panel is a contentContainer that has specific functionality and structural components that make it the perfect building block for application-oriented user interfaces.
    /// </summary>
    [
    Description("Panel is a contentContainer that has specific functionality and structural components that make it the perfect building block for application-oriented user interfaces.")
    ]
    public class ExtPanel : ExtContainer
    {
        #region Overriden Members
        /// <summary>
        /// Passes straight through to the container, which includes the item references gathered so
        /// far.
        /// </summary>
        public override List<ScriptReference> GetScriptReferences()
        {
            return base.GetScriptReferences();
        }
        #endregion

        #region ExtConfig implementation
        /// <summary>
        /// The container runs first and writes Ext.Container with its own keys. Here the type is
        /// then replaced with Ext.Panel and the panel keys are added to the same descriptor.
        /// </summary>
        public override IList<ScriptDescriptor> GetScriptDescriptors()
        {
            IList<ScriptDescriptor> _baseDesc = base.GetScriptDescriptors();

            ScriptControlDescriptorBase _descriptor = (ScriptControlDescriptorBase)_baseDesc[0];
            _descriptor.Type = "Ext.Panel";

            // Add properties
            string[] _clientProperties = { "animCollapse", "autoLoad", "autoScroll", "baseCls", "bbar", "bodyBorder", "border", "bufferResizeMilliseconds", "buttonAlign", "buttons", 
                "collapseFirst", "collapsed", "collapsedCls", "collapsible", "draggable", "elements", "floating", "footer", "frame", "header", "headerAsText", 
                "hideCollapseTool", "iconCls", "keys", "maskDisabled", "minButtonWidth", "shadow", "shadowOffset", "shim", "tabTip", "title", "titleCollapse", "tools",
                "region","name","split","bodyStyle","text","disabled"
            };
            // Names resolve against ExtPanel and its base types. A name in the list with no
            // matching public property throws InvalidOperationException at render time, so the
            // list and the property declarations must change together.
            Type _panelType = typeof(ExtPanel);
            for (int i = 0; i < _clientProperties.Length; i++)
            {
                PropertyInfo _prop = _panelType.GetProperty(_clientProperties[i]);
                if (_prop == null)
                {
                    throw new InvalidOperationException(string.Format("Property not found, 'ExtJsPanel.{0}'", _clientProperties[i]));
                }

                object _propVal = _prop.GetValue(this, null);
                if (_propVal != null)
                {
                    // Only strings, region and align values are quoted. The enums are written by
                    // their member name. Any other type is passed to the descriptor unchanged.
                    if (!(_propVal is String) && !(_propVal is region) && !(_propVal is align))
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal);
                    }
                    else
                    {
                        _descriptor.AddPropertyBase(_clientProperties[i], _propVal.ToJsString());
                    }
                }
            }

            return _baseDesc;
        }
        #endregion
        #region Client Configuration properties
        /// <summary>
        /// Written as a bool when set. Unset leaves the client default.
        /// </summary>
        public bool? split
        { get; set; }

        public bool? disabled
        { get; set; }

        public string margins
        { get; set; }

        public string cmargins
        { get; set; }

        /// <summary>
        /// Nullable so that an unset region writes nothing. When set, the enum name is quoted as a
        /// string literal.
        /// </summary>
        public region? region
        { get; set; }

        /// <summary>
        /// Quoted as a string literal when set, like every string property in the list above.
        /// </summary>
        public string name
        { get; set; }

        public string text
        { get; set; }

        /// <summary>
        /// True to animate the transition when the panel is collapsed, false to skip the animation (defaults to false if the enableFx property is missing from the panel, otherwise true by default).
        /// </summary>
        public bool? animCollapse
        { get; set; }

        /// <summary>
        /// A valid url spec according to the Updater load method.
        /// </summary>
        public string autoLoad
        { get; set; }

        /// <summary>
        /// True to use overflow:'auto' on the panel's body element and show scroll bars automatically when necessary, false to clip any overflowing content (defaults to false).
        /// </summary>
        public bool? autoScroll
        { get; set; }

        /// <summary>
        /// The base CSS class to apply to this panel's element (defaults to 'x-panel').
        /// Using baseCls:'my-panel' would result in the following CSS classes being added to the panel's element: .
        /// <ul>
        /// <li>my-panel : The base CSS class</li>
        /// <li>my-panel-noborder : Applied when border is false</li>
        /// <li>my-panel-header : Applied when header == false</li>
        /// <li>my-panel-tbar : Applied when tbar exists</li>
        /// <li>my-panel-bbar : Applied when bbar exists</li>
        /// <li>my-panel-body : The panel body</li>
        /// <li>my-panel-collapsed : Applied when the panel is collapsed and collapsible.</li>
        /// <li>my-panel-xxxxx : Custom specified header tools add a class based upon this pattern</li>
        /// </ul>
        /// <em>This custom CSS is added to child elements as follows:</em><ul>
        /// <li>['tbar'] : my-panel-tbar</li>
        /// <li>['bbar'] : my-panel-bbar</li>
        /// <li>header   : my-panel-header</li>
        /// <li>body     : my-panel-body</li>
        /// </ul>
        /// </summary>
        public string baseCls
        { get; set; }

        /// <summary>
        /// Either a valid Ext.Toolbar configuration object, or an Ext.Toolbar instance. A string will be assumed to be the id of an existing Toolbar instance.
        /// </summary>
        public string bbar
        { get; set; }

        /// <summary>
        /// True to display the borders of the panel's body element, false to hide them (defaults to true, pass false when nesting panels inside of other panels or layouts).
        /// </summary>
        public bool? bodyBorder
        { get; set; }


        /// <summary>
        /// CSS styles for the Panel Body
        /// </summary>
        public string bodyStyle
        { get; set; }

        /// <summary>
        /// True to display the borders of the panel's body element, false to hide them (defaults to true, pass false when nesting panels inside of other panels or layouts).
        /// </summary>
        public bool? border
        { get; set; }

        /// <summary>
        /// (optional)<p>The minimum number of milliseconds that must pass between resize calls. Setting this to zero will
        /// cause each notifyResize call to schedule one resize. When a layout is running, and during drag
        /// operations, this class causes all resizing to stop before starting all resize operations
        /// most recently scheduled.</p>
        /// <p>This ensures that there is only ever one resize operation scheduled.</p>
        /// </summary>
        public int? bufferResizeMilliseconds
        { get; set; }

        /// <summary>
        /// Valid values are "top", "bottom", "left", and "right" (defaults to "right").
        /// </summary>
        public align? buttonAlign
        { get; set; }

        /// <summary>
        /// an object that will produce an array of buttons into the footer toolbar.
        /// </summary>
        public string buttons
        { get; set; }

        /// <summary>
        /// True if the collapse needs to be rendered before other elements, so other elements may be positioned relative to its location.
        /// </summary>
        public bool? collapseFirst
        { get; set; }

        /// <summary>
        /// True to render collapsed, false to render expanded (defaults to false).
        /// </summary>
        public bool? collapsed
        { get; set; }

        /// <summary>
        /// A CSS class to add to the panel's element after it has been collapsed (defaults to 'x-panel-collapsed').
        /// </summary>
        public string collapsedCls
        { get; set; }

        /// <summary>
        /// True to make the panel collapsible.
        /// </summary>
        public bool? collapsible
        { get; set; }

        /// <summary>
        /// True to allow the panel to be dragged by its header.
        /// </summary>
        public bool? draggable
        { get; set; }

        /// <summary>
        /// A string which specifies the elements to create when rendering this panel. Ex: 'body,header,footer' (defaults to 'body').
        /// </summary>
        public string elements
        { get; set; }

        /// <summary>
        /// Specify as true to float the Component outside of the document flow using CSS absolute positioning. Components such as Windows and Menus are floating by default (defaults to false).
        /// </summary>
        public bool? floating
        { get; set; }

        /// <summary>
        /// True to create the footer element explicitly.
        /// </summary>
        public bool? footer
        { get; set; }

        /// <summary>
        /// True to apply a frame to the panel.
        /// </summary>
        public bool? frame
        { get; set; }

        /// <summary>
        /// True to create the header element explicitly, false to skip creating it.
        /// </summary>
        public bool? header
        { get; set; }

        /// <summary>
        /// True to render the panel title element as plain text, false to display it as regular HTML (defaults to true).
        /// </summary>
        public bool? headerAsText
        { get; set; }

        /// <summary>
        /// False to display the collapse tool button when the panel is collapsible and either hideHeader or collapseMode:'mini' are specified (defaults to true).
        /// </summary>
        public bool? hideCollapseTool
        { get; set; }

        /// <summary>
        /// A CSS class to add to the panel's icon.
        /// </summary>
        public string iconCls
        { get; set; }



        /// <summary>
        /// A KeyMap config object (in the format expected by Ext.KeyMap#addBinding) used to assign  additional key bindings to an existing Panel. This property is only used when baseCls is set to 'x-plain'.
        /// </summary>
        public string keys
        { get; set; }


        /// <summary>
        /// Written as a bool when set. Null leaves the client default.
        /// </summary>
        public bool? maskDisabled
        { get; set; }

        /// <summary>
        /// Minimum width in pixels of all buttons in this panel (defaults to 75).
        /// </summary>
        public int? minButtonWidth
        { get; set; }

        /// <summary>
        /// True to display a shadow behind the panel, false to hide it.
        /// </summary>
        public bool? shadow
        { get; set; }

        /// <summary>
        /// Number of pixels to offset the shadow (defaults to 4). Regardless of the value specified for this config, the shadow will also be offset to the top, left by 1 px, and to the bottom, right by 2px to account for standard shadow sizing.
        /// </summary>
        public int? shadowOffset
        { get; set; }

        /// <summary>
        /// True to display an interior shim (an invisible iframe) to prevent other content from showing through in Internet Explorer 6.0 and earlier. The shim element keeps a reference on the panel component's shim property.
        /// </summary>
        public bool? shim
        { get; set; }

        /// <summary>
        /// A string to be used as innerHTML (html tags are accepted) to show in a tooltip when mousing over the tab. acts as a tooltip when an icon is defined.
        /// </summary>
        public string tabTip
        { get; set; }

        /// <summary>
        /// The title text to be used as innerHTML (html tags are accepted) to display in the panel header. An empty String will cause the header element not to be created even if explicitly requested by the presence of a header:true. Note that after initialization, the setTitle method may be used to modify the title after creation. When using the plain panel as a tab item, the title get used as text for the tab unless you specify the tabTitle.
        /// </summary>
        public string title
        { get; set; }

        /// <summary>
        /// True to allow expanding and collapsing the panel (when collapsible = true) by clicking anywhere in the header bar, false) to allow it only by clicking to tool button (defaults to false).
        /// </summary>
        public bool? titleCollapse
        { get; set; }

        /// <summary>
        /// Quoted like every string here, so the value reaches the client as a string literal, not
        /// as an array or object. The same applies to bbar, buttons and keys.
        /// </summary>
        public string tools
        { get; set; }


        #region Component
        /// <summary>
        /// An auto-implemented override. The value is stored here, and base code that reads this
        /// virtual property gets this value.
        /// </summary>
        public override Unit? height
        { get; set; }

        public override Unit? width
        { get; set; }
        #endregion
        #endregion
    }
}
