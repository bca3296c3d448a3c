/*
 * Hooks that run before and after each insert, update, delete, undelete and erase of records. Only
 * the after-insert hook does work: it passes the inserted records, with the trigger's Command and
 * LoggedInUser, to DatabaseGenerator.UpgradeDefaultPermissionSet and returns that call's Error.
 * Every other hook returns Error.Successful.
 */
using Landevo.Platform.Interfaces;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Triggers
{
    public class Page : IStandardTrigger
    {
        /// <summary>
        /// Before-hooks return success at once, so nothing is checked or changed before the
        /// operation.
        /// </summary>
        public override Error OnBeforeInsert(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterInsert(DatabaseObject[] records)
        {
            return DatabaseGenerator.UpgradeDefaultPermissionSet(this.Command, this.LoggedInUser, records);
        }

        public override Error OnBeforeUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Error.Successful;
        }

        public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Error.Successful;
        }

        public override Error OnBeforeDelete(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterDelete(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnBeforeUndelete(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterUndelete(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnBeforeErase(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterErase(DatabaseObject[] records)
        {
            return Error.Successful;
        }
    }
}
