/*
 * Imports a CSV file into a chosen object type: the data file and a map file are uploaded and
 * saved into a temporary folder, then passed to Import.ImportCSVFile together with the type picked
 * in cmbObject and the current user, and the resulting errors are shown as text in lbLog.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using landevo.platform;

public partial class ImportData : System.Web.UI.Page
{
    protected void Page_Load(object sender, System.EventArgs e) 
	{
	}

    protected void btnAttach_Click(object sender, EventArgs e)
    {
        string Source, Map;
        string TempFolder = System.IO.Path.GetTempPath();
        // A non-empty TempFolder app setting replaces the system temp path.
        if (!string.IsNullOrEmpty(System.Web.Configuration.WebConfigurationManager.AppSettings["TempFolder"]))
            TempFolder = System.Web.Configuration.WebConfigurationManager.AppSettings["TempFolder"];
        if (!System.IO.Directory.Exists(TempFolder))
            System.IO.Directory.CreateDirectory(TempFolder);

        if (!TempFolder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            TempFolder += System.IO.Path.DirectorySeparatorChar.ToString();
        Source = GetUploadPath(TempFolder, fileUploadData.FileName);

        fileUploadData.SaveAs(Source);
        Map = GetUploadPath(TempFolder, fileUploadMap.FileName);

        fileUploadMap.SaveAs(Map);
       
        // Builds an assembly-qualified name of the form
        // "landevo.sforce.webapps.X,landevo.sforce.webapps" from the selected value; Type.GetType
        // returns null when no such type is found.
        eError[] err = Import.ImportCSVFile(Type.GetType(string.Format("{0}.{1},{0}",
            "landevo.sforce.webapps", cmbObject.SelectedValue)),
            Source, Map, Global.User(Context));

        lbLog.Text = Business.ErrorText(err, Resources.Errors.SuccessImport);
    }

    private static string GetUploadPath(string folder, string fileName)
    {
        string baseFolder = System.IO.Path.GetFullPath(folder);
        // GetFileName keeps only the last segment of the client's name, so "a\b\data.csv" becomes
        // "data.csv"; the prefix check then requires the resolved path to stay under baseFolder.
        string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFolder, System.IO.Path.GetFileName(fileName)));
        if (!path.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
            throw new ArgumentException("Invalid file name.", "fileName");
        return path;
    }
}
