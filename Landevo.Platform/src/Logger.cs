/*
 * Wraps a log4net logger named "System" and writes log entries as "Log" records through
 * Data.Create. The static constructor obtains the logger and then loads log4net's XML
 * configuration from the application config. One LogToDB overload works inside the caller's
 * command and user; the other two open their own command as the system user and dispose it after
 * the create.
 */
using System;
using Landevo.Database;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
    internal class Logger
    {
        public static readonly log4net.ILog System;

        static Logger()
        {
            System = log4net.LogManager.GetLogger( "System" );
            log4net.Config.XmlConfigurator.Configure();
        }

        public static Objects.Error LogToDB( Command command, User user, string strComponent, string strLog )
        {
            DatabaseObject log = new DatabaseObject( "Log" );
            log.Name = strComponent;
            log["Log"] = strLog;
            return Data.Create( command, user, log );
        }

        public static Objects.Error LogToDB( string strComponent, string strLog )
        {
            User user = Identity.SystemUser;
            using ( Command command = Data.GetCommand( user, "Logger", "LogToDB", false ) ) {
                DatabaseObject log = new DatabaseObject( "Log" );
                log.Name = strComponent;
                log["Log"] = strLog;
                return Data.Create( command, user, log );
            }
        }

        public static Objects.Error LogToDB( string strComponent, Exception ex )
        {
            User user = Identity.SystemUser;
            using ( Command command = Data.GetCommand( user, "Logger", "LogToDB", false ) ) {
                DatabaseObject log = new DatabaseObject( "Log" );
                log.Name = strComponent;
                // The exception's message and stack trace are joined with a single newline
                // character.
                log["Log"] = ex.Message + '\n' + ex.StackTrace;
                return Data.Create( command, user, log );
            }
        }
    }
}
