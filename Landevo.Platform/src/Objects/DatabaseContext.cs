/*
 * Wrapper that binds one command and one user and sends every metadata and data operation through
 * them, so all calls on an instance share the command's connection. Results come back as Error
 * objects instead of exceptions. Commit and Rollback act on that connection, and disposing closes
 * it and returns it to Data.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using System;

namespace Landevo.Platform.Objects
{
    public sealed class DatabaseContext : IDisposable
    {
        private Command Command;
        private User User;
        bool IsTestMethod;

        public DatabaseContext(Command command, User user, bool bIsTestMethod = false)
        {
            this.Command = command;
            this.User = user;
            this.IsTestMethod = bIsTestMethod;
        }

        #region Readers

        /// <summary>
        /// Readers pass straight through to Metadata or Data with the stored command and user; by
        /// default the deleted option returns only records that are not deleted.
        /// </summary>
        public Error GetObjectDef(String strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return Metadata.GetObjectDef(Command, this.User, strObjectName, deletedOption);
        }
        public Error GetObjectFields(String strObjectName, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return Metadata.GetObjectFields(Command, this.User, strObjectName, deletedOption);
        }
        public Error Query(String strQuery, DeletedOption deletedOption = DeletedOption.NonDeletedOnly)
        {
            return Data.Query(Command, this.User, strQuery, deletedOption);
        }
        public Error RetrieveById(String strId)
        {
            return Data.RetrieveById(Command, this.User, strId);
        }

        #endregion

        #region Create
        public Error CreateMetadata(DatabaseObject record)
        {
            // Chooses by runtime type so the matching Metadata.Create overload is used; any other
            // record type gets OperationNotSupported without touching the database.
            if (record is ObjectDef)
            {
                return Metadata.Create(Command, this.User, record as ObjectDef);
            }
            else if (record is FieldDef)
            {
                return Metadata.Create(Command, this.User, record as FieldDef);
            }
            else return new Error(ErrorCode.OperationNotSupported);
        }
        public Error Create(DatabaseObject record)
        {
            return Data.Create(Command, this.User, record);
        }

        public Error Create(DatabaseObject[] records)
        {
            return Data.Create(Command, this.User, records, false, true, false);
        }
        #endregion

        #region Update
        public Error Update(DatabaseObject record)
        {
            return Data.Update(Command, this.User, record);
        }
        #endregion

        #region Upsert
        public Error Upsert(DatabaseObject record)
        {
            return Data.Upsert(this.Command, this.User, record);
        }
        #endregion

        #region Delete

        public Error Delete(DatabaseObject record)
        {
            return Data.Delete(Command, this.User, record);
        }
        #endregion
        #region Undelete
        public Error Undelete(DatabaseObject record)
        {
            return Data.Undelete(Command, this.User, record);
        }
        #endregion
        #region Erase
        public Error Erase(DatabaseObject record)
        {
            return Data.Erase(Command, this.User, record);
        }
        #endregion

        #region Commit, rollback
        public Error Commit()
        {
            // Any exception from the connection becomes an Error through Error(Exception), which
            // also logs it, so callers check Success instead of catching.
            try
            {
                Command.Connection.Commit();
                return Error.Successful;
            }
            catch (Exception e)
            {
                return new Error(e);
            }
        }

        public Error Rollback()
        {
            try
            {
                Command.Connection.Rollback();
                return Error.Successful;
            }
            catch (Exception e)
            {
                return new Error(e);
            }
        }
        #endregion



        /// <summary>
        /// This is an explicit implementation, so it runs only through a using block or a cast to
        /// IDisposable. It calls neither Commit nor Rollback, so callers settle the work first. The
        /// connection is closed before it is handed to Data.ReleaseConnection.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Command.Connection.Close();
            Data.ReleaseConnection(this.Command.Connection);
        }
    }
}
