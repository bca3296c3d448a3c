/*
 * Defines two abstract bases for triggers that run around record insert, update, delete, undelete
 * and erase, plus a small content holder. ITrigger subclasses are found by full type name, built
 * through their parameterless constructor and given a DatabaseContext over the caller's command
 * and user. IStandardTrigger subclasses are found by object name under the built-in triggers
 * namespace and keep the command and user directly. Every before and after hook returns Successful
 * unless overridden, so a subclass overrides only the events it handles. ITrigger can also list
 * the custom subclasses as pick-list values.
 */
using System;
using System.Linq;
using Landevo.Database;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Interfaces
{
    /// <summary>
    /// Holds a body with an optional file name and content type; the constructor sets only Body, so
    /// FileName and ContentType stay null until assigned.
    /// </summary>
    public class Content
    {
        public string Body;
        public string FileName;
        public string ContentType;
        public Content(string strContent)
        {
            Body = strContent;
        }
    }

    public abstract class ITrigger : IDisposable
    {
        /// <summary>
        /// Set by GetInstance right after construction, so it is null inside a subclass constructor
        /// and usable only from the hooks.
        /// </summary>
        protected DatabaseContext Database;

        /// <summary>
        /// Returns null when no loaded assembly has a type of that full name; otherwise the type is
        /// cast to ITrigger, created through its public parameterless constructor, then bound to a
        /// new DatabaseContext for the given command and user.
        /// </summary>
        public static ITrigger GetInstance( string strFullClassName, Command command, User userLoggedIn )
        {
            Type type = Reflection.GetTypeFromLoadedAssemblies( strFullClassName );
            ITrigger trigger = type != null ? (ITrigger)type.GetConstructor( Type.EmptyTypes ).Invoke( null ) : null;
            if ( trigger != null ) {
                trigger.Database = new DatabaseContext( command, userLoggedIn );
            }
            return trigger;
        }
        public virtual Error OnBeforeInsert( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterInsert( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        /// <summary>
        /// Update hooks receive the new and the old versions of the records as two separate arrays.
        /// </summary>
        public virtual Error OnBeforeUpdate( DatabaseObject[] recordsNew, DatabaseObject[] recordsOld )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterUpdate( DatabaseObject[] recordsNew, DatabaseObject[] recordsOld )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnBeforeDelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterDelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnBeforeUndelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterUndelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnBeforeErase( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterErase( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        /// <summary>
        /// Lists every ITrigger subclass outside the Landevo.Platform.Triggers namespace as
        /// pick-list values, with the full type name as both value and label.
        /// </summary>
        public static Error GetCustomTriggerClasses( string strLang )
        {
            Type[] derivedTypes = Reflection.GetTypesDerviedFrom(typeof(ITrigger));
            // The prefix test upper-cases the full name with the invariant culture, so it drops
            // built-in triggers whatever the casing; each remaining full name is the value
            // GetInstance later resolves.
            PickListValue[] customTriggers = (from t in derivedTypes.Cast<Type>()
                                              where t.FullName.ToUpperInvariant().StartsWith("LANDEVO.PLATFORM.TRIGGERS") == false
                                              select new PickListValue{ Value = t.FullName, Label = t.FullName }).ToArray();
            Objects.JsonObject jsonObj = new JsonObject();
            // The list goes under the "Unrelated" key of a JSON object, returned as the data of a
            // successful result.
            jsonObj["Unrelated"] = customTriggers;
            return Error.SuccessWithData(jsonObj);
        }

        #region IDisposable Members

        /// <summary>
        /// Explicit and empty: nothing is released, and the method is reached only through an
        /// IDisposable reference, such as a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        #endregion
    }

    /// <summary>
    /// Base for built-in triggers, resolved by object name under Landevo.Platform.Triggers. Unlike
    /// ITrigger it keeps the raw command and user instead of a DatabaseContext.
    /// </summary>
    public abstract class IStandardTrigger : IDisposable
    {
        /// <summary>
        /// Both are assigned by GetInstance after construction, so they are null inside a subclass
        /// constructor.
        /// </summary>
        protected Command Command;
        protected User LoggedInUser;

        public static IStandardTrigger GetInstance( string strObjectName, Command command, User userLoggedIn )
        {
            // The object name becomes the class name, so "Account" resolves to
            // "Landevo.Platform.Triggers.Account"; a null result means that object has no built-in
            // trigger.
            string strFullClassName = "Landevo.Platform.Triggers." + strObjectName;

            Type type = Reflection.GetTypeFromLoadedAssemblies( strFullClassName );
            IStandardTrigger trigger = type != null ? (IStandardTrigger)type.GetConstructor( Type.EmptyTypes ).Invoke( null ) : null;
            if ( trigger != null ) {
                trigger.Command = command;
                trigger.LoggedInUser = userLoggedIn;
            }
            return trigger;
        }
        public virtual Error OnBeforeInsert( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterInsert( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnBeforeUpdate( DatabaseObject[] recordsNew, DatabaseObject[] recordsOld )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterUpdate( DatabaseObject[] recordsNew, DatabaseObject[] recordsOld )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnBeforeDelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterDelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnBeforeUndelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterUndelete( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnBeforeErase( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }
        public virtual Error OnAfterErase( DatabaseObject[] records )
        {
            return Objects.Error.Successful;
        }

        #region IDisposable Members

        /// <summary>
        /// Explicit and empty, as in ITrigger.
        /// </summary>
        void IDisposable.Dispose()
        {
            
        }

        #endregion
    }
}
