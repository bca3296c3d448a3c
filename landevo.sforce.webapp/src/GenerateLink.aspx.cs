/*
 * User control that turns selected rows of an attachments grid into link or attachment entries and
 * hands them to the hosting page through OnSuccess. The user picks an expiry date from a calendar
 * or types it in MM-dd-yyyy form. btnLink_Click validates the date, walks the grid rows, asks
 * FTPAttachment for a link for each selected attachment, and raises OnSuccess with the collected
 * array.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using landevo.sforce.webapp.code.business;

public partial class GenerateLink : System.Web.UI.UserControl
{
    public enum eAction {SendAsAttachment, SendAsLink};
    protected string m_strDateFormat = "MM-dd-yyyy";
    /// <summary>
    /// A new DateTimeFormatInfo is culture-independent, so parsing with the fixed format does not
    /// depend on the server's culture.
    /// </summary>
    protected System.IFormatProvider m_formatProvider = new DateTimeFormatInfo();
    protected  void Page_Load(object sender, EventArgs e)
    {
        // The object id is read from the query string only on first load; the hidden field carries
        // it across postbacks.
        if (!IsPostBack)
        {
            hdnObjectID.Value  = Request["ID"];
        }
        lbError.Text = "";

        // This runs on every load: an empty grid shows NoAttachments and disables the link button.
        if (grdAttachments.Rows.Count <= 0)
        {
           lbError.Text = Resources.Errors.NoAttachments;
           btnLink.Enabled = false;
        } 
        hdPackageName.Value = landevo.sforce.webapp.code.business.Package.GetPackageName().ToString();

    }
   protected void btnCalendar_Click(object sender, EventArgs e)
    {
       Calendar.Visible = true;

    }
   protected void Calendar_SelectionChanged(object sender, EventArgs e)
   {
       // The same format goes into the text box and the hidden field, so btnLink_Click can parse
       // the value back.
       edDate.Text = Calendar.SelectedDate.ToString(m_strDateFormat);
       hdnExpiryDate.Value = Calendar.SelectedDate.ToString(m_strDateFormat);
       Calendar.Visible = false;
   }
    protected void btnLink_Click(object sender, EventArgs e)
    {
        ArrayList arrActions = new ArrayList();
        ArrayList arrAttachmentsLinksData = new ArrayList();
        DateTime dateTime = new DateTime();
        try
        {
            // If parsing fails, dateTime stays at DateTime.MinValue. The expiry check below then
            // fails, and ExpiryDate replaces "Invalid Date".
            dateTime = DateTime.ParseExact(edDate.Text, m_strDateFormat, m_formatProvider);
            hdnExpiryDate.Value = dateTime.ToString(m_strDateFormat);
        }
        catch (Exception)
        {
            lbError.Text = "Invalid Date";
        }
        ArrayList arrLinks = new ArrayList();
        GenerateLinks[] objGenerateLinks;
        if (edDate.Text != null && edDate.Text != "")
        {
            // Accepts today or later: a date equal to today gives 0 days, and yesterday gives -1.
            if ((dateTime - DateTime.Today).Days > -1)
            {
                bool blnSelectedAttachment = false;
                if (grdAttachments.Rows.Count > 0)
                {
                    // Each row with either radio button checked becomes one GenerateLinks entry,
                    // with Action 1 for a link and 0 for an attachment.
                    for (int i = 0; i < grdAttachments.Rows.Count; i++)
                    {
                        RadioButton rdLink = (RadioButton)grdAttachments.Rows[i].Cells[0].FindControl("rdLink");
                        RadioButton rdAttachment = (RadioButton)grdAttachments.Rows[i].Cells[1].FindControl("rdAttachment");
                        if (rdLink.Checked || rdAttachment.Checked)
                        {
                            blnSelectedAttachment = true;
                            HiddenField hdnAttachmentID = (HiddenField)grdAttachments.Rows[i].Cells[2].FindControl("hdnAttachmentID1");
                            HiddenField hdnAttachmentVersion = (HiddenField)grdAttachments.Rows[i].Cells[2].FindControl("hdnAttachmentVersion1");
                            string attachmentId = hdnAttachmentID.Value;
                            string attachmentVersion = hdnAttachmentVersion.Value;
                            Label lbAttachment = (Label)grdAttachments.Rows[i].Cells[2].FindControl("lbAttachment");
                            if (attachmentId != null && attachmentVersion != null && hdnExpiryDate.Value != null)
                            {
                                GenerateLinks objLinks = new GenerateLinks();
                                objLinks.AttachmentName = lbAttachment.Text;
                                objLinks.AttachmentId = hdnAttachmentID.Value;
                                objLinks.AttachmentVersion = hdnAttachmentVersion.Value;
                                if (rdLink.Checked) objLinks.Action = 1;
                                else objLinks.Action = 0;
                               
                                // The link is built from the attachment id and version, the OrgID
                                // query parameter, and the expiry date string.
                                string link = FTPAttachment.GetAttachmentLink(attachmentId, attachmentVersion, Request.Params["OrgID"], hdnExpiryDate.Value);
                                objLinks.AttachmentLink = link;
                                arrLinks.Add(objLinks);
                                UpdatePanel1.Visible = false;

                            }
                            else
                                lbError.Text = Resources.Errors.InsufficientGenerateLink;
                        }
                    }
                }
                else
                    lbError.Text = Resources.Errors.NoAttachments;
                // When nothing was selected, this message replaces any earlier one.
                if (!blnSelectedAttachment) lbError.Text = Resources.Errors.SelectAttachment;
            }
            else
                lbError.Text = Resources.Errors.ExpiryDate; 
        }
        else
            lbError.Text = Resources.Errors.DateFieldRequired;

        // OnSuccess is raised on every click when a handler is attached, even after validation
        // errors, so the array may be empty.
        objGenerateLinks = (GenerateLinks[])arrLinks.ToArray(typeof(GenerateLinks));
        if (OnSuccess != null)
        {
            OnSuccess(objGenerateLinks);
        }
    }
    protected void btnAttachfiles_Click(object sender, EventArgs e)
    {
        UpdatePanel1.Visible = true;
    }
    protected void btnRefresh_Click1(object sender, EventArgs e)
    {
        grdAttachments.DataBind();
    }

    public delegate void OnSuccessDelegate(GenerateLinks[] arrLinks);
    public event OnSuccessDelegate OnSuccess;
}
