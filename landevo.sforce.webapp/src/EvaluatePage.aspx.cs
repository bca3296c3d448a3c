/*
 * Works out which product the visitor is evaluating and subscribes the customer to it once the
 * embedded signup control succeeds. On the first request the product code comes from the
 * ProductCode parameter, and it falls back to 1 if that is missing or not a number. The code is
 * kept in a hidden field so that postbacks reuse it. Product is reloaded on every request from
 * that code. Because Page_Load runs before postback events fire, Product is already set when the
 * signup success handler subscribes the customer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code.business;


using landevo.platform;
using landevo.utils;
using landevo.sforce.webapps;

public partial class EvaluatePage : Page
{
  protected int m_iCode = 1;
  protected Product Product = null;

  protected override void OnInit(EventArgs e)
  {
    base.OnInit(e);

    // Attaching in OnInit means the handler is in place before the signup control raises its event
    // during postback event handling.
    Signup.OnSuccess += new SignupControl.OnSuccessDelegate(Signup_OnSuccess);
  }

  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {

      try
      {
        // int.Parse throws on a null or non-numeric value, and the catch keeps the default, so
        // "?ProductCode=abc" evaluates product 1.
        m_iCode = int.Parse(Request.Params["ProductCode"]);
      }
      catch (Exception)
      {
      }

      hdnProductCode.Value = m_iCode.ToString();
    }
    else
      m_iCode = int.Parse(hdnProductCode.Value);

    Product = Business.GetProductByCode(m_iCode);
  }

  protected void Signup_OnSuccess(Customer cust, eError error)
  {
    if (cust != null)
    {
      // The error argument from the signup control is not used here; only the subscription result
      // decides what is shown.
      eError errorSubscribe = Business.Subscribe(cust, Product);
      if (errorSubscribe.ErrorCode != ErrorCode.Success)
        lbError.Text = errorSubscribe.ErrorMessage;
      else
      {
        Subscription subscription = (Subscription)errorSubscribe.Object;

        // Both texts are appended with +=, so the success message and the mail result appear
        // together in the same label.
        lbError.Text += Business.ErrorText(errorSubscribe, string.Format(Resources.Errors.SuccessSubscription, subscription.Name));
        lbError.Text += Global.SendMail(cust, subscription.InstructionEmail, cust.Email, null, null, new object[] { subscription }, null);

        UpdatePanelSignupSuccess.Visible = true;
      }
    }
  }

  protected void btnNext_Click(object sender, EventArgs e)
  {
    Response.Redirect("~/setup/Subscribe.aspx");
  }
}
