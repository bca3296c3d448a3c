/*
 * Runs a page that uploads one file and attaches it to a Salesforce record through FTPAttachment.
 * Page_Load, on first render only, gets the parent fields, org and session either from a stored
 * token or from the query string. It then validates them, checks licensing and loads the
 * subscription's FTP settings to pick a server profile or to fill a profile dropdown. Each render
 * sets the form action to carry a fresh UploadID, which btnAttach_Click uses to find the shared
 * UploadInfo. btnAttach_Click must set m_uploadInfo before AttachFile runs. AttachFile rebuilds
 * the attachment, stores the file in the temp folder, calls FTPAttachment.AttachFile and always
 * deletes the temp file. The chosen profile reaches AttachFile only through hdnServerProfile.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Configuration;
using System.Net;
using System.IO;
using landevo.cache;
using Resources;

using landevo.utils;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.Sforce;
using landevo.platform;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using Package = landevo.sforce.webapp.code.business.Package;
using Features = landevo.sforce.webapp.code.Features;




public partial class Attach : System.Web.UI.Page
{
    #region Members

    public string FileName;
    /// <summary>
    /// Filled on first render from the org's file name settings; AttachFile loads its own copy with
    /// FileNameSettings.GetSettings instead of reading this field.
    /// </summary>
    public FileNameSettings fileSettings;
    // These params of URLParams do not need to be in appsettings so as to keep changes minimum. It can be brought in appsettings later.
    protected string[] s_arrRequiredParams = new string[] {
        "FieldName",
        "FieldValue",
        "OrgID",
        "SFUrl",
        "SFSessionID"
    };

    /// <summary>
    /// Plain instance field, so it is empty at the start of every request. Only Page_Load (first
    /// render) and AttachFile fill it, and btnAttach_Click logs it only after AttachFile has run.
    /// </summary>
    private string m_strOrgID;
    /// <summary>
    /// Set during first render when the user must pick a server profile; it then makes Page_Load
    /// show the dropdown row instead of the fixed profile row.
    /// </summary>
    private bool bFillProfileDropdown = false;
    /// <summary>
    /// Set only by btnAttach_Click. AttachFile reads it without null checks, so AttachFile depends
    /// on that handler having found the UploadInfo first.
    /// </summary>
    private UploadInfo m_uploadInfo = null;
    private string filename = "";
    #endregion

    #region Protected Methods

    /// <summary>
    /// Switches the attach button, file input and comment box together. The error label stays
    /// enabled so any message set before the call is still shown.
    /// </summary>
    private void EnableAttach( bool bEnabled )
    {            
        buttonAttachment.Visible = bEnabled;
        fileUpload.Enabled      = bEnabled;
        edComment.Enabled       = bEnabled;
        // The error toast is made visible only when lbError already has text, so the order
        // matters: callers set lbError first and then call this.
        if (lbError.Text != "") toast.Attributes.Add("style", "display:inline-block");
        lbError.Enabled         = true;
    }
    protected void Page_Load( object sender, EventArgs e )
    {
        try
        {
            string strSFSessionID, strSFApiUrl;
            FTPAttachment attachment = null;

            // The post's own UploadID, in the query string where UploadProgressHttpModule and btnAttach_Click read it:
            // a new one each time the page renders.
            hdnUploadID.Value = Guid.NewGuid().ToString();
            // Works on the raw, undecoded query from RawUrl, so the parameters are copied into the
            // new action unchanged.
            string strQuery = Request.RawUrl.Contains( "?" ) ? Request.RawUrl.Substring( Request.RawUrl.IndexOf( '?' ) + 1 ) : "";
            // Drops any earlier UploadID pair so that only one remains. For example,
            // "a=1&UploadID=x&b=2" becomes "a=1&b=2", and "UploadID=x&a=1" becomes "&a=1", which
            // TrimStart turns into "a=1".
            strQuery = System.Text.RegularExpressions.Regex.Replace( strQuery, "(^|&)UploadID=[^&]*", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase ).TrimStart( '&' );
            // For example, path /Attach.aspx with query "a=1" gives
            // "/Attach.aspx?a=1&UploadID=<new guid>", and an empty query gives
            // "/Attach.aspx?UploadID=<new guid>".
            Form.Action = Request.Path + "?" + ( strQuery.Length > 0 ? strQuery + "&" : "" ) + "UploadID=" + hdnUploadID.Value;

            // All setup below runs once. Postbacks rely on view state and on the hidden fields
            // (hdnOrgID, hdnServerProfile) that this block fills.
            if( !IsPostBack )
            {               

                #region Get Token If present else QueryString
                string strToken = Request[ "token" ];
                if( !String.IsNullOrEmpty( strToken ) )
                {
                    // A token stands in for the whole query string. If it cannot be resolved for
                    // an insert, the page stops here with only the error text set.
                    TokenInfo tInfo = TokenInfo.getToken( strToken, OperationType.Insert );
                    if( tInfo == null )
                    {
                        lbError.Text = Errors.InvalidToken;
                        return;
                    }

                    attachment      = tInfo.Attachment.DeepClone();
                    strSFSessionID  = tInfo.SFSessionID;
                    strSFApiUrl     = tInfo.SFAPIUrl;
                    m_strOrgID      = tInfo.OrgID;
                    fileSettings    = FileNameSettings.GetSettings(m_strOrgID);
                }
                else
                {
                    string strFieldName = Request[ "FieldName" ];
                    string strFieldValue = Request[ "FieldValue" ];
                    attachment                  = new FTPAttachment();
                    // FieldName and FieldValue are parallel comma lists that become one parent per
                    // name.
                    attachment.Parents          = GetArrayFTPAttachmentParent(strFieldName , strFieldValue );
                    attachment.Folder = Request[ "Folder" ];
                    attachment.SSPUser          = Request.Params["SSPUser"];
                    attachment.IsSelfServicePortal = Global.IsSelfServicePortal( Context );
                    attachment.ServerProfile     = Request.Params[ "ServerProfile" ];
                    strSFSessionID  = Request[ "SFSessionID" ];
                    strSFApiUrl     = Request[ "SFUrl" ];
                    m_strOrgID      = Request[ "OrgID" ];
                    fileSettings = FileNameSettings.GetSettings(m_strOrgID);
                }
                #endregion

                #region Validate required fields
                // Returns a non-empty message when the session, API URL or org ID is unusable; any
                // message stops setup and disables attaching.
                string strError = Business.ValidateUrlParameters( strSFSessionID, strSFApiUrl, m_strOrgID );
                if( !string.IsNullOrEmpty( strError ) ) 
                {
                    lbError.Text = strError;
                    EnableAttach( false );
                    return;
                }

                // Keeps the org ID for postbacks such as cmbServerProfiles_SelectedIndexChanged,
                // where m_strOrgID is no longer set.
                if( hdnOrgID != null ) 
                    hdnOrgID.Value = m_strOrgID;
                
                #endregion

                #region Check for Package Users
                bool noWarnings = false;
                // Only the exact, case-sensitive value "true" suppresses licence warnings.
                string showWarn = Request.Params["NoWarnings"];
                if( showWarn == "true" ) noWarnings = true;

                SFService sf = SFService.GetService(Context);
                // The Attach feature is checked only when the first parent field is Parent__c,
                // compared case-insensitively. Any other field checks Feature.Nothing. Warnings
                // may come back in lbError while the check still passes.
                if( !Global.CheckLicensedUsers( sf, attachment , Products.FTPAppCodes , lbError , string.Compare( attachment.Parents[ 0 ].FieldName, "Parent__c", true ) == 0 ? Features.Feature.Attach : Features.Feature.Nothing , noWarnings ) )
                {
                    EnableAttach( false );
                    return;
                }
                #endregion

                // A missing customer record for the org sends the user to the activation login,
                // with the current path and query as the return URL.
                Customer objCust = Global.User( m_strOrgID );
                if( objCust == null )
                {
                    Response.Redirect( Request.ApplicationPath + "/Login.aspx?action=activate&SFSessionID=" + strSFSessionID + "&SFUrl=" + strSFApiUrl + "&ReturnUrl=" + HttpUtility.UrlEncode( Request.Path + "?" + Request.QueryString ), true );
                    return;
                }

                // Without a subscription, setup ends here with the page enabled but no profile
                // chosen and no error shown.
                Subscription sub = Products.GetSubsription( objCust , Products.FTPAppCodes );
                if( sub != null )
                {
                    FTPAttachmentsSettings settings = ( FTPAttachmentsSettings ) Business.GetSettings( sub , typeof( FTPAttachmentsSettings ) );
                    bFillProfileDropdown            = false;

                    ServerProfile objProfile        = null;

                    // Parent__c as the first field means FieldValue names an existing attachment
                    // record, which is loaded below for update.
                    bool bIsUpdate                  = ( string.Compare( attachment.Parents[ 0 ].FieldName, "Parent__c", true ) == 0 );

                    // The selected profile row is shown only when the subscription allows at least
                    // one server or is an evaluation.
                    if( rowSelectedProfile != null && ( sub.MaxServers > 0 || sub.IsEval ) )
                        rowSelectedProfile.Visible = true;

                    #region Validator Fix
                    // Any ExtensionAccess value other than "deny" (case-insensitive) is reported
                    // as "allowed" in the validator message.
                    if (settings.FileNameSettings.ExtensionAccess != null && settings.FileNameSettings.Extensions != null && settings.FileNameSettings.Extensions.Length > 0)
                        custChkIfAllowed.ErrorMessage = string.Format(Resources.Messages.ExtensionNotAllowed,
                            settings.FileNameSettings.ExtensionAccess.ToLower() == "deny" ? "denied" : "allowed", settings.FileNameSettings.Extensions);

                    if ((settings.FileNameSettings.CharacterAllowDeny != null) && (settings.FileNameSettings.Characters != null) && (settings.FileNameSettings.Characters.Length > 0))
                    {
                        custFileNameChkIfAllowed.ErrorMessage = string.Format(Resources.Messages.CharactersNotAllowed,
                            settings.FileNameSettings.CharacterAllowDeny.ToLower() == "deny" ? "denied" : "allowed", settings.FileNameSettings.Characters);
                    }
                    #endregion

                    // Falls back to the Salesforce package when there is no service; the package
                    // name decides the API names used below.
                    PackageName pkgName = PackageName.Salesforce;
                    if (sf != null) pkgName = sf.Package.Name;

                    // Hides the public checkbox when the org's FTP attachment object has no
                    // IsPublic field.
                    if(chkIsPublic != null && !SFBusiness.DoesFieldExist( sf , m_strOrgID , Package.GetAPIName( ObjectName.FTPAttachment , pkgName ) , Package.GetAPIName( FieldName.IsPublic , pkgName ) ) )
                            chkIsPublic.Visible = false;

                    #region Warning Message Design IW-2554
                    // Messages carrying "warnID" are warnings, not errors. They move to the
                    // warning toast, and lbError is cleared so a later EnableAttach call does not
                    // show the error toast.
                    if (lbError.Text.Contains("warnID"))
                    {
                        toast.Attributes.Add("style", "display:none");
                        lbWarnMesaage.Text = lbError.Text;
                        toastWarnID.Attributes.Add("style", "display:inline-block");
                        lbError.Text = "";
                    }
                    #endregion



                    if( bIsUpdate )
                    {
                        // In update mode Parents[0].ID is the attachment record ID. No matching
                        // record disables the page.
                        sObject[] records = FTPAttachment.GetAttachmentByID( sf , attachment.Parents[ 0 ].ID );
                        if( records == null || records.Length < 1 )
                        {
                            lbError.Text = Errors.AttachmentDoesNotExist;
                            EnableAttach( false );
                            return;
                        }
                        tdTitle.InnerText = GetLocalResourceObject( "AttachmentHeadUpdate" ).ToString();
                        System.Collections.Hashtable hashFields = SFBusiness.GetFields( records[ 0 ].Any );
                        ParentFileName.Value = hashFields[ Package.GetAPIName( FieldName.Name , pkgName ) ].ToString();

                        // An empty or "Default" (case-insensitive) stored profile maps to the
                        // default FTPProfile. Any other name is looked up in the settings and may
                        // yield null, in which case no profile or size is shown.
                        string strServerProfile = ( string ) hashFields[ Package.GetAPIName( FieldName.ServerProfile , pkgName ) ];
                        if( string.IsNullOrEmpty( strServerProfile ) || String.Compare( strServerProfile, "Default", true ) == 0 ) //Default
                            objProfile = settings.FTPProfile;
                        else
                            objProfile = settings[ strServerProfile ];

                        // Boolean.Parse accepts "true" or "false" in any case and throws on other
                        // text, which the outer catch turns into an error.
                        if (hashFields[Package.GetAPIName(FieldName.IsPublic, pkgName)] != null)
                            chkIsPublic.Checked = Boolean.Parse((String)hashFields[Package.GetAPIName(FieldName.IsPublic, pkgName)]);

                        if( attachment.IsSelfServicePortal ) chkIsPublic.Visible = false;

                    }
                    else
                    {
                        // Self-service portal requests use their own not-found action, and their
                        // uploads are always public.
                        ProfileNotFoundAction profileNotFoundAction = settings.ServerProfileNotFoundAction;
                        if( attachment.IsSelfServicePortal )
                        {
                            chkIsPublic.Checked = true;
                            chkIsPublic.Visible = false;
                            
                            // For SSP use differnt ServerProfileNotFoundAction to avoid user prompt in SSP.
                            profileNotFoundAction = settings.SSPServerProfileNotFoundAction;
                        }

                        #region hiding public checkbox in case of CSP
                        // Any non-empty CustomerServicePortal value hides the checkbox.
                        String scp = Request.QueryString["CustomerServicePortal"];
                        if (scp != null && scp != "")
                            chkIsPublic.Visible = false;

                        #endregion
                        // AlwaysPrompt shows the dropdown whatever profile was requested, but only
                        // when the subscription allows multiple servers.
                        if( profileNotFoundAction == ProfileNotFoundAction.AlwaysPrompt )
                        {
                            bool bAllowed = Features.AreMultiplseServersAllowed( sub , lbError , false );
                            EnableAttach( bAllowed );
                            if( !bAllowed ) return;
                            else bFillProfileDropdown = true;
                        }
                        else
                        {
                            if( string.IsNullOrEmpty( attachment.ServerProfile ) || String.Compare( attachment.ServerProfile, "Default", true ) == 0 ) //IWA-956 Default Server problem: caused for string.empty
                                objProfile = settings.FTPProfile;
                            else
                            {
                                // A named profile other than Default requires the multiple-servers
                                // feature; without it the page is disabled and setup stops.
                                bool bAllowed = Features.AreMultiplseServersAllowed( sub , lbError , false );
                                EnableAttach( bAllowed );
                                if( !bAllowed ) return;

                                // This page's code writes hdnServerProfile only here and in
                                // SetProfile. In other paths it keeps its markup value, and
                                // AttachFile copies that value onto the attachment.
                                objProfile = settings[ attachment.ServerProfile ];
                                if( objProfile == null )
                                {
                                    string error = null;
                                    // Error adds a bulleted message and disables attaching,
                                    // Default falls back to the default profile, and Prompt shows
                                    // the dropdown. Any other action leaves no profile and no
                                    // error.
                                    switch( profileNotFoundAction )
                                    {
                                        case ProfileNotFoundAction.Error:
                                            error = "<li>" + Errors.ServerProfileNotFound + "</li>";
                                            break;
                                        case ProfileNotFoundAction.Default:
                                            objProfile = settings.FTPProfile;
                                            break;
                                        case ProfileNotFoundAction.Prompt:
                                            bFillProfileDropdown = true;
                                            break;
                                    }
                                    if( error != null && error.Length > 0 )
                                    {
                                        // Wraps the message in a list whose CSS class comes from
                                        // the ErrorBulletStyleClass app setting.
                                        lbError.Text += string.Format( "<ul class=\"{1}\">{0}</ul>" , error , System.Web.Configuration.WebConfigurationManager.AppSettings["ErrorBulletStyleClass"] );
                                        EnableAttach( false );
                                    }
                                }
                                else hdnServerProfile.Value = attachment.ServerProfile;
                            }
                        }
                    }

                    if( bFillProfileDropdown )
                    {
                        // The placeholder has an empty value, so choosing it is ignored by
                        // cmbServerProfiles_SelectedIndexChanged. "Default" is followed by each
                        // configured server name in settings order.
                        cmbServerProfiles.Items.Clear();
                        cmbServerProfiles.Items.Add( new ListItem( "Select Profile" , "" ) );
                        cmbServerProfiles.Items.Add( "Default" );
                        foreach( ServerProfile profile in settings.FTPServers )
                            cmbServerProfiles.Items.Add( profile.Name );
                        rowServerProfiles.Visible = true;
                        rowSelectedProfile.Visible = false;
                    }
                    else
                    {
                        if( cmbServerProfiles != null ) cmbServerProfiles.Items.Clear();
                    }
                    if( objProfile != null )
                    {
                        if( lbSelectedProfile != null ) lbSelectedProfile.Text = objProfile.Name;
                        // MaxFileSize is in kilobytes, and the long literal keeps the product in
                        // 64-bit. For example, 2048 becomes 2,097,152 bytes before formatting.
                        lbMaxSize.Text = string.Format( Resources.Status.MaxAttachmentSize , landevo.utils.File.FriendlySize( objProfile.MaxFileSize * 1024L ) ); // Convert in Bytes
                    }
                }
            }
        }
        catch( Exception ex )
        {
            // Any failure during setup is logged, its message is shown, and attaching is disabled.
            lbError.Text = Global.Log( ex , true );
            EnableAttach( false );
        }
    }

    /// <summary>
    /// Handles the upload post. Unless AttachFile throws, the response body is only the lbError
    /// text, and Response.End stops the page from rendering.
    /// </summary>
    protected void btnAttach_Click( object sender , EventArgs e )
    {
        string uploadId = Request.Params[ "UploadID" ];
        Global.Log("Upload Id ::" + uploadId);
        // UploadInfo is keyed by the UploadID that Page_Load put in the form action. A repeat post
        // for an upload that has already completed skips attaching and returns the empty error
        // text.
        m_uploadInfo = UploadInfo.GetCurrent( Request.Params[ "UploadID" ] );
        if( m_uploadInfo != null )
        {

            if( !m_uploadInfo.HasCompleted )
            {
                try
                {
                    AttachFile( false );
                }
                catch( Exception ex )
                {
                    Global.Log( ex , true );
                    // Marks the upload finished with an error. Returning here skips the raw write,
                    // so the full page renders with the message.
                    m_uploadInfo.ProgressStatus = lbError.Text = ex.Message;
                    m_uploadInfo.HasError = true;
                    m_uploadInfo.Progress = 100;
                    return;
                }
                // Set whenever AttachFile returns normally, including when it only reported a
                // validation error through lbError.
                m_uploadInfo.HasCompleted = true;
                Global.LogAPIRequest( m_strOrgID , "Attach" );
            }
        }
        else
            lbError.Text = Errors.UploadInfoNotFound;

        Response.Output.Write( lbError.Text );
        Response.Output.Flush();
        Response.Output.Close();
        Response.End();
    }

    /// <summary>
    /// Returns a log sentence built from the third address that DNS lists for this server's host
    /// name.
    /// </summary>
    private string GetLanIPAddress()
    {
        string strLanIPAddress = "";
        string strHostName = "";
        strHostName = Dns.GetHostName();
        IPHostEntry ipEntry = Dns.GetHostEntry( strHostName );
        IPAddress[] arrIPAddress = ipEntry.AddressList;
        strLanIPAddress = arrIPAddress[ 2 ].ToString();
        return "Lan  IP address " + strLanIPAddress;
    }

    /// <summary>
    /// Prefers the X-Forwarded-For header, which may hold a comma list, and falls back to
    /// REMOTE_ADDR. It returns a sentence for logging rather than a bare address.
    /// </summary>
    public string GetVisitorIpAddress()
    {
        string strIPAddress = Request.ServerVariables[ "HTTP_X_FORWARDED_FOR" ];

        if( strIPAddress == null )
        {
            strIPAddress = Request.ServerVariables[ "REMOTE_ADDR" ];
        }
        return "Visitor ip address is " + strIPAddress;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// The names decide the array length, and extra values are ignored. For example, "A,B" with
    /// "1,2" gives two parents, "A,B" with "1" leaves the second slot null, and a null input
    /// returns null.
    /// </summary>
    private FTPAttachmentParent[] GetArrayFTPAttachmentParent( string strFieldName , string strFieldValue )
    {
        if( strFieldName != null && strFieldValue != null )
        {
            string[] arrFieldName = strFieldName.Split( new char[] { ',' } );
            string[] arrFieldValue = strFieldValue.Split( new char[] { ',' } );
            FTPAttachmentParent[] arrFTPAttachmentParent = new FTPAttachmentParent[ arrFieldName.Length ];
            for( int i = 0; i < arrFieldName.Length; i++ )
            {
                if( arrFieldValue != null && arrFieldValue.Length > i )
                    arrFTPAttachmentParent.SetValue( new FTPAttachmentParent( arrFieldName[ i ] , arrFieldValue[ i ] ) , i );
            }
            return arrFTPAttachmentParent;
        }
        return null;
    }

    private bool IsLocalUrl( string strUrl )
    {
        if( string.IsNullOrEmpty( strUrl ) || strUrl.StartsWith( "//" ) || strUrl.StartsWith( "/\\" ) || strUrl.StartsWith( "\\" ) ) return false;
        if( strUrl.StartsWith( "/" ) ) return true;
        Uri uri;
        // A string that is not absolute is accepted only if it has no colon and parses as a
        // relative URI, such as "page.aspx?id=1".
        if( !Uri.TryCreate( strUrl , UriKind.Absolute , out uri ) ) return strUrl.IndexOf( ':' ) < 0 && Uri.TryCreate( strUrl , UriKind.Relative , out uri );
        // this site, or back to Salesforce (the hosts that SFService.IsValidSFURL accepts)
        return ( uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps ) && ( string.Compare( uri.Host , Request.Url.Host , true ) == 0
            || System.Text.RegularExpressions.Regex.IsMatch( uri.Host , @"\.(sales|visual\.|)(force|site)\.com$" , System.Text.RegularExpressions.RegexOptions.IgnoreCase ) );
    }

    /// <summary>
    /// Rebuilds the attachment on every call because Page_Load fills it only on first render. It
    /// reports its outcome through lbError and m_uploadInfo.ProgressStatus rather than a return
    /// value. With bSaveAndNew true, the retURL redirect is skipped.
    /// </summary>
    protected void AttachFile( bool bSaveAndNew )
    {
        string strIPAddress = GetVisitorIpAddress();
        Global.Log("IP Address ::" + strIPAddress);
        FTPAttachment attachment = null;
        string strToken = Request[ "token" ];
        string strError = string.Empty;
        if( !string.IsNullOrEmpty( strToken ) )
        {
            TokenInfo tInfo = TokenInfo.getToken( strToken, OperationType.Insert );
            if( tInfo == null )
                strError = Errors.InvalidToken;
            else
            {
                // The token's stored values are checked against the same required parameter list
                // as the query-string path.
                strError = Business.CheckRequiredFields( tInfo , s_arrRequiredParams );
                m_strOrgID = tInfo.OrgID;
                attachment = tInfo.Attachment.DeepClone(); // If this is not cloned then following statment will cause the HttpUploader object of database cache to be null. The HttpExpiry object gets disposed after this call. 							
            }
        }
        else
        {
            // In the query-string path, the required parameters come from the request itself.
            strError = Business.CheckRequiredFields( Context , s_arrRequiredParams );
            string strFieldName = Request[ "FieldName" ];
            string strFieldValue = Request[ "FieldValue" ];
            Global.Log("Field Name ::" + strFieldName + " and Field value ::" + strFieldValue);
            m_strOrgID = Request[ "OrgID" ];
            attachment = new FTPAttachment();
            attachment.Parents          = GetArrayFTPAttachmentParent(strFieldName , strFieldValue );
            attachment.Folder           = Request[ "Folder" ];
            attachment.SSPUser          = Request.Params[ "SSPUser" ];
            attachment.IsSelfServicePortal = Global.IsSelfServicePortal( Context );
            attachment.ServerProfile    = Request.Params[ "ServerProfile" ];
        }
        Global.Log("OrgID ::" + m_strOrgID);

        // A failed check marks the upload finished with an error, and no file is touched.
        if( !string.IsNullOrEmpty( strError ) )
        {
            lbError.Text = m_uploadInfo.ProgressStatus = strError;
            m_uploadInfo.HasError = true;
            m_uploadInfo.Progress = 100;
        }
        else
        {
            m_uploadInfo.ProgressStatus = Resources.ProgressStatus.RetreivingSettings;
            FileNameSettings _FileNameSettings = FileNameSettings.GetSettings(m_strOrgID);
            #region IWA-990
            // Even with an empty deny list, a file name containing "~" is rejected. The comparison
            // is with exactly "Deny", and the temp file name built below uses "~" as its
            // separator.
            if (_FileNameSettings.CharacterAllowDeny == "Deny" && _FileNameSettings.Characters == "")
            {
                if (fileUpload.FileName.Contains("~"))
                {
                    lbError.Text = Errors.TildValidator;
                    m_uploadInfo.ProgressStatus = Resources.ProgressStatus.InvalidCharactersInFileName;
                    m_uploadInfo.Progress = 100;
                    return;
                }
            }
            if (_FileNameSettings.ExtensionAccess == "Deny" && _FileNameSettings.Extensions == "")
            {
                if (fileUpload.FileName.Contains("~"))
                {
                    lbError.Text = Errors.TildValidator;
                    m_uploadInfo.ProgressStatus = Resources.ProgressStatus.InvalidCharactersInFileName;
                    m_uploadInfo.Progress = 100;
                    return;
                }
            }
            #endregion
                 string strFilePath = null;
            #region Store file locally
            try
            {
                #region Temp Local File Upload 
                bool bFileExists = false;
                if( fileUpload.HasFile )
                {
                    // Names longer than 80 characters are cut to their first 70 characters plus
                    // "-rmd" and the extension. For example, a 90-character name ending in ".pdf"
                    // becomes 70 characters + "-rmd.pdf".
                    if( fileUpload.FileName.Length > 80 )
                    {
                        string extension = Path.GetExtension( fileUpload.FileName );
                        strFilePath = fileUpload.FileName.Substring( 0, 70 ) + "-rmd" + extension;
                    }
                    else
                        strFilePath = fileUpload.FileName;

                    // The temp name is a 32-hex-digit GUID, "~" and the file name.
                    // Path.GetFileName drops any client-side folders, and the GUID keeps
                    // concurrent uploads with the same name apart.
                    strFilePath = Global.ApplicationTempPath + Guid.NewGuid().ToString( "N" ) + "~" + Path.GetFileName( strFilePath );

                    fileUpload.SaveAs( strFilePath );
                    bFileExists = true;
                    // Logged at debug level because the posted file came through the FileUpload
                    // control rather than through the upload module.
                    Global.LogDebug( Errors.httpModuleFailed );
                }
                else
                {
                    // Otherwise the upload module has already stored the file, and
                    // UploadInfo.FileName holds its temp-folder name; a missing file is only
                    // logged.
                    if( m_uploadInfo != null && !string.IsNullOrEmpty( m_uploadInfo.FileName ) )
                    {
                        strFilePath = Global.ApplicationTempPath + m_uploadInfo.FileName;
                        if( System.IO.File.Exists( strFilePath ) )
                            bFileExists = true;
                        else
                            Global.Log( "[HttpModule] " + strFilePath + " : " + Errors.TempFileNotFound );
                    }
                    else
                        Global.Log( "[HttpModule] " + Errors.NoFile + " in UploadInfo object." );
                }
                #endregion

                #region Temp Local File Processor 
                if( !bFileExists )
                    lbError.Text = m_uploadInfo.ProgressStatus = Errors.NoFileToUpload;
                else if( attachment == null )
                    lbError.Text = m_uploadInfo.ProgressStatus = Errors.NoAttachmentObject;
                else
                {
                    // Form values complete the attachment. The hidden field's profile replaces the
                    // ServerProfile taken from the query.
                    attachment.Comment          = edComment.Text.Trim();
                    attachment.File             = strFilePath;
                    attachment.UploadInfo       = m_uploadInfo;
                    attachment.IsPublic         = chkIsPublic.Checked;
                    attachment.ServerProfile    = hdnServerProfile.Value;

                    var sfService = SFService.GetService(this.Context);
                    // The attach runs against the org's customer record and the current Salesforce
                    // service; its message becomes the page's result text, even on success.
                    landevo.platform.eError lResult = attachment.AttachFile( Global.User( m_strOrgID ) , sfService , m_strOrgID );
                    lbError.Text = lResult.ErrorMessage;

                    if( lResult.Success || lResult.ErrorCode == ErrorCode.Notification ) // an attach done reports a Notification
                    {

                        // Refresh parent window as relating an attachment to Parent Object
                        if (Global.IsSelfServicePortal(this.Context) || Request.Params["Refresh"] == "true" )
                        {
                            if( !ClientScript.IsStartupScriptRegistered( GetType() , "RefreshParent" ) )
                                ClientScript.RegisterStartupScript( GetType() , "RefreshParent" , "if(opener) opener.document.location.reload();" , true );
                        }
                        else if( !bSaveAndNew )
                        {
                            // The retURL is decoded before the IsLocalUrl check and the redirect.
                            // endResponse false lets btnAttach_Click still write its text and end
                            // the response, which keeps the redirect status.
                            if( Request.Params["retURL"] != null && ( Request.Params["retURL"].Length > 0 ) && IsLocalUrl( HttpUtility.UrlDecode( Request.Params["retURL"] ) ) )
                                Response.Redirect( HttpUtility.UrlDecode( Request.Params["retURL"] ) , false );
                        }
                    }
                }

                #endregion
            }
            catch( Exception ex )
            {
                // Exceptions here are handled locally, so btnAttach_Click's catch does not see
                // them and still marks the upload completed.
                Global.Log( ex , true );
                lbError.Text = ex.Message;
                EnableAttach( false );
            }
            finally
            {
                try
                {
                    // Runs on every outcome, so both saved files and module-stored files are
                    // removed. File.Exists returns false for a null path.
                    if( System.IO.File.Exists( strFilePath ) )
                        System.IO.File.Delete( strFilePath );

                    // Publishes the final result text as the upload's status.
                    m_uploadInfo.ProgressStatus = lbError.Text;
                }
                catch( Exception ex )
                {
                    Global.Log( ex , true );
                }

            }
            #endregion
        }
    }
    protected void btnYes_Click( object sender , EventArgs e )
    {


    }
    /// <summary>
    /// Returns from the message panel to the default upload panel.
    /// </summary>
    protected void btnNo_Click( object sender , EventArgs e )
    {
        panelDefault.Visible = true;
        panelMessage.Visible = false;
    }

    /// <summary>
    /// Records the chosen profile in hdnServerProfile, the field AttachFile reads, and shows its
    /// name and maximum size.
    /// </summary>
    protected void SetProfile( ServerProfile serverProfile )
    {
        hdnServerProfile.Value = serverProfile.Name;
        lbMaxSize.Text = String.Format( Resources.Status.MaxAttachmentSize , landevo.utils.File.FriendlySize( serverProfile.MaxFileSize * 1024L ) ); // Convert in Bytes
        lbSelectedProfile.Text = serverProfile.Name;
    }

    /// <summary>
    /// The placeholder's empty value is ignored. The org comes from hdnOrgID because m_strOrgID is
    /// not set on postback. Settings are reloaded, and "Default" maps to the default FTPProfile
    /// while any other value is looked up by name.
    /// </summary>
    protected void cmbServerProfiles_SelectedIndexChanged( object sender , EventArgs e )
    {
        string strServerProfile = cmbServerProfiles.SelectedValue;
        if( strServerProfile.Length > 0 )
        {
            Subscription sub = Products.GetSubsription( Global.User( hdnOrgID.Value ) , Products.FTPAppCodes );
            if( sub != null )
            {
                FTPAttachmentsSettings settings = ( FTPAttachmentsSettings ) Business.GetSettings( sub , typeof( FTPAttachmentsSettings ) );
                ServerProfile objProfile = null;
                if( cmbServerProfiles.SelectedValue == "Default" ) //Default
                    objProfile = settings.FTPProfile;
                else
                    objProfile = settings[ cmbServerProfiles.SelectedValue ];

                if( objProfile != null )
                {
                    SetProfile( objProfile );
                }
                else
                {
                    // An unknown name or a missing subscription is shown in the error toast, and
                    // the current profile is left unchanged.
                    lbError.Text = Errors.ServerProfileNotFound;
                    toast.Attributes.Add("style", "display:inline-block");
                }
            }
            else
            {
                lbError.Text = Errors.SubscriptionNotFound;
                toast.Attributes.Add("style", "display:inline-block");
            }
        }
    }
    #endregion
}
