/*
 * Trigger whose after-insert and after-update hooks both call
 * DatabaseGenerator.UpgradeDefaultPermissionSet with the inherited Command and LoggedInUser and
 * the records just written. Each passes that call's Error straight back. The remaining eight hooks
 * do nothing and return Objects.Error.Successful.
 */
using Landevo.Platform.Objects;

namespace Landevo.Platform.Triggers
{
    public class ObjectDef : Interfaces.IStandardTrigger
    {

        public override Error OnBeforeInsert(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterInsert(DatabaseObject[] records)
        {
            // Inserted records go to the upgrade as received. Its Error, successful or not, is
            // returned as is.
            return DatabaseGenerator.UpgradeDefaultPermissionSet(Command, LoggedInUser, records);
        }

        public override Error OnBeforeUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            // Uses the new versions of the updated records and ignores recordsOld.
            return DatabaseGenerator.UpgradeDefaultPermissionSet(Command, LoggedInUser, recordsNew);
        }

        public override Error OnBeforeDelete(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        /// <summary>
        /// Nothing is recalculated after a delete, undelete or erase. Only insert and update reach
        /// the permission-set upgrade.
        /// </summary>
        public override Error OnAfterDelete(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnBeforeUndelete(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterUndelete(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnBeforeErase(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterErase(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

    }
}
