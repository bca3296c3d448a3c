/*
 * Trigger that clears the settings cache SettingsManager keeps for the logged-in user after every
 * insert, update, delete, undelete or erase, so values cached before the change are not kept.
 * Before hooks do nothing. Each hook returns Objects.Error.Successful, so this class reports no
 * error for any operation.
 */
using Landevo.Platform.Objects;

namespace Landevo.Platform.Triggers
{
    #region Settings

    public class Settings : Interfaces.IStandardTrigger
    {

        public override Error OnBeforeInsert(DatabaseObject[] records)
        {
            // Nothing is cleared before a write, because the cache would still match the stored
            // data at that point.
            return Objects.Error.Successful;
        }

        public override Error OnAfterInsert(DatabaseObject[] records)
        {
            // The records themselves are not inspected. The whole cache for LoggedInUser is
            // cleared, whichever settings rows were inserted.
            Landevo.Platform.SettingsManager.ClearCachedSettings(LoggedInUser);
            return Objects.Error.Successful;
        }

        public override Error OnBeforeUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            // Same clear after an update. Neither recordsNew nor recordsOld is read.
            Landevo.Platform.SettingsManager.ClearCachedSettings(LoggedInUser);
            return Objects.Error.Successful;
        }

        public override Error OnBeforeDelete(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterDelete(DatabaseObject[] records)
        {
            Landevo.Platform.SettingsManager.ClearCachedSettings(LoggedInUser);
            return Objects.Error.Successful;
        }

        public override Error OnBeforeUndelete(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterUndelete(DatabaseObject[] records)
        {
            // An undelete brings rows back, so the cache is cleared here as well as after delete.
            Landevo.Platform.SettingsManager.ClearCachedSettings(LoggedInUser);
            return Objects.Error.Successful;
        }

        public override Error OnBeforeErase(DatabaseObject[] records)
        {
            return Objects.Error.Successful;
        }

        public override Error OnAfterErase(DatabaseObject[] records)
        {
            // Erase clears the cache like delete does. The hook's result does not depend on the
            // clear.
            Landevo.Platform.SettingsManager.ClearCachedSettings(LoggedInUser);
            return Objects.Error.Successful;
        }

    }
    #endregion
}
