/*
 * Builds a download link for one attachment that expires on a date the user picks. On the first
 * load, and only when the current customer has a subscription, Page_Load fetches the attachment
 * named by the ID query parameter and copies its name, size, last version ID and byte count into
 * hidden fields. Those hidden fields carry the values through the postback, where
 * btnGenerate_Click checks the expiry date and passes the attachment ID, version, OrgID parameter
 * and formatted date to FTPAttachment.GetAttachmentLink. The resulting URL is stored in hdnLink
 * and shown as a link. The Copy button stays disabled until a link has been generated.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security;
using System.Security.Cryptography;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Xml;
using landevo.controls.web;

using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapps;

public partial class ftp_GenerateLink : System.Web.UI.Page
{
    protected bool bSendMail = true;
    protected SFService m_service = null;
    /// <summary>
    /// Exact pattern that hdnExpiryDate must match, e.g. two-digit month, two-digit day and
    /// four-digit year joined by hyphens.
    /// </summary>
    protected string m_strDateFormat = "MM-dd-yyyy";
    /// <summary>
    /// A DateTimeFormatInfo built with no arguments is culture-independent, so parsing does not
    /// change with the server's culture.
    /// </summary>
    protected IFormatProvider m_formatProvider = new System.Globalization.DateTimeFormatInfo();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The service is fetched on every request, postbacks included.
        m_service = SFService.GetService(Request);
        if (!IsPostBack && !IsCallback)
        {
            Customer customer = Global.User(this.Context);
            Subscription subscription = null;

            if (customer != null)
                subscription = Business.GetSubscription(customer, 2);
            

            if (subscription != null)
            {
                sObject[] result = null;
                sObject Obj = null;
                string l_strAttachmentID = Request.Params["ID"].ToString();
                hdnAttachmentID.Value = l_strAttachmentID;
                if (m_service != null)
                {
                    result = FTPAttachment.GetAttachmentByID(m_service, l_strAttachmentID);
                    if (result != null && result.Length > 0)
                        Obj = result[0];
                    if (Obj != null)
                    {
                        // Each child element of the record is one field, and it is matched against
                        // the package-specific API names for the four wanted fields, ignoring case
                        // on both sides.
                        foreach (XmlElement item in Obj.Any)
                        {
                            string strLocalName = item.LocalName.ToLower();
                            if (strLocalName == Package.GetAPIName(FieldName.Name, m_service.Package.Name).ToLower())
                                hdnAttachmentName.Value = item.InnerText;
                            else if (strLocalName == Package.GetAPIName(FieldName.Size, m_service.Package.Name).ToLower())
                                hdnSize.Value = item.InnerText;
                            else if (strLocalName == Package.GetAPIName(FieldName.LastVersionID, m_service.Package.Name).ToLower())
                                hdnVersion.Value = item.InnerText;
                            else if (strLocalName == Package.GetAPIName(FieldName.Bytes, m_service.Package.Name).ToLower())
                                hdnByteSize.Value = item.InnerText;
                        }
                    }
                    // Only set when a service exists, so the hidden field stays empty otherwise.
                    hdPackageName.Value = m_service.Package.Name.ToString();
                }
            }
            // Disabling the 'Copy link' button by default.
            btnCopy.Enabled = false;
        }
    }

    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        DateTime expiryDate = new DateTime();

        try
        {
            // ParseExact throws when the value is empty or does not fit the pattern, and control
            // then goes straight to the outer catch, which shows the invalid-date text without the
            // toast.
            expiryDate = DateTime.ParseExact(hdnExpiryDate.Value, m_strDateFormat, m_formatProvider);

            try
            {
                // Check if the expiry date field is not null / empty.
                if (hdnExpiryDate.Value != null && hdnExpiryDate.Value != "")
                {
                    // Today's date should be subtracted from the date selected, in order to get the no. of days remaining,
                    if ((expiryDate - DateTime.Today).Days > -1)
                    {
                        // Get the hidden value fields helds for the selected attachment.
                        string attachmentID = hdnAttachmentID.Value;
                        // These values were written by Page_Load on the first request and come
                        // back from the posted hidden fields.
                        string version = hdnVersion.Value;
                        string attachmentName = hdnAttachmentName.Value;
                        string size = hdnSize.Value;
                        string bytesize = hdnByteSize.Value;
                        // The link date uses the global short date pattern, which need not match
                        // the MM-dd-yyyy input format.
                        string expiryDateStr = expiryDate.ToString(Global.GlobalDateFormat.ShortDatePattern);

                        if (attachmentID != null && attachmentID != "" && version != null && version != "" && expiryDateStr != null && expiryDateStr != "")
                        {
                            // Get the URL to be generated.
                            string url = FTPAttachment.GetAttachmentLink(attachmentID, version, Request.Params["OrgID"], expiryDateStr);
                            // The URL is kept in a hidden field as well, so it is sent to the
                            // client with the page.
                            hdnLink.Value = url;

                            lblLinkUrl.Text = url;
                            lblLinkUrl.Visible = false;

                            HyperLink hyperLink1 = new HyperLink();
                            hyperLink1.NavigateUrl = url;
                            hyperLink1.Text = url;
                            // Links are added to the panels during the click handler, so they
                            // exist only in this response and are not rebuilt on a later postback.
                            pnlLink1.Controls.Add(hyperLink1);
                            pnlLink1.Visible = false;

                            HyperLink hyperLink2 = new HyperLink();
                            hyperLink2.NavigateUrl = url;
                            // The display text joins name, size in brackets and expiry date, and
                            // is HTML-encoded because it holds user-facing attachment data.
                            hyperLink2.Text = HttpUtility.HtmlEncode(attachmentName + "(" + size + ")" + expiryDateStr);
                            pnlLink2.Controls.Add(hyperLink2);

                            // Enabling the 'Copy link' button after the link is generated.
                            btnCopy.Enabled = true;

                            // A successful run clears any earlier error text, yet the toast style
                            // below is still applied on this path as well.
                            lbError.Text = "";
                        }
                        else
                        {
                            // Data is not sufficient - show appropriate messages.
                            lbError.Text = Resources.SendMail.InsufficientData;
                        }
                    }
                    else
                    {
                        // Data is not sufficient - show appropriate messages.
                        lbError.Text = Resources.SendMail.ExpiryDateBeforeToday;
                    }
                }
                else
                {
                    // Data is not sufficient - show appropriate messages.
                    lbError.Text = Resources.SendMail.EmptyDateField;
                }

                // Show the error toaster if required.
                toast.Attributes.Add("style", "display:inline-block");
            }
            catch (Exception exp)
            {
                // The logger's return value becomes the displayed error text.
                lbError.Text = Global.Log(exp, true);

                // Show the error toaster if required.
                toast.Attributes.Add("style", "display:inline-block");
            }
        }
        catch (Exception )
        {
            // The raw input is HTML-encoded before it is echoed back into the label.
            lbError.Text = "Invalid Date: "+ HttpUtility.HtmlEncode(hdnExpiryDate.Value)+". It should be in \"MM-DD-YYYY\" format.";

        }
    }
}
