/*
 * Shared page helpers: setting the thread culture from an explicit name or the signed-in
 * Salesforce user's locale, choosing master pages from the request's ID parameter and the
 * subscription it names, styling status labels, building error HTML, listing e-mail templates and
 * redirecting to the error page. The master page setters act only when Global.User returns a
 * customer, and since ASP.NET accepts MasterPageFile only up to PreInit, they must be called by
 * then.
 */
using System;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using landevo.platform;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
namespace landevo.sforce.webapp.code
{
    /// <summary>
    /// Summary description for UI.
    /// </summary>
    public class UI
    {
        //
        // Interface
        //
        /// <summary>
        /// Set the default culture to locale.
        /// </summary>
        /// <param name="Context"></param>
        /// <param name="strCulture"></param>
        /// <param name="strCurrencySymbol"></param>
        /// <returns></returns>
        public static CultureInfo SetSforceCulture(HttpContext Context, string strCulture, string strCurrencySymbol)
        {
            // Start from the current thread culture so a failed lookup below still leaves a usable
            // value.
            CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            SFService service = SFService.GetService(Context.Request);
            string cultureString = strCulture;
            // With no explicit culture, the user info cached in session supplies the locale, e.g.
            // "en_US" becomes "en-US"; without it the thread culture name is kept.
            if (strCulture == null)
            {
                Sforce.GetUserInfoResult ui = null;
                if (Context.Session["SFUserInfo"] == null)
                {
                    if (service != null)
                    {
                        Context.Session["SFUserInfo"] = service.UserInfo;
                                                
                    }
                }
                else
                    ui = (Sforce.GetUserInfoResult)Context.Session["SFUserInfo"];

                cultureString = ui != null && ui.userLocale != null ? ui.userLocale.Replace("_", "-") : System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            }

            // An invalid culture name throws here; the exception is swallowed and ci keeps its
            // last assigned value.
            try
            {
                ci = new CultureInfo(cultureString);
                // A neutral culture such as "de" is replaced by a specific one before it is
                // assigned to the thread.
                if (ci.IsNeutralCulture)
                {
                    bool bFound = false;
                    //first look for exact match i.e  en-gr match
                    foreach (CultureInfo cinfo in CultureInfo.GetCultures(CultureTypes.InstalledWin32Cultures))
                    {
                        // Prefer the culture whose name repeats the language, compared
                        // case-insensitively, so "de" maps to "de-DE".
                        if (
                            cinfo.IsNeutralCulture == false &&
                            String.Compare(cinfo.Name, (ci.Name + "-" + ci.Name), true) == 0)
                        {
                            cultureString = cinfo.Name;
                            ci = new CultureInfo(cultureString);
                            bFound = true;
                        }
                    }


                    //then look for matching culture
                    if (bFound == false)
                    {
                        // Otherwise take any specific culture with the same two-letter language;
                        // when several match, the last one enumerated wins.
                        foreach (CultureInfo cinfo in CultureInfo.GetCultures(CultureTypes.InstalledWin32Cultures))
                        {
                            if (cinfo.IsNeutralCulture == false && cinfo.TwoLetterISOLanguageName == ci.TwoLetterISOLanguageName)
                            {
                                cultureString = cinfo.Name;
                                ci = new CultureInfo(cultureString);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            ci = ci ?? new CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // The override is applied before the culture is assigned, so this thread's currency
            // formatting uses the given symbol.
            if (strCurrencySymbol != null)
                ci.NumberFormat.CurrencySymbol = strCurrencySymbol;

            // Both cultures are set, affecting resource lookup as well as number and date
            // formatting on this thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;

            return ci;
        }

        public static void SetHelpMasterPage(HttpContext Context, Page page)
        {
            Customer cu = Global.User(Context);
            if (cu != null)
            {
                // A null or empty ID selects the public master; otherwise the
                // subscription-specific settings master is chosen. With no signed-in customer the
                // page's master is left as it is.
                if (Context.Request.Params["ID"] == null || Context.Request.Params["ID"] == "")
                    // no id is specified
                    page.MasterPageFile = "~/PublicMasterPage.master";
                else
                    SetSettingsMasterPage(Context, page);
            }
        }

        public static void SetSettingsMasterPage(HttpContext Context, Page page)
        {
            Customer cu = Global.User(Context);
            if (cu != null)
            {
                string strID = Context.Request.Params["ID"];
                if (strID != null && strID.Length > 0)
                {
                    // The subscription's Code selects the master; other codes or a missing
                    // subscription leave it unchanged.
                    Subscription subscription = Business.GetSubscriptionByID(strID);
                    if (subscription != null)
                        switch (subscription.Code)
                        {
                            case 1:
                                page.MasterPageFile = "~/ftp/settings/FreeSettings.master";
                                break;
                            case 2:
                                page.MasterPageFile = "~/ftp/settings/ProSettings.master";
                                break;
                            case 9: // 9 is code of enterprise migrator
                                page.MasterPageFile = "~/ftp/settings/MigratorSettings.master";
                                break;
                            case 11:
                                page.MasterPageFile = "~/quote/settings/QuoteSettings.master";
                                break;
                        }
                }
            }
        }

        public static void SetQuoteSettingsMasterPage(HttpContext Context, Page page)
        {
            Customer cu = Global.User(Context);
            if (cu != null)
            {
                string strID = Context.Request.Params["ID"];
                // Any non-empty ID selects the quote settings master without looking up a
                // subscription.
                if (strID != null && strID.Length > 0)
                    page.MasterPageFile = "~/quote/settings/QuoteSettings.master";
            }
        }

        public static void SetErrorText(Label lbError, eError error, string strSuccessText)
        {
            lbError.Text = Business.ErrorText(error, strSuccessText);
            // The CSS class follows error.Success, while the text comes from Business.ErrorText.
            lbError.CssClass = error.Success ? "SuccessText" : "ErrorText";
        }

        public static void SetErrorText(Label lbError, string strText, bool bIsError)
        {
            lbError.Text = strText;
            lbError.CssClass = bIsError == false ? "SuccessText" : "ErrorText";
        }

        private static string[] s_arrEmailFiles = null;
        public string[] GetEmailList()
        {
            // Built once and cached in a static field shared by all instances; files are found in
            // all subfolders of App_Data\Emails, and each path is overwritten in place by its name
            // without extension, so "Welcome.xml" yields "Welcome".
            if (s_arrEmailFiles == null)
            {
                string strEmailDir = Global.ApplicationPath + "\\App_Data\\Emails";
                s_arrEmailFiles = Directory.GetFiles(strEmailDir, "*.xml", SearchOption.AllDirectories);
                int i = 0;
                foreach (string strName in s_arrEmailFiles)
                    s_arrEmailFiles[i++] = Path.GetFileNameWithoutExtension(strName);
            }
            return s_arrEmailFiles;
        }

        public static string CorrectFileName(HttpContext Context, string strFileName)
        {
            // Spaces become underscores only for Firefox user agents, e.g. "My File.pdf" becomes
            // "My_File.pdf".
            if (Context.Request.UserAgent.Contains("Firefox"))
                strFileName = strFileName.Replace(' ', '_');
            return strFileName;
        }

        public static void RedirectToErrorPage(HttpRequest Request, HttpResponse Response, string strError)
        {
            // The error text is URL-encoded into the query string, and passing true ends the
            // response, so code after this call does not run.
            Response.Redirect(
                Request.ApplicationPath + "/errors/Error.aspx?error=" + HttpUtility.UrlEncode(strError), true);
        }

        public static string Text2HtmlError(string strError)
        {
            // The message is HTML-encoded before wrapping; null yields an empty string.
            if (strError != null)
                return "<span class='ErrorText' >" + HttpUtility.HtmlEncode(strError) + "</span>";
            return "";
        }
    }
}
