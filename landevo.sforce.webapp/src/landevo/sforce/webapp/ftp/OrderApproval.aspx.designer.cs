namespace landevo.sforce.webapp.ftp
{
    public partial class OrderApproval
    {
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.UpdateProgress UpdatePanelSetting;
        protected global::System.Web.UI.UpdatePanel UpdatePanelOrderApproval;
        protected global::System.Web.UI.WebControls.HiddenField hdnOrderID;
        protected global::System.Web.UI.WebControls.HiddenField hdnCustomerID;
        protected global::System.Web.UI.WebControls.ObjectDataSource Order;
        protected global::System.Web.UI.WebControls.HiddenField hdnProductCode;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::System.Web.UI.WebControls.Label lblOrderNumber;
        protected global::System.Web.UI.WebControls.Label lblOrderDate;
        protected global::System.Web.UI.WebControls.Label lblSubscriptionType;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.Label lblEmail;
        protected global::System.Web.UI.WebControls.Label lblPhone1;
        protected global::System.Web.UI.WebControls.Label lblPhone2;
        protected global::System.Web.UI.WebControls.Label lblFax;
        protected global::System.Web.UI.WebControls.Label lblProduct;
        protected global::System.Web.UI.WebControls.Label lblSubscribedMonths;
        protected global::System.Web.UI.WebControls.Label lblPrevExpiresOn;
        protected global::System.Web.UI.WebControls.Label lblPrevLicensedUsers;
        protected global::System.Web.UI.WebControls.Label lblPrevHostingExpiresOn;
        protected global::System.Web.UI.WebControls.Label lblUpgradePrice;
        protected global::System.Web.UI.WebControls.Label lblPurchaseLicensedUsers;
        protected global::System.Web.UI.WebControls.Label lblServerLicense;
        protected global::System.Web.UI.WebControls.Label lblExpiresOn;
        protected global::System.Web.UI.WebControls.Label lblPrice;
        protected global::System.Web.UI.WebControls.Label lblUnit;
        protected global::System.Web.UI.WebControls.CheckBox chkIsStandalone;
        protected global::System.Web.UI.WebControls.Label lblTotal;
        protected global::System.Web.UI.WebControls.Label chkIsStatus;
        protected global::System.Web.UI.WebControls.TextBox txtComment;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorComment;
        protected global::landevo.web.controls.ImageButton btnSave;
        protected global::landevo.web.controls.ImageButton btnReject;
        protected global::System.Web.UI.WebControls.Label lbError;
    }
}
