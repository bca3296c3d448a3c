/*
 * User control that lets a user pick files from a grid and send each one as a link or as an
 * attachment, with a link expiry date. On first load it stores the object ID and mail option from
 * the request, and takes a maximum file size and a default expiry date from the org's email
 * defaults. When the grid binds, client onclick handlers are wired to each row's attachment radio
 * and to the header radios, which receive the client IDs of every row. The link button validates
 * the expiry date, builds one GenerateLinks entry with a generated link for each selected row, and
 * passes the entries to client script as JSON.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Handlers;

using landevo.sforce.webapps;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code;


using System.Globalization;
using System.Web.Script.Serialization;
using Resources;

public partial class ftp_Attachments : System.Web.UI.UserControl
{
    /// <summary>
    /// Pattern for edDate and hdnExpiryDate. The date placed in each link entry uses Global's short
    /// date pattern instead.
    /// </summary>
    protected string m_strDateFormat = "MM-dd-yyyy";
    protected IFormatProvider m_formatProvider = new DateTimeFormatInfo();
    protected void Page_Load(object sender, EventArgs e)
    {          
        // Cleared on every request, so a message lasts only for the response that produced it.
        lbError.Text = "";
        if (!IsPostBack)
        {
            hdnObjectID.Value = Request["ID"];
            hdMailOption.Value = Request["MailOption"];
            // Settings are looked up by the OrgID request value; a null result falls back to the
            // defaults below.
            EmailDefaultSettings s1 = EmailDefaultSettings.GetSettings(Request["OrgID"]);
            if (s1 != null)
                hdMaxFileSize.Value = s1.MaxFileSize.ToString();
            else
                hdMaxFileSize.Value = "2";

            // Zero or negative LinkExpirationDays keeps the 30-day default; with 7, the expiry
            // becomes today plus 7 days.
            int days = 30; //Default days
            if (s1 != null && s1.LinkExpirationDays > 0)            
                days = s1.LinkExpirationDays;
            
            // Written as MM-dd-yyyy, matching m_strDateFormat, so btnLink_Click can parse it back.
            hdnExpiryDate.Value = edDate.Value = DateTime.Today.AddDays(days).ToString("MM-dd-yyyy");

            hdPackageName.Value =  Package.GetPackageName().ToString();
        }
    }
    /// <summary>
    /// These numeric values go into GenerateLinks.Action and from there into the JSON sent to
    /// client script: 0 sends the file as an attachment, 1 as a link.
    /// </summary>
    public enum eAction
    {
        SendAsAttachment = 0,
        SendAsLink = 1
    }
    protected void btnLink_Click(object sender, EventArgs e)
    {
        System.Collections.ArrayList arrLinks = new System.Collections.ArrayList();
        
        DateTime dtExpiryDate = new DateTime();
        try
        {            
            // edDate is a hidden field whose value comes from client script. ParseExact throws on
            // anything but MM-dd-yyyy, and the catch turns that into a message.
            dtExpiryDate = DateTime.ParseExact(edDate.Value, m_strDateFormat, m_formatProvider);             
            hdnExpiryDate.Value = dtExpiryDate.ToString(m_strDateFormat);
        }
        catch (System.Exception)
        {
            lbError.Text = "Invalid Date: " + HttpUtility.HtmlEncode(edDate.Value) + ". It should be in \"MM-dd-yyyy\" format.";
            // InitAttachControls is registered on every exit path, so client script runs it after
            // each response from this handler.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "InitAttachControls", "InitAttachControls()", true);
            return;
        }
        // Today itself is accepted; only earlier dates are rejected.
        if (dtExpiryDate < DateTime.Today)
        {
            lbError.Text = Resources.SendMail.ExpiryDateBeforeToday;
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "InitAttachControls", "InitAttachControls()", true);
            return;
        }
        try
        {
            if ((edDate.Value != null) && (edDate.Value != ""))
            {
                if ((dtExpiryDate - DateTime.Today).Days > -1)
                {
                    Boolean isAttachmentName = false;
                    if (grdAttachments.Rows.Count > 0)
                    {
                        // Only rows with the link or the attachment radio checked are collected;
                        // rows with neither are skipped.
                        for (int i = 0; i < grdAttachments.Rows.Count; i++)
                        {
                            RadioButton rdLink = (RadioButton)grdAttachments.Rows[i].Cells[0].FindControl("rdLink");
                            RadioButton rdAttachment = (RadioButton)grdAttachments.Rows[i].Cells[1].FindControl("rdAttachment");
                            if (rdLink.Checked || rdAttachment.Checked)
                            {
                                // Set before the data check. A checked row with insufficient data
                                // clears the flag, but any later valid checked row sets it again.
                                isAttachmentName = true;
                                HiddenField hdnAttachID = (HiddenField)grdAttachments.Rows[i].Cells[2].FindControl("hdnAttachmentID");
                                HiddenField hdnAttachVersion = (HiddenField)grdAttachments.Rows[i].Cells[2].FindControl("hdnAttachmentVersion");

                                string strAttachID = hdnAttachID.Value;
                                string strAttachVersion = hdnAttachVersion.Value;

                                Label lbAttachmentName = (Label)grdAttachments.Rows[i].Cells[2].FindControl("lbAttachment");
                                Label lbSize = (Label)grdAttachments.Rows[i].Cells[3].FindControl("lbSize");
                                HiddenField hdByteSize = (HiddenField)grdAttachments.Rows[i].Cells[3].FindControl("hdByteSize");

                                if (strAttachID != null && strAttachVersion != null && hdnExpiryDate.Value != null)
                                {
                                    GenerateLinks objLink = new GenerateLinks();
                                    objLink.AttachmentName = lbAttachmentName.Text;
                                    objLink.AttachmentId = hdnAttachID.Value;
                                    objLink.AttachmentVersion = hdnAttachVersion.Value;
                                    objLink.Size = lbSize.Text;
                                    // ExpiryDate here is display text in Global's short date
                                    // pattern, while the link request below uses the MM-dd-yyyy
                                    // hidden value.
                                    objLink.ExpiryDate = dtExpiryDate.ToString(landevo.sforce.webapp.code.Global.GlobalDateFormat.ShortDatePattern);
                                    objLink.Bytes = hdByteSize.Value;
                                    // If the link radio is checked the row is sent as a link;
                                    // otherwise it counts as an attachment.
                                    if (rdLink.Checked)
                                        objLink.Action = (int)eAction.SendAsLink;
                                    else
                                        objLink.Action = (int)eAction.SendAsAttachment;

                                    // The link is built from the attachment ID, its version, the
                                    // OrgID request value and the expiry string.
                                    string strLink = FTPAttachment.GetAttachmentLink(strAttachID, strAttachVersion, Request.Params["OrgID"], hdnExpiryDate.Value);
                                    objLink.AttachmentLink = strLink;

                                    arrLinks.Add(objLink);

                                }
                                else
                                {
                                    lbError.Text = Resources.SendMail.InsufficientData;
                                    isAttachmentName = false;
                                }
                            }
                        }

                        if (isAttachmentName)
                        {
                            // ArrayList.ToArray with the element type yields a typed array, which
                            // JavaScriptSerializer turns into a JSON array of objects.
                            GenerateLinks[] Links = (GenerateLinks[])arrLinks.ToArray(typeof(GenerateLinks));
                            
                            JavaScriptSerializer ser = new JavaScriptSerializer();
                            string JsonLinks = ser.Serialize(Links);
                            // The JSON is placed inside single quotes in the script call, and '1'
                            // is passed as OnGenerateLink's second argument.
                            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "AttachFiles", "OnGenerateLink('" + JsonLinks + "','1')", true);
                        }
                    }
                    else
                        lbError.Text = Resources.SendMail.NoAttachments;

                    // When no checked row produced an entry, this message replaces whatever the
                    // label held.
                    if (!isAttachmentName)
                        lbError.Text = Resources.SendMail.NoAttachmentSelected;
                }
                else
                    lbError.Text = Resources.SendMail.ExpiryDateBeforeToday;
            }
            else
                lbError.Text = Resources.SendMail.EmptyDateField;

            // Uses the same type and key as the early exits; ScriptManager ignores a second
            // registration with the same type and key.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "InitAttachControls", "InitAttachControls()", true);
        }
        catch (Exception ex)
        {
            // The string returned by Global.Log becomes the label text.
            lbError.Text = Global.Log(ex, true);
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "InitAttachControls", "InitAttachControls()", true);
        }
    }
    


protected void grdAttachments_DataBound(object sender, EventArgs e)
{
    // Nothing is wired when the grid has no rows.
    if (grdAttachments != null && grdAttachments.Rows != null && grdAttachments.Rows.Count > 0)
    {
        string rdNoneClientIDs = "";
        string rdLinkClientIDs = "";
        string rdAttachmentClientIDs = "";
        for (int i = 0; i < grdAttachments.Rows.Count; i++)
        {
            RadioButton rdNone = (RadioButton)grdAttachments.Rows[i].Cells[0].FindControl("rdNone");
            RadioButton rdLink = (RadioButton)grdAttachments.Rows[i].Cells[2].FindControl("rdLink");
            RadioButton rdAttachment = (RadioButton)grdAttachments.Rows[i].Cells[1].FindControl("rdAttachment");
            HiddenField hdByteSize = (HiddenField)grdAttachments.Rows[i].Cells[4].FindControl("hdByteSize");

             // OnAttach receives the row's attachment and link radio IDs, the max file size from
             // hdMaxFileSize and the file's byte size, all as quoted strings.
             rdAttachment.Attributes.Add("onclick", "OnAttach('" + rdAttachment.ClientID + "','" + rdLink.ClientID + "','" + hdMaxFileSize.Value + "','" + hdByteSize.Value + "')");
            // A mail option of "0" disables the attachment radio; any other value, including an
            // empty one, enables it.
            if (hdMailOption.Value != "0")
                rdAttachment.Enabled = true;
            else
                rdAttachment.Enabled = false;


            // Builds a semicolon-separated list of client IDs for each column. With two rows whose
            // none radios have IDs a and b, the list becomes "a;b".
            if (rdNoneClientIDs == "")
                rdNoneClientIDs = rdNone.ClientID;
            else
                rdNoneClientIDs = rdNoneClientIDs + ";" + rdNone.ClientID;
            if (rdLinkClientIDs == "")
                rdLinkClientIDs = rdLink.ClientID;
            else
                rdLinkClientIDs = rdLinkClientIDs + ";" + rdLink.ClientID;
            if (rdAttachmentClientIDs == "")
                rdAttachmentClientIDs = rdAttachment.ClientID;
            else
                rdAttachmentClientIDs = rdAttachmentClientIDs + ";" + rdAttachment.ClientID;
        }

        if (grdAttachments.Rows != null && grdAttachments.HeaderRow != null && grdAttachments.Rows.Count > 0)
        {
            RadioButton rdHeaderNone = (RadioButton)grdAttachments.HeaderRow.Cells[0].FindControl("rdHeaderNone");
            RadioButton rdHeaderLink = (RadioButton)grdAttachments.HeaderRow.Cells[1].FindControl("rdHeaderLink");
            RadioButton rdHeaderAttachment = (RadioButton)grdAttachments.HeaderRow.Cells[2].FindControl("rdHeaderAttachment");

            // Each header radio's handler receives the row count and its column's list with the
            // header's own client ID appended, for example "a;b;h".
            if (rdHeaderNone != null)
                rdHeaderNone.Attributes.Add("onclick", "rbHeaderClicked(this," + grdAttachments.Rows.Count + ",'" + rdNoneClientIDs + ";" + rdHeaderNone.ClientID + "')");


            if (rdHeaderLink != null)
                rdHeaderLink.Attributes.Add("onclick", "rbHeaderClicked(this," + grdAttachments.Rows.Count + ",'" + rdLinkClientIDs + ";" + rdHeaderLink.ClientID + "')");


            if (rdHeaderAttachment != null)
                rdHeaderAttachment.Attributes.Add("onclick", "rbHeaderClicked(this," + grdAttachments.Rows.Count + ",'" + rdAttachmentClientIDs + ";" + rdHeaderAttachment.ClientID + "')");
        }
    }
}

    protected System.Web.UI.WebControls.HiddenField hdnExpiryDate;
    protected System.Web.UI.WebControls.HiddenField hdnParentID;
    protected System.Web.UI.WebControls.HiddenField edDate;
    protected System.Web.UI.WebControls.HiddenField hdnObjectID;
    protected System.Web.UI.WebControls.HiddenField hdMailOption;
    protected System.Web.UI.WebControls.HiddenField hdMaxFileSize;
    protected System.Web.UI.WebControls.HiddenField hdPackageName;
    protected System.Web.UI.WebControls.ObjectDataSource odsFTPAttachments;
    protected System.Web.UI.HtmlControls.HtmlGenericControl toast;
    protected System.Web.UI.WebControls.Label lbError;
    protected System.Web.UI.HtmlControls.HtmlGenericControl rowServerProfiles;
    protected System.Web.UI.WebControls.Label lblExpiryDate;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Button btnSearchNew;
    protected System.Web.UI.WebControls.Button btnLinkNew;
    protected landevo.web.controls.ImageButton btnRefresh;
    protected System.Web.UI.UpdateProgress UpdateProgress1;
    protected System.Web.UI.WebControls.GridView grdAttachments;
}
