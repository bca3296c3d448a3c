/*
 * Lists accounts expiring in a date range the admin chooses and can mail a renewal notice for one
 * subscription. The range starts out as next month's first and last day. The grid is bound to the
 * odsExpiringAccounts data source on first load, and again whenever Apply passes a date check.
 * Both date boxes use MM-dd-yyyy text throughout, and a pop-up calendar fills whichever box
 * hdDateType names.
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
using landevo.sforce.webapps;

using landevo.sforce.webapp.code;


public partial class admin_ExpiringAccount : System.Web.UI.Page
{
    #region Global Variale declaration
    protected string m_strDateFormat = "MM-dd-yyyy";
    protected IFormatProvider m_formatProvider = new DateTimeFormatInfo();
    /// <summary>
    /// Page fields are rebuilt on each request, so this flag lasts only within the postback that
    /// sets it. hdDateType carries the choice over to the later calendar selection.
    /// </summary>
    protected Boolean m_bStartDate = true;
    #endregion Global Variale declaration

    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        lblCalender.Visible = false;
        lbError.Text = "";

        if (!IsPostBack && !IsCallback)
        {
            // retrieve expiring accounts
            SetStartAndEndDate();
            grdExpiringAccounts.DataSource = odsExpiringAccounts;
            grdExpiringAccounts.DataBind();
        }
    }

    protected void SetStartAndEndDate()
    {
        int iStartDay = 1;
        // iEndDay holds next month's number and iEndMonth its year, with December wrapping to
        // January of the next year. In December, for example, the range becomes 01-01 to 01-31 of
        // the following year.
        int iEndDay = DateTime.Today.Month != 12 ? DateTime.Today.Month + 1 : 1;
        int iEndMonth = DateTime.Today.Month != 12 ? DateTime.Today.Year : DateTime.Today.Year + 1;
        // Pads the month to two digits to match MM-dd-yyyy.
        string sMonth = iEndDay.ToString().Length == 1 ? "0" + iEndDay.ToString() : iEndDay.ToString();
        edStartDate.Text = sMonth + "-0" + iStartDay.ToString() + "-" + iEndMonth.ToString();
        edEndDate.Text = sMonth + "-" + DateTime.DaysInMonth(iEndMonth, iEndDay).ToString() + "-" + iEndMonth.ToString();
    }

    protected void btnSendEmail_Click(object sender, EventArgs e)
    {
        Subscription sub = Business.GetSubscriptionByID(hdSubscriptionID.Value);
        // The customer is looked up only if the subscription was found. A miss on either one ends
        // with the no-such-user message.
        Customer customer = sub != null ? Business.GetCustomerByID(sub.Customer) : null;
        if (customer == null)
        {
            lbError.Text = Resources.Errors.NoSuchUser;
            return;
        }
        Object[] objs = null;
        ArrayList list = new ArrayList();
        if (sub != null)
            list.Add(sub);
        // The subscription is passed to the Renew mail inside an object array.
        objs = list.ToArray(typeof(Object)) as Object[];
        Global.SendMail(customer , "Renew", customer.Email, null, null, objs, lbError);
        
    }

    #endregion Page Events

    protected void btnAction_Click(object sender, EventArgs e)
    {

    }

    #region Calender Code

    protected void Calendar_SelectionChanged(object sender, System.EventArgs e)
    {
        if (hdDateType.Value == "StartDate")
            edStartDate.Text = Calendar.SelectedDate.ToString(m_strDateFormat);
        else
            edEndDate.Text = Calendar.SelectedDate.ToString(m_strDateFormat);
        Calendar.Visible = false;
        btnCancelCalender.Visible = false;
    }

    protected void btnEndDateCal_Click(object sender, EventArgs e)
    {
        hdDateType.Value = "EndDate";
        m_bStartDate = false;
        SetDate();
    }

    protected void btnStartDateCal_Click(object sender, EventArgs e)
    {
        hdDateType.Value = "StartDate";
        m_bStartDate = true;
        SetDate();
    }

    public void SetDate()
    {
        string sVisibleDate = m_bStartDate ? edStartDate.Text : edEndDate.Text;

        try
        {

            DateTime date;
            // An empty box opens the calendar on today. The current date is written out in the
            // same format so that both cases go through ParseExact.
            if ((sVisibleDate == null) || (sVisibleDate == ""))
            {
                date = DateTime.Now;
                sVisibleDate = date.ToString(this.m_strDateFormat, m_formatProvider);
            }
            date = DateTime.ParseExact(sVisibleDate, m_strDateFormat, m_formatProvider);
            Calendar.VisibleDate = date;
            Calendar.SelectedDate = date;
            ShowCalender(true);
        }
        catch (System.Exception)
        {
            // Any parse failure hides the calendar and names the box using the hdDateType value.
            lbError.Text = "Invalid " + hdDateType.Value + ". It should be in \"MM-dd-yyyy\" format.";
            ShowCalender(false);
        }
    }

    // btn action
    protected void btnApply_Click(object sender, System.EventArgs e)
    {
        DateTime dtStart = new DateTime();
        DateTime dtEnd = new DateTime();
        try
        {
            // Both boxes are parsed only as a check. If either fails, the grid is not rebound and
            // the format message is shown instead.
            dtEnd = DateTime.ParseExact(this.edEndDate.Text, m_strDateFormat, m_formatProvider);
            dtStart = DateTime.ParseExact(this.edStartDate.Text, m_strDateFormat, m_formatProvider);
            grdExpiringAccounts.DataSource = odsExpiringAccounts;
            grdExpiringAccounts.DataBind();
            ShowCalender(false);
        }
        catch (System.Exception)
        {
            lbError.Text = "Specify valid Start date or End date. It should be in \"MM-dd-yyyy\" format.";
        }
    }

    public void ShowCalender(bool bShow)
    {
        lblCalender.Visible = bShow;
        btnCancelCalender.Visible = bShow;
        Calendar.Visible = bShow;
    }

    #endregion Calender Code
}
