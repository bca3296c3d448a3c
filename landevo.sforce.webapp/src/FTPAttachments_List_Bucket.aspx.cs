/*
 * Fills the bucket form on first load from the FTP attachment settings stored for the signed-in
 * customer's subscription. Two buttons then bind one grid to either of two data sources. Page_Load
 * follows a chain: the customer, then the subscription with code 2, then its
 * FTPAttachmentsSettings. A null anywhere in that chain leaves the fields at their markup
 * defaults. OnPreInit chooses the master page, and it has to happen there because ASP.NET accepts
 * MasterPageFile only before the page's controls are built.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using landevo.sforce.webapp.code.business; 
using landevo.sforce.webapp.code;

public partial class help_FTPAttachments_List_Bucket : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Runs only on the first plain request, so postbacks and callbacks keep whatever the user
        // typed into the fields.
        if (!this.IsPostBack && !this.IsCallback)
        {
            landevo.sforce.webapps.Customer customer = landevo.sforce.webapp.code.Global.User(this.Context);
            if (customer != null)
            {
                landevo.sforce.webapps.Subscription subscription = (landevo.sforce.webapps.Subscription)
                    landevo.sforce.webapp.code.Business.GetSubscription(customer, 2);
                if (subscription != null)
                {
                    //  Try to see if the corresponding subscription
                    //  has any FTPAtachment profile values.
                    FTPAttachmentsSettings atcSettings = (FTPAttachmentsSettings)
                        landevo.sforce.webapp.code.Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                    if (atcSettings != null)
                    {
                        edAccessKey.Text = atcSettings.FTPProfile.Login; 
                        //  If we have the DefaultFolder already set we'll use it, otherwise the current
                        //  customer's OrgID should be used.
                        if (atcSettings.FTPProfile.DefaultFolder != null && atcSettings.FTPProfile.DefaultFolder.Length > 0)
                        {
                            edBucketName.Text = atcSettings.FTPProfile.DefaultFolder;
                            // When a folder is already saved, the box is ticked only if the folder
                            // equals the first 15 characters of the OrgID. An empty OrgID, or one
                            // shorter than 15 characters, leaves the box as the markup set it.
                            if (!String.IsNullOrEmpty(customer.OrgID) && customer.OrgID.Length >= 15)
                                chkOrgId.Checked = (customer.OrgID.Substring(0, 15) == atcSettings.FTPProfile.DefaultFolder);
                        }
                        else
                        {
                            // With no saved folder, the bucket name defaults to the first 15
                            // characters of the OrgID; for example, an 18-character OrgID is cut
                            // to 15. The box is ticked even when the OrgID is too short and the
                            // name stays empty.
                            if (!String.IsNullOrEmpty(customer.OrgID) && customer.OrgID.Length >= 15)
                                edBucketName.Text = customer.OrgID.Substring(0, 15);
                            chkOrgId.Checked = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Anonymous visitors keep the master page named in the markup; signed-in customers get
    /// MasterPage.master.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
        landevo.sforce.webapps.Customer customer = landevo.sforce.webapp.code.Global.User(Context);
        if (customer != null)
            MasterPageFile = "~/MasterPage.master";
        base.OnPreInit(e);
    }

    protected void btnRetrieve_Click(object sender, EventArgs e)
    {
        // Binding happens only on a click, so the grid stays empty until one of the two buttons is
        // pressed. Each click replaces the previous data source.
        gridFiles.DataSource = odsAmazon;
        gridFiles.DataBind();
    }
    protected void btnRetreiveBuckets_Click(object sender, EventArgs e)
    {
        gridFiles.DataSource = odAmazonBuckets;
        gridFiles.DataBind();

    }
}
