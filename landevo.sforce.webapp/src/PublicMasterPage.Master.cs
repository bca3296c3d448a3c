/*
 * Works out which customer the public pages serve and logs when that customer's subscription found
 * for Products.FTPAppCodes has code 1. If a token parameter is present, the org ID comes from the
 * token's record. Otherwise it comes from the OrgID request value. With no org ID, the signed-in
 * user of the current context is used.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;

public partial class PublicMasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
         string sTokenId =  Request["token"];
         string sOrgID = String.Empty;
         Customer customer;
         Subscription subsFTPApp;
         TokenInfo tokenInfo;
         if (!String.IsNullOrEmpty(sTokenId))
         {
             // If getToken returns null, the org ID stays empty and the context user is used
             // below.
             tokenInfo = TokenInfo.getToken( sTokenId,OperationType.Insert);
             if (tokenInfo != null)
             {
                 sOrgID = tokenInfo.OrgID;
                
             }
         }
         else
             sOrgID =  Request["OrgID"];

         customer = null;
         if(String.IsNullOrEmpty(sOrgID))
            customer = Global.User(Context);
         else
             customer = Global.User(sOrgID);

         subsFTPApp = Products.GetSubsription(customer, Products.FTPAppCodes);
         if (subsFTPApp != null && subsFTPApp.Code == 1)
         {
             Global.Log("Subscription Code = 1", true);
         }
            
    }
}
