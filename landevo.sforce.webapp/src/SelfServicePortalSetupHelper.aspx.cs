/*
 * Generates HTML snippets from three template strings that hold {!Name} placeholders. When the
 * form is submitted, the placeholders are filled from the form and the results are written into
 * text boxes. Only {!ServerUrl}, {!Folder} and {!ServerProfile} are replaced here. Other
 * placeholders, such as {!Org_ID}, {!User_Session_ID} and {!Contact_LastModifiedBy_ID}, stay in
 * the output exactly as written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using Telerik.Web.UI;


public partial class SelfServicePortalSetupHelper : System.Web.UI.Page
{

    /// <summary>
    /// This header snippet loads SelfServicePortal.js from the ftp folder under the server URL. No
    /// separator is added, so a ServerUrl of X/ gives X/ftp/SelfServicePortal.js, and one without
    /// the final slash joins straight onto ftp.
    /// </summary>
    protected string m_strPageHeader =
@"
&nbsp;<SCRIPT src=""{!ServerUrl}ftp/SelfServicePortal.js"" type=text/javascript></SCRIPT>
";


    /// <summary>
    /// The case-page snippet is an iframe plus a hidden form that posts to wndAttachment, carrying
    /// the organisation, folder, server profile and server URL as hidden inputs. The SaveFolder
    /// value keeps a space after the folder text.
    /// </summary>
    protected string m_strViewCasePage=
@"&nbsp;<TABLE class=AttachmentList id=tableViewAttachments style=""WIDTH: 525px"" cellSpacing=0 cellPadding=0 border=0>
<TBODY><TR><TD><IFRAME id=frameViewAttachments border=0 name=frameViewAttachments frameBorder=0 width=525 height=150></IFRAME></TD></TR>
<TR><TD class=listheaderline style=""HEIGHT: 2px""><IMG height=2 alt="" src=""{!ServerUrl}ftp/images/s.gif"" width=1 border=0></TD></TR></TBODY></TABLE>
<FORM id=formFTPAttachments name=formFTPAttachments method=post target=wndAttachment ><INPUT id=rand type=hidden value={!Contact_LastModifiedBy_ID} name=rand> 
<INPUT id=IXROVIK__VIEWSTATE type=hidden value={!User_Session_ID} name=IXROVIK__VIEWSTATE><INPUT id=OrgID type=hidden name=OrgID value={!Org_ID} > 
<INPUT id=SelfServicePortal type=hidden value=true name=SelfServicePortal>
<INPUT id=SaveServerProfile type=hidden value=""{!ServerProfile}"" name=SaveServerProfile> 
<INPUT id=SaveFolder type=hidden value=""{!Folder} "" name=SaveFolder>
<INPUT id=ServerUrl type=hidden value=""{!ServerUrl}"" name=ServerUrl></FORM>
";

    /// <summary>
    /// Variant of the case snippet that adds a FieldType input with the value IXROVIK__Solution__c
    /// and lists the hidden inputs in a different order.
    /// </summary>
    protected string m_strViewSolutionPage =
@"&nbsp;<TABLE class=AttachmentList id=tableViewAttachments style=""WIDTH: 525px"" cellSpacing=0 cellPadding=0 border=0>
<TBODY><TR><TD><IFRAME id=frameViewAttachments border=0 name=frameViewAttachments frameBorder=0 width=525 height=150></IFRAME></TD></TR>
<TR><TD class=listheaderline style=""HEIGHT: 2px""><IMG height=2 alt="" src=""{!ServerUrl}ftp/images/s.gif"" width=1 border=0></TD></TR></TBODY></TABLE>
<FORM id=formFTPAttachments name=formFTPAttachments method=post target=wndAttachment ><INPUT id=rand type=hidden value={!Contact_LastModifiedBy_ID} name=rand> 
<INPUT id=IXROVIK__VIEWSTATE type=hidden value={!User_Session_ID} name=IXROVIK__VIEWSTATE><INPUT id=OrgID type=hidden name=OrgID value={!Org_ID} > 
<INPUT id=FieldType type=hidden value=IXROVIK__Solution__c name=FieldType> 
<INPUT id=SaveServerProfile type=hidden value=""{!ServerProfile}"" name=SaveServerProfile> 
<INPUT id=SelfServicePortal type=hidden value=true name=SelfServicePortal> <INPUT id=SaveFolder type=hidden value=""{!Folder} "" name=SaveFolder>
<INPUT id=ServerUrl type=hidden value=""{!ServerUrl}"" name=ServerUrl></FORM>
";


    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Each Replace works on the result of the previous one and replaces every occurrence of its
    /// placeholder; for example, {!ServerUrl} appears twice in each page template.
    /// </summary>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        edPageHeader.Text = m_strPageHeader
            .Replace("{!ServerUrl}",edServerUrl.Text)
            ;
        // The case snippet takes its folder from edCaseFolder and its profile from the value
        // selected in cmbCaseServerProfile.
        edViewCasePage.Text = m_strViewCasePage
            .Replace("{!ServerUrl}", edServerUrl.Text)
            .Replace("{!Folder}", edCaseFolder.Text)
            .Replace("{!ServerProfile}", cmbCaseServerProfile.SelectedValue)
            ;
        edViewSolutionPage.Text = m_strViewSolutionPage
            .Replace("{!ServerUrl}", edServerUrl.Text)
            .Replace("{!Folder}", edCaseFolder.Text)
            .Replace("{!ServerProfile}", cmbCaseServerProfile.SelectedValue)
            ;
    }
}
