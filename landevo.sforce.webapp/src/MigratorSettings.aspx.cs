/*
 * Lets a subscription owner or an admin set per-object migration defaults (comment, folder and
 * record limit), which are stored in the subscription's MigratorSettings. On the first load the
 * page authorizes the request, fills the object list from Salesforce and shows the stored defaults
 * for the selected object. Later requests re-check ownership using the ID kept in a hidden field.
 * Saving merges the edited values into the ObjectDefaults array, keyed by object name, and then
 * persists the whole settings object.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Resources;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;

public partial class settings_MigratorSettings : System.Web.UI.Page
{
    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared on every request so that cmbObjects_SelectedIndexChanged hides the toast, unless
        // btnUpdate_Click sets a message later in the same request.
        lbError.Text = "";

        if (!IsPostBack && !IsCallback)
        {
            mergeFieldHelper.TargetControlClientID = edFolder.ClientID;
            hdnID.Value = Request.Params["ID"];
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
            GetSearchableObjects();
            // Called directly because no change event fires on the first load; it loads the stored
            // defaults for whichever item is selected first.
            cmbObjects_SelectedIndexChanged(sender, e);
        }
        else
        {
            // Postbacks read the ID from the hidden field rather than the query string. They
            // redirect to login if the subscription is gone or if the user is neither an admin nor
            // its owner.
            Subscription sub = Business.GetSubscriptionByID(hdnID.Value);
            Customer u = Global.User(Context);
            if (sub == null || (!u.IsAdmin && u.ID != sub.Customer))
            {
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout");
            }
        }
    }

    #endregion

    #region Methods

    protected void GetSearchableObjects()
    {
        AttachFTPLink dSrc = new AttachFTPLink();
        Customer o = Global.User(Context);

        //Look for the SF session in the Session variable first!
        SFService sfs = SFService.GetService(Session);

        // With no session cached, log in with the Salesforce credentials saved in the settings,
        // then cache the URL, session ID and OrgID so that later calls can reuse them.
        if (sfs == null)
        {
            //Settings missing...
            MigratorSettings s = (MigratorSettings)Business.GetSettingsByID(hdnID.Value, typeof(MigratorSettings));
            if (s == null) s = new MigratorSettings();

            sfs = SFService.GetService(s.SalesforceUserProfile.Login, s.SalesforceUserProfile.Password);
            if (sfs != null)
            {
                Session["SFUrl"] = sfs.Service.Url;
                Session["SFSessionID"] = sfs.Service.SessionHeaderValue.sessionId;
                Session["OrgID"] = sfs.OrgID;
            }
        }

        // If no session could be obtained, the list is left as it was, which is empty on the first
        // load.
        if (sfs != null)
        {
            ListItem[] items = dSrc.GetSearchableObjects(sfs, Package.GetAPIName(ObjectName.FTPAttachment, sfs.Package.Name));    

            if (cmbObjects.Items.Count > 0) cmbObjects.Items.Clear();
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] != null) cmbObjects.Items.Add(items[i]);
            }
        }
    }

    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        hdComment.Value = edComment.Text;
        hdFolder.Value = edFolder.Text;

        string b = hdnID.Value;
        Customer o = Global.User(Context);
        MigratorSettings s = (MigratorSettings)Business.GetSettingsByID(b, typeof(MigratorSettings));
        if (s == null) s = new MigratorSettings();
        ObjectMigrationDefaults[] defaults =  s.ObjectDefaults;

        bool b_found = false;

        if (defaults != null && defaults.Length > 0)
        {
            for (int i = 0; i < defaults.Length; i++)
            {
                // Entries are matched on object name, and only the first match is updated.
                if (defaults[i].ObjectName == cmbObjects.SelectedValue)
                {
                    defaults[i].Comment = hdComment.Value;
                    defaults[i].Folder = hdFolder.Value;
                    try
                    {
                        // A blank or non-numeric limit is ignored, so the previous Limit stays in
                        // place.
                        defaults[i].Limit = Int32.Parse(edLimit.Text);
                    }
                    catch (Exception) { }

                    b_found = true;
                    break;
                }
            }
        }

        if (!b_found)
        {
            // Grow the array by one and append. For example, with 2 stored entries and no match,
            // the copy loop leaves i at 2 and the new entry goes to index 2 of a length-3 array;
            // with nothing stored, it goes to index 0 of a length-1 array.
            ObjectMigrationDefaults[] new_defaults = new ObjectMigrationDefaults[defaults != null ? defaults.Length + 1 : 1];
            
            int i = 0;
            for (; defaults != null && i < defaults.Length; i++)
            {
                new_defaults[i] = defaults[i];
            }
            ObjectMigrationDefaults new_default = new ObjectMigrationDefaults();

            new_default.Comment = hdComment.Value;
            new_default.Folder = hdFolder.Value;
            try
            {
                new_default.Limit = Int32.Parse(edLimit.Text);
            }
            catch (Exception) { }

            new_default.ObjectName = cmbObjects.SelectedValue;

            new_defaults[i] = new_default;

            s.ObjectDefaults = new_defaults;
        }
        else s.ObjectDefaults = defaults;

        eError err = s.SaveSettings(b, Global.User(Context));
        lbError.Text = Business.ErrorText(err, Errors.SuccessAdd);
        toast.Attributes.Add("style", "display:inline-block");
        grdMigratorLayout.DataBind();
    }
    #endregion
    protected void cmbObjects_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (lbError.Text == "")
        {
            toast.Attributes.Add("style", "display:none");
        }
        mergeFieldHelper.Object = cmbObjects.SelectedValue;
        // If nothing is stored for this object, the edit boxes keep whatever text they already
        // had.
        ObjectMigrationDefaults defaults = MigratorSettings.GetObjectDefaults(hdnID.Value, cmbObjects.SelectedValue);
        if (defaults != null)
        {
            edComment.Text = defaults.Comment;
            edFolder.Text = defaults.Folder;
            edLimit.Text = defaults.Limit.ToString();
        }
    }
}
