/*
 * Admin form for one subscription, chosen by the ID query parameter, that edits its licence expiry
 * and evaluation flag, hosting expiry, server limit, record and bandwidth quotas, and user counts.
 * The first request copies the stored values into the controls and keeps the ID and both original
 * expiry dates in hidden fields. Each save button reloads the subscription by that hidden ID,
 * overwrites only its own group of fields from the controls, calls Business.Update with the
 * current user and reports into that group's label. Dates pass between text and DateTime only
 * through the yyyy-MM-dd format, so a box that no longer matches it makes ParseExact throw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using System.Globalization;

public partial class ExtendSubscription : System.Web.UI.Page
{
    /// <summary>
    /// Shared by every date box, hidden field and calendar on the page; text in any other shape
    /// cannot be parsed back.
    /// </summary>
    protected string m_strDateFormat = "yyyy-MM-dd";
    /// <summary>
    /// A newly constructed DateTimeFormatInfo is culture-independent, so parsing does not depend on
    /// the server's culture.
    /// </summary>
    protected IFormatProvider m_formatProvider = new System.Globalization.DateTimeFormatInfo();

    protected void Page_Load(object sender, System.EventArgs e)
    {
        Customer UserInfo = Global.User(Context);
        if (!(UserInfo != null && UserInfo.IsAdmin))
        {
            // Redirect with true ends the request, so nothing below runs for a non-admin.
            Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
        }
        else
        {
            // Controls are filled only on the first request; later postbacks keep the edited
            // values held in view state.
            if (!IsPostBack && !IsCallback)
            {
                // The ID is kept in a hidden field so postbacks can reload the same subscription
                // without the query string.
                hdnID.Value = Request.Params["ID"];
                Subscription o = Business.GetSubscriptionByID(hdnID.Value);
                if (o != null)
                {
                    // hdnExpiresOn keeps the stored expiry as a fixed base for cmbExtend, apart
                    // from edDate, which the user edits.
                    edDate.Text = lbCurrentExpiresOn.Text = hdnExpiresOn.Value = o.ExpiresOn.ToString(m_strDateFormat);
                    chkIsEval.Checked = o.IsEval;
                    edHostingDateExp.Text = lbHostingCurrentExpiresOn.Text = hdnHostingExpiresOn.Value = o.HostingExpiresOn.ToString(m_strDateFormat);
                    cmbNoOfServer.SelectedValue = o.MaxServers.ToString();
                    lbCurrentServers.Text = o.MaxServers.ToString();
                    edMaxRecords.Text = o.MaxRecords.ToString();
                    edUsedRecords.Text = o.UsedRecords.ToString();
                    edMaxBandwidth.Text = o.MaxBandwidth.ToString();
                    edUsedBandwidth.Text = o.UsedBandwidth.ToString();
                    edActiveUsers.Text = o.ActiveUsers.ToString();
                    edLicencedUsers.Text = o.LicensedUsers.ToString();
                }
            }
        }

       
    }

    protected void calExpiresOn_SelectionChanged(object sender, EventArgs e)
    {
        edDate.Text = calExpiresOn.SelectedDate.ToString(m_strDateFormat);
        calExpiresOn.Visible = false;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        Subscription o = Business.GetSubscriptionByID(hdnID.Value);
        if (o != null)
        {
            // Only ExpiresOn and IsEval change here; every other field keeps the value just loaded
            // from storage.
            o.ExpiresOn = DateTime.ParseExact(edDate.Text, m_strDateFormat, m_formatProvider);
            o.IsEval = chkIsEval.Checked;
            eError err = landevo.sforce.webapp.code.Business.Update(o, landevo.sforce.webapp.code.Global.User(Context));
            if (err.ErrorCode == 0)
            {
                lbError.Text = Resources.Errors.SuccessUpdate;
                // hdnExpiresOn is left as it was, so later picks in cmbExtend still count from the
                // expiry loaded on the first request.
                lbCurrentExpiresOn.Text = o.ExpiresOn.ToString(m_strDateFormat);
            }
            else
                lbError.Text = err.ErrorMessage;
        }
    }

    protected void btnHostingSave_Click(object sender, EventArgs e)
    {
        Subscription o = Business.GetSubscriptionByID(hdnID.Value);
        if (o != null)
        {
            o.HostingExpiresOn = DateTime.ParseExact(edHostingDateExp.Text, m_strDateFormat, m_formatProvider);
            eError err = Business.Update(o, Global.User(Context));
            if (err.ErrorCode == 0)
            {
                lbHostingError.Text = Resources.Errors.SuccessUpdate;
                lbHostingCurrentExpiresOn.Text = o.HostingExpiresOn.ToString(m_strDateFormat);
            }
            else
                lbHostingError.Text = err.ErrorMessage;
        }
    }

    protected void cmbExtend_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // An empty selected value means no choice and leaves edDate unchanged.
        if (cmbExtend.SelectedValue != "")
        {
            {
                DateTime date = DateTime.ParseExact(hdnExpiresOn.Value, m_strDateFormat, m_formatProvider);
                // Days are added to the original expiry, not to edDate: choosing 90 shows the
                // original plus 90, and choosing 30 afterwards shows the original plus 30, not
                // plus 120.
                date = date.AddDays(int.Parse(cmbExtend.SelectedValue));
                edDate.Text = date.ToString(m_strDateFormat);
            }
        }
    }

    protected void cmbExtendHosting_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (cmbHostingExp.SelectedValue != "")
        {
            {
                DateTime date = DateTime.ParseExact(hdnHostingExpiresOn.Value, m_strDateFormat, m_formatProvider);
                // Same rule as cmbExtend: the offset is applied to the hosting expiry loaded on
                // the first request.
                date = date.AddDays(int.Parse(cmbHostingExp.SelectedValue));
                edHostingDateExp.Text = date.ToString(m_strDateFormat);
            }
        }
    }

    protected void calHostingExpiresOn_SelectionChanged(object sender, EventArgs e)
    {
        edHostingDateExp.Text = calHostingExp.SelectedDate.ToString(m_strDateFormat);
        calHostingExp.Visible = false;
    }

    protected void btnCalander_Click(object sender, EventArgs e)
    {
        // Opens the calendar on the date now typed in edDate; each click toggles visibility, so a
        // second click hides it.
        calExpiresOn.VisibleDate = calExpiresOn.SelectedDate = DateTime.ParseExact(edDate.Text, m_strDateFormat, m_formatProvider);
        calExpiresOn.Visible = !calExpiresOn.Visible;
    }

    protected void btnHostingCalander_Click(object sender, EventArgs e)
    {
        calHostingExp.VisibleDate = calHostingExp.SelectedDate = DateTime.ParseExact(edHostingDateExp.Text, m_strDateFormat, m_formatProvider);
        calHostingExp.Visible = !calHostingExp.Visible;
    }

    protected void btnExtendServers_Click(object sender, EventArgs e)
    {
        Subscription o = Business.GetSubscriptionByID(hdnID.Value);
        if (o != null)
        {
            // Dropdown values are parsed as integers, so each item's value must be a whole number.
            o.MaxServers = int.Parse(cmbNoOfServer.SelectedValue);
            eError err = landevo.sforce.webapp.code.Business.Update(o, landevo.sforce.webapp.code.Global.User(Context));
            if (err.ErrorCode == 0)
            {
                lbMaxServerProfileError.Text = Resources.Errors.SuccessUpdate;
                lbCurrentServers.Text = o.MaxServers.ToString();
            }
            else
             lbMaxServerProfileError.Text = err.ErrorMessage;
        }
    }

    protected void btnExtendRecords_Click(object sender, EventArgs e)
    {
        Subscription o = Business.GetSubscriptionByID(hdnID.Value);

        if (o != null)
        {
            // int.Parse throws FormatException on empty or non-numeric text, so both boxes must
            // hold whole numbers for the save to run.
            o.MaxRecords = int.Parse(edMaxRecords.Text);
            o.UsedRecords = int.Parse(edUsedRecords.Text);
            eError err = Business.Update(o, Global.User(Context));
            if (err.ErrorCode == 0)
            {
                lbRecordsError.Text = Resources.Errors.SuccessUpdate;
                // The boxes are rewritten from the saved object so they show the values as stored.
                edMaxRecords.Text = o.MaxRecords.ToString();
                edUsedRecords.Text = o.UsedRecords.ToString();
            }
            else
                lbRecordsError.Text = err.ErrorMessage;
        }
    }

    protected void btnExtendBandwidth_Click(object sender, EventArgs e)
    {
        Subscription o = Business.GetSubscriptionByID(hdnID.Value);
        if (o != null)
        {
            o.MaxBandwidth = int.Parse(edMaxBandwidth.Text);
            o.UsedBandwidth = int.Parse(edUsedBandwidth.Text);
            eError err = Business.Update(o, Global.User(Context));
            if (err.ErrorCode == 0)
            {
                lblBandwidthError.Text = Resources.Errors.SuccessUpdate;
                edMaxBandwidth.Text = o.MaxBandwidth.ToString();
                edUsedBandwidth.Text = o.UsedBandwidth.ToString();
            }
            else
                lblBandwidthError.Text = err.ErrorMessage;
        }
    }
    
    protected void btnIncreaseUsers_Click(object sender, EventArgs e)
    {
        Subscription o = Business.GetSubscriptionByID(hdnID.Value);
        if (o != null)
        {
            o.ActiveUsers = int.Parse(edActiveUsers.Text);
            // Active and licensed counts are saved together as typed, with no comparison between
            // them here.
            o.LicensedUsers = int.Parse(edLicencedUsers.Text);

            eError err = Business.Update(o, Global.User(Context));
            if (err.ErrorCode == 0)
            {
                lblUserError.Text = Resources.Errors.SuccessUpdate;
                edActiveUsers.Text = o.ActiveUsers.ToString();
                edLicencedUsers.Text = o.LicensedUsers.ToString();
            }
            else
                lblUserError.Text = err.ErrorMessage;
        }
    }

}
