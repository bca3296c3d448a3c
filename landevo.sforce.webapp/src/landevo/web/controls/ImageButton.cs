// The project's own button with an image (landevo.web.controls.ImageButton): a submit button that
// shows ImageUrl beside its Text; pages use its Click, Visible and Enabled like a Button's.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace landevo.web.controls
{
    [ToolboxData("<{0}:ImageButton runat=\"server\" />")]
    public class ImageButton : Button
    {
        /// <summary>The image shown at the left of the text.</summary>
        public string ImageUrl
        {
            get { return (string)ViewState["ImageUrl"] ?? string.Empty; }
            set { ViewState["ImageUrl"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (ImageUrl.Length > 0)
            {
                Style["background-image"] = "url(" + ResolveClientUrl(ImageUrl) + ")";
                Style["background-repeat"] = "no-repeat";
                Style["background-position"] = "4px center";
                Style["padding-left"] = "24px";
            }
            base.AddAttributesToRender(writer);
        }
    }
}
