/*
 * Page whose Page_Load and Button1_Click handlers are empty, so it shows only its markup and does
 * nothing on postback.
 */
using landevo.platform;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.utils;

public partial class quote_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
}
