/*
 * Result object that platform operations return in place of exceptions. The ErrorCode decides
 * Success, the message comes either from resource text keyed by the code name or from an
 * exception, and the optional Data carries the payload. ReadonlyError freezes an instance after
 * construction so callers cannot change the shared static results.
 */
using System;
using Landevo.Utils;
using Landevo.Platform.Resources;
using System.Runtime.Serialization;
using System.Linq;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class ReadonlyError : Error
    {
        /// <summary>
        /// The initializer runs before the base constructor, whose property assignments go through
        /// the overridden setters while the flag is still false; each constructor body sets the
        /// flag only after that.
        /// </summary>
        private Boolean m_bIsReadOnly = false;
        public ReadonlyError() : base()
        {
            m_bIsReadOnly = true;
        }
        public ReadonlyError(ErrorCode errorCode) : base(errorCode)
        {
            m_bIsReadOnly = true;
        }
        public ReadonlyError(ErrorCode errorCode, String[] fields)
            : base(errorCode, fields)
        {
            m_bIsReadOnly = true;
        }
        public void ThrowReadonlyException()
        {
            if (m_bIsReadOnly)
            {
                throw new Exception(Landevo.Platform.Resources.Platform.ReadonlyError);
            }
        }
        /// <summary>
        /// Once the flag is set, every overridden setter throws before the base value changes;
        /// Fields is not overridden and stays writable.
        /// </summary>
        override public String ErrorMessage { get { return base.ErrorMessage; } set { ThrowReadonlyException(); base.ErrorMessage = value; } }
        override public ErrorCode ErrorCode { get { return base.ErrorCode; } set { ThrowReadonlyException(); base.ErrorCode = value; } }
        override public String DebugMessage { get { return base.DebugMessage; } set { ThrowReadonlyException(); base.DebugMessage = value; } }
        override public Boolean Success { get { return base.Success; } set { ThrowReadonlyException(); base.Success = value; } }
        override public Object Data { get { return base.Data; } set { ThrowReadonlyException(); base.Data = value; } }
    }
    [Serializable]
    [DataContract]
    public class Error : JsonObject
    {
        private String m_strDebugMessage;

        #region Utility static methods
        public static Error NoSuchField(String strFieldName)
        {
            Error error = new ReadonlyError(ErrorCode.NoSuchField, new String[] { strFieldName });
            return error;
        }
        public static Error NoSuchObject(String strObjectName)
        {
            Error error = new ReadonlyError(ErrorCode.NoSuchObject, new String[] { strObjectName });
            return error;
        }
        public static Error MultipleErrors(Error[] errors)
        {
            Error error = new Error(ErrorCode.MultipleErrors);
            // Messages are joined one per line, and the full array is also kept under the JSON
            // member Errors.
            error.ErrorMessage = String.Join("\n", errors.Select(e => e.ErrorMessage).ToArray());
            error["Errors"] = errors;
            return error;
        }
        public static Error SuccessWithMessage(String strMessage)
        {
            // ErrorCode stays Success, so this result is successful and only carries text.
            return new Error() { ErrorMessage = strMessage };
        }
        public static Error SuccessWithData(Object data)
        {
            return new Error() { Data = data };
        }
        public static Error MergedError(ErrorCode errorCode, JsonObject objectData)
        {
            Error error = new Error(errorCode);
            error.ErrorMessage = objectData.GetMergedString(error.ErrorMessage);
            return error;
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Fields starts as an empty array, so DebugMessage uses its bracketed-fields form unless
        /// Fields is later set to null.
        /// </summary>
        public Error() : base("Error") { ErrorCode = ErrorCode.Success; ErrorMessage = String.Empty; Fields = new String[0]; Data = null; }
        public Error(JsonObject objData)
            : this()
        {
            this.Data = objData;
        }
        public Error(ErrorCode errorCode)
            : this()
        {
            ErrorCode = errorCode;
            // The resource key is the enum name, so each ErrorCode needs a resource entry with the
            // same name; a missing entry gives a null message.
            ErrorMessage = Landevo.Platform.Data.ResourceManager.GetString(errorCode.ToString());
        }
        public Error(ErrorCode errorCode, params String[] arrFields)
            : this()
        {
            ErrorCode = errorCode;
            this.Fields = arrFields;
            String strMessage = Landevo.Platform.Data.ResourceManager.GetString(errorCode.ToString());
            // Example: NoSuchField with fields Name and Label gives "[Name,Label] " followed by
            // the resource text, and DebugMessage adds the current stack trace on a new line.
            DebugMessage = ErrorMessage = String.Format("[{0}] {1}", String.Join(",", arrFields), strMessage);
            DebugMessage += "\n" + new System.Diagnostics.StackTrace().ToString();
        }
        public Error(ErrorCode errorCode, String strMessage)
            : this()
        {
            ErrorCode = errorCode;
            DebugMessage = ErrorMessage = strMessage;
            DebugMessage += "\n" + new System.Diagnostics.StackTrace().ToString();
        }
        public Error(ErrorCode errorCode, String[] arrFields, String strMessage)
            : this()
        {
            ErrorCode = errorCode;
            this.Fields = arrFields;
            DebugMessage = ErrorMessage = String.Format("[{0}] {1}", String.Join(",", arrFields), strMessage);
            DebugMessage += "\n" + new System.Diagnostics.StackTrace().ToString();
        }
        public Error(Exception ex)
            : this()
        {
            ErrorCode = ErrorCode.Exception;
            int iCount = 0;
            // Walks at most five levels down the InnerException chain; the counter rises only when
            // an inner exception exists, so deeper causes stop at the fifth level.
            while (ex.InnerException != null && iCount++ < 5)
            {
                ex = ex.InnerException;
            }

            if (ex.GetType() == typeof(System.Data.SqlClient.SqlException))
            {
                int iErrNo = ((System.Data.SqlClient.SqlException)ex).Number;
                // SQL Server error numbers 2601 and 2627 report duplicate keys, so they map to
                // AlreadyExists; every other case stays Exception.
                if (iErrNo == 2601 || iErrNo == 2627)  //Violation of PRIMARY KEY constraint 'PK_State'
                {
                    ErrorCode = ErrorCode.AlreadyExists;
                }
            }
            else if (ex.GetType() == typeof(System.Reflection.ReflectionTypeLoadException))
            {
                Exception[] aex = ((System.Reflection.ReflectionTypeLoadException)ex).LoaderExceptions;
                // The message and trace then come from the first loader exception instead of the
                // wrapper exception.
                ex = aex[0];
            }
            ErrorMessage = ex.Message;
            DebugMessage = ex.Message + "\n" + ex.StackTrace;
            Logger.System.Error("Exception occurred", ex);
        }
        public Error(Error[] errors)
            : this()
        {
            this.Data = errors;
        }

        #endregion

        #region Instance members

        /// <summary>
        /// The shared instances are ReadonlyError so that no caller can change a result that every
        /// other caller also receives.
        /// </summary>
        public static readonly Error Successful = new ReadonlyError();
        public static readonly Error DoesNotExist = new ReadonlyError(ErrorCode.DoesNotExist);
        public static readonly Error RolledBack = new ReadonlyError(ErrorCode.RolledBackAsOtherRecordFailed);
        public static readonly Error InvalidCredentials = new ReadonlyError(ErrorCode.InvalidCredentials);
        public static readonly Error SessionExpired = new ReadonlyError(ErrorCode.SessionExpired);
        public static Error CheckForMultipleErrors(Error[] errors)
        {
            // Null entries are skipped. One failure turns the whole result into MultipleErrors
            // with the full array as Data, and an empty array counts as success.
            for (int i = 0; i < errors.Length; i++)
            {
                if (errors[i] != null && !errors[i].Success)
                {
                    return new Error(ErrorCode.MultipleErrors) { Data = errors };
                }
            }
            return SuccessWithData(errors);
        }
        [DataMember]
        public virtual String[] Fields { get; set; }
        [DataMember]
        public virtual String ErrorMessage { get; set; }
        /// <summary>
        /// When no debug text was assigned, it is built on demand, for example "[InvalidId][]
        /// text". As a side effect, a null ErrorMessage is replaced with an empty string.
        /// </summary>
        public virtual String DebugMessage { get { if (m_strDebugMessage == null) { if (ErrorMessage == null) { ErrorMessage = String.Empty; } return Fields != null ? String.Format("[{0}][{1}] {2}", this.ErrorCode, String.Join(",", Fields), ErrorMessage) : String.Format("[{0}] {1}", this.ErrorCode, ErrorMessage); } else { return m_strDebugMessage; } } set { m_strDebugMessage = value; } }
        public virtual ErrorCode ErrorCode { get; set; }
        [DataMember]
        public String Code { get { return ErrorCode.ToString(); } set { try { ErrorCode = (ErrorCode)Enum.Parse(typeof(ErrorCode), value, true); } catch { ErrorCode = ErrorCode.Exception; } } }
        [DataMember]
        public virtual Object Data { get; set; }
        [DataMember]
        public virtual Boolean Success { get { return ErrorCode == ErrorCode.Success; } set { } }
        public override String ToString()
        {
            return ErrorMessage;
        }
        #endregion
    }
}
