/*
 * Serves a grid of attachment records for a case or a solution in a self-service portal. A first
 * request without SSPParams runs IsUserAuthorized, which checks a cookie carried in a request
 * parameter against the organization ID and a Salesforce self-service user, then redirects to the
 * same URL with the organization, a portal flag and an encrypted session appended. The request
 * carrying SSPParams gets the service from the context and shows the grid panel. The XML data
 * source then builds the grid columns from the package's related-list layout and the stored portal
 * settings, queries the attachments and passes them on as an XML string of attributes.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.sforce.tooling;
using landevo.sforce.webapp.Sforce;
using landevo.platform;
using landevo.utils;
using landevo.sforce.webapps;

public partial class SelfServicePortal : System.Web.UI.Page
{
    /// <summary>
    /// Held per page instance so the data source can reuse a service that Page_Load already
    /// obtained instead of fetching it again.
    /// </summary>
    private SFService m_serviceSalesforce = null;

    protected void XmlDataSource_Load(object sender, EventArgs e)
    {
        XmlDataSource ds = (XmlDataSource)sender;
        // An empty list is set first, so if any step below throws or returns early, the grid binds
        // to no rows.
        ds.Data = "<?xml version=\"1.0\" standalone=\"yes\"?><ArrayOfsObjects></ArrayOfsObjects>";
        try
        {
            lnkPoweredBy.CssClass = "PoweredBy";
            lnkPoweredBy.Text = "Powered by Examplesoft";
            lnkPoweredBy.NavigateUrl = "https://www.examplesoft.example";
            lnkPoweredBy.Target = "_blank";

            Business objBusiness = new Business();
            string strFields = "Id, Name";
            StringBuilder columns = null;

            m_serviceSalesforce = m_serviceSalesforce ?? SFService.GetService(this.Context);
            PackageName packageName = m_serviceSalesforce.Package.Name;

            string strOrgID = Request.Params["OrgID"];
            Customer customer = Global.User(strOrgID);
            Subscription subscription = Products.GetSubsription(customer, Products.FTPAppCodes);
            FTPAttachmentsSettings settings = null;
            if (subscription != null)
            {
                settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
                // A missing settings object is reported in lbNoAccess and hides the grid.
                if (settings == null)
                {
                    lbNoAccess.Text = Resources.Errors.NoSettingsFound;
                    GridViewAttachments.Visible = false;
                }
            }

            // The column setup runs only while the grid holds just its three fixed columns, whose
            // visibility follows the view, update and delete rights, so dynamic columns are added
            // once.
            if (GridViewAttachments.Columns.Count == 3)
            {
                // The related-list layout of the attachment object on Case supplies the columns to
                // show.
                RelatedList relatedList = SFBusiness.GetRelatedList(m_serviceSalesforce, "Case", Package.GetAPIName(ObjectName.FTPAttachment, packageName));
                // FieldName equal to the package's Case field means the list belongs to a case;
                // any other value is treated as a solution. If the matching view setting is None,
                // the method returns with the empty list already in place.
                if (Request.Params["FieldName"] == Package.GetAPIName(FieldName.Case, packageName))
                {
                    if (settings.SSPSetting.ViewCase == AttachmentList.None)
                    {
                        lbNoAccess.Text = Resources.Status.AttachmentsDisplayNone;
                        return;
                    }
                }
                else
                {
                    if (settings.SSPSetting.ViewSolution == AttachmentList.None)
                    {
                        lbNoAccess.Text = Resources.Status.AttachmentsDisplayNone;
                        return;
                    }
                }

                //Add attachment option only is allowwed to Cases.                
                if (Request.Params["FieldName"] == Package.GetAPIName(FieldName.Case, packageName))
                    btnAddAttachment.Visible = settings.SelfServiceProfile.CanUserCreate;
                else
                    btnAddAttachment.Visible = false;

                // For cases the three fixed columns follow the self-service profile rights; for
                // solutions only viewing can be allowed, and update and delete stay hidden.
                if (Request.Params["FieldName"] == Package.GetAPIName(FieldName.Case, packageName))
                    GridViewAttachments.Columns[0].Visible = settings.SelfServiceProfile.CanUserView;
                else
                    GridViewAttachments.Columns[0].Visible = settings.SSPSetting.AllowViewAttachmentForSolution;

                if (Request.Params["FieldName"] == Package.GetAPIName(FieldName.Case, packageName))
                    GridViewAttachments.Columns[1].Visible = settings.SelfServiceProfile.CanUserUpdate;
                else
                    GridViewAttachments.Columns[1].Visible = false;

                if (Request.Params["FieldName"] == Package.GetAPIName(FieldName.Case, packageName))
                    GridViewAttachments.Columns[2].Visible = settings.SelfServiceProfile.CanUserDelete;
                else
                    GridViewAttachments.Columns[2].Visible = false;

                if (relatedList != null)
                {
                    columns = new StringBuilder(string.Format("Id,{0},", Package.GetAPIName(FieldName.LastVersionID, packageName)));
                    foreach (RelatedListColumn relatedListColumn in relatedList.columns)
                    {
                        // Each related-list column other than Id becomes a bound field whose data
                        // field is the column's name and whose header is its label.
                        if (relatedListColumn.field != "Id")
                        {
                            columns.Append(relatedListColumn.field);
                            columns.Append(",");
                            BoundField boundField = new BoundField();
                            boundField.DataField = relatedListColumn.name;
                            boundField.HeaderText = relatedListColumn.label;
                            GridViewAttachments.Columns.Add(boundField);
                        }
                    }
                    strFields = columns.ToString().TrimEnd(new char[] { ',' });
                }
                else
                {
                    // Without a related-list layout the grid falls back to a single Name column.
                    BoundField boundField = new BoundField();
                    boundField.DataField = "Name";
                    boundField.HeaderText = "Name";
                    GridViewAttachments.Columns.Add(boundField);
                }
            }

            Session["FieldValue"] = Request.Params["FieldValue"];

            // The attachment object's model supplies both the queryable field list for the query
            // and the field types used to format values below.
            SFBusiness.ObjectModel objectModelAttachment = SFBusiness.GetObjectModel(m_serviceSalesforce, Package.GetAPIName(ObjectName.FTPAttachment, packageName));
            sObject[] records = objBusiness.GetAttachments(m_serviceSalesforce.Service.Url, m_serviceSalesforce.Service.SessionHeaderValue.sessionId, Request.Params["FieldName"], Request.Params["FieldValue"], objectModelAttachment.QueryableFieldsList, settings);

            columns = new StringBuilder("<?xml version=\"1.0\" standalone=\"yes\"?>");
            columns.Append("<ArrayOfsObjects>");
            // Each record becomes one sObject element whose attributes are the record's fields,
            // named by each element's local name, so the bound fields bind by attribute name.
            if (records != null)
            {
                foreach (sObject rest in records)
                {
                    columns.Append("<sObject ");
                    foreach (XmlElement xEle in rest.Any)
                    {
                        string value = xEle.InnerText;
                        Field field = objectModelAttachment[xEle.LocalName];
                        if (field != null)
                        {
                            // Date and date-time values are reformatted with the current culture's
                            // short date pattern; a value that does not parse is kept as it
                            // arrived.
                            switch (field.type)
                            {
                                case fieldType.datetime:
                                case fieldType.date:
                                    try
                                    {
                                        value = DateTime.Parse(value).ToString("d");
                                    }
                                    catch (Exception) { }
                                    break;
                             }
                        }
                        // HTML encoding escapes quotes, ampersands and angle brackets, so a value
                        // cannot break the attribute syntax of the XML being built.
                        columns.Append(xEle.LocalName + "=\"" + HttpUtility.HtmlEncode(value) + "\" ");
                    }
                    columns.Append(" />");
                }
            }
            columns.Append("</ArrayOfsObjects>");
            ds.Data = columns.ToString();
        }
        catch (Exception ex)
        {
            // Any failure is logged and its text shown, while the grid keeps the empty list set at
            // the start.
            lbError.Text = Global.Log(ex, true);
        }
    }

    /// <summary>
    /// Returns true only when a matching self-service user is found. Each failing branch either
    /// sets its own message and returns early or falls through to the generic init-failure message
    /// at the end.
    /// </summary>
    protected bool IsUserAuthorized(out string strError)
    {
        try
        {
            SFService sforce = null;

            // All three must hold: the cookie-carrying parameter is present, and FieldValue is
            // present with at least 15 characters.
            if (Request.Params["IXROVIK__VIEWSTATE"] != null &&
                Request.Params["FieldValue"] != null &&
                Request.Params["FieldValue"].Length >= 15)
            {
                // The parameter's value is parsed into a table of cookies, and only csssid_Client
                // is read from it.
                Hashtable cookies = Global.GetCookies(Request.Params["IXROVIK__VIEWSTATE"]);

                if (cookies["csssid_Client"] != null)
                {
                    string csssid_client = (string)cookies["csssid_Client"];

                    // A 22-character value is split in two halves: characters 0 to 10 become the
                    // user ID, and the last 11 characters must appear somewhere in the OrgID
                    // parameter. A missing OrgID makes IndexOf throw, which the outer catch logs
                    // before the init-failure message is returned.
                    if (csssid_client.Length == 22)
                    {
                        string username = "";
                        string user_id = csssid_client.Substring(0, 11);
                        string org_id = Request.Params["OrgID"];
                        string orgIDEncrypted = csssid_client.Substring(11); //Remaining 

                        if (org_id.IndexOf(orgIDEncrypted) < 0)
                        {
                            strError = Resources.Features.InitFailure;
                            Global.Log("Organization incorrect.");
                            return false;
                        }
                        
                        try
                        {
                            // If getting the service throws, the method returns at once with the
                            // logged exception text as its message.
                            sforce = SFService.GetService(this.Context);
                        }
                        catch (Exception ex)
                        {
                            strError = Global.Log(ex, true);
                            return false;
                        }

                        Customer customer = Global.User(org_id);
                        if (customer == null)
                        {
                            strError = String.Format(Resources.Status.NoAccount, 1, org_id, "", Global.LiveWebApplication);
                            Global.Log("Customer account not found.");
                            return false;
                        }

                        // When the feature check fails it fills strError itself, so that text is
                        // what the caller shows.
                        Subscription subscription = Business.GetSubscription(customer, 2);
                        if (!Features.IsFeatureAvailable(subscription, Features.Feature.SelfServicePortal, out strError, true))
                        {
                            Global.Log("Feature not available.");
                            return false;
                        }

                        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));

                        //Verify session in salesforce.
                        if (sforce != null)
                        {
                            sObject record = null;
                            if (username != null && username.Length > 0)
                            {
                                sObject[] records = SFBusiness.Query(sforce, String.Format("Select Id, Name From SelfServiceUser Where Username = '{0}'", username));
                                if (records.Length == 1)
                                    record = records[0];
                            }
                            else
                            {
                                // All self-service users are read, and the first whose Id contains
                                // the 11-character user ID is taken.
                                sObject[] records = SFBusiness.Query(sforce, "Select Id, Name From SelfServiceUser");
                                foreach (sObject rec in records)
                                {
                                    if (rec.Id.Contains(user_id))
                                    {
                                        record = rec;
                                        break;
                                    }
                                }
                            }

                            if (record != null)
                            {
                                // The Id is read again from the record's field elements and must
                                // contain the user ID before anything is written to the session.
                                string id = SFBusiness.GetValue(record.Any, "Id");
                                if (id.Contains(user_id))
                                {
                                    // An explicit SSPUser parameter takes precedence over the
                                    // record's Name; OrgID is saved too so Page_Load can append it
                                    // to the redirect URL.
                                    if (Request.Params["SSPUser"] != null &&
                                        Request.Params["SSPUser"].Length > 0)
                                        Session["SSPUser"] = Request.Params["SSPUser"];
                                    else
                                        Session["SSPUser"] = SFBusiness.GetValue(record.Any, "Name");
                                    Session["OrgID"] = org_id;
                                    strError = "";
                                    return true;
                                }
                                else
                                {
                                    Global.Log("Security record [{0}] is not matching with [{1}].", user_id, id);
                                }
                            }
                            else
                                Global.Log("Security record [{0}] could not be found.", username);
                        }
                        else
                        {
                            // Reached only when the service came back null rather than throwing;
                            // the message is the missing-settings text with the subscription's
                            // values filled in.
                            strError = Features.ReplaceFieldValues(Context, subscription, Features.Feature.SelfServicePortal, Resources.Features.MissingSalesforceSettings, Features.eProduct.FTPAttachmentsPro);
                            Global.Log("Service could not be started.");
                            return false;
                        }
                    }
                    else
                        Global.Log("Organization length incorrect.");
                }
                else
                    Global.Log("Organization not found.");
            }
            else
                Global.Log("View state not found.");
        }
        catch (Exception e)
        {
            Global.Log(e, true);
        }

        strError = Resources.Features.InitFailure;
        return false;
    }

    /// <summary>
    /// Two steps on first requests: without SSPParams the caller is authorized and redirected to
    /// the same URL with the session data appended; with SSPParams the page only checks that a
    /// service is available and shows the grid. Postbacks do nothing here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string strError = "";

        if (!IsPostBack)
        {
            if (Request.Params["SSPParams"] == null)
            {
                if (IsUserAuthorized(out strError))
                {
                    //Save all data in a session
                    string newUrl = Request.RawUrl + "&OrgID=" + Session["OrgID"] + "&SelfServicePortal=true&SSPParams="+ HttpUtility.UrlEncode(SFBusiness.GetEncryptedSFSession(Session));
                    // Redirect with true ends this request; the following request takes the
                    // SSPParams branch.
                    Response.Redirect(newUrl, true);
                }
                else
                {
                    lbNoAccess.Text = strError;
                }
            }
            else
            {
                m_serviceSalesforce = SFService.GetService(this.Context);
                if (m_serviceSalesforce != null)
                {
                    int width = 500;
                    GridViewAttachments.Width = new Unit((double)width, UnitType.Pixel);
                    UpdatePanelViewAttachments.Visible = true;                    
                }
                else
                {
                    Global.Log("Service info not found in the session");
                    // A null service on the SSPParams request is reported as an expired portal
                    // session.
                    lbNoAccess.Text = Resources.Status.SelfPortalSessionExpired;
                }
            }
        }
    }
    protected void GridViewAttachments_PreRender(object sender, EventArgs e)
    {
    }

    protected void btnRefresh_Click(object sender, EventArgs e)
    {
        // Rebinds the grid from the data source, whose XML was rebuilt by its Load handler earlier
        // in this same request.
        GridViewAttachments.DataBind();
    }
}
