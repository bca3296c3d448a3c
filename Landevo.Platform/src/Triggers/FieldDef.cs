/*
 * Trigger whose after-insert and after-update hooks are its only working hooks. Each hands the
 * affected records, with the inherited Command and LoggedInUser, to
 * DatabaseGenerator.UpgradeDefaultPermissionSet and returns whatever Error that call gives. The
 * before hooks and the delete, undelete and erase hooks touch no records and return
 * Objects.Error.Successful.
 */
using Landevo.Platform.Objects;

namespace Landevo.Platform.Triggers
{
    public class FieldDef : Interfaces.IStandardTrigger
    {

        public override Error OnBeforeInsert(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterInsert(DatabaseObject[] records)
        {
            // The inserted records are passed on unchanged. A non-successful Error from the
            // upgrade becomes this hook's result rather than being swallowed.
            return DatabaseGenerator.UpgradeDefaultPermissionSet(Command, LoggedInUser, records);
        }

        public override Error OnBeforeUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            // Only recordsNew is forwarded and recordsOld plays no part, so the upgrade works from
            // the post-update values.
            return DatabaseGenerator.UpgradeDefaultPermissionSet(Command, LoggedInUser, recordsNew);
        }

        public override Error OnBeforeDelete(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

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
