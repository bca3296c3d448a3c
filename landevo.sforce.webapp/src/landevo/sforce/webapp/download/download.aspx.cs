/*
 * Code-behind of the download page. It defines no members except an empty load handler, so it runs
 * no code of its own on a request.
 */
using Telerik.Web.UI;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;

using landevo.platform;
using landevo.db;
using landevo.utils;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using System.Security.Cryptography;

namespace landevo.sforce.webapp.download
{
    public partial class download : System.Web.UI.Page
    {
        /// <summary>
        /// Empty: loading the page reads no query value and writes nothing.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
         
        }
    }
}
