using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Web.Security;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using System.IO;
using landevo.platform;

public partial class DefaultMasterPage : System.Web.UI.MasterPage
{
    /// <summary>
    /// Sets up the shared frame on each request. For signed-in customers it shows the welcome text,
    /// avatar and module menus. On every page it marks the active side navigation item and expands
    /// its parent subtrees. The subscription IDs filled in here must be set before the navigation
    /// switch runs, because the FTPSetup.aspx and FilenameSettings.aspx cases compare the request's
    /// ID against them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string ftpfreeid = "";
        string ftpdefaultid = "";
        // IndexOf returns 0 when the user agent starts with "AppleWebKit", so this test only
        // matches when the token appears later in the string, as it does in ordinary WebKit
        // browser strings. Clearing the browser's control adapters makes controls on WebKit
        // browsers render their default markup instead of adapted output.
        if(Request.UserAgent != null && Request.UserAgent.IndexOf("AppleWebKit") > 0)
        {
            Request.Browser.Adapters.Clear();
        }
        // The login page is compared without regard to case and skips the login check and menu
        // setup altogether. On that page the subscription IDs stay empty for the navigation switch
        // below.
        if (String.Compare(Context.Request.AppRelativeCurrentExecutionFilePath, "~/Login.aspx", true) != 0)
        {
            Customer loggedInUser = Global.RedirectIfNotLoggedIn(Context);
            if (loggedInUser != null)
            {
                pnlmenuCustomer.Visible = true;
                if (loggedInUser.IsAdmin)
                    pnlAdmin.Visible = true;
                lbWelcome.Text = string.Format(Resources.Status.Welcome, loggedInUser.Name, loggedInUser.Email);
                orgid.Text = string.Format(loggedInUser.OrgID, loggedInUser.Email);

                lbWelcome.ToolTip = string.Format("Email:{0}\nOrgId:{1}" , loggedInUser.Email,loggedInUser.OrgID);

                //get and set the profile pic from gravtar
                string email = loggedInUser.Email;
                // HashPasswordForStoringInConfigFile gives the MD5 digest as 32 uppercase hex
                // characters. Only surrounding whitespace is trimmed from the email before
                // hashing, so emails that differ in letter case give different hashes.
                string hash = FormsAuthentication.HashPasswordForStoringInConfigFile(email.Trim(), "MD5");
                // Gravatar avatar IDs are lowercase hex, so the uppercase digest is lowercased to
                // match that form.
                hash = hash.Trim().ToLower();
                // Both profile images use the same 50 pixel, G rated avatar URL, so they always
                // show the same picture.
                profilepic.Src = string.Format("https://www.gravatar.com/avatar.php?gravatar_id={0}&rating=G&size=50", hash);
                profilepic1.Src = string.Format("https://www.gravatar.com/avatar.php?gravatar_id={0}&rating=G&size=50", hash);
                profilepic.Attributes["title"] = "To update profile image, login on \ngravtar with FTP registered email ID.";

                //check if subscription is available for showing data
                var subscriptions = loggedInUser.Subscription;
                string ftpDefaultID ="";
                // This first pass records the code 2 subscription ID before the main loop runs.
                // The code 13 block below builds its links from ftpfreeid, and it gets the right
                // ID even when the code 13 subscription comes before the code 2 one in the list.
                // If several code 2 subscriptions exist, the last one wins. If there is none,
                // ftpfreeid stays empty.
                foreach (Subscription subscription in subscriptions)
                {
                    if (subscription.Code == 2)
                    {
                        ftpfreeid = subscription.ID;
                    }
                }
                // Each subscription code turns on its own menu panel and fills that panel's links.
                // The codes are tested one by one rather than with else, so one subscription
                // affects only the blocks whose code it matches. A customer with several
                // subscriptions gets several panels.
                foreach (Subscription subscription in subscriptions)
                {
                    // default Ftp
                    //Get Attachment migrator sevice free dashboard button
                    if (subscription.Code == 2)
                    {
                        ftpfreeid = subscription.ID;
                        FTPAttachmentsProPanel.Visible = true;
                        // The subscription ID is appended to each settings URL as it stands, so
                        // these pages receive the ID through the query string. The FTPSetup.aspx
                        // and FilenameSettings.aspx cases below read that same value back to
                        // decide which menu item to mark.
                        FtpProurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "settings/FTPSetup.aspx?ID=" + subscription.ID;
                        AdditionalServerurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/FTPServers.aspx?ID=" + subscription.ID;
                        CaseCommenturl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/CaseCommentsSettings.aspx?ID=" + subscription.ID;
                        FileNameurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/FilenameSettings.aspx?ID=" + subscription.ID;
                        Packageurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/PackageSettings.aspx?ID=" + subscription.ID;
                        Auditurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/AuditInformation.aspx?ID=" + subscription.ID;
                        Cleanupurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/CleanUpSettings.aspx?ID=" + subscription.ID;
                        AmazonS3url.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/AmazonS3Settings.aspx?ID=" + subscription.ID;
                        SalesforceUserurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/EmailSalesforceUserSetup.aspx?ID=" + subscription.ID;
                        SMTPServerurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/SMTPServerSettings.aspx?ID=" + subscription.ID;
                        EmailDefaulturl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/EmailDefaultSettings.aspx?ID=" + subscription.ID;
                    }
                    //Get Attachment migrator Objects default Settings 
                    if (subscription.Code == 9)
                    {
                        MigratorImporterPanel.Visible = true;
                        Migratorobjdefaulturl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/MigratorSettings.aspx?ID=" + subscription.ID;
                        MigratorSalesforceUserurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/MigratorSalesforceUserSetup.aspx?ID=" + subscription.ID;
                        // This points at the same FilenameSettings.aspx page as the FTP
                        // Attachments Pro panel. Only the ID tells the two apart when that page is
                        // highlighted.
                        Migratorfilenameurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/FilenameSettings.aspx?ID=" + subscription.ID;
                    }
                    //Get Attachment migrator Email2Case sevice dashboard button
                    if (subscription.Code == 15)
                    {
                        ftpDefaultID = subscription.ID;
                        // Email2Case shares FTPSetup.aspx with the code 1 and code 2 panels. Its
                        // menu item is highlighted whenever the ID matches neither of those
                        // subscriptions.
                        Email2Caseurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "settings/FTPSetup.aspx?ID=" + subscription.ID;
                        Email2CasePanel.Visible = true;
                    }
                    //Get Attachment migrator AmazonS3 Adapter sevice dashboard button
                    if (subscription.Code == 13)
                    {
                        AmazonS3AdapterPanel.Visible = true;
                        // The AmazonS3 adapter links carry the code 2 subscription ID, not this
                        // subscription's own ID. So they point at the same settings pages as the
                        // FTP Attachments Pro panel. They end in "ID=" with no value when the
                        // customer has no code 2 subscription.
                        AmazonS3Adapterurl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "settings/FTPSetup.aspx?ID=" + ftpfreeid;
                        AdditionalServerurl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/FTPServers.aspx?ID=" + ftpfreeid;
                        CaseCommenturl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/CaseCommentsSettings.aspx?ID=" + ftpfreeid;
                        FileNameurl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/FilenameSettings.aspx?ID=" + ftpfreeid;
                        Packageurl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/PackageSettings.aspx?ID=" + ftpfreeid;
                        Auditurl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/AuditInformation.aspx?ID=" + ftpfreeid;
                        Cleanupurl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/CleanUpSettings.aspx?ID=" + ftpfreeid;
                        AmazonS3url1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/AmazonS3Settings.aspx?ID=" + ftpfreeid;
                        SalesforceUserurl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/EmailSalesforceUserSetup.aspx?ID=" + ftpfreeid;
                        SMTPServerurl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/SMTPServerSettings.aspx?ID=" + ftpfreeid;
                        EmailDefaulturl1.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "ftp/settings/EmailDefaultSettings.aspx?ID=" + ftpfreeid;
                    }
                    //Default FTP Attachments dashboard button
                    if (subscription.Code == 1)
                    {
                        // The code 1 ID is kept so the FTPSetup.aspx case can tell the default FTP
                        // page from the other pages that use FTPSetup.aspx.
                        ftpdefaultid = subscription.ID;
                        FTPAttachmentpanal.Visible = true;
                        FTPAttachmenturl.NavigateUrl = landevo.sforce.webapp.code.Global.WebRoot + "settings/FTPSetup.aspx?ID=" + subscription.ID;
                    }
                }
                //In standalone mode the admin panel is hidden
                if (Global.ApplicationType == ApplicationType.Standalone)
                {
                    // This runs after the IsAdmin check above and overrides it. In standalone mode
                    // the admin panel stays hidden even for administrators.
                    pnlAdmin.Visible = false;
                }
            }
            else
            {
                // A null customer from the login check leaves only the customer menu hidden. The
                // navigation highlighting below still runs.
                pnlmenuCustomer.Visible = false;
            }
        }

