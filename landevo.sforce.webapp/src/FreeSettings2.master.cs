/*
 * Master page that declares a tree view and a content placeholder for settings pages; its load
 * handler is empty, so the code adds no behavior.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.utils;


public partial class FreeSettingsMaster : MasterPage {
    protected void Page_Load(object sender, EventArgs e) {}
}
