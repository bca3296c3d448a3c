/*
 * Lets an authorized user manage the storage server profiles of one subscription, and what happens
 * when a profile is not found. On the first request Page_Load reads the subscription ID into
 * hdnID. Every later handler reloads the subscription and its settings from that ID rather than
 * keeping them in fields. The insert, update and delete handlers cancel the data controls' own
 * operation and change the settings object instead. They then write it as XML into the
 * subscription's Data, save it through Business.Update, and rebind the grid and details view.
 * Which toast shows depends on label text, and which details-view rows show depends on the chosen
 * storage type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.Attachment;
using landevo.sforce.webapp.code;
using System.Web.Script.Serialization;
using landevo.platform;
using landevo.sforce.webapp.code.DocumentServer;
using landevo.controls.web;
using StorageType = landevo.net.storage.StorageType;

public class FTPServers : System.Web.UI.Page
{
    protected HiddenField hdnID;
    protected ScriptManager ScriptManager;
    protected UpdatePanel UpdatePanel;
    protected Label lbStatus;
    protected RadioButtonList rdListNotFoundAction;
    protected Button btnSave;
    protected Label lbSaveError;
    protected Button btnNewProfile;
    protected HtmlGenericControl toast;
    protected Label lbError;
    protected HtmlGenericControl toastError;
    protected Label lblErrorMsg;
    protected HtmlGenericControl toaststatus;
    protected Label lblstatus;
    protected DetailsView detailsViewProfile;
    protected UpdateProgress UpdatePanelSetting;
    protected ObjectDataSource ServerProfiles;
    protected ObjectDataSource ServerProfile;
    protected ObjectDataSource odsrcStorageTypes;
    protected GridView gridServerProfiles;

    protected bool m_bChangeLabel = true;

    /// <summary>
    /// Page_Load does not reset the label text, which is kept across postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The first request takes the ID, checks that the subscription exists and that the user
        // may see it, then sets up the controls from its features and settings. Postbacks take the
        // else branch, which checks access again using the ID kept in hdnID.
        if (!IsPostBack && !IsCallback)
        {
            hdnID.Value = Request.Params["ID"];

            Subscription s = Business.GetSubscriptionByID(hdnID.Value);

            if(s == null)
            {
                // Redirect with endResponse true ends the request, so the return only marks that
                // nothing below runs.
                Response.Redirect(Request.ApplicationPath + "/errors/Error.aspx?error=" + Resources.Errors.NoRecordsFound, true);
                return;
            }

            Security.RedirectIfNotAuthorized(Context, s);

            string sDescription;
            // Without the multiple-servers feature, creating and editing profiles are turned off,
            // and the feature's description, if any, is shown in the error toast.
            if(!Features.IsFeatureAvailable(s, Features.Feature.MultipleServers, out sDescription, false))
            {
                btnNewProfile.Enabled = false;
                detailsViewProfile.Enabled = false ;
                
                lblErrorMsg.Text = sDescription;
                if (lblErrorMsg.Text != "")
                {
                    toastError.Attributes.Add("style", "display:inline-block");
                }                
            }
            else
            {            

                FTPAttachmentsSettings ftps = (FTPAttachmentsSettings)Business.GetSettings(s, typeof(FTPAttachmentsSettings));

                rdListNotFoundAction.SelectedValue = ftps.ServerProfileNotFoundAction.ToString();

                // This decides whether the New button is enabled. The same check is repeated after
                // each insert and each delete, since the number of profiles changes.
                btnNewProfile.Enabled = Features.AreMultiplseServersAllowed(s, lbError, true);
                
                // For a subscription whose Code is 2 and whose MaxServers is 0, the status toast
                // shows the exceeded-limit message. Creation and editing are then turned off,
                // overriding the result above.
                if (s.Code == 2 && s.MaxServers == 0)
                {
                        lblstatus.Text = Resources.Status.MaxServerProfileExceeded;
                        if (lblstatus.Text != "")
                        {
                            toaststatus.Attributes.Add("style", "display:inline-block");
                        }

                        btnNewProfile.Enabled = false;
                        detailsViewProfile.Enabled = false;
                }
            }

        }
        else
        {
            Subscription s = Business.GetSubscriptionByID(hdnID.Value);

            if(s == null)
            {
                Response.Redirect(Request.ApplicationPath + "/errors/Error.aspx?error=" + Resources.Errors.NoRecordsFound, true);
                return;
            }

            Security.RedirectIfNotAuthorized(Context, s);

            // Attributes set on an earlier request are kept in view state, so each postback hides
            // again any toast whose label is empty. A toast whose label still holds text stays as
            // it was last set.
            if (lblErrorMsg.Text == "")
            {
                toastError.Attributes.Add("style", "display:none");
            }
            if(lbError.Text =="")
            {
                toast.Attributes.Add("style", "display:none");
            }
            if (lblstatus.Text == "")
            {
                toaststatus.Attributes.Add("style", "display:none");
            }
        }

    }
    protected void btnNewProfile_Click(object sender, EventArgs e)
    {
         if(lbError.Text =="")
        {
            toast.Attributes.Add("style", "display:none");
        }
        // This switches the details view to an empty insert form; the save itself happens in
        // detailsViewProfile_ItemInserting.
        detailsViewProfile.ChangeMode(DetailsViewMode.Insert);
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Rebinding selects the first profile again, so the read-only view shows that profile
        // rather than the one on screen before editing.
        SetDefaultProfile(0);
        if(lbError.Text == "")
        {
            toast.Attributes.Add("style", "display:none");
        }
        detailsViewProfile.ChangeMode(DetailsViewMode.ReadOnly);
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        if (lbError.Text == "")
        {
            toast.Attributes.Add("style", "display:none");
        }
    }

    protected void detailsViewProfile_ItemInserting(object sender, DetailsViewInsertEventArgs e)
    {
        // Cancelling stops the details view from passing the insert to its data source; this
        // handler stores the new profile itself through the settings object.
        e.Cancel = true;

        Customer ixrovikUser = Global.User(Context);
        string strID = hdnID.Value;

        Subscription s = Business.GetSubscriptionByID(strID);

        FTPAttachmentsSettings ftps = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

        btnNewProfile.Enabled = Features.AreMultiplseServersAllowed(s, lbStatus, true);

        ServerProfile serverProfile = new ServerProfile();
        // The new profile is filled from the form values of the insert template.
        serverProfile = (ServerProfile)Business.View2Object(typeof(ServerProfile), e.Values, serverProfile);


        // The folder is normalized: null becomes empty, and an empty folder is left as it is.
        if (serverProfile.DefaultFolder == null)
            serverProfile.DefaultFolder = "";

        // For AmazonS3 the folder is lowercased, so "MyBucket" becomes "mybucket". For other types
        // "/" is appended unless the folder already ends in a path separator, so "docs" becomes
        // "docs/".
        if (serverProfile.DefaultFolder.Length > 0)
        {
            if (serverProfile.StorageType == StorageType.AmazonS3)
                serverProfile.DefaultFolder = serverProfile.DefaultFolder.ToLower();
            else
            {
                char lastchar = serverProfile.DefaultFolder[serverProfile.DefaultFolder.Length - 1];
                if (lastchar != Path.DirectorySeparatorChar && lastchar != Path.AltDirectorySeparatorChar)
                    serverProfile.DefaultFolder += Path.AltDirectorySeparatorChar;
            }
        }

        // The profile is tested before it is added, so a profile that fails the test is never
        // stored, and its message goes to the error toast.
        eError er = FTPAttachmentsSettings.TestServerProfile(serverProfile, Global.User(Context));
        if (er.Success)
        {
            er = ftps.AddFTPServer(serverProfile);
            if (er.Success)
            {
                // The whole settings object, now holding the new profile, replaces the
                // subscription's Data as XML. Business.Update then saves it for the current user.
                s.Data = landevo.utils.Serialize.ConvertToXML(ftps);

                eError er1 = Business.Update(s, ixrovikUser);
                er = er1;

                lbError.Text = Business.ErrorText(er1, Resources.Errors.SuccessAdd);
                if (lbError.Text != "")
                {
                    toast.Attributes.Add("style", "display:inline-block");
                }
                // After rebinding to the saved list, the last grid row is selected and the details
                // view is rebound to it in read-only mode.
                gridServerProfiles.DataBind();
                if (gridServerProfiles.Rows.Count > 0)
                    gridServerProfiles.SelectedIndex = gridServerProfiles.Rows.Count - 1;

                detailsViewProfile.DataBind();

                detailsViewProfile.ChangeMode(DetailsViewMode.ReadOnly);


                btnNewProfile.Enabled = Features.AreMultiplseServersAllowed(s, lbStatus, true);
            }
        }
        
        // This check runs whether or not the add above succeeded. er then holds the result of
        // the test, AddFTPServer or the save of the subscription.
        if (er.Success)
        {
            lbError.Text = Resources.Errors.SuccessAdd;
            toast.Attributes.Add("style", "display:inline-block");
        }
        else
        {
            lblErrorMsg.Text = er.ErrorMessage;
            if (lblErrorMsg.Text != "")
                toastError.Attributes.Add("style", "display:inline-block");
        }
    }


    protected void btnUpdateProfile_Click(object sender, EventArgs e)
    {
        detailsViewProfile.ChangeMode(DetailsViewMode.Edit);
    }
    protected void detailsViewProfile_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        try
        {
            e.Cancel = true;

            Customer ixrovikUser = Global.User(Context);
            string strID = hdnID.Value;
            Subscription s = Business.GetSubscriptionByID(strID);            

            FTPAttachmentsSettings ftps = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

            // With no grid row selected, SelectedDataKey is null and reading its Value throws. The
            // catch below then shows its generic message. The same key is passed to
            // UpdateFTPServer.
            ServerProfile serverProfile = ftps[(string)gridServerProfiles.SelectedDataKey.Value];
            if(serverProfile == null)
            {
                lblErrorMsg.Text = "Plese Select the profile Name";
                toastError.Attributes.Add("style", "display:block");
                return;
            }
            // The edit-template values are applied over the stored profile, which is then
            // normalized the same way as on insert.
            serverProfile = (ServerProfile)Business.View2Object(typeof(ServerProfile), e.NewValues, serverProfile);

            if (serverProfile.DefaultFolder == null)
                serverProfile.DefaultFolder = "";

            if (serverProfile.DefaultFolder.Length > 0)
            {
                if (serverProfile.StorageType == StorageType.AmazonS3)
                    serverProfile.DefaultFolder = serverProfile.DefaultFolder.ToLower();
                else
                {
                    char lastchar = serverProfile.DefaultFolder[serverProfile.DefaultFolder.Length - 1];
                    if (lastchar != Path.DirectorySeparatorChar && lastchar != Path.AltDirectorySeparatorChar)
                        serverProfile.DefaultFolder += Path.AltDirectorySeparatorChar;
                }
            }

            // Only a profile that passes the test is written. On failure the test's message fills
            // the error label, which the check below turns into a visible toast.
            eError er = FTPAttachmentsSettings.TestServerProfile(serverProfile, Global.User(Context));
            if (er.Success)
            {
                eError er1 = ftps.UpdateFTPServer((string)gridServerProfiles.SelectedDataKey.Value, serverProfile);

                // Failure is detected by comparing the ErrorCode names as strings; any other code
                // counts as success and the settings are saved.
                if (er1.ErrorCode.ToString() == ErrorCode.Failure.ToString())
                {
                    lblErrorMsg.Text = er1.ErrorMessage;
                    if (lblErrorMsg.Text != "")
                    {
                        toastError.Attributes.Add("style", "display:inline-block");
                    }
                }
                else
                {
                    s.Data = landevo.utils.Serialize.ConvertToXML(ftps);

                    eError er2 = Business.Update(s, ixrovikUser);
                    if (er2.Success)
                    {
                        lbError.Text = "Record was successfully updated to the system";
                        if (lbError.Text != "")
                        {
                            toast.Attributes.Add("style", "display:inline-block");
                        }
                    }
                    else
                    {
                        lblErrorMsg.Text = er2.ErrorMessage;
                        if (lblErrorMsg.Text != "")
                        {
                            toastError.Attributes.Add("style", "display:inline-block");
                        }
                    }


                    // Rebinding and the return to read-only mode happen whether or not the
                    // subscription save succeeded.
                    gridServerProfiles.DataBind();
                    detailsViewProfile.DataBind();
                    detailsViewProfile.ChangeMode(DetailsViewMode.ReadOnly);
                }
            }
            else
                lblErrorMsg.Text = er.ErrorMessage;
            if (lblErrorMsg.Text != "")
            {
                toastError.Attributes.Add("style", "display:inline-block");
            }
        }
        catch
        {
            // Any exception in the update ends here with one generic message, including the one
            // thrown when no profile is selected.
            lblErrorMsg.Text = "Please Select New Profile";
            toastError.Attributes.Add("style", "display:inline-block");
        }
    }

    protected void gridServerProfiles_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Cancelling keeps the grid from deleting through its data source. The profile is removed
        // from the settings by its "Name" key, and the settings are saved with the subscription.
        e.Cancel = true;

        Customer ixrovikUser = Global.User(Context);
        string strID = hdnID.Value;
        Subscription s = Business.GetSubscriptionByID(strID);

        FTPAttachmentsSettings ftps = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

        eError er = ftps.RemoveFTPServer((string)e.Keys["Name"]);
        if (er.ErrorCode.ToString() == ErrorCode.Failure.ToString())
        {
            lblErrorMsg.Text = er.ErrorMessage;
            toastError.Attributes.Add("style", "display:inline-block");
        }
        else
        {
            s.Data = landevo.utils.Serialize.ConvertToXML(ftps);

            eError er1 = Business.Update(s, ixrovikUser);
            if (er1.Success)
            {                
                lbError.Text = "Record was successfully deleted from the system";
                toast.Attributes.Add("style", "display:inline-block");
                // After a successful delete the first remaining profile is selected, and the New
                // button is checked again because the profile count dropped.
                SetDefaultProfile(0);

                btnNewProfile.Enabled = Features.AreMultiplseServersAllowed(s, lbStatus, true);
            }
            else
            {
                lblErrorMsg.Text = er1.ErrorMessage;
                toastError.Attributes.Add("style", "display:inline-block");
            }

            gridServerProfiles.DataBind();
            detailsViewProfile.DataBind();
            detailsViewProfile.ChangeMode(DetailsViewMode.ReadOnly);
        }

    }

    /// <summary>
    /// Reads the storage type from the edit or insert dropdown when it exists, otherwise from the
    /// read-only label. Returns "" when the details view has neither.
    /// </summary>
    private string SelectedStorageType
    {
        get
        {
            DropDownList e = (DropDownList)detailsViewProfile.FindControl("cmbStorageType");
            string sSelValue = "";
            if (e == null)
            {
                Label lbStorageType = (Label)detailsViewProfile.FindControl("lbStorageType");
                if (lbStorageType != null)
                    sSelValue = lbStorageType.Text;
            }
            else
                sSelValue = e.SelectedValue;

            return sSelValue;
        }
    }

    /// <summary>
    /// These are the row indexes of detailsViewProfile hidden for each storage type by
    /// cmbStorageType_SelectedIndexChanged; FTPS hides none.
    /// </summary>
    private static int[] s_arrLocal = new int[] { 2, 3, 4, 5, 6, 9, 10, 11 };
    private static int[] s_arrFTP = new int[] { 10, 11 };
    private static int[] s_arrFTPS = new int[] { };
    private static int[] s_arrSFTP = new int[] { 9, 10, 11 }; 
    private static int[] s_arrAmazonS3 = new int[] { 2, 5, 6, 9, 10, 11 };

	protected void cmbStorageType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This runs only when the details view has more than 8 rows. Every row is first made
        // visible again, so rows hidden for an earlier type come back. Then the selected type's
        // rows are hidden, so "SFTP" hides rows 9, 10 and 11. A type without a case keeps the
        // empty array and hides nothing.
        if (detailsViewProfile.Rows.Count > 8)
        {
            int[] arrRowsToHide = new int[0];
            switch (SelectedStorageType)
            {
                case "Local":
                    arrRowsToHide = s_arrLocal;
                    break;
                case "FTP":
                    arrRowsToHide = s_arrFTP;
                    break;
                case "FTPS":
                    arrRowsToHide = s_arrFTPS;
                    break;
                case "SFTP":
                    arrRowsToHide = s_arrSFTP;
                    break;
                case "AmazonS3":
                    arrRowsToHide = s_arrAmazonS3;
                    break;
            }

            for (int iRow = 0; iRow < detailsViewProfile.Rows.Count; iRow++)
                detailsViewProfile.Rows[iRow].Visible = true;

            if (m_bChangeLabel == true)
            {
                // For AmazonS3 the login, password and folder fields are relabelled as access key,
                // secret key and bucket name, with matching help text. Other types get the plain
                // labels back, but their help messages are left as they are.
                if (SelectedStorageType == "AmazonS3")
                {
                    Label lblLogin = (Label)detailsViewProfile.FindControl("lblLogin");
                    lblLogin.Text = "AWS Access Key Id:";

                    Label lblPassword = (Label)detailsViewProfile.FindControl("lblPassword");
                    lblPassword.Text = "AWS Secret Access Key:";

                    Label lblDefaultFolder = (Label)detailsViewProfile.FindControl("lblDefaultFolder");
                    lblDefaultFolder.Text = "Bucket Name:";

                    Help helpLogin = (Help)detailsViewProfile.FindControl("helpLogin");
                    helpLogin.HelpMessage = Resources.Help.AmazonAccessKeyID;

                    Help helpPassword = (Help)detailsViewProfile.FindControl("helpPassword");
                    helpPassword.HelpMessage = Resources.Help.AmazonSecretAccessKeyID;

                    Help helpFolder = (Help)detailsViewProfile.FindControl("helpFolder");
                    helpFolder.HelpMessage = Resources.Help.BucketName;
                }
                else
                {
                    Label lblLogin = (Label)detailsViewProfile.FindControl("lblLogin");
                    lblLogin.Text = "Login:";

                    Label lblPassword = (Label)detailsViewProfile.FindControl("lblPassword");
                    lblPassword.Text = "Password:";

                    Label lblDefaultFolder = (Label)detailsViewProfile.FindControl("lblDefaultFolder");
                    lblDefaultFolder.Text = "Default Folder:";
                }

            }

            for (int iCollapseRow = 0; iCollapseRow < arrRowsToHide.Length; iCollapseRow++)
                detailsViewProfile.Rows[arrRowsToHide[iCollapseRow]].Visible = false;
        }
    }
	
	protected void btnTestDirectory_Click(object sender, EventArgs e)
    {
        string strID = hdnID.Value;

        Subscription s = Business.GetSubscriptionByID(strID);
        FTPAttachmentsSettings ftps = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));

        // With no profile selected, the error toast is shown and the success toast hidden before
        // returning.
        if(gridServerProfiles.SelectedDataKey == null)
        {
            lblErrorMsg.Text = Resources.Messages.NoProfileSelected;
            if (lblErrorMsg.Text != "")
            {
                toastError.Attributes.Add("style", "display:inline-block");
                toast.Attributes.Add("style", "display:none");
                return;
            }
                
        }

        ServerProfile serverProfile = ftps[(string)gridServerProfiles.SelectedDataKey.Value];

        // The test's message, whether it reports success or failure, goes to lbError and the
        // success-style toast.
        lbError.Text = FTPAttachmentsSettings.TestServerProfile(serverProfile, Global.User(Context)).ErrorMessage;
        if (lbError.Text != "")
        {
            toast.Attributes.Add("style", "display:block");
        }
    }

    /// <summary>
    /// Binding rebuilds the rows, so the row visibility and labels for the storage type are applied
    /// again after every bind.
    /// </summary>
    protected void detailsViewProfile_DataBound(object sender, EventArgs e)
    {
        cmbStorageType_SelectedIndexChanged(sender, e);        
    }

    /// <summary>
    /// The SSL and AuthTLS checkboxes exclude each other. The sibling's ID is found by swapping
    /// that text in this one's ID, so "chkAuthTLS" becomes "chkSSL", and checking one clears the
    /// other.
    /// </summary>
    protected void chkAuthTLS_CheckedChanged(object sender, EventArgs e)
    {
        WebControl ctl = (WebControl)sender;
        CheckBox chkSSL = (CheckBox)ctl.Parent.FindControl(ctl.ID.Replace("AuthTLS", "SSL"));
        chkSSL.Checked = false;        
    }

    protected void chkSSL_CheckedChanged(object sender, EventArgs e)
    {
        WebControl ctl = (WebControl)sender;
        CheckBox chk = (CheckBox)ctl.Parent.FindControl(ctl.ID.Replace("SSL", "AuthTLS"));
        chk.Checked = false;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        Subscription s = Business.GetSubscriptionByID(hdnID.Value);
        FTPAttachmentsSettings ftps = (FTPAttachmentsSettings)Business.GetSettings(s, typeof(FTPAttachmentsSettings));

        // The radio-list value is parsed back into ProfileNotFoundAction by name; SaveSettings
        // then stores it with the subscription.
        ftps.ServerProfileNotFoundAction = (ProfileNotFoundAction)Enum.Parse(typeof(ProfileNotFoundAction), rdListNotFoundAction.SelectedValue);

        eError er = ftps.SaveSettings(s, Global.User(Context));
        if (er.ErrorCode == ErrorCode.Success)
            lbSaveError.Text = Resources.Errors.SuccessSettingsSaved;
        else
            lbSaveError.Text = er.ErrorMessage;
    }

    /// <summary>
    /// Rebinds the grid and selects row iIndex only if that row exists, otherwise the earlier
    /// selection stays. The details view is then rebound to whichever row is selected.
    /// </summary>
    private void SetDefaultProfile(int iIndex)
    {
        gridServerProfiles.DataBind();

        if (gridServerProfiles.Rows.Count > iIndex)
            gridServerProfiles.SelectedIndex = iIndex;

        detailsViewProfile.DataBind();
    }

    protected void cmbStorageType_DataBound(object sender, EventArgs e)
    {
        DropDownList ddlStorageType = (DropDownList)detailsViewProfile.FindControl("cmbStorageType");
        // In hosted applications the Local storage type is removed from the choices each time the
        // dropdown binds.
        if (ddlStorageType != null && Global.ApplicationType == ApplicationType.Hosted)
        {
            ddlStorageType.Items.Remove(ddlStorageType.Items.FindByValue("Local"));
        }
    }
}