        // AbsolutePath leaves out the query string. FileInfo is used here only to take the last
        // path segment, so "/ftp/settings/FTPServers.aspx?ID=7" gives "FTPServers.aspx". The
        // switch below compares names with case sensitivity, so a request for "ftpservers.aspx"
        // highlights nothing.
        string fileFullName = HttpContext.Current.Request.Url.AbsolutePath;
        FileInfo file = new FileInfo(fileFullName);
        switch (file.Name)
        {
            //--- NAV ITEM CustomLinkManager
            case "CreateCustomLink.aspx":
                // Each case marks one item active and opens its parent tree. The parent is given
                // the "menu-open" class and its child list is set to display block, so the
                // selected item is visible without the user expanding the tree.
                this.CustomLinkManager.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.li1.Attributes["class"] = "treeview menu-open";
                ui1.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator
            case "AttachmentsMigrator.aspx":
                this.Migrator.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.li1.Attributes["class"] = "treeview menu-open";
                ui1.Style.Add("display", "block");
                break;
            //--- NAV ITEM Advanced Migrator
            case "FTPAutomatedMigratorTool.aspx":
                this.AdvanceMigrator.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.li1.Attributes["class"] = "treeview menu-open";
                ui1.Style.Add("display", "block");
                break;
            //--- NAV ITEM Profile > Update profile
            case "Profile.aspx":
                this.UpdateProfile.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.profile.Attributes["class"] = "treeview menu-open";
                profilechild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Profile > Update Account Profile
            case "SelfUpdateOrganization.aspx":
                this.UpdateOrganization.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.profile.Attributes["class"] = "treeview menu-open";
                profilechild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Profile > Change email
            case "ChangeEmail.aspx":
                this.ChangeEmail.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.profile.Attributes["class"] = "treeview menu-open";
                profilechild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Profile > Update password
            case "LandevoPassword.aspx":
                this.ChangePassword.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.profile.Attributes["class"] = "treeview menu-open";
                profilechild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Your Subscriptions
            case "Subscriptions.aspx":
                this.dashboard.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                break;

            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator Default Settings
            case "MigratorSettings.aspx":
                this.ObjectDefault.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                settingchild.Style.Add("display", "block");
                // Both the settings subtree and the migrator subtree under it are opened. Leaving
                // out either one would hide the active item inside a collapsed list.
                AttachmentsMigratorchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator - Object Migrator Setup
            case "MigratorSalesforceUserSetup.aspx":
                this.SalesforceUser.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                settingchild.Style.Add("display", "block");
                AttachmentsMigratorchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator File Name Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial File Name Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 Adapter Panel > Advanced Attachment Migrator Amazon Adapter File Name Settings
            case "FilenameSettings.aspx":
                this.settings.Attributes["class"] = "treeview menu-open";
                // This test tells the FTP Attachments Pro panel's file name page apart from the
                // migrator's page of the same name, because both link to FilenameSettings.aspx and
                // differ only by ID. A missing ID query value is null, and null never equals a
                // string in C#, so that case falls to the else branch. The same happens on the
                // login page, where ftpfreeid is never filled and stays empty.
                if(Request.QueryString["ID"] == ftpfreeid)
                {
                    this.FileNameSettings.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                    FTPAttachmentsProchild.Style.Add("display", "block");
                    OtherSettingschild.Style.Add("display", "block");
                    settingchild.Style.Add("display", "block");
                }
                else
                {
                    this.FileName.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                    settingchild.Style.Add("display", "block");
                    AttachmentsMigratorchild.Style.Add("display", "block");

                }
                break;
            case "FTPSetup.aspx":
                // The order of these tests decides which item is highlighted. An ID that matches
                // the code 2 subscription wins over one that matches code 1. Any other ID,
                // including a code 15 ID or none at all, highlights the Email2Case item. Every
                // branch still opens the settings and FTP Attachments Pro subtrees below.
                if(Request.QueryString["ID"] == ftpfreeid)
                {
                    this.DefaultServer.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                }
                else if(Request.QueryString["ID"] == ftpdefaultid)
                {
                    ftpfreechild.Style.Add("display", "block");
                     this.defaultfree.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                }
                else
                {
                    this.Email2Case.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                }
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Advanced Attachment Migrator-Additional Server Addition
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial Additional Server Addition
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 Adapter Panel > Advanced Attachment Migrator Amazon Adapter Additional Server Addition
            case "FTPServers.aspx":
                // This page is shared by the Pro panel and the AmazonS3 adapter panel, but only
                // the Pro panel's item is ever marked here, whatever ID the request carries.
                this.AdditionalServer.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator Other Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator Other Settings > Advanced Attachment Migrator File Name Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 AdapterPanel > Advanced Attachment Migrator Amazon Adapter -> File Name Settings
            case "CaseCommentsSettings.aspx":
                // The pages in this group sit one level deeper, under Other Settings, so that
                // subtree is opened together with the Pro and settings subtrees.
                this.CaseComment.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                OtherSettingschild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator Other Settings > Attachment Migrator Package settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial - Package Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 AdapterPanel > Advanced Attachment Migrator Amazon Adapter - Package Settings
            case "PackageSettings.aspx":
                this.Package.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                OtherSettingschild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator Other Settings > Attachment Migrator Audit Information
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator CleanUp  - Audit Information
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 AdapterPanel > Advanced Attachment Migrator Amazon Adapter CleanUp  - Audit Information
            case "AuditInformation.aspx":
                this.Audit.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                OtherSettingschild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachments Migrator Other Settings > Attachment Migrator CleanUp Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator CleanUp
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 AdapterPanel > Advanced Attachment Migrator Amazon Adapter CleanUp
            case "CleanUpSettings.aspx":
                this.Cleanup.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                OtherSettingschild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Advanced Attachment Migrator Amazon S3 Setup
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial Amazon S3 Setup
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 Adapter Panel > Advanced Attachment Migrator Amazon Adapter Setup Amazon S3 Setup
            case "AmazonS3Settings.aspx":
                this.AmazonS3.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                OtherSettingschild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachment Migrator Email Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachment Migrator Email Settings > Attachment Migrator Salesforce Users
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial Email Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial Email Settings > Advanced Attachment Migrator Free Trial Salesforce User
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 Adapter Panel > Advanced Attachment Migrator Amazon Adapter Setup Amazon Email Settings
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 Adapter Panel > Advanced Attachment Migrator Amazon Adapter Setup Amazon Email settings > Advanced Attachment Migrator Amazon Adapter Salesforce User
            case "EmailSalesforceUserSetup.aspx":
                // The email pages sit under Email Settings, so that subtree is opened instead of
                // Other Settings.
                this.SalesforceUsers.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                EmailSettingsChild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachment Migrator Email Settings > Attachment Migrator SMTP Server
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial Email Settings > Advanced Attachment Migrator Free Trial SMTP Server
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 Adapter Panel > Advanced Attachment Migrator Amazon Adapter Setup Amazon Email settings > Advanced Attachment Migrator Amazon Adapter SMTP Server
            case "SMTPServerSettings.aspx":
                this.SMTPServer.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                EmailSettingsChild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Panel > Attachment Migrator Email Settings > Attachment Migrator Email Defaults
            //--- NAV ITEM Attachments Migrator > Attachments Migrator Free Trial Panel > Advanced Attachment Migrator Free Trial Email Settings > Advanced Attachment Migrator Free Trial Email Defaults
            //--- NAV ITEM Attachments Migrator > Attachments Migrator AmazonS3 Adapter Panel > Advanced Attachment Migrator Amazon Adapter Setup Amazon Email settings > Advanced Attachment Migrator Amazon Adapter Email Defaults
            case "EmailDefaultSettings.aspx":
                this.EmailDefault.Attributes["class"] = "slds-nav-vertical__item slds-is-active";
                this.settings.Attributes["class"] = "treeview menu-open";
                FTPAttachmentsProchild.Style.Add("display", "block");
                EmailSettingsChild.Style.Add("display", "block");
                settingchild.Style.Add("display", "block");
                break;
            // Any page not listed keeps the navigation exactly as it is in the markup.
            default:
                break;
        }
    }
}
