/*
 * Cross-domain face of the data layer. Because it derives from MarshalByRefObject, callers in
 * another application domain reach it through a proxy. Each method passes its call to the matching
 * Data operation with the stored command and user, then returns the resulting Error serialized
 * with type information as a string. DatabaseWrapper turns those strings back into Error objects.
 */
using System;

namespace Landevo.Platform.Objects
{
    [Serializable]
    public sealed class Database : MarshalByRefObject
    {
        private Landevo.Database.Command Command;
        private User User;
        bool IsTestMethod;

        public Database(Landevo.Database.Command command, User user, bool bIsTestMethod)
        {
            this.Command = command;
            this.User = user;
            this.IsTestMethod = bIsTestMethod;
        }
        public String Query(String strQuery, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            // Returning a string means only text crosses the domain boundary, and the caller has
            // to deserialize it, as DatabaseWrapper does.
            return JsonObject.SerializeWithType(Data.Query(Command, this.User, strQuery, deletedOption));
        }
        public String RetrieveById(String strId)
        {
            return JsonObject.SerializeWithType(Data.RetrieveById(Command, this.User, strId));
        }
        public String Create(DatabaseObject record)
        {
            return JsonObject.SerializeWithType(Data.Create(Command, this.User, record));
        }
        public String Update(DatabaseObject record)
        {
            return JsonObject.SerializeWithType(Data.Update(Command, this.User, record));
        }
        public String Upsert(DatabaseObject record)
        {
            return JsonObject.SerializeWithType(Data.Upsert(Command, this.User, record));
        }
        public String Delete(DatabaseObject record)
        {
            return JsonObject.SerializeWithType(Data.Delete(Command, this.User, record));
        }
        public String Undelete(DatabaseObject record)
        {
            return JsonObject.SerializeWithType(Data.Undelete(Command, this.User, record));
        }
        public String Erase(DatabaseObject record)
        {
            return JsonObject.SerializeWithType(Data.Erase(Command, this.User, record));
        }
    }
}
