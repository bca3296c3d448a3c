///This is the http application's global code file.
///This class contains utility fields or variables.
using System;
using System.IO;
using File = System.IO.File;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Net.Mail;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Security.Cryptography;

using System.Web.Configuration;

using landevo.sforce.webapps;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;
using Licensing = landevo.sforce.webapp.License.Licensing;

using landevo.db;
using landevo.utils;
using landevo.cache;
using landevo.platform;
using landevo.controls;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Static holder shared by every request in the worker process. It holds lazily loaded
	/// web.config settings, the daily log and API-call log helpers, mail sending, the standalone
	/// license file, resolution of the current customer, and the license and feature checks pages
	/// call before doing work.
	/// </summary>
	public class Global
	{
		/// <summary>
		/// Stays null until Culture is first read, then keeps that one instance for the rest of the
		/// process.
		/// </summary>
		private static System.Globalization.CultureInfo s_cultureInfo = null;
        private static System.Globalization.DateTimeFormatInfo s_dateFormatGlobal = null;
        /// <summary>
        /// Zero means the value has not been loaded yet, so GlobalIntegerFormat loads it again
        /// while it is zero.
        /// </summary>
        private static Int32 s_integerFormatGlobal = 0;
        #region Global settings from config file and other variables
        /// <summary>
        /// Backing field for ForceSSLLogin; the property only passes values in and out of it.
        /// </summary>
        private static bool s_bForceSSLLogin = false;

        /// <summary>
        /// Key and IV passed to EncryptDecrypt.Encrypt and Decrypt when License.dat is read or
        /// written and when the licensing seed is built. If either array changes, License.dat files
        /// written with the earlier values will no longer decrypt to the same XML.
        /// </summary>
        public static byte[] arrKey = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        public static byte[] arrIV = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public static byte[] arrAESKey = new byte[32] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
														0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
														0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
														0x00, 0x00
													};
        public static byte[] arrAESIV = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
													0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Application folder with a trailing separator, filled by the ApplicationPath getter or
        /// assigned through its setter.
        /// </summary>
        private static string s_strApplicationPath = null;
        #endregion
        #region Logging support
        #region Last application error properties
        /// <summary>
        /// Holds only what callers assign through LastException; the logging methods here do not
        /// set it.
        /// </summary>
        private static System.Exception s_exLast = null;
        #endregion
        #region Public properties
        private static string s_strLogFile = null;
        private static string s_strLastLogIdFile = null;
        /// <summary>
        /// Zero or negative makes ProgressIndicatorInterval read web.config again on the next
        /// access.
        /// </summary>
        private static int s_iProgressIndicatorInterval = 0; //In seconds.
        private static int s_iClientDataReadBufferSize = 0; //Size in bytes.
        #endregion
        #endregion
        #region Application settings from Db
        /// <summary>
        /// When the HostedBaseFolder key is missing this stays null, so every read of the property
        /// queries web.config again.
        /// </summary>
        private static string s_strHostedBaseFolder = null;
        #endregion
        #region Properties

        /// <summary>
        /// Plain auto-property that outside code assigns; nothing in this class reads it.
        /// </summary>
        public static string WebRoot { get; set; }

        //Core properties
		private static string s_strSFUrl = null;
		/// <summary>
		/// Parsed once from SFUrl by SFParsedUrl and reused afterwards.
		/// </summary>
		private static Uri s_uriSalesforceServiceUrl = null;

        /// <summary>
        /// Overwritten on each read of ShowDebugLog, so it only mirrors the last value read from
        /// web.config.
        /// </summary>
        private static bool bShowDebugLog = false;

        /// <summary>
        /// Token timeouts in minutes; zero means not loaded yet, and the properties settle on 10
        /// when the setting is missing, zero or not a number.
        /// </summary>
        private static int iInternalTokenExpirationTimeInMin = 0;
        private static int iExternalTokenExpirationTimeInMin = 0;
        /// <summary>
        /// Holds bytes once loaded, although web.config gives the chunk size in kilobytes.
        /// </summary>
        private static int iChunkSize = 0;
        /// <summary>
        /// Holds milliseconds once loaded, although web.config gives the timer in minutes.
        /// </summary>
        private static long iStorageTimer = 0;

        /// <summary>
        /// -1 marks the id counter as not yet seeded from LastLogIdFile; LastLogID replaces it on
        /// first use.
        /// </summary>
        private static long s_lLastLogID = -1;
        #endregion
        #region Other members
        /// <summary>
        /// Overwritten on every read of ApplicationTempPath rather than cached.
        /// </summary>
        private static string s_strTempFolder = null; //Path to temporary folder always with a trailing slash.
        #endregion
		/// <summary>
		/// Runs once, before the first use of any Global member, and copies the application name,
		/// the connection kind and the connection string of the "default" entry into
		/// landevo.platform.Main.
		/// </summary>
		static Global()
		{
            landevo.platform.Main.Application = "landevo.sforce.webapps";
            // Main connects the way GetConnection does (set before the connection string, which Main opens at once): provider Microsoft.Data.Odbc means ODBC (MariaDB here).
            if (WebConfigurationManager.ConnectionStrings["default"] != null && String.Compare(WebConfigurationManager.ConnectionStrings["default"].ProviderName, "Microsoft.Data.Odbc", true) == 0)
            {
                landevo.platform.Main.DBConType = DBConType.Odbc;
                landevo.platform.Main.DBQueryType = DBQueryType.MySQL;
            }
            // Without a "default" connection string, Main gets an empty string rather than null.
            if (WebConfigurationManager.ConnectionStrings["default"] != null)
                landevo.platform.Main.DBConnectionString = WebConfigurationManager.ConnectionStrings["default"].ConnectionString;
            else
                landevo.platform.Main.DBConnectionString = "";
		}

        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                // First read copies the current thread's culture by name, so whichever request
                // thread touches Culture first decides the culture for the whole process.
                if (s_cultureInfo == null)
                {
                    s_cultureInfo = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                    // Only the currency symbol is forced; number separators and date formats still
                    // follow the copied culture.
                    s_cultureInfo.NumberFormat.CurrencySymbol = "$";
                }
                return s_cultureInfo;
            }
        }

        public static System.Globalization.DateTimeFormatInfo GlobalDateFormat
        {
            get
            {
                if (s_dateFormatGlobal == null)
                {
                    // Always en-US, independent of server and thread culture, so dates formatted
                    // with it read month/day/year on every server.
                    s_dateFormatGlobal = System.Globalization.CultureInfo.CreateSpecificCulture("en-US").DateTimeFormat;
                }
                return s_dateFormatGlobal;
            }
        }

        public static int GlobalIntegerFormat
        {
            get
            {
                if (s_integerFormatGlobal == 0)
                {
                    // Stores the en-US PercentPositivePattern index. If that index were 0, the
                    // zero check above would rebuild the culture on every read.
                    s_integerFormatGlobal = System.Globalization.CultureInfo.CreateSpecificCulture("en-US").NumberFormat.PercentPositivePattern;
                }
                return s_integerFormatGlobal;
            }
        }

        public static bool ForceSSLLogin
        {
            get
            {
                return s_bForceSSLLogin;
            }
            set
            {
                s_bForceSSLLogin = value;
            }
        }

        /// <summary>
        /// Returns the start up path of the application.
        /// The commonly used application's start up directory is 'bin' folder of the web application directory.
        /// </summary>
        /// <remarks>
        /// This looks into the information provided by Assembly.Location or CodeBase. When application data files are being looked at, 
        /// the application path can be determined from 'Assembly.Location' property, however this may be will brake when deployment point differs.
        /// 'CodeBase' will work irrespective of the deployment point, this means change or update in the directory where the current
        /// assembly file is present won't effect the application's data files while the program is running.
        /// </remarks>
        public static string ApplicationPath
        {
            get
            {
                // Resolved once, unless the setter has already supplied a value.
                if (s_strApplicationPath == null)
                {
                    //System.Reflection.Assembly.GetExecutingAssembly().Location - This property keeps change when assembly file changes, in web application,
                    //application compiled in site-code(temporary) folder is also in control of this property.

                    string strFilePath = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                    int iLastIndex = strFilePath.LastIndexOfAny(new char[] { Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar });
                    s_strApplicationPath = Path.GetDirectoryName(strFilePath.Substring(0, iLastIndex));
                    // Strips the URI scheme prefix left after GetDirectoryName normalises the
                    // separators. For an assembly under <root>\bin\ the result is <root> followed
                    // by a separator.
                    string tempPath = s_strApplicationPath.Replace(@"file:\", "");
                    s_strApplicationPath = tempPath + Path.DirectorySeparatorChar;
                }
                return s_strApplicationPath;
            }
            set
            {
                // A value assigned here must end with a separator, because the path builders below
                // append "App_Data\..." directly to it.
                s_strApplicationPath = value;
            }
        }

        #region Last exception property
        public static System.Exception LastException { get { return s_exLast; } set { s_exLast = value; } }
        #endregion

        #region Date dependent methods
        /// <summary>
        /// Formats the date as yyyy-MM-dd and passes it to the string overload, so each calendar
        /// day gets its own Log-yyyy-MM-dd.txt under App_Data\Logs.
        /// </summary>
        public static string GetLogFile(DateTime dtLog)
        {
            return GetLogFile(dtLog.ToString("yyyy-MM-dd"));
        }
        public static string GetLogFile(string strDate)
        {
            // Separators are hard-coded backslashes, so this path assumes a Windows file system.
            return ApplicationPath + @"App_Data\Logs\Log-" + strDate + ".txt";
        }

        /// <summary>
        /// Gives the API-call log the same one-file-per-day naming, as a .csv under
        /// App_Data\APICallLog.
        /// </summary>
        public static string GetAPICallLogFile(DateTime dtLog)
        {
            return GetAPICallLogFile(dtLog.ToString("yyyy-MM-dd"));
        }
        public static string GetAPICallLogFile(string strDate)
        {
            return ApplicationPath + @"App_Data\APICallLog\APICallLog-" + strDate + ".csv";
        }


        #endregion
        #region Public properties
        //Log file (with complete path) can be set from web.config so that all web servers can write to the same log file.

        public static string LogFile
        {
            // Resolved once per process. When the dated default is used, the date is the day of
            // the first read, and later writes keep going to that file until the setter changes
            // it.
            get
            {
                if (s_strLogFile == null)
                {
                    // Checked if path is sent from Web Config...
                    s_strLogFile = WebConfigurationManager.AppSettings["LogFile"];

                    //If not found use default path...
                    if (s_strLogFile == null || s_strLogFile.Length <= 0)
                        s_strLogFile = GetLogFile(DateTime.Today);

                    // If target file directory is not found, create it...
                    if (!Directory.Exists(Path.GetDirectoryName(s_strLogFile)))
                        Directory.CreateDirectory(Path.GetDirectoryName(s_strLogFile));
                }

                // The directory of a configured path is also created if missing, so a shared path
                // set in web.config must be writable from every web server.
                return s_strLogFile;
            }
            set
            {
                s_strLogFile = value;
            }
        }

        // Path to the file that holds the last log id
        public static string LastLogIdFile
        {
            get
            {
                // An empty value in web.config is treated the same as a missing one, and the
                // chosen path is cached after the first read.
                if (string.IsNullOrEmpty(s_strLastLogIdFile))
                {
                    // Checked if path is sent from Web Config...
                    s_strLastLogIdFile = WebConfigurationManager.AppSettings["LogIdFileName"];

                    //If not found use default path...
                    if (string.IsNullOrEmpty(s_strLastLogIdFile))
                        s_strLastLogIdFile = ApplicationPath + @"App_Data\Logs\LastLogId.txt";
                }

                return s_strLastLogIdFile;
            }
            set
            {
                s_strLastLogIdFile = value;
            }
        }


        public static int ProgressIndicatorInterval
        {
            get
            {
                if (s_iProgressIndicatorInterval <= 0)
                {
                    // The default is set before parsing, so a missing key (Int32.Parse throws on
                    // null) or a malformed value keeps 2 seconds. A configured 0 or negative
                    // number is returned as is and read again on the next access.
                    s_iProgressIndicatorInterval = 2; //2 sec by default
                    try
                    {
                        s_iProgressIndicatorInterval = Int32.Parse(WebConfigurationManager.AppSettings["ProgressIndicatorInterval"]);
                    }
                    catch (System.Exception)
                    { }
                }
                return s_iProgressIndicatorInterval;
            }
        }

        public static int ClientDataReadBufferSize
        {
            get
            {
                if (s_iClientDataReadBufferSize <= 0)
                {
                    // Same pattern as ProgressIndicatorInterval: 2048 bytes stays when the key is
                    // missing or unparsable, and a configured value of 0 or less is returned and
                    // read again later.
                    s_iClientDataReadBufferSize = 2048; //2KB by default
                    try
                    {
                        s_iClientDataReadBufferSize = Int32.Parse(WebConfigurationManager.AppSettings["ClientDataReadBufferSize"]);
                    }
                    catch (System.Exception)
                    { }
                }
                return s_iClientDataReadBufferSize;
            }
        }

        #endregion


        #region DB related application parameters
        //Hosted application settings.
        public static string HostedBaseFolder { get { if (s_strHostedBaseFolder == null) s_strHostedBaseFolder = WebConfigurationManager.AppSettings["HostedBaseFolder"]; return s_strHostedBaseFolder; } set { s_strHostedBaseFolder = value; } }

        #endregion
        #region SFUrl and server url method
        /// <summary>
        /// Only a missing key falls back to the built-in endpoint. An empty configured value is
        /// returned as an empty string and read again on every call.
        /// </summary>
        public static string SFUrl { get { if (s_strSFUrl == null || s_strSFUrl.Length <= 0) s_strSFUrl = WebConfigurationManager.AppSettings["SforceAPIUrl"]; if (s_strSFUrl == null) s_strSFUrl = "https://www.salesforce.com/services/Soap/u/11.0"; return s_strSFUrl; } }
        /// <summary>
        /// Built from SFUrl once; a value that is not an absolute URI makes the Uri constructor
        /// throw here on each read until it succeeds.
        /// </summary>
        public static Uri SFParsedUrl { get { if (s_uriSalesforceServiceUrl == null) s_uriSalesforceServiceUrl = new Uri(SFUrl); return s_uriSalesforceServiceUrl; } }
        #endregion

        #region Debug and trace support
        public static bool ShowDebugLog
        {
            get
            {
                try
                {
                    // Read on every access with no caching. Convert.ToBoolean returns false for a
                    // missing key, and text such as "yes" throws FormatException, which the catch
                    // turns into false.
                    bShowDebugLog = Convert.ToBoolean(WebConfigurationManager.AppSettings["ShowDebugLog"]);
                }
                catch
                {
                    bShowDebugLog = false;
                }
                return bShowDebugLog;
            }
        }

        //Internal tolen timeout, critical features timeout...
        public static int InternalTokenTimeOut
        {
            get
            {
                if (iInternalTokenExpirationTimeInMin == 0)
                {
                    try
                    {
                        // Convert.ToInt32 returns 0 for a missing key, and non-numeric text throws
                        // and is ignored, so both end at the 10-minute default below. Negative
                        // numbers are kept as configured.
                        iInternalTokenExpirationTimeInMin = Convert.ToInt32(WebConfigurationManager.AppSettings["InternalTokenTimeOut"]);
                    }
                    catch
                    {
                    }
                    if (iInternalTokenExpirationTimeInMin == 0)
                        iInternalTokenExpirationTimeInMin = 10;
                }
                return iInternalTokenExpirationTimeInMin;
            }
            private set
            {
            }
        }

        //External timeout, non-critical features timeout...
        public static int ExternalTokenTimeOut
        {
            get
            {
                if (iExternalTokenExpirationTimeInMin == 0)
                {
                    try
                    {
                        // Same loading rules as InternalTokenTimeOut: missing, zero or non-numeric
                        // values all become 10 minutes.
                        iExternalTokenExpirationTimeInMin = Convert.ToInt32(WebConfigurationManager.AppSettings["ExternalTokenTimeOut"]);
                    }
                    catch
                    {
                    }
                    if (iExternalTokenExpirationTimeInMin == 0)
                        iExternalTokenExpirationTimeInMin = 10;
                }
                return iExternalTokenExpirationTimeInMin;
            }
            private set
            {
            }
        }

        //Chunk size in bytes, configured in KB...
        public static int ChunkSizeInByte
        {
            get
            {
                if (iChunkSize == 0)
                {
                    try
                    {
                        // The configured value is in kilobytes, so "512" becomes 524288 bytes.
                        // Missing, zero or unparsable values give 1048576. Values above 2097151 KB
                        // do not fit in int once multiplied by 1024.
                        iChunkSize = Convert.ToInt32(WebConfigurationManager.AppSettings["ChunkSize"]);
                    }
                    catch
                    {
                    }
                    if (iChunkSize == 0)
                        iChunkSize = 1048576; //1MB..
                    else
                        iChunkSize = iChunkSize * 1024; //Convert to bytes..
                }
                return iChunkSize;
            }
            private set
            {
            }
        }

        //Storage timer in milliseconds, configured in minutes...
        public static long StorageTimer
        {
            get
            {
                if (iStorageTimer == 0)
                {
                    try
                    {
                        // The configured minutes are multiplied in long arithmetic, so "15"
                        // becomes 900000 ms. Missing, zero or unparsable values give 600000 ms.
                        iStorageTimer = Convert.ToInt32(WebConfigurationManager.AppSettings["StorageTimer"]);
                    }
                    catch
                    {
                    }
                    if (iStorageTimer == 0)
                        iStorageTimer = 600000; //10 Minutes..
                    else
                        iStorageTimer = iStorageTimer * 60000;
                }
                return iStorageTimer;
            }
            private set
            {
            }
        }
        #endregion

        #region Logging/Tracing methods
        public static void Log(string strLog)
        {
            // Opens the file in append mode on each call and closes it in finally. Errors while
            // opening or writing are swallowed, so a locked or unwritable log never interrupts the
            // caller.
            StreamWriter streamWriter = null;
            try
            {
                streamWriter = new System.IO.StreamWriter(LogFile, true);
                // DateTime.Now uses the server's current culture for its default text, so the
                // timestamp format follows that culture.
                streamWriter.WriteLine(string.Format("[{0}] {1}", DateTime.Now, strLog));
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (streamWriter != null) streamWriter.Close();
            }
        }

        public static void Log(string strLog, params Object[] arrValues)
        {
            // strLog is a composite format string. Literal braces in it must be doubled, and a
            // FormatException from string.Format here is raised outside the try in Log.
            Log(string.Format(strLog, arrValues));
        }

        public static void Log(string strLog, bool bShowDebugLog)
        {
            // Obeys only the flag passed in by the caller and ignores the ShowDebugLog setting in
            // web.config.
            if (bShowDebugLog)
                Log(string.Format("[Debug] : {0}", strLog));
        }

        public static void LogDebug(string strLog)
        {
            // Checks the ShowDebugLog setting, which means one web.config read per call.
            if (ShowDebugLog)
                Log(string.Format("[Debug] : {0}", strLog));
        }

        public static long LastLogID
        {
            get
            {
                // Seeds the counter on first use from the first 8 bytes of LastLogIdFile read as
                // an Int64. The decrement cancels the increment below, so a stored 42 gives 42 on
                // the first call and 43 on the next.
                if (s_lLastLogID == -1)
                {
                    try
                    {
                        byte[] arrLogId = File.ReadAllBytes(LastLogIdFile);
                        s_lLastLogID = BitConverter.ToInt64(arrLogId, 0);
                        s_lLastLogID--;
                    }
                    catch (System.Exception e)
                    {
                        // A missing file, or one shorter than 8 bytes, starts the counter at 0, so
                        // the first id handed out is 1. The cause is written to the log.
                        s_lLastLogID = 0;
                        Log(e.ToString());
                    }
                }

                // Every read advances the counter, so reading this property twice uses up two ids.
                return ++s_lLastLogID;
            }
        }

        private static string getCSVRow(string strOrgID, string strAPIName)
        {
            DateTime dt = DateTime.Now;
            // Produces "timestamp","org","api"; the timestamp text follows the server culture, as
            // in Log.
            string strCSVRowData = string.Format("\"{0}\",\"{1}\",\"{2}\"", dt, strOrgID, strAPIName);
            return strCSVRowData;
        }

        public static void LogAPIRequest(string strOrgId, string strAPIName)
        {
            // Logging happens only when ShowAPICallLog is exactly "true", compared
            // case-sensitively. Unlike Log, any file error here reaches the caller.
            string strLogAPIRequests = WebConfigurationManager.AppSettings["ShowAPICallLog"];
            string strLogAPIRequestFile = GetAPICallLogFile(DateTime.Today);
            string strOutputText = string.Empty;
            if (strLogAPIRequests == "true")
            {
                // If target file directory is not found, create it...
                if (!Directory.Exists(Path.GetDirectoryName(strLogAPIRequestFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(strLogAPIRequestFile));

                // A header row is prepended only when today's CSV does not exist yet, so each
                // daily file starts with Date, OrgId, APIName.
                if (!File.Exists(strLogAPIRequestFile))
                    strOutputText = string.Format("\"{0}\",\"{1}\",\"{2}\"", "Date", "OrgId", "APIName");

                using (StreamWriter streamWriter = new System.IO.StreamWriter(strLogAPIRequestFile, true))
                {
                    strOutputText = strOutputText + "\n" + getCSVRow(strOrgId, strAPIName);
                    streamWriter.WriteLine(strOutputText);
                }
            }
        }

        public static string Log(System.Exception ex, bool enableSSL = true)
        {
            // The text returned to the user depends on ShowExceptiontoEndUser: exactly "true"
            // returns the raw exception messages, and anything else returns a generic message
            // carrying the log id.
            string strAllowException = WebConfigurationManager.AppSettings["ShowExceptiontoEndUser"];
            string strCatchMessage;
            string InnerExceptionmsg = null, InnerInnerExceptionmsg = null;
            // Only the first two inner exceptions go into the user message. A missing one becomes
            // an empty string between the <br /> tags.
            if (ex.InnerException != null)
            {
                InnerExceptionmsg = ex.InnerException.Message;
                if (ex.InnerException.InnerException != null)
                    InnerInnerExceptionmsg = ex.InnerException.InnerException.Message;
            }
            // Passing false appends the EnableSSL hint to the message. The default true leaves it
            // out.
            if (enableSSL == false)
            {
                strCatchMessage = ex.Message + "<br />" + InnerExceptionmsg + "<br />" + InnerInnerExceptionmsg +
                           "Please enable the checkbox 'EnableSSL', from FTP account SMTP Server Settings.";
            }
            else
            {
                strCatchMessage = ex.Message + "<br />" + InnerExceptionmsg + "<br />" + InnerInnerExceptionmsg;
            }

            // The id is padded to eight digits, so 57 becomes "00000057". It brackets the logged
            // chain and is inserted into the ErrorOccured text, so a user's message can be matched
            // to the log entry.
            string strLastErrorId = LastLogID.ToString("00000000");
            Log(string.Format("[{0}] *******Start********", strLastErrorId));
            // Starting at level 0 with a maximum of 3, this logs the exception and at most two
            // inner exceptions.
            Log(ex, 0, 3);
            Log(string.Format("[{0}] ********End*********", strLastErrorId));
            if (strAllowException == "true")
            {
                return strCatchMessage;
            }
            else
            {
                return string.Format(Resources.Errors.ErrorOccured, strLastErrorId);
            }
        }

        public static void Log(System.Exception ex, int iCurrentLevel, int iMaxLevel)
        {
            //Exception time ex.InnerException has a stack trace too, this becomes redundant.
            if (ex.GetType().Name != "HttpUnhandledException")
            {
                // An HttpUnhandledException's own message and stack trace are skipped, but the
                // recursion below still descends into its inner exception.
                Log(string.Format("[Exception Level {0}] {1}", iCurrentLevel, ex.Message));
                Log(ex.StackTrace);
            }

            // Recurses while the next level stays below iMaxLevel. With levels 0, 1 and 2 logged
            // for a maximum of 3, a fourth nested exception is never written.
            if (ex.InnerException != null && iCurrentLevel + 1 < iMaxLevel)
                Log(ex.InnerException, iCurrentLevel + 1, iMaxLevel);
        }

        #endregion
        #region Temp folder support

        public static string ApplicationTempPath
        {
            get
            {
                // web.config is read on every access. A configured folder is returned exactly as
                // written, so its trailing separator depends on the setting, while the default
                // always ends with a backslash.
                s_strTempFolder = WebConfigurationManager.AppSettings["TempFolder"];
                if (s_strTempFolder == null || s_strTempFolder.Length <= 0)
                {
                    s_strTempFolder = ApplicationPath + @"App_Data\Temp\";

                    // The folder is created on demand in both branches, so callers can write into
                    // the returned path straight away.
                    if (!Directory.Exists(s_strTempFolder))
                        Directory.CreateDirectory(s_strTempFolder);
                }
                else
                {
                    if (!Directory.Exists(s_strTempFolder))
                        Directory.CreateDirectory(s_strTempFolder);
                }
                return s_strTempFolder;
            }
        }

        #endregion

        #region Merge Field
        /// <summary>
        /// Public static cache; setting it to null makes MergeFieldMappings reload the file on the
        /// next read.
        /// </summary>
        public static Dictionary<string, string> s_dictMergeFieldMappings = null;
        public static Dictionary<string, string> MergeFieldMappings
        {
            get
            {
                if (s_dictMergeFieldMappings != null)
                {
                    return s_dictMergeFieldMappings;
                }
                else
                {
                    // Loaded once per process. A missing file makes ReadAllLines throw and leaves
                    // the cache null, so the next read tries again.
                    string[] strRows = System.IO.File.ReadAllLines(ApplicationPath + @"App_Data\Emails\MergeFieldMappings.txt");
                    s_dictMergeFieldMappings = new Dictionary<string, string>();
                    foreach (string strRow in strRows)
                    {
                        if (!string.IsNullOrEmpty(strRow) && strRow.Contains(","))
                        {
                            string[] strFieldMapping = strRow.TrimEnd(new char[] { '\r', '\n' }).Split(new char[] { ',' });
                            // The key is the trimmed text before the first comma and the value is
                            // the trimmed text up to the second comma; anything after that is
                            // dropped. "a , b,c" maps a to b, and a repeated key keeps the value
                            // from its last line.
                            s_dictMergeFieldMappings[strFieldMapping[0].Trim()] = strFieldMapping[1].Trim();
                        }
                    }
                    return s_dictMergeFieldMappings;
                }
            }
        }
        #endregion

        #region MIME Type
        /// <summary>
        /// Public cache for MIMEType; null forces a reload on the next read.
        /// </summary>
        public static Dictionary<string, string> s_dictMergeMIMEType = null;
        public static Dictionary<string, string> MIMEType
        {
            get
            {
                if (s_dictMergeMIMEType != null)
                {
                    return s_dictMergeMIMEType;
                }
                else
                {
                    // Parsed with the same rules as MergeFieldMappings, from
                    // App_Data\Emails\MIMEType.txt; lines without a comma are ignored.
                    string[] strRows = System.IO.File.ReadAllLines(ApplicationPath + @"App_Data\Emails\MIMEType.txt");
                    s_dictMergeMIMEType = new Dictionary<string, string>();
                    foreach (string strRow in strRows)
                    {
                        if (!string.IsNullOrEmpty(strRow) && strRow.Contains(","))
                        {
                            string[] strFieldMapping = strRow.TrimEnd(new char[] { '\r', '\n' }).Split(new char[] { ',' });
                            s_dictMergeMIMEType[strFieldMapping[0].Trim()] = strFieldMapping[1].Trim();
                        }
                    }
                    return s_dictMergeMIMEType;
                }
            }
        }
        #endregion

        public static int Product { get { return 1; } }

        /// <summary>
        /// Returns the database connection object.
        /// </summary>
        /// <param name="strSource"></param>
        /// <returns></returns>
        public static DBConnection GetConnection(string strSource)
        {
            // Defaults to OleDB with SQL Server syntax. Only the provider name
            // microsoft.data.odbc, in any letter case since it is lowered, switches to ODBC with
            // MySQL syntax, matching the choice the static constructor makes for Main.
            DBConType conType = DBConType.OleDB;
            DBQueryType queryType = DBQueryType.SQLServer;

            switch (WebConfigurationManager.ConnectionStrings["Default"].ProviderName.ToLower())
            {
                case "microsoft.data.odbc":
                    {
                        conType = DBConType.Odbc;
                        queryType = DBQueryType.MySQL;
                        break;
                    }
            }
            // The connection is already open when returned. The caller owns it and must close it,
            // for example through ReleaseConnection. A missing "Default" entry throws
            // NullReferenceException above.
            DBConnection conDB = new DBConnection(conType, queryType, WebConfigurationManager.ConnectionStrings["Default"].ConnectionString, LocatedAt.Client, strSource);
            conDB.Open();
            return conDB;
        }

        #region Global Properties
        private static ApplicationType s_appType = ApplicationType.Default;
        public static ApplicationType ApplicationType
        {
            get
            {
                // Re-read on every access. A missing or empty setting keeps the last parsed value,
                // or Default. An unknown name makes Enum.Parse throw ArgumentException, and that
                // match is case-sensitive.
                string strAppType = WebConfigurationManager.AppSettings["ApplicationType"];
                if (strAppType != null && strAppType.Length > 0)
                    s_appType = (ApplicationType)Enum.Parse(typeof(ApplicationType), strAppType);
                return s_appType;
            }
        }
        #endregion


        #region Local Cache
        /// <summary>
        /// Four named caches created when Global initialises and shared by every request in the
        /// process.
        /// </summary>
        public static LocalCache LocalFileCache = new LocalCache("LocalFileCache");
        public static LocalCache ProgressCache = new LocalCache("ProgressCache");
        public static LocalCache ThreadCache = new LocalCache("ThreadCache");
        public static LocalCache ProfileCache = new LocalCache("ProfileCache");
        #endregion


        #region Common methods


        /// <summary>
        /// Returns the URL of the application. 
        /// It can be used to send reset password link and such type of emails with links, 
        /// however it can also be used while launching the seHtml control.
        /// </summary>
        private static string s_strApplicationUrl = null;
        public static string ApplicationUrl
        {
            get
            {
                if (s_strApplicationUrl == null)
                {
                    // Cached after the first read. Mail links append paths such as
                    // "Profile/ResetPassword.aspx" directly to this value, so a configured URL
                    // needs a trailing slash.
                    s_strApplicationUrl = WebConfigurationManager.AppSettings["ApplicationUrl"];
                    if (s_strApplicationUrl == null || s_strApplicationUrl.Length <= 0)
                        s_strApplicationUrl = "https://app.product.example/sforce/ftp/";
                }
                return s_strApplicationUrl;
            }
            set { s_strApplicationUrl = value; }
        }


        #region Mail Server Setting

        private static string s_strMailServer = null;
        public static string MailServer
        {
            get
            {
                if (s_strMailServer == null)
                {
                    // Cached after the first read, with localhost used when the setting is missing
                    // or empty.
                    s_strMailServer = WebConfigurationManager.AppSettings["MailServer"];
                    if (s_strMailServer == null || s_strMailServer.Length <= 0)
                        s_strMailServer = "localhost";
                }
                return s_strMailServer;
            }
        }

        private static int s_iMailServerPort = 0;
        public static int MailServerPort
        {
            get
            {
                if (s_iMailServerPort <= 0)
                {
                    // A missing key converts to 0 and becomes port 25. Values over 32767 or
                    // non-numeric text throw out of Convert.ToInt16. A negative value is returned
                    // and read again on every access.
                    s_iMailServerPort = Convert.ToInt16(WebConfigurationManager.AppSettings["MailServerPort"]);
                    if (s_iMailServerPort == 0)
                        s_iMailServerPort = 25;
                }
                return s_iMailServerPort;
            }
        }

        private static string s_strMailServerLogin = null;
        public static string MailServerLogin
        {
            get
            {
                if (s_strMailServerLogin == null)
                {
                    // Cached after the first read, with a built-in sender login used when unset.
                    s_strMailServerLogin = WebConfigurationManager.AppSettings["MailServerLogin"];
                    if (s_strMailServerLogin == null || s_strMailServerLogin.Length <= 0)
                        s_strMailServerLogin = "support@mail.example";
                }
                return s_strMailServerLogin;
            }
        }

        private static string s_strMailServerPwd = null;
        public static string MailServerPwd
        {
            get
            {
                if (s_strMailServerPwd == null)
                {
                    // Cached after the first read, following the same fallback pattern as the
                    // login.
                    s_strMailServerPwd = WebConfigurationManager.AppSettings["MailServerPwd"];
                    if (s_strMailServerPwd == null || s_strMailServerPwd.Length <= 0)
                        s_strMailServerPwd = "<mail-server-password>";
                }
                return s_strMailServerPwd;
            }
        }
        #endregion

        /// <summary>
        /// Read on every access with no fallback, so it is null when the key is missing.
        /// </summary>
        public static string LiveWebApplication { get { return WebConfigurationManager.AppSettings["LiveWebApplication"]; } }

        /// <summary>
        /// Send mails to users.
        /// </summary>
        /// <param name="strTo">To address with comma separated if more than one</param>
        public static string SendMail(Customer cust, string strMailName, string strTo, string strCC, Hashtable hashMappings, object[] arrObjects, Label lbError)
        {
            // Loads the named mail template, points it at the configured SMTP server, fills in the
            // placeholder values and sends it. Any exception is caught and turned into the message
            // from Log(ex), which is returned and shown in lbError when a label is given.
            landevo.utils.Mail mail = null;
            try
            {
                mail = landevo.utils.Mail.Load(strMailName);
                mail.SMTPServer = MailServer;
                mail.SMTPServerPort = MailServerPort;
                mail.SMTPLogin = MailServerLogin;
                mail.SMTPPwd = MailServerPwd;

                mail.Objects.Add(cust);

                if (hashMappings == null)
                    hashMappings = new Hashtable();
                else
                {
                    // Values whose runtime type name is String, compared ignoring case, act only
                    // as text substitutions; any other value object is also added to mail.Objects.
                    // A null value throws and ends up in the catch.
                    foreach (object strObject in hashMappings.Values)
                    {
                        if (String.Compare(strObject.GetType().Name, "string", true) != 0)
                            mail.Objects.Add(strObject);
                    }
                }
                // Always overwritten, even when the caller supplied this key. When the caller
                // passed a Hashtable, this and the keys below are written into the caller's own
                // object.
                hashMappings["{!LiveWebApplicationURL}"] = WebConfigurationManager.AppSettings["LiveWebApplication"];

                if (arrObjects != null) mail.Objects.AddRange(arrObjects);
                if (strTo != null) mail.To = strTo;
                if (strCC != null) mail.CC = strCC;

                // For ApplicationUrl and CompleteURL, a value supplied by the caller takes
                // precedence over the defaults built here.
                if (!hashMappings.ContainsKey("{!ApplicationUrl}"))
                    hashMappings["{!ApplicationUrl}"] = ApplicationUrl;

                // The default link carries the customer id, the temporary password and
                // DateTime.Now.Ticks. A null cust throws NullReferenceException here, which the
                // catch handles.
                if (!hashMappings.ContainsKey("{!CompleteURL}"))
                    hashMappings["{!CompleteURL}"] = ApplicationUrl + "Profile/ResetPassword.aspx?cid=" + cust.ID + "&ctp=" + cust.TempPassword + "&ts=" + DateTime.Now.Ticks;
                // The SHA-256 hash covers the URL as it stands before "&sign=" is appended, and
                // that includes a URL supplied by the caller. Checking a link therefore means
                // hashing it without its sign parameter.
                string sign = EncryptDecrypt.GenerateSHA256Hash(hashMappings["{!CompleteURL}"].ToString());
                hashMappings["{!CompleteURL}"] = hashMappings["{!CompleteURL}"] + "&sign=" + sign;


                mail.Send(hashMappings);
                if (lbError != null)
                    lbError.Text = Resources.Errors.SuccessEmail;

                return Resources.Errors.SuccessEmail;
            }
            catch (System.Exception ex)
            {
                string strOutputLb = Log(ex);
                if (lbError != null)
                    lbError.Text = strOutputLb;

                return strOutputLb;
            }
            finally
            {
            }
        }

        public static void ReleaseConnection(DBConnection conDB)
        {
            // Closes the connection returned by GetConnection; a null argument throws
            // NullReferenceException.
            conDB.Close();
        }
        #endregion

        #region Queries Static
        /// <summary>
        /// Resource lookups through Queries throw MissingManifestResourceException if the named
        /// resource is not embedded in this assembly.
        /// </summary>
        static ResourceManager s_resQueries = new ResourceManager("landevo.sf.attachment.Queries", System.Reflection.Assembly.GetExecutingAssembly());
        public static ResourceManager Queries { get { return s_resQueries; } }
        #endregion

        public static string ApplicationDataFile
        {
            // Rebuilt on every read from ApplicationPath, so a change made through the
            // ApplicationPath setter also moves License.dat.
            get { return ApplicationPath + @"App_Data" + Path.DirectorySeparatorChar + "License.dat"; }
        }
        //Reads the organization id from the cookie string.

        public static string GetOrgID(string strCookie)
        {
            // Takes the first cookie whose trimmed name starts with csssid_Client and prefixes
            // "00D3" to the last 11 characters of the text after its first '='. For example, the
            // value abcdefghijklmnop gives "00D3fghijklmnop", and a value shorter than 11
            // characters gives null.
            if (strCookie != null)
            {
                string[] arrCookies = strCookie.Split(new char[] { ';' });

                foreach (string strCookieItem in arrCookies)
                {
                    if (strCookieItem.Trim().StartsWith("csssid_Client"))
                    {
                        string[] arrValues = strCookieItem.Split(new char[] { '=' });

                        //Sess key is cut in 2 paths(a valid session ID contains '=' sign at the end):
                        //Org Id is just appended to the last 11-12 characters.
                        if (arrValues[1].Length >= 11) return "00D3" + arrValues[1].Substring(arrValues[1].Length - 11, 11); else return null;
                    }
                }
            }
            return null;
        }

        public static string GenerateChecksumForContent(string content, bool fBase64Encode)
        {
            // MD5 over the UTF-8 bytes of content. Both branches produce the same 32 hex digits,
            // in lowercase via "x2" when fBase64Encode is true and in uppercase from BitConverter
            // otherwise.
            MD5 md5Hash = MD5.Create();

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(content);
            byte[] data = md5Hash.ComputeHash(bytes);
            if (fBase64Encode)
            {
                StringBuilder sBuilder = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    sBuilder.Append(data[i].ToString("x2"));
                }
                return sBuilder.ToString();
            }
            else
                return BitConverter.ToString(data).Replace("-", string.Empty);
        }

        //Verifies that two hashes are equal
        public static bool VerifyMd5Hash(MD5 md5Hash, FileStream inputData, string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(md5Hash, inputData);

            // Create a StringComparer an comare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // Hashes from the stream's current position to its end, and compares
            // case-insensitively so upper- and lowercase hex both match.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns hash of a string with the following properties 
        /// 1. It always create the same unique hash for the given string (repeatable)
        /// 2. If string contents are altered by one byte, the hash of the string should be changed (Tampering evident)
        /// 3. Not possible to reproduce the string contents using the hash (irreversible).
        /// </summary>
        /// <param name="md5Hash"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string GetMd5Hash(MD5 md5Hash, Stream input)
        {
            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(input);

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, so a 16-byte MD5 hash becomes
                // 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
        #region Static and session specific methods
        //returns the Attachments-Cookie
        public static Hashtable GetCookies(string strCookies)
        {
            // Each item is split only at its first '=', so values that contain '=' stay whole.
            // Items without '=' are dropped, names and values are trimmed, and a repeated name
            // keeps its last value.
            Hashtable htCookies = new Hashtable();

            if (strCookies != null)
            {
                string[] arrCookies = strCookies.Split(new char[] { ';' });

                foreach (string strCookieItem in arrCookies)
                {
                    string[] arrValues = strCookieItem.Split(new char[] { '=' }, 2);
                    if (arrValues.Length == 2) htCookies[arrValues[0].Trim()] = arrValues[1].Trim();
                }
            }
            return htCookies;
        }

        public static string GetSessionID(string strCookie)
        {
            if (strCookie != null)
            {
                string[] arrCookies = strCookie.Split(new char[] { ';' });

                foreach (string strCookieItem in arrCookies)
                {
                    // The prefix test also matches csssid_Client, so whichever csssid-prefixed
                    // cookie comes first in the header supplies the session id.
                    if (strCookieItem.Trim().StartsWith("csssid"))
                    {
                        string[] arrValues = strCookieItem.Split(new char[] { '=' }, 2);

                        if (arrValues.Length == 2) return arrValues[1].Trim(); else return null;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Customer

        public static Customer UserFromRequest(HttpRequest Request)
        {
            Customer customer = null;
            //OrgID is passed (buried inside the query-string parameters) to applications that are launched inside another application frame.
            //This way we don't loose whose problem is it to lack of session information
            customer = User(Request.Params["OrgID"]);
            if (customer != null) return customer;
            else
            {
                //Create a legal web-service object (comparable with user's original session with salesforce).
                SFService service = SFService.GetServiceFromSession(Request.Params["SFUrl"], Request.Params["SFSessionID"]);


                if (service != null)
                {
                    return Business.GetCustomerByOrgID(service.OrgID);
                }
                else
                    return customer;
            }
        }

        public static Customer User(string strOrgID)
        {
            // Ids that SFBusiness rejects return null without touching the database.
            if (SFBusiness.IsValidSalesforceID(strOrgID) == false)
                return null;

            else
            {
                // An 18-character id is cut to its first 15 characters, so both lengths find the
                // same stored customer.
                if (strOrgID.Length == 18)
                    strOrgID = strOrgID.Substring(0, 15);
                object objCustomer = landevo.sforce.webapp.code.Business.GetCustomerByOrgID(strOrgID);
                return (Customer)objCustomer;
            }
        }

        private static Customer s_custStandalone;
        /// <summary>
        /// Null until StandaloneLicense is first read in Standalone mode; SaveCustomer and
        /// SaveStandaloneLicense work on this instance.
        /// </summary>
        private static StandaloneLicense s_standaloneLicense;
        public static StandaloneLicense StandaloneLicense
        {
            get
            {
                // Other application types always get null, so callers in hosted mode must not rely
                // on this property.
                if (ApplicationType == ApplicationType.Standalone)
                {
                    if (s_standaloneLicense == null)
                    {
                        //License configuration is not present. Look for license file (old and new)
                        if (File.Exists(ApplicationDataFile))
                        {
                            StreamReader streamReader = new StreamReader(ApplicationDataFile);
                            string license = streamReader.ReadToEnd();
                            streamReader.Close();


                            Customer oldUserLicense = null;
                            // The file is decrypted with arrKey/arrIV, and "&#x0;" character
                            // references are removed before the XML is deserialized.
                            string xmlLicense = EncryptDecrypt.Decrypt(license, arrKey, arrIV);
                            if (xmlLicense != null)
                                xmlLicense = xmlLicense.Replace("&#x0;", "").Replace("&#X0;", "");
                            try
                            {
                                // First tries to read the file as a single Customer document; a
                                // failure is ignored, so the file is then read as a
                                // StandaloneLicense below.
                                oldUserLicense = (Customer)Serialize.ConvertFromXML(xmlLicense, typeof(Customer));
                            }
                            catch (System.Exception) { }

                            // A single Customer found is wrapped in a new StandaloneLicense and
                            // saved straight away, so the file holds a StandaloneLicense from then
                            // on. That save first moves the current file to a dated backup.
                            if (oldUserLicense != null)
                            {
                                s_standaloneLicense = new StandaloneLicense();
                                s_standaloneLicense.AddCustomer(oldUserLicense);
                                SaveStandaloneLicense();
                            }
                            else
                                s_standaloneLicense = (StandaloneLicense)Serialize.ConvertFromXML(xmlLicense, typeof(StandaloneLicense));
                        }
                        else
                        {
                            // With no license file, an empty license is created and written at
                            // once, so the file exists from then on.
                            s_standaloneLicense = new StandaloneLicense();
                            SaveStandaloneLicense();
                        }
                    }
                    return s_standaloneLicense;
                }
                else
                    return null;
            }
        }

        public static Customer User(HttpContext Context)
        {
            if (ApplicationType == ApplicationType.Standalone)
            {
                if (Context != null)
                {
                    //First check for OrgID as there could be no Service object if sforce session expires
                    //For standalone scenario, we expect OrgID as first request parameter.
                    //For hosted scenario OrgId can come along with hidden input from Salesforce pages in the iframe
                    string strOrgID = SFBusiness.GetOrgID(Context.Request);
                    if (strOrgID == null)
                    {
                        SFService service = SFService.GetService(Context);
                        if (service != null) strOrgID = service.OrgID;
                    }

                    if (strOrgID != null) return StandaloneLicense.GetCustomberByOrgID(strOrgID);

                    //Look for the user instance created upon visting default.aspx page.
                    if (Context.Session["User"] != null)
                    {
                        // Falls back to the customer object stored in session under "User"; the
                        // cast throws if something else is stored there.
                        object objUser = Context.Session["User"];
                        return (Customer)objUser;
                    }
                }
            }
            else
            {
                Customer customer = null;

                //For hosted version, expect request params to always contain
                //NOTE: There was issue when we render query page to Iframe without OrgID
                //To avoid that we should always send OrgID from Client end
                //This code is added to avoid sending SF URL and sessionID
                if (Context.Request.Params["OrgID"] != null)
                {
                    // Passes the raw OrgID parameter to the lookup without the validation and
                    // 15-character trimming that User(string) applies.
                    object objUser = landevo.sforce.webapp.code.Business.GetCustomerByOrgID(Context.Request.Params["OrgID"]);
                    return (Customer)objUser;
                }

                customer = UserFromRequest(Context.Request);
                if (customer != null)
                {
                    // Stores the resolved OrgID in session; this method itself never reads it
                    // back.
                    Context.Session["OrgID"] = customer.OrgID;
                    return customer;
                }

                //Look for the user instance created upon visting default.aspx page.
                if (Context.Session["User"] != null)
                {
                    object objUser = Context.Session["User"];
                    return (Customer)objUser;
                }
            }
            return null;
        }

        //Checks if current request is for self-service
        public static bool IsSelfServicePortal(HttpContext Context)
        {
            // Only the exact text "true" counts. Request[...] also searches the query string,
            // form, cookies and server variables.
            if (Context.Request["SelfServicePortal"] != null && Context.Request["SelfServicePortal"] == "true")
                //For self service calls, FTP specific information will be posted with a parameter named 'SSPParams'.
                //We cache those information at client -> (remote url cache)
                //server would look into sql db for those information and display according to this..
                //Currently the best implementation we had is - Server uses only current sesion associated with Spl. SSP username
                //In future we can have option for every SSP user with password.
                return true;
            return false;
        }

        public static bool CheckLicensedUsers(HttpContext Context, int[] arrCode, Label lbError, Features.Feature eFeature)
        {
            // Delegates with bNoWarnings false, so expiry and user-count warnings are shown.
            return CheckLicensedUsers(Context, arrCode, lbError, eFeature, false);
        }

        public static bool CheckLicensedUsers(HttpContext Context, int[] arrCode, Label lbError, Features.Feature eFeature, bool bNoWarnings)
        {
            // Returns false after setting lbError when access is refused. Otherwise it collects
            // <li> items for missing features, exceeded licenses and expiry, sets bRetVal false
            // only for blocking cases, and refreshes the active-user count once a day. lbError
            // must not be null.
            bool bSelfServicePortal = IsSelfServicePortal(Context);

            //This may happen when session expires...User should consider visiting orginal FTP-Attachments app. Session might be refreshed...
            if (bSelfServicePortal
                && (Context.Request.Params["SSPParams"] == null || Context.Request.Params["SSPParams"].Length <= 0))
            {
                lbError.Text = Resources.Status.SelfPortalSessionExpired;
                return false;
            }

            // The service is fetched early because the daily active-user refresh below needs it.
            SFService service = SFService.GetService(Context);

            Customer customer = User(Context);

            Subscription subs = Products.GetSubsription(customer, arrCode);

            if (customer == null)
            {
                lbError.Text = Resources.Errors.UserNotActivated;

                // Response.Redirect with endResponse true ends the request by throwing
                // ThreadAbortException, so the return after it runs only if that abort is
                // suppressed.
                if (ApplicationType == ApplicationType.Standalone)
                    Context.Response.Redirect(Context.Request.ApplicationPath + "/Login.aspx?OrgID=" + Context.Request["OrgID"] + "&ReturnUrl=" + HttpUtility.UrlEncode(Context.Request.RawUrl), true);
                else
                    Context.Response.Redirect(Context.Request.ApplicationPath + "/Setup/Default.aspx?OrgID=" + Context.Request["OrgID"] + "&ReturnUrl=" + HttpUtility.UrlEncode(Context.Request.RawUrl), true);
                return false;
            }

            if (subs == null)
            {
                lbError.Text = Resources.Errors.SubscriptionNotFound;
                return false;

            }
            else
            {
                string strErrorString = "";
                string strError = "";
                bool bRetVal = true;

                string strRequestServerProfile = Context.Request.Params["ServerProfile"];

                if (strRequestServerProfile != null && strRequestServerProfile.Length > 0)
                {
                    // Only a named, non-Default server profile triggers the feature check. A
                    // missing feature still allows ViewAttachment but refuses every other feature.
                    if (strRequestServerProfile != "Default" && strRequestServerProfile != "")
                    {
                        if (!Features.IsFeatureAvailable(subs, eFeature, out strError, bSelfServicePortal))
                        {
                            strErrorString += "<li>" + strError + "</li>";
                            if (eFeature != Features.Feature.ViewAttachment)
                                bRetVal = false;
                        }
                    }
                }

                // Attaching also requires OrganizeFolders when a folder was requested and
                // MultipleServers when a non-Default server profile was requested.
                if (eFeature == Features.Feature.Attach)
                {
                    string strAttFolderName = FTPAttachment.GetAttachmentFolder(Context, false);
                    if (strAttFolderName != null && strAttFolderName.Length > 0)
                    {
                        if (!Features.IsFeatureAvailable(subs, Features.Feature.OrganizeFolders, out strError, bSelfServicePortal))
                        {
                            bRetVal = false;
                            strErrorString += "<li>" + strError + "</li>";
                        }
                    }
                    if (strRequestServerProfile != null && strRequestServerProfile.Length > 0)
                    {
                        if (strRequestServerProfile != "Default" && strRequestServerProfile != "")
                        {
                            if (!Features.IsFeatureAvailable(subs, Features.Feature.MultipleServers, out strError, bSelfServicePortal))
                            {
                                bRetVal = false;
                                strErrorString += "<li>" + strError + "</li>";
                            }
                        }
                    }
                }
                // Multiple attachments need their own feature plus the same folder and
                // server-profile features as Attach.
                if (eFeature == Features.Feature.MultipleAttachments)
                {
                    if (!Features.IsFeatureAvailable(subs, Features.Feature.MultipleAttachments, out strError, bSelfServicePortal))
                    {
                        bRetVal = false;
                        strErrorString += "<li>" + strError + "</li>";
                    }

                    string strAttFolderName = FTPAttachment.GetAttachmentFolder(Context, false);
                    if (strAttFolderName != null && strAttFolderName.Length > 0)
                    {
                        if (!Features.IsFeatureAvailable(subs, Features.Feature.OrganizeFolders, out strError, bSelfServicePortal))
                        {
                            bRetVal = false;
                            strErrorString += "<li>" + strError + "</li>";
                        }
                    }
                    if (strRequestServerProfile != null && strRequestServerProfile.Length > 0)
                    {
                        if (strRequestServerProfile != "Default" && strRequestServerProfile != "")
                        {
                            if (!Features.IsFeatureAvailable(subs, Features.Feature.MultipleServers, out strError, bSelfServicePortal))
                            {
                                bRetVal = false;
                                strErrorString += "<li>" + strError + "</li>";
                            }
                        }
                    }
                }
                // Runs at most once a day, or whenever the stored count is 0 or less.
                // LastLicenseCheck is advanced and saved even when the count query returns 0,
                // which leaves the stored count unchanged.
                if (subs.LastLicenseCheck < DateTime.Today || subs.ActiveUsers <= 0)
                {
                    subs.LastLicenseCheck = DateTime.Today;

                    int iActiveUsers = SFBusiness.GetActiveUsers(service);
                    if (iActiveUsers > 0)
                    {
                        subs.ActiveUsers = iActiveUsers;

                        // When expiry is more than 30 days away and users exceed the licensed
                        // count, expiry is pulled in to today plus 30. With 90 days left and 12
                        // active against 10 licensed, 30 days remain. Later checks do not restart
                        // the window, because today plus 30 no longer passes this test.
                        if ((subs.ExpiresOn.AddDays(-30) > DateTime.Today))
                        {
                            //If user is exceeding licenses start counting the 30 day window.
                            if (subs.ActiveUsers > subs.LicensedUsers)
                                subs.ExpiresOn = DateTime.Today.AddDays(30);
                        }
                    }
                    // Standalone mode saves the whole license file through SaveCustomer; other
                    // modes update the subscription through Business.Update.
                    if (ApplicationType == ApplicationType.Standalone)
                        SaveCustomer(customer);
                    else
                        Business.Update(subs, customer);
                }

                //Check for licensed users
                if (subs.ActiveUsers > subs.LicensedUsers && !bNoWarnings) strErrorString += "<li>" + Resources.Errors.ExceededLicensedUsers + "</li>";

                // TimeSpan.Days truncates, so an expiry 12.5 days away reports 12.
                TimeSpan ts = (subs.ExpiresOn - DateTime.Today);

                //Check for expired license
                if (subs.ExpiresOn < DateTime.Today)
                {
                    // An expired account still allows ViewAttachment but refuses every other
                    // feature.
                    strErrorString += "<li>" + Resources.Status.AccountExpired + "</li>";
                    if (eFeature != Features.Feature.ViewAttachment)
                        bRetVal = false;
                }
                else if (ts.Days <= 30 && !bNoWarnings)
                {
                    // Code 2 selects the ProAccountExpiring wording; both texts receive the number
                    // of remaining days.
                    if (subs.Code == 2)
                        strErrorString += "<li>" + string.Format(Resources.Status.ProAccountExpiring, ts.Days) + "</li>";
                    else
                        strErrorString += "<li>" + string.Format(Resources.Status.AccountExpiring, ts.Days) + "</li>";
                }
                //Somewhere else...
                else if (ApplicationType == ApplicationType.Hosted)
                {
                    // Hosting dates are checked only when the account has not expired and no
                    // expiry warning was added, which includes the case where warnings are
                    // suppressed. An expired hosting period refuses even ViewAttachment.
                    ts = subs.HostingExpiresOn - DateTime.Today;
                    if (subs.HostingExpiresOn < DateTime.Today)
                    {
                        strErrorString += "<li>" + Resources.Status.HostingExpired + "</li>";
                        bRetVal = false;
                    }
                    else if (ts.Days <= 30 && !bNoWarnings) strErrorString += "<li>" + string.Format(Resources.Status.HostingExpiring, ts.Days) + "</li>";
                }
                // lbError is written only when messages were collected, so a successful check
                // leaves any earlier text in place. The list's CSS class comes from
                // ErrorBulletStyleClass.
                if (strErrorString.Length > 0)
                    lbError.Text = string.Format("<ul class=\"{1}\">{0}</ul>", strErrorString, WebConfigurationManager.AppSettings["ErrorBulletStyleClass"]);
                return bRetVal;
            }

        }

        /// <summary>
        /// Applies the same rules as the HttpContext overload, but takes the server profile, folder
        /// and self-service flag from the attachment and resolves the customer from service.OrgID.
        /// It still uses HttpContext.Current for SSPParams and redirects, so it needs a current
        /// request.
        /// </summary>
        public static bool CheckLicensedUsers(SFService service, FTPAttachment attachment, int[] arrCode, Label lbError, Features.Feature eFeature, bool bNoWarnings)
        {

            if (service == null)
                throw new Exception(Resources.FTPAttachmentsWebService10.ServiceNotAvailable);

            HttpContext Context = HttpContext.Current;
            bool bSelfServicePortal = attachment.IsSelfServicePortal;

            //This may happen when session expires...User should consider visiting orginal FTP-Attachments app. Session might be refreshed...
            if (bSelfServicePortal
                && (Context.Request.Params["SSPParams"] == null || Context.Request.Params["SSPParams"].Length <= 0))
            {
                lbError.Text = Resources.Status.SelfPortalSessionExpired;
                return false;
            }

            // Goes through User(string), so an invalid OrgID yields a null customer and the
            // redirect below.
            Customer customer = User(service.OrgID);

            Subscription subs = Products.GetSubsription(customer, arrCode);

            if (customer == null)
            {
                lbError.Text = Resources.Errors.UserNotActivated;

                if (ApplicationType == ApplicationType.Standalone)
                    Context.Response.Redirect(Context.Request.ApplicationPath + "/Login.aspx?OrgID=" + service.OrgID + "&ReturnUrl=" + HttpUtility.UrlEncode(Context.Request.RawUrl), true);
                else
                    Context.Response.Redirect(Context.Request.ApplicationPath + "/Setup/Default.aspx?OrgID=" + service.OrgID + "&ReturnUrl=" + HttpUtility.UrlEncode(Context.Request.RawUrl), true);
                return false;
            }

            if (subs == null)
            {
                lbError.Text = Resources.Errors.SubscriptionNotFound;
                return false;

            }
            else
            {
                string strErrorString = "";
                string strError = "";
                bool bRetVal = true;

                string strRequestServerProfile = attachment.ServerProfile;

                if (strRequestServerProfile != null && strRequestServerProfile.Length > 0)
                {
                    if (strRequestServerProfile != "Default" && strRequestServerProfile != "")
                    {
                        if (!Features.IsFeatureAvailable(subs, eFeature, out strError, bSelfServicePortal))
                        {
                            strErrorString += "<li>" + strError + "</li>";
                            if (eFeature != Features.Feature.ViewAttachment)
                                bRetVal = false;
                        }
                    }
                }

                if (eFeature == Features.Feature.Attach)
                {
                    // The folder name is normalised by GetValidFolderName before its emptiness
                    // decides whether OrganizeFolders is required.
                    string strAttFolderName = FTPAttachment.GetValidFolderName(attachment.Folder);
                    if (strAttFolderName != null && strAttFolderName.Length > 0)
                    {
                        if (!Features.IsFeatureAvailable(subs, Features.Feature.OrganizeFolders, out strError, bSelfServicePortal))
                        {
                            bRetVal = false;
                            strErrorString += "<li>" + strError + "</li>";
                        }
                    }
                    if (strRequestServerProfile != null && strRequestServerProfile.Length > 0)
                    {
                        if (strRequestServerProfile != "Default" && strRequestServerProfile != "")
                        {
                            if (!Features.IsFeatureAvailable(subs, Features.Feature.MultipleServers, out strError, bSelfServicePortal))
                            {
                                bRetVal = false;
                                strErrorString += "<li>" + strError + "</li>";
                            }
                        }
                    }
                }
                if (eFeature == Features.Feature.MultipleAttachments)
                {
                    if (!Features.IsFeatureAvailable(subs, Features.Feature.MultipleAttachments, out strError, bSelfServicePortal))
                    {
                        bRetVal = false;
                        strErrorString += "<li>" + strError + "</li>";
                    }

                    string strAttFolderName = FTPAttachment.GetValidFolderName(attachment.Folder);
                    if (strAttFolderName != null && strAttFolderName.Length > 0)
                    {
                        if (!Features.IsFeatureAvailable(subs, Features.Feature.OrganizeFolders, out strError, bSelfServicePortal))
                        {
                            bRetVal = false;
                            strErrorString += "<li>" + strError + "</li>";
                        }
                    }
                    if (strRequestServerProfile != null && strRequestServerProfile.Length > 0)
                    {
                        if (strRequestServerProfile != "Default" && strRequestServerProfile != "")
                        {
                            if (!Features.IsFeatureAvailable(subs, Features.Feature.MultipleServers, out strError, bSelfServicePortal))
                            {
                                bRetVal = false;
                                strErrorString += "<li>" + strError + "</li>";
                            }
                        }
                    }
                }
                if (subs.LastLicenseCheck < DateTime.Today || subs.ActiveUsers <= 0)
                {
                    subs.LastLicenseCheck = DateTime.Today;

                    int iActiveUsers = SFBusiness.GetActiveUsers(service);
                    if (iActiveUsers > 0)
                    {
                        subs.ActiveUsers = iActiveUsers;

                        if ((subs.ExpiresOn.AddDays(-30) > DateTime.Today))
                        {
                            //If user is exceeding licenses start counting the 30 day window.
                            if (subs.ActiveUsers > subs.LicensedUsers)
                                subs.ExpiresOn = DateTime.Today.AddDays(30);
                        }
                    }
                    if (ApplicationType == ApplicationType.Standalone)
                        SaveCustomer(customer);
                    else
                        Business.Update(subs, customer);
                }

                //Check for licensed users
                if (subs.ActiveUsers > subs.LicensedUsers && !bNoWarnings) strErrorString += "<li>" + Resources.Errors.ExceededLicensedUsers + "</li>";

                TimeSpan ts = (subs.ExpiresOn - DateTime.Today);

                //Check for expired license
                if (subs.ExpiresOn < DateTime.Today)
                {
                    strErrorString += "<li>" + Resources.Status.AccountExpired + "</li>";
                    if (eFeature != Features.Feature.ViewAttachment)
                        bRetVal = false;
                }
                else if (ts.Days <= 30 && !bNoWarnings)
                {
                    // Only this overload gives the paid-account warning item the id warnID.
                    if (subs.Code == 2)
                        strErrorString += "<li id='warnID'>" + string.Format(Resources.Status.ProAccountExpiring, ts.Days) + "</li>";
                    else
                        strErrorString += "<li>" + string.Format(Resources.Status.AccountExpiring, ts.Days) + "</li>";
                }
                //Somewhere else...
                else if (ApplicationType == ApplicationType.Hosted)
                {
                    ts = subs.HostingExpiresOn - DateTime.Today;
                    if (subs.HostingExpiresOn < DateTime.Today)
                    {
                        strErrorString += "<li>" + Resources.Status.HostingExpired + "</li>";
                        bRetVal = false;
                    }
                    else if (ts.Days <= 30 && !bNoWarnings) strErrorString += "<li>" + string.Format(Resources.Status.HostingExpiring, ts.Days) + "</li>";
                }
                if (strErrorString.Length > 0)
                    lbError.Text = string.Format("<ul class=\"{1}\">{0}</ul>", strErrorString, WebConfigurationManager.AppSettings["ErrorBulletStyleClass"]);
                return bRetVal;
            }
        }

        public static bool BackupLocalData()
        {
            // Moves License.dat to License-yyyyMMdd.dat in the same folder, at most once per day.
            // When today's backup already exists, the file stays in place and is overwritten by
            // the caller. The method always returns true.
            if (File.Exists(ApplicationDataFile))
            {
                string strBackupFile = Path.GetDirectoryName(ApplicationDataFile) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(ApplicationDataFile) + String.Format("-{0:yyyyMMdd}", DateTime.Now) + Path.GetExtension(ApplicationDataFile);
                if (!File.Exists(strBackupFile))
                    File.Move(ApplicationDataFile, strBackupFile);
            }
            return true;
        }

        public static void SaveCustomer(Customer User)
        {
            // Needs the license to be loaded already, for example by reading StandaloneLicense in
            // Standalone mode; otherwise the next line throws NullReferenceException.
            s_custStandalone = User;
            s_standaloneLicense.SaveCustomer(User);

            SaveStandaloneLicense();
        }

        public static void SaveStandaloneLicense()
        {
            // The backup runs first, because it moves the current file away before the new content
            // is written.
            BackupLocalData();

            string strLocalData = Serialize.ConvertToXML(s_standaloneLicense);

            StreamWriter sw = new StreamWriter(ApplicationDataFile);
            // Writes the XML encrypted with arrKey/arrIV, the same pair StandaloneLicense uses to
            // read it back.
            sw.Write(EncryptDecrypt.Encrypt(strLocalData, arrKey, arrIV));
            sw.Close();
        }

        public static bool IsPaidProduct(int iCode)
        {
            // Only code 2 returns true; every other code returns false.
            switch (iCode)
            {
                case 2: return true;
            }
            return false;
        }

        #endregion

        #region Global Properties  

        /// <summary>
        /// One proxy instance is shared by all callers, so the Url set in LicensingService is
        /// changed for everyone at each read.
        /// </summary>
        private static Licensing s_serviceLicensing = new Licensing();
        public static Licensing LicensingService
        {
            get
            {
                try
                {
                    // The seed is today's date as yyyy-MM-dd, encrypted with arrKey/arrIV and
                    // appended as a query parameter. The proxy is returned whether or not
                    // IsConnected succeeds, and failures are only logged.
                    s_serviceLicensing.Url = LiveWebApplication + "/Licensing.asmx?seed=" + EncryptDecrypt.Encrypt(DateTime.Now.Date.ToString("yyyy-MM-dd"), arrKey, arrIV);
                    if (s_serviceLicensing.IsConnected())
                        return s_serviceLicensing;
                }
                catch (System.Exception e) { Log(e); }
                return s_serviceLicensing;
            }
        }

        private static string s_strVersion { get; set; }
        public static string Version
        {
            get
            {
                // Cleared at the start of each read, so version.txt in the application folder is
                // read again on every access.
                s_strVersion = null;
                try
                {


                    if (s_strVersion == null)
                    {
                        s_strVersion = System.IO.File.ReadAllText(ApplicationPath + "version.txt");
                    }

                }
                catch (System.Exception e)
                {

                    // A missing or unreadable version file gives "0.0.0", and the exception is
                    // logged through Log(ex).
                    s_strVersion = "0.0.0";
                    Log(e);

                }

                return s_strVersion;
            }
        }


        public static Customer RedirectIfNotLoggedIn(HttpContext Context)
        {

            if (Context.Session["User"] == null)
            {
                // RedirectToLoginPage does not end the response, so the method falls through and
                // returns null. Callers must stop their own processing when they get null.
                FormsAuthentication.RedirectToLoginPage(Context.Request.Url.Query);
            }
            else
                return (Customer)Context.Session["User"];
            return null;
        }

        private static Customer s_custSystem = null;

        public static Customer SystemUser
        {
            get
            {
                // Created once with the name "System" and shared by every caller, so a change to
                // its fields is visible process-wide.
                if (s_custSystem == null)
                {
                    s_custSystem = new Customer();
                    s_custSystem.Name = "System";
                }
                return s_custSystem;
            }
        }
        #endregion
    }
}
