/*
 * Shared enums for editor style and configuration choices, plus the delegate that upload buttons
 * use to report a saved file.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Xml.Serialization;

namespace HtmlTextBoxControl
{
    public enum StyleConfig
    {
        Default,
        CoolBlue,
        Lovely,
        /// <summary>
        /// None is pinned to 4, so no member has the value 3.
        /// </summary>
        None = 4
    }

    public enum ConfigMode { Default, Minimal, EnableAll, None, ConfigString, OnlyRichTextBox };

    public delegate void UploadClickEventHandler(object sender, UploadEventArgs e);
}
