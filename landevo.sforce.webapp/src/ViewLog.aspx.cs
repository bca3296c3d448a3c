/*
 * Shows the text of a log file in a label. Hosted-mode customers who are not admins are sent to
 * the error page. The file is either the default log or the one Global.GetLogFile maps from the
 * date parameter. It is read only if its full path lies inside the default log's folder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Web.UI.HtmlControls;
using landevo.platform;
using landevo.sforce.webapp.code;
using System.IO;
using landevo.sforce.webapps;

public partial class errors_ViewLog : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
      Customer customer = Global.User(this.Context);

      // The rights check applies only to a known customer without admin rights in hosted mode;
      // every other case continues to the path check.
      if (customer != null && customer.IsAdmin != true && Global.ApplicationType == ApplicationType.Hosted)
      {
        UI.RedirectToErrorPage(Request, Response, Resources.Errors.InsufficientRights);
        return;
      }

      // The date parameter is passed on unchanged, and the path it produces is checked before
      // anything is read.
      string l_Path = (Request.Params["date"] == null) ? Global.LogFile : Global.GetLogFile(Request.Params["date"]);
      if (!IsInLogFolder(l_Path))
      {
        UI.RedirectToErrorPage(Request, Response, Resources.Errors.InsufficientRights);
        return;
      }
      StreamReader sr = new StreamReader(l_Path);
      lbLog.Text = sr.ReadToEnd();
      sr.Close();
    }

    private static bool IsInLogFolder(string path)
    {
      // The allowed folder is the directory of Global.LogFile. GetFullPath resolves ".." segments
      // on both sides before they are compared.
      string folder = Path.GetDirectoryName(Path.GetFullPath(Global.LogFile));
      if (string.IsNullOrEmpty(folder))
        return false;
      // The trailing separator stops a sibling folder from passing as a prefix: with the folder
      // "C:\app\logs\", the path "C:\app\logs2\x" fails. The comparison ignores case.
      folder = folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      string full = Path.GetFullPath(path);
      return full.StartsWith(folder, StringComparison.OrdinalIgnoreCase);
    }
}
