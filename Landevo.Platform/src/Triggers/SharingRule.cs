/*
 * Trigger whose ten hooks (before and after insert, update, delete, undelete and erase) take no
 * action on the records. Each returns Objects.Error.Successful, so this class adds no side effects
 * and reports no error.
 */
using Landevo.Platform.Objects;

namespace Landevo.Platform.Triggers
{
    #region SharingRule

    public class SharingRule : Interfaces.IStandardTrigger
    {

        public override Error OnBeforeInsert(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterInsert(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnBeforeUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Objects.Error.Successful;
        }

        /// <summary>
        /// recordsNew and recordsOld are accepted but neither is read.
        /// </summary>
        public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Objects.Error.Successful;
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

        /// <summary>
        /// Like every other hook here, erase adds nothing beyond the Successful result.
        /// </summary>
        public override Error OnAfterErase(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }
    }
    #endregion
}
