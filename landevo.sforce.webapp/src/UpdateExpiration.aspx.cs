/*
 * Lets an admin change a subscription's expiry date and its evaluation flag. Each request checks
 * for an admin before doing anything else. The first display stores the subscription ID, puts the
 * current expiry as yyyy-MM-dd text in the edit box, the label and a hidden copy, and sets the
 * checkbox from IsEval. The extend list and the calendar only rewrite the edit box. btnSave
 * validates that text, then saves both the date and the checkbox on a freshly loaded subscription.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;


using landevo.sforce.webapps;
using landevo.sforce.webapp.code;

using landevo.platform;

public partial class UpdateExpiration : System.Web.UI.Page
{
    /// <summary>
    /// Shared by display, parsing and the hidden copy; changing it also changes what users must
    /// type.
    /// </summary>
    protected string m_strDateFormat = "yyyy-MM-dd";
    protected IFormatProvider m_formatProvider = new DateTimeFormatInfo();
 
    protected void Page_Load(object sender, EventArgs e)
    {        
        Customer c = Global.User(Context);
        bool isAdmin = false;

        if (c != null)
            isAdmin = c.IsAdmin;
        if (isAdmin == false)
        {
            Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
            return;
        }

        // Only the first request fills the fields, so on postbacks the edit box and checkbox keep
        // the user's input.
        if (!IsPostBack && !IsCallback)
        {
            hdnID.Value = Request.Params["ID"];
            Subscription s = Business.GetSubscriptionByID(hdnID.Value);
            if (s != null)
            {
                edDate.Text = lbCurrentExpiresOn.Text = hdnExpiresOn.Value = s.ExpiresOn.ToString(m_strDateFormat);
                chkIsEval.Checked = s.IsEval;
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
        // The subscription is reloaded by the stored ID instead of being kept between requests. If
        // no record is found, the click does nothing.
        Subscription s = Business.GetSubscriptionByID(hdnID.Value);
      
        if (s != null)
        {
            DateTime expiresOn;
            // TryParseExact rejects anything but yyyy-MM-dd, such as a single-digit month, and the
            // handler returns before the subscription is touched.
            if (!DateTime.TryParseExact(edDate.Text, m_strDateFormat, m_formatProvider, DateTimeStyles.None, out expiresOn))
            {
                lbError.Text = "Invalid date. Expected format: " + m_strDateFormat;
                return;
            }
            s.ExpiresOn = expiresOn;
            // IsEval is written together with the date, so every save also applies the checkbox's
            // current state.
            s.IsEval = chkIsEval.Checked;

            eError error = Business.Update(s, Global.User(Context));
            if (error.ErrorCode == ErrorCode.NoError)
            {
                lbError.Text = Resources.Errors.SuccessUpdate;
                // The label shows the saved value, while hdnExpiresOn keeps the first-load date as
                // the base for the extend list.
                lbCurrentExpiresOn.Text = s.ExpiresOn.ToString(m_strDateFormat);
            }
            else
                lbError.Text = error.ErrorMessage;        
        }
    }

    protected void cmbExtend_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cmbExtend.SelectedValue != "")
        {
            // The extension counts from hdnExpiresOn. For a stored date D, choosing 7 gives D+7
            // whatever the edit box holds.
            edDate.Text = DateTime.ParseExact(hdnExpiresOn.Value, m_strDateFormat, m_formatProvider).AddDays(int.Parse(cmbExtend.SelectedValue)).ToString(m_strDateFormat);            
        }
    }
    
    protected void btnCalander_Click(object sender, EventArgs e)
    {
        DateTime selected;
        // If the edit box does not parse, the calendar keeps its previous selection but is still
        // toggled.
        if (DateTime.TryParseExact(edDate.Text, m_strDateFormat, m_formatProvider, DateTimeStyles.None, out selected))
            calExpiresOn.VisibleDate = calExpiresOn.SelectedDate = selected;
        calExpiresOn.Visible = !calExpiresOn.Visible;
    }
    
    protected System.Web.UI.ScriptManager ScriptManager;
    protected System.Web.UI.UpdatePanel UpdatePanel;
    protected System.Web.UI.WebControls.HiddenField hdnID;
    protected System.Web.UI.WebControls.HiddenField hdnExpiresOn;
    protected System.Web.UI.WebControls.Label lbError;
    protected System.Web.UI.WebControls.Label lbCurrentExpiresOn;
    protected System.Web.UI.WebControls.DropDownList cmbExtend;
    protected System.Web.UI.WebControls.CheckBox chkIsEval;
    protected System.Web.UI.WebControls.TextBox edDate;
    protected landevo.web.controls.ImageButton btnCalander;
    protected System.Web.UI.WebControls.Calendar calExpiresOn;
    protected landevo.web.controls.ImageButton btnSave;
}
