/*
 * Caller-side partner of Database: it calls Query and RetrieveById on the wrapped instance and
 * deserializes the returned strings back into Error objects, exposing only those two reads.
 */
using System;

namespace Landevo.Platform.Objects
{
    [Serializable]
    public sealed class DatabaseWrapper
    {
        private Database Database;
        public DatabaseWrapper(Database database)
        {
            this.Database = database;
        }
        public Error Query(String strQuery, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return (Error)Error.Deserialize(Database.Query(strQuery, deletedOption));
        }
        public Error RetrieveById(String strId)
        {
            return (Error)Error.Deserialize(Database.RetrieveById(strId));
        }
    }
}
