/*
 * Hooks that run before and after each insert, update, delete, undelete and erase of records. Two
 * after-hooks do work. After an update they pass the old versions of the records, and after a
 * delete the deleted records, to EventHandlerManager.DeleteScheduleLogByEventHandlerSchedule with
 * the trigger's Command and LoggedInUser. The hook returns that call's Error; the other hooks
 * return Error.Successful.
 */
using Landevo.Platform.Interfaces;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Triggers
{
    public class EventHandlerScheduler : IStandardTrigger
    {
        public override Error OnBeforeInsert(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterInsert(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnBeforeUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Error.Successful;
        }

        public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            // recordsOld is passed, so the call sees the values the records had before the update.
            return EventHandlerManager.DeleteScheduleLogByEventHandlerSchedule(this.Command, this.LoggedInUser, recordsOld);
        }

        public override Error OnBeforeDelete(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterDelete(DatabaseObject[] records)
        {
            return EventHandlerManager.DeleteScheduleLogByEventHandlerSchedule(this.Command, this.LoggedInUser, records);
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
