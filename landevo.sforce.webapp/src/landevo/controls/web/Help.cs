// The project's own help tip (landevo.controls.web.Help): a "?" mark that shows HelpMessage when pointed at.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace landevo.controls.web
{
    [ToolboxData("<{0}:Help runat=\"server\" />")]
    public class Help : WebControl
    {
        /// <summary>
        /// The Span tag passed to the base makes the control render as an inline span element.
        /// </summary>
        public Help() : base(HtmlTextWriterTag.Span)
        {
        }

        /// <summary>The text of the tip.</summary>
        public string HelpMessage
        {
            // ViewState keeps the message across postbacks, and an unset message reads as empty,
            // so the title attribute is still written.
            get { return (string)ViewState["HelpMessage"] ?? string.Empty; }
            set { ViewState["HelpMessage"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Title, HelpMessage);
            // The default class "help" is added only when CssClass is empty, because the base call
            // already writes any class that is set.
            if (CssClass.Length == 0) writer.AddAttribute(HtmlTextWriterAttribute.Class, "help");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Only the "?" is visible; the message shows as the browser's tooltip, taken from the
            // title attribute.
            writer.Write("?");
        }
    }
}
