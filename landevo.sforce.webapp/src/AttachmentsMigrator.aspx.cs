/*
 * Drives a page where a licensed user finds Salesforce attachments and hands them to a migration
 * job. Page_Load looks for a Salesforce service in three places, in order: the hidden session
 * fields, then the ASP.NET session, then the migrator login saved in the customer's subscription
 * settings. It passes the service's session and org IDs to the search and merge-field controls. On
 * first load it creates a per-page migrator GUID, applies license rules through
 * UpdateControlsAsPerLicense and fills the object list through SalesforceLogin_OnSuccess. Retrieve
 * writes a filter string into hdCriteria, and the static web methods start, cancel and poll the
 * job keyed by that GUID.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;

using landevo.net;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.backup;

public class tools_AttachmentsMigrator : System.Web.UI.Page
{
    public bool HasToBeLandevoUser = true;
    public bool HasToBeLinkedAccount = true;
    /// <summary>
    /// When true, Authenticate requires the org to describe the FTP attachment object, and
    /// otherwise redirects to the login page.
    /// </summary>
    public bool FTPAttachmentsPackageRequired = true;
    /// <summary>
    /// Page_Load resolves this again on every request and it stays null if no source yields a
    /// service. Later handlers use it directly, so they depend on Page_Load having found one.
    /// </summary>
    protected SFService m_service = null;
    /// <summary>
    /// Set only by Authenticate: the scheme and authority of the API URL followed by a trailing
    /// slash.
    /// </summary>
    public string SFBaseUrl;

    protected ScriptManager ScriptManager;
    protected HtmlGenericControl tdTitle;
    protected UpdatePanel panelPage;
    protected UpdatePanel panelPurchase;
    protected Label lbPurcahseToUse;
    protected HtmlGenericControl toaststatus;
    protected Label lbStatus;
    protected Label lbParentError;
    protected Panel panelDisplayTool;
    protected UpdatePanel panelTool;
    protected landevo.controls.web.Help Help1;
    protected HiddenField hdAttachmentObject;
    protected ObjectDataSource LinkableObjects;
    protected DropDownList cmbLinkedObjects;
    protected landevo.controls.web.Help Help8;
    protected DropDownList cmbServerProfiles;
    protected RequiredFieldValidator reqServerProfile;
    protected ObjectDataSource ServerProfiles;
    protected landevo.controls.web.Help Help7;
    protected UpdatePanel UpdatePanel4;
    protected MergeFieldHelper MergeFieldHelper1;
    protected landevo.controls.web.Help Help2;
    protected UpdatePanel UpdatePanel3;
    protected TextBox edComment;
    protected CustomValidator cuvComment;
    protected landevo.controls.web.Help Help6;
    protected UpdatePanel UpdatePanel5;
    protected RequiredFieldValidator reqFolder;
    protected TextBox edFolder;
    protected landevo.controls.web.Help Help4;
    protected UpdatePanel UpdatePanel8;
    protected TextBox edLimit;
    protected RegularExpressionValidator reqLimit;
    protected CompareValidator compareLimitEval;
    protected CompareValidator compareLimitPurchased;
    protected UpdatePanel UpdatePanel2;
    protected controls_SearchCriteria criteriaAttachment;
    protected UpdatePanel UpdatePanel1;
    protected controls_SearchCriteria criteriaParent;
    protected UpdateProgress UpdateProgress2;
    protected UpdatePanel UpdatePanel9;
    protected Button buttonRetreive;
    protected Button buttonStart;
    protected Button buttonCancel;
    protected landevo.web.controls.ProgressBar progressOverview;
    protected landevo.web.controls.ProgressBar progressDetails;
    protected Label lbResult;
    protected ObjectDataSource SFAttachments;
    /// <summary>
    /// hdSFSessionID and hdnOrgID carry the Salesforce session across postbacks, so Page_Load can
    /// rebuild the service without the ASP.NET session.
    /// </summary>
    protected HiddenField hdSFSessionID;
    protected HiddenField hdnOrgID;
    /// <summary>
    /// Per-page job key, created once on first load; the client passes it to the migration web
    /// methods.
    /// </summary>
    protected HiddenField hdnMigratorID;
    protected HiddenField hdnSFBaseUrl;
    protected UpdatePanel UpdatePanel6;
    protected Label lbAttachmentsListCaption;
    protected GridView gridAttachments;
    protected HiddenField hdFillControls;
    /// <summary>
    /// Holds the filter string built by btnRetreive_Click, which is null when neither criteria
    /// control has text.
    /// </summary>
    protected HiddenField hdCriteria;
    protected HiddenField hdObjectType;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Messages are cleared on each request, so only errors raised in this request are shown.
        lbParentError.Text = "";
        lbPurcahseToUse.Text = "";

        lbStatus.Text = " Using this tool, the Salesforce attachments attached through Salesforce classic mode only can be migrated to FTP Attachments application." + "<br>";
        // The status toast shows only on the first GET; any postback hides it.
        if (!IsPostBack)
        {
            toaststatus.Attributes.Add("style", "display:inline-block");
        }
        else
        {
            toaststatus.Attributes.Add("style", "display:none");
        }
        // First source: the API URL from the ASP.NET session, plus the session ID and org ID kept
        // in hidden fields.
        m_service = SFService.GetServiceFromSession((string)Session["SFUrl"], hdSFSessionID.Value, hdnOrgID.Value);
        if (m_service == null)
        {
            // Second source: a session ID in the ASP.NET session. On success the hidden fields are
            // refreshed, so later postbacks take the first path.
            if (Session["SFSessionID"] != null)
            {
                m_service = SFService.GetService(Session);
                if (m_service != null)
                {
                    hdSFSessionID.Value = m_service.Service.SessionHeaderValue.sessionId;
                    hdnOrgID.Value = m_service.OrgID;
                }
            }
            // this is used when there is no session
            if(m_service == null)
            {
                // Third source: a login with the Salesforce user profile saved in the customer's
                // migrator subscription settings. Authenticate then stores the org, URL and
                // session, or redirects to the login page.
                landevo.sforce.webapps.Customer cust = Global.User(this.Context);
                if (cust != null)
                {
                    landevo.sforce.webapps.Subscription subProduct = Business.GetSubscription(cust, (int)Products.FTPAttachmentsMigrator);
                    if (subProduct != null)
                    {
                        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(subProduct.ID, typeof(FTPAttachmentsSettings));
                        if (settings != null)
                        {
                            try
                            {
                                // Any exception here, including one from a null service on the
                                // next line, leaves its logged message in lbParentError;
                                // Authenticate is still called afterwards.
                                m_service = SFService.GetService(settings.MigratorSettings.SalesforceUserProfile.Login, settings.MigratorSettings.SalesforceUserProfile.Password);
                                hdSFSessionID.Value = m_service.Service.SessionHeaderValue.sessionId;
                                hdnOrgID.Value = m_service.OrgID;
                            }
                            catch (Exception ex)
                            {
                                lbParentError.Text = Global.Log(ex, true);
                            }
                            Authenticate(m_service);
                        }
                    }
                }
            }
        }
        if (m_service != null)
        {
            // The criteria controls and the merge field helper need the live session and org to
            // query object metadata.
            criteriaAttachment.SFSessionID = criteriaParent.SFSessionID = MergeFieldHelper1.SFSessionID = m_service.Service.SessionHeaderValue.sessionId;
            criteriaAttachment.OrgID = criteriaParent.OrgID = MergeFieldHelper1.OrgID = m_service.OrgID;
            // The API name of the FTP attachment object depends on the installed package name, so
            // it is resolved from the current service.
            hdAttachmentObject.Value = Package.GetAPIName(ObjectName.FTPAttachment, m_service.Package.Name);
        }

        // Runs on every request, so the parent criteria control and the hidden object type follow
        // the current selection.
        criteriaParent.ObjectType = hdObjectType.Value = cmbLinkedObjects.SelectedValue;
        
        // First real load only: create the job key if it is absent, apply license limits, then
        // load the object list.
        if (!IsPostBack && !IsCallback)
        {
            MergeFieldHelper1.TargetControlClientID = edFolder.ClientID;
            // The GUID lives in a hidden field, so it survives postbacks and keeps identifying
            // this page's migration job.
            if (hdnMigratorID.Value.Length == 0)
                hdnMigratorID.Value = Guid.NewGuid().ToString();
            UpdateControlsAsPerLicense();
            SalesforceLogin_OnSuccess();
        }
    }

    /// <summary>
    /// Returns true after storing the org ID, API URL and session ID in the ASP.NET session and
    /// setting SFBaseUrl. A missing org ID or, when required, a missing FTP attachment object leads
    /// to a redirect to the login page, with this URL as ReturnUrl. Because the redirect ends the
    /// response, callers normally never see false.
    /// </summary>
    protected bool Authenticate(SFService service)
    {
        string strOrgID = SFBusiness.GetOrgID(service);
        if (strOrgID != null)
        {
            SFBusiness.ObjectModel objectModel = null;

            if (FTPAttachmentsPackageRequired)
            {
                try
                {
                    // Any error while describing the object is treated the same as the object
                    // being absent.
                    objectModel = SFBusiness.GetObjectModel(service, Package.GetAPIName(ObjectName.FTPAttachment, service.Package.Name), false);
                }
                catch (Exception) { }

                if (objectModel == null)
                {
                    Response.Redirect(Request.ApplicationPath + "/tools/SalesforceLogin.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl) + "&MessageID=Migrator", true);
                    return false;
                }

            }
            Session["OrgID"] = strOrgID;        
            Session["SFUrl"] = service.Service.Url;
            Session["SFSessionID"] = service.Service.SessionHeaderValue.sessionId;
            Uri uri = new Uri(service.Service.Url);
            // Keeps only the scheme and authority and drops the API path.
            SFBaseUrl = uri.Scheme + Uri.SchemeDelimiter + uri.Authority + "/";
            return true;
        }
        Response.Redirect(Request.ApplicationPath + "/tools/SalesforceLogin.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl) + "&MessageID=Migrator", true);
        return false;

    }

    /// <summary>
    /// Sets panel visibility, the limit validators and the lbPurcahseToUse messages from two
    /// subscriptions: the migrator product and the FTPAttachmentsServer product. Messages build up
    /// in this order: missing, expired or evaluation status, then expiring soon, then the server
    /// requirement.
    /// </summary>
    protected void UpdateControlsAsPerLicense()
    {
        landevo.sforce.webapps.Customer cust = Global.User(this.Context);
        landevo.sforce.webapps.Subscription subProduct = null;
        if (cust != null)
            subProduct = Business.GetSubscription(cust.ID, (int)Products.FTPAttachmentsMigrator);

        // No migrator subscription: the tool is hidden, the purchase prompt is shown, and no
        // further checks run.
        if (subProduct == null)
        {
            panelTool.Visible = false;
            panelPurchase.Visible = true;
            lbPurcahseToUse.Text = Resources.Status.PurchaseMigrator;
        }
        else
        {
            if (subProduct.ExpiresOn < DateTime.Today)
            {
                panelTool.Visible = false;
                panelPurchase.Visible = true;
                lbPurcahseToUse.Text = Resources.Status.RenewMigrator;
            }
            else if (subProduct.IsEval)
            {
                // Evaluation: the purchase panel stays visible. Once used records reach the
                // maximum, e.g. 100 of 100, the tool is hidden and disabled.
                panelPurchase.Visible = true;
                if (subProduct.UsedRecords >= subProduct.MaxRecords)
                {
                    lbPurcahseToUse.Text = string.Format(Resources.Status.ExceededMaxMigrationRecords, subProduct.UsedRecords, subProduct.MaxRecords);
                    panelTool.Visible = false;
                    panelDisplayTool.Enabled = false;
                }
                else
                    lbPurcahseToUse.Text = string.Format(Resources.Status.EvaluateMigrator, subProduct.UsedRecords, subProduct.MaxRecords);

                // Evaluation and paid subscriptions each enable one of the two limit validators,
                // so edLimit is checked against a different bound in each case.
                compareLimitEval.Enabled = true;
                compareLimitPurchased.Enabled = false;
            }
            else
            {
                panelPurchase.Visible = false;
                compareLimitEval.Enabled = false;
                compareLimitPurchased.Enabled = true;
            }
            // Days are counted on dates only. With 5 days left the warning reads "5 days" and with
            // 1 day it reads "1 day"; an expired subscription gives zero or negative days and also
            // triggers it.
            TimeSpan timeRemaining = subProduct.ExpiresOn.Date - DateTime.Today.Date;
            if (timeRemaining.Days <= 30)
            {
                panelPurchase.Visible = true;
                if (lbPurcahseToUse.Text.Length > 0) lbPurcahseToUse.Text += "<br />";
                lbPurcahseToUse.Text += string.Format(Resources.Status.MigratorSubscriptionExpiring, timeRemaining.Days + (timeRemaining.Days > 1 ? " days" : " day"));
            }

            // now check if the user has pro license
            landevo.sforce.webapps.Subscription subProServer = Business.GetSubscription(cust.ID, (int)Products.FTPAttachmentsServer);
            // Without a current server subscription the tool is hidden, even for paid migrator
            // users. Any earlier message is wrapped together with the requirement in a two-item
            // list.
            if (subProServer == null || subProServer.ExpiresOn < DateTime.Today)
            {
                if (lbPurcahseToUse.Text.Length > 0)
                    lbPurcahseToUse.Text = "<ul><li>" + lbPurcahseToUse.Text + "</li><li>" + Resources.Messages.MigratorRequiresPro + "</li></ul>";
                else
                    lbPurcahseToUse.Text = Resources.Messages.MigratorRequiresPro;

                panelPurchase.Visible = true;
                panelTool.Visible = false;
                panelDisplayTool.Enabled = false;
            }

        }
    }

    /// <summary>
    /// Enables the tool only when the logged-in customer's org equals the org that Authenticate
    /// stored in the session. It then sets the record base URL, loads the attachment fields and the
    /// linkable objects, and selects the first object.
    /// </summary>
    void SalesforceLogin_OnSuccess()
    {
        landevo.sforce.webapps.Customer cust = Global.User(this.Context);
        
        if (cust == null)
        {
            lbParentError.Text = Resources.Errors.UsersNotSpecified;
            return;
        }
        else if (cust.OrgID == (string)Session["OrgID"])
        {
            landevo.sforce.webapps.Subscription subProduct = Business.GetSubscription(cust.ID, (int)Products.FTPAttachmentsMigrator);
            if (subProduct != null)
            {
                if (subProduct.IsEval)
                {
                    // An evaluation enables the tool while used records do not exceed the maximum.
                    if (subProduct.UsedRecords <= subProduct.MaxRecords)
                    {
                        panelDisplayTool.Enabled = true;
                    }
                    else
                    {
                        lbParentError.Text = Resources.Errors.NoSettingsFound;
                    }
                }
                else
                {
                    panelDisplayTool.Enabled = true;
                }
                    
            }
            
        }
        else
            lbParentError.Text = Resources.Status.OnlyLinkedAccountAllowed;

        // Reads the panel's final state, which UpdateControlsAsPerLicense may already have set to
        // disabled earlier in the same request.
        if (panelDisplayTool.Enabled)
        {
            Uri uri = new Uri(m_service.Service.Url);
            // Replaces "-api." in the API host with "." and forces https to form the base URL for
            // record links.
            hdnSFBaseUrl.Value = "https://" + uri.Host.Replace("-api.", ".") + "/";
            criteriaAttachment.RefreshControl(m_service, "Attachment");
            GetLinkableObjects(m_service, cust);
            // Called directly with a null EventArgs to load the parent criteria and saved defaults
            // for the initially selected object.
            cmbLinkedObjects_SelectedIndexChanged(this, null);
        }

    }

    /// <summary>
    /// Builds the attachment filter. With parent criteria, it collects the IDs of matching parents
    /// and restricts ParentId to them, joined with AND to any attachment criteria. Otherwise it
    /// uses the attachment criteria alone, or null when there are none. For example, parents a and
    /// b with attachment criteria X give " ParentId IN( 'a','b' ) AND (X) ".
    /// </summary>
    protected void btnRetreive_Click(object sender, EventArgs e)
    {
        gridAttachments.DataSourceID = SFAttachments.ID;

        string strObjecttCriteria = criteriaParent.Criteria;
        string strIDs = null;
        string strAttCriteria = criteriaAttachment.Criteria;
        string strCriteria = null;
        if (strObjecttCriteria != null && strObjecttCriteria.Length > 0)
        {
            StringBuilder strIDBuilder = new StringBuilder();
            string strSOQL = string.Format("Select Id From {0} Where {1}", cmbLinkedObjects.SelectedValue, strObjecttCriteria);
            landevo.sforce.webapp.Sforce.QueryResult qr = m_service.Service.query(strSOQL);
            while (qr.size > 0)
            {
                foreach (landevo.sforce.webapp.Sforce.sObject sobj in qr.records)
                    strIDBuilder.Append("'" + SFBusiness.GetValue(sobj.Any, "Id") + "',");
                // queryMore is followed until done, so parents beyond the first batch are
                // included.
                if (!qr.done)
                    qr = m_service.Service.queryMore(qr.queryLocator);
                else
                    break;
            }

            strIDs = strIDBuilder.ToString().TrimEnd(',');
            // When no parent matches, the result is IN( '' ), which matches no attachment instead
            // of dropping the parent filter.
            if (strIDs.Trim().Length == 0)
                strIDs = "''";

            if ((strAttCriteria != null && strAttCriteria.Length > 0))
            {
                strCriteria = " ParentId IN( " + strIDs + " ) AND (" + strAttCriteria + ") ";
            }
            else
                strCriteria = " ParentId IN( " + strIDs + " )";

        }
        else if (strAttCriteria != null && strAttCriteria.Length > 0)
        {
            strCriteria = strAttCriteria;
        }

        hdCriteria.Value = strCriteria;
        try
        {
            // License rules are applied again before the grid is shown, so the panels and limit
            // validators match the current subscription.
            UpdateControlsAsPerLicense();
            gridAttachments.Visible = true;
        }
        catch (Exception ex)
        {
            Global.Log(ex, true);
            throw ex.InnerException;
        }

        

    }
    
    /// <summary>
    /// Start is enabled only when at least one row is rendered, and the caption reports that same
    /// count.
    /// </summary>
    protected void gridAttachments_DataBound(object sender, EventArgs e)
    {
        if (gridAttachments.Rows.Count <= 0)
            buttonStart.Enabled = false;
        else
            buttonStart.Enabled = true;

        lbAttachmentsListCaption.Text = gridAttachments.Rows.Count + " records found";
    }
    protected void cmbServerProfiles_DataBound(object sender, EventArgs e)
    {
        // With exactly two items, the second one is selected automatically.
        if (cmbServerProfiles.Items.Count == 2)
            cmbServerProfiles.SelectedIndex = 1;
    }

    /// <summary>
    /// Replaces the object list with the objects that can be searched for the FTP attachment
    /// object; a null array or null entries add nothing.
    /// </summary>
    protected void GetLinkableObjects(SFService service, landevo.sforce.webapps.Customer cust)
    {
        AttachFTPLink linkAction = new AttachFTPLink();

        ListItem[] items = linkAction.GetSearchableObjects(service, Package.GetAPIName(ObjectName.FTPAttachment, service.Package.Name));
        if (cmbLinkedObjects.Items.Count > 0)
            cmbLinkedObjects.Items.Clear();
        for (int i = 0; (items != null && i < items.Length); i++)
        {
            if (items[i] != null)
                cmbLinkedObjects.Items.Add(items[i]);
        }
    }

    /// <summary>
    /// Refreshes the parent criteria and merge fields for the selected object, then fills comment,
    /// folder and limit from the defaults saved for it. Without defaults only the folder is
    /// cleared, and comment and limit keep their text. It reads sub.ID, so the user must have a
    /// migrator subscription.
    /// </summary>
    protected void cmbLinkedObjects_SelectedIndexChanged(object sender, EventArgs e)
    {
        criteriaParent.RefreshControl(m_service, cmbLinkedObjects.SelectedValue);
        landevo.sforce.webapps.Subscription sub = Business.GetSubscription(Global.User(this.Context), (int)Products.FTPAttachmentsMigrator);
        MergeFieldHelper1.Object = cmbLinkedObjects.SelectedValue;
        ObjectMigrationDefaults def = MigratorSettings.GetObjectDefaults(sub.ID, cmbLinkedObjects.SelectedValue);
        if (def != null)
        {
            edComment.Text = def.Comment;
            edFolder.Text = def.Folder;
            edLimit.Text = def.Limit.ToString();
        }
        else
            edFolder.Text = "";
    }

    // The Start and Cancel buttons and the progress bars call these with the page's migrator ID
    // (hdnMigratorID): the Retrieve step has left the attachments found on that job (SFAttachment.GetSFAttachments).
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string StartMigration(string strMigratorID)
    {
        // Returns the job's error message text to the calling client script.
        return MigratorData.StartMigration(strMigratorID).ErrorMessage;
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string CancelMigration(string strMigratorID)
    {
        return MigratorData.CancelMigration(strMigratorID).ErrorMessage;
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static MigrationProgress GetMigrationProgress(string strMigratorID)
    {
        // The returned progress object is serialized back to the polling client.
        return MigratorData.GetMigrationProgress(strMigratorID);
    }

    protected void ScriptManager_AsyncPostBackError(object sender, AsyncPostBackErrorEventArgs e)
    {
        // The error reported to the async client joins the exception message and its inner message
        // with a blank line; the exception is also logged.
        ScriptManager.AsyncPostBackErrorMessage = e.Exception.Message;
        if (e.Exception.InnerException != null)
            ScriptManager.AsyncPostBackErrorMessage = ScriptManager.AsyncPostBackErrorMessage + "\n\n" + e.Exception.InnerException.Message;
        Global.Log(e.Exception, true);
    }

    

    
    

}
