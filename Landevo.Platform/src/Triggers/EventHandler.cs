/*
 * Trigger for event-handler records that clears the cached event-handler lists of every object
 * named by the changed records, for each database action, after insert, update, delete, undelete
 * and erase. ClearCachedLists takes any number of record arrays, so an update clears for both the
 * new and the old rows.
 */
using System;
using Landevo.Platform.Interfaces;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Triggers
{
    /// <summary>
    /// After any change of an event handler, the cached event-handler lists of its object
    /// (EventHandlerManager.GetEventHandlerByDatabaseAction) are cleared, so the change takes
    /// effect on the next record change; the before hooks do nothing.
    /// </summary>
    public class EventHandler : IStandardTrigger
    {
        /// <summary>
        /// Takes several arrays so that OnAfterUpdate can pass the new and old rows together; a
        /// null array counts as empty.
        /// </summary>
        private Error ClearCachedLists(params DatabaseObject[][] recordSets)
        {
            foreach (DatabaseObject[] records in recordSets)
            {
                foreach (DatabaseObject record in records ?? new DatabaseObject[0])
                {
                    // ObjectName may hold a related DatabaseObject, whose Name is used, or a plain
                    // string; any other value or an empty name skips the record.
                    object objObjectName = record["ObjectName"];
                    string strObjectName = objObjectName is DatabaseObject ? ((DatabaseObject)objObjectName).Name : objObjectName as string;
                    if (string.IsNullOrEmpty(strObjectName))
                        continue;
                    // Lists are cached per action, so every DatabaseAction value is cleared;
                    // records naming the same object clear it again.
                    foreach (DatabaseAction databaseAction in Enum.GetValues(typeof(DatabaseAction)))
                        EventHandlerManager.ClearEventHandlerByDatabaseAction(this.Command, this.LoggedInUser, strObjectName, databaseAction);
                }
            }
            return Error.Successful;
        }

        public override Error OnBeforeInsert(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterInsert(DatabaseObject[] records)
        {
            return ClearCachedLists(records);
        }

        public override Error OnBeforeUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            return Error.Successful;
        }

        public override Error OnAfterUpdate(DatabaseObject[] recordsNew, DatabaseObject[] recordsOld)
        {
            // Passing the old rows too means that, when ObjectName changed, the object that lost
            // the handler also drops its stale list.
            return ClearCachedLists(recordsNew, recordsOld);
        }

        public override Error OnBeforeDelete(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterDelete(DatabaseObject[] records)
        {
            return ClearCachedLists(records);
        }

        public override Error OnBeforeUndelete(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterUndelete(DatabaseObject[] records)
        {
            return ClearCachedLists(records);
        }

        public override Error OnBeforeErase(DatabaseObject[] records)
        {
            return Error.Successful;
        }

        public override Error OnAfterErase(DatabaseObject[] records)
        {
            return ClearCachedLists(records);
        }
    }
}
