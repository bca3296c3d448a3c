/*
 * Runs any SQL statement as the system identity: it gets a command from Data.GetCommand, sets the
 * text, executes it without reading results, and the using block disposes it.
 */
using System;
using System.Data.SqlClient;
using Landevo.Database;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
    public class Internal
    {
        #region SystemExecute
        public static void SystemExecute(String strQuery)
        {
            using (Command command = Data.GetCommand(Identity.SystemUser, "Internal", "SystemExecute", false))
            {
                command.CommandText = strQuery;
                command.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
