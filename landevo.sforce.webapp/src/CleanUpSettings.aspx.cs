using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.utils;
using AttachmentTreeView = landevo.sforce.webapp.code.AttachmentTreeView;
using AttachmentTreeViewRoots = landevo.sforce.webapp.code.AttachmentTreeViewRoots;
using Directory = System.IO.Directory;

public partial class CleanUpSettings : Page {
    protected void Page_Load(object sender, EventArgs e) {
        if (!IsPostBack) {
            hdnID.Value = Request.Params["ID"];

            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }
        else {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }
        lbError.Text = Resources.Errors.NoErrorMsg;

        successbox.Visible = false;
    }

    protected void detailsviewCleanUpSettings_ItemUpdating(object sender, DetailsViewUpdateEventArgs e) {
        // disable the dataview's auto-update behaviour
        e.Cancel = true;

        // Obtain settings for view
        var customer     = Global.User(Context);
        var subscription = Business.GetSubscriptionByID(hdnID.Value);

        // Get settings from data field of subscription object
        var ftpSettings =
            (FTPAttachmentsSettings) Business.GetSettingsByID(hdnID.Value, typeof(FTPAttachmentsSettings));

        // Populate subscription object from form
        NoOFDaysCleanUpSettings noOfDaysCleanUpSettings =
            (NoOFDaysCleanUpSettings) Business.View2Object(typeof(NoOFDaysCleanUpSettings), e.NewValues, ftpSettings.NoOFDaysCleanUpSettings);

        ftpSettings.NoOFDaysCleanUpSettings  = noOfDaysCleanUpSettings;

        // Save settings to data field in the object
        subscription.Data = Serialize.ConvertToXML(ftpSettings);

        // Update this object in the DB
        var error = Business.Update(subscription, customer);

        // Report success/failure status to the user
        lbError.Text    = Business.ErrorText(error, Resources.Errors.SuccessAdd);

        // Update dataview to reflect changes
        successbox.Visible    = true;
        detailsviewCleanUpSettings.DataBind();
        detailsviewCleanUpSettings.ChangeMode(DetailsViewMode.ReadOnly);
    }
}
