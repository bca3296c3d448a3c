using Landevo.Database;
using Landevo.Platform;
using Landevo.Platform.Objects;
using HtmlAgilityPack;
using System;
using System.IO;


namespace Landevo.Platform
{
    /// <summary>
    /// This class helps to manage user permissions
    /// </summary>
    internal class PermissionManager {


        /// <summary>
        /// Base directory of the running application domain; the folder paths below are built by
        /// appending to it, so it must be initialised first.
        /// </summary>
        public static readonly string AppDomainBaseFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// This folder manages all resource that has been compiled, or allocated for
        /// </summary>
        public static readonly string CompiledFolder = AppDomainBaseFolder + "Private" + Path.DirectorySeparatorChar + "Compiled" + Path.DirectorySeparatorChar;

        /// <summary>
        /// This folder will be used to temporarily generate resources for the session
        /// </summary>
        public static readonly string TempFolder = AppDomainBaseFolder + "Private" + Path.DirectorySeparatorChar + "Temp" + Path.DirectorySeparatorChar;
		
		/// <summary>
		/// This will save the permission for a record
		/// </summary>
		/// <param name="cmdDB"></param>
		/// <param name="userLoggedIn"></param>
		/// <param name="arrObj"></param>
		/// <returns></returns>
		public static Error SavePermission(Command cmdDB, User userLoggedIn, DatabaseObject[] arrObj, bool bIsSystemCall, bool bOverwriteAuditInfo, bool bIsStandard = false) {

			// Permission records go through the same upsert path as other records, with the
			// caller's flags passed through unchanged.
			Error err = Data.Upsert(cmdDB, userLoggedIn, arrObj, bIsSystemCall, bOverwriteAuditInfo, bIsStandard);

			// The cache is cleared only after a successful save, so a failed save leaves cached
			// permissions as they were.
			if (err.Success) {

				// Drops cached effective permissions so later checks see the saved records rather
				// than stale results.
				Security.ClearCachedEffectivePermissions(userLoggedIn);
			}

			// The upsert result is returned as is, whether or not it succeeded.
			return err;
		}

	}
}
