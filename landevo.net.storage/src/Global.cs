/*
 * Appends timestamped lines to the file at LogFilePath, reopening it for each write; the other
 * overloads format their text and route it through the single-string Log.
 */
using System;


namespace landevo.net.storage
{
    public class Global
    {

        public static string LogFilePath { get; set; }
        public static bool ShowDebugLog { get; set; }

        public static void Log(string strLog)
        {
            System.IO.StreamWriter SW = null;
            // Open or write failures, such as an unset LogFilePath, are swallowed, so logging
            // never throws.
            try
            {
                SW = new System.IO.StreamWriter(LogFilePath, true);
                SW.WriteLine(string.Format("[{0}] {1}", System.DateTime.Now, strLog));
            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (SW != null)
                    SW.Close();
            }
        }

        public static void Log(Exception ex, int iCurrentLevel, int iMaxLevel)
        {
            // Exceptions with this type name are not logged themselves, but their inner exceptions
            // still may be.
            if (ex.GetType().Name != "HttpUnhandledException")
            {
                Log(string.Format("[Exception Level {0}] {1}", iCurrentLevel, ex.Message));
                Log(ex.StackTrace);
            }
            // Starting at level 0 with a max of 2 logs the outer exception and one inner one.
            if (ex.InnerException != null && iCurrentLevel + 1 < iMaxLevel)
                Log(ex.InnerException, iCurrentLevel + 1, iMaxLevel);
        }

        public static void Log(string strLog, params object[] arrValues)
        {
            Log(string.Format(strLog, arrValues));
        }

        public static void Log(string strLog, bool bShowDebugLog)
        {

            if (bShowDebugLog)
                Log(string.Format("[Debug] : {0}", strLog));

        }

        public static void LogDebug(string strLog)
        {

            // Gated by the static flag rather than by a caller-supplied one as in the bool
            // overload.
            if (ShowDebugLog)
                Log(string.Format("[Debug] : {0}", strLog));

        }
    }
}
