/*
 * Edits a subscription's file-name settings, including comma-separated lists of extensions and
 * characters. Page_Load checks authorization and clears both labels on every request. The update
 * handler merges the posted values into the stored FileNameSettings, tidies both lists, rejects
 * extensions that contain anything but letters, digits and commas, and saves the settings back as
 * XML. The radio-list handlers enable a required-field validator only when "allow" is selected,
 * and the DataBound handler calls them after each bind so the validators match the loaded values.
 * Custom validators reject non-ASCII text and a set of punctuation characters.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using landevo.utils;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using AttachmentTreeView = landevo.sforce.webapp.code.AttachmentTreeView;
using AttachmentTreeViewRoots = landevo.sforce.webapp.code.AttachmentTreeViewRoots;
using Directory = System.IO.Directory;
using landevo.db.extensions;
using System.Text.RegularExpressions;
using System.Web.Http;

public partial class FileNameSettingsPage : Page {
    protected void Page_Load(object sender, EventArgs e) {
        if (!IsPostBack) {
            hdnID.Value = Request.Params["ID"];

            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }
        else {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }

        // Both labels are reset on each load, so old messages are not carried over; only lbError
        // decides whether the toast starts hidden.
        lbError.Text = Resources.Errors.NoErrorMsg;
        lblErrorInfo.Text = Resources.Errors.NoErrorMsg;
        if (lbError.Text == "") {
            toast.Attributes.Add("style", "display:none");
        }
    }

    protected void detailsviewFileSettings_ItemUpdating(object sender, DetailsViewUpdateEventArgs e) {
        // disable the dataview's auto-update behaviour
        e.Cancel = true;

        // Obtain settings for view
        var customer     = Global.User(Context);
        var subscription = Business.GetSubscriptionByID(hdnID.Value);

        // Get settings from data field of subscription object
        var ftpSettings =
            (FTPAttachmentsSettings) Business.GetSettingsByID(hdnID.Value, typeof(FTPAttachmentsSettings));

        // Populate subscription object from form
        FileNameSettings fileNamsSettings =
            (FileNameSettings) Business.View2Object(typeof(FileNameSettings), e.NewValues,
                                                         ftpSettings.FileNameSettings);

        var currentDbCustomer = Global.User(Context);
        
        // Example: " pdf , doc,,txt" splits into " pdf ", " doc", "txt", since RemoveEmptyEntries
        // drops the empty piece, and is stored as "pdf,doc,txt". A value of only commas becomes
        // "".
        if(fileNamsSettings.Extensions != null && fileNamsSettings.Extensions.Length > 0) {
            string[] ArrayCharFiltered = fileNamsSettings.Extensions.Split(new[] { ',', }, StringSplitOptions.RemoveEmptyEntries);

            // Process the list of responses, trimming the values as necessary
            if (ArrayCharFiltered.Length > 0) {
                for (int i = 0; i < ArrayCharFiltered.Length; i++)
                    ArrayCharFiltered[i] = ArrayCharFiltered[i].Trim();

                // Join the trimmed values back into the var, separating each with a comma
                fileNamsSettings.Extensions = string.Join(",", ArrayCharFiltered);
            }
            else
                fileNamsSettings.Extensions = "";
            

            // Any character other than an ASCII letter, digit or comma ends the handler before
            // anything is saved; no status text is set on that path.
            string pattern = "[^a-zA-Z0-9\\,]";
            Match m = Regex.Match(fileNamsSettings.Extensions, pattern);
            if (m.Success) {
                return;
            }
        }

        if (fileNamsSettings.Characters != null && fileNamsSettings.Characters.Length > 0) {
            var curChar = fileNamsSettings.Characters;
            var specCaseManyDelim = false;
            
            // A comma may itself be one of the listed characters, written as a lone "," or as ",,"
            // inside the list. Because && binds tighter than ||, the flag is set when the value is
            // exactly "," or contains ",,".
            if(curChar.Length==1 && curChar.Contains(",") || curChar.Contains(",,,") || curChar.Contains(",,")) {
                specCaseManyDelim = true;
            }

            string[] ArrayCharFiltered = fileNamsSettings.Characters.Split(new[] { ',', }, StringSplitOptions.RemoveEmptyEntries);

            // Process the list of responses, trimming the values as necessary
            if (ArrayCharFiltered.Length > 0 || specCaseManyDelim) {
                for (int i = 0; i < ArrayCharFiltered.Length; i++)
                    ArrayCharFiltered[i] = ArrayCharFiltered[i].Trim();

                // Join the trimmed values back into the var, separating each with a comma
                fileNamsSettings.Characters = string.Join(",", ArrayCharFiltered);
                // Example: "a,,b" splits to "a","b", joins to "a,b" and gets ",," added, giving
                // "a,b,,"; "," splits to nothing and is kept as ",".
                if (specCaseManyDelim)
                    fileNamsSettings.Characters += (ArrayCharFiltered.Length > 0) ? ",," : ",";
            }

        }

        ftpSettings.FileNameSettings = fileNamsSettings;

        // Save settings to data field in the object
        subscription.Data = Serialize.ConvertToXML(ftpSettings);

        // Update this object in the DB
        var error = Business.Update(subscription, customer);

        // Report success/failure status to the user
        lbError.Visible = true;
        lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessAdd);
        // The toast is shown after every save, whatever text ErrorText returned.
        toast.Attributes.Add("style", "display:inline-block");

        // Update dataview to reflect changes
        detailsviewFileSettings.DataBind();
        detailsviewFileSettings.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void rdlExtensions_SelectedIndexChanged(object sender, EventArgs e) {
        RadioButtonList rdl = (RadioButtonList)detailsviewFileSettings.FindControl("rdlExtensions");

        if (rdl != null) {
            RequiredFieldValidator rfv = (RequiredFieldValidator)detailsviewFileSettings.FindControl("validateExtensionsRequired");
            // The match is case-insensitive, so "Allow" and "ALLOW" both enable the validator.
            if (rfv != null) rfv.Enabled = string.Compare(rdl.SelectedValue, "allow", true) == 0;
        }
    }

    protected void rdlAllowDenyCharacters_SelectedIndexChanged(object sender, EventArgs e) {
        RadioButtonList rdl = (RadioButtonList)detailsviewFileSettings.FindControl("rdlAllowDenyCharacters");

        if (rdl != null) {
            RequiredFieldValidator rfv = (RequiredFieldValidator)detailsviewFileSettings.FindControl("validateAllowedCharacters");
            if (rfv != null) rfv.Enabled = string.Compare(rdl.SelectedValue, "allow", true) == 0;
        }
    }

    protected void detailsviewFileSettings_DataBound(object sender, EventArgs e) {
        // Passing nulls is harmless, because both handlers ignore their arguments and look the
        // controls up in the DetailsView.
        rdlExtensions_SelectedIndexChanged(null, null);
        rdlAllowDenyCharacters_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// The check runs only if the edExtensions box exists; otherwise e.IsValid keeps its incoming
    /// value.
    /// </summary>
    protected void fileExtensionsValidation(object sender, ServerValidateEventArgs e) {
        TextBox txtExtensions = (TextBox)detailsviewFileSettings.FindControl("edExtensions");

        if (txtExtensions != null) {
            // This string is not a regex: each of its characters is tested on its own by Contains,
            // so ".pdf" fails on '.' and "pdf,doc" passes.
            string pattern = @"- ~\/:*?""<>|!@#$%^&*{};.'";
            string currentValueInText = e.Value;
            // Any character outside U+0000–U+007F fails first, and only this case sets a specific
            // message and shows the toast.
            Match m = Regex.Match(currentValueInText, "[^\\u0000-\\u007F]");
            if (m.Success) {
                e.IsValid = false;
                lblErrorInfo.Text = Resources.Errors.ExtensionWithUnicode;
                toast.Attributes.Add("style", "display:inline-block");
            }
            else {
                foreach (char badSubstring in pattern) {
                    if (currentValueInText.Contains(badSubstring.ToString())) {
                        e.IsValid = false;
                        return;
                    }
                }
                e.IsValid = true;
            }
        }
    }

    protected void fileNameValidation(object sender, ServerValidateEventArgs e) {
        TextBox txtExtensions = (TextBox)detailsviewFileSettings.FindControl("edAllowedCharacters");

        if (txtExtensions != null) {
            // A shorter list than the extension check, so for example '!', '@' and '.' pass here
            // but fail for extensions.
            string pattern = @"- ~\/:*?""<>|#'";
            string currentValueInText = e.Value;
            Match m = Regex.Match(currentValueInText, "[^\\u0000-\\u007F]");
            if (m.Success) {
                e.IsValid = false;
                lblErrorInfo.Text = Resources.Errors.FileNameWithUnicode;
                toast.Attributes.Add("style", "display:inline-block");
            }
            else {
                foreach (char badSubstring in pattern) {
                    if (currentValueInText.Contains(badSubstring.ToString())) {
                        e.IsValid = false;
                        return;
                    }
                }
                e.IsValid = true;
            }
        }
    }

    /// <summary>
    /// Every server-side validation through this handler fails, whatever the input.
    /// </summary>
    protected void chkDuplicateAllowed_Validate(object source, ServerValidateEventArgs args) {
        args.IsValid = false;
    }
}
