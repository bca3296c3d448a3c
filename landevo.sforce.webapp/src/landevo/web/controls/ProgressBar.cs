// The project's own progress bar (landevo.web.controls.ProgressBar): a bar and a status line that the
// page's script fills while an upload or download runs (ids <ClientID>_bar and <ClientID>_status).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace landevo.web.controls
{
    [ToolboxData("<{0}:ProgressBar runat=\"server\" />")]
    public class ProgressBar : WebControl
    {
        public ProgressBar() : base(HtmlTextWriterTag.Div)
        {
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "progressbar");
            writer.AddStyleAttribute("border", "1px solid #999");
            writer.AddStyleAttribute("height", "12px");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_bar");
            writer.AddStyleAttribute("width", "0%");
            writer.AddStyleAttribute("height", "100%");
            writer.AddStyleAttribute("background-color", "#4a90d9");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_status");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.RenderEndTag();
        }
    }
}
