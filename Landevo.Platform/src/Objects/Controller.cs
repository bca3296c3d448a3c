/*
 * Base for controllers that build a model for a request. GetModel(Domain) picks the running, test
 * or sample builder and turns a missing result into an OperationNotSupported error. When the
 * result's data is a JsonObject, it is replaced with its JSON text. A shared JavaScriptSerializer
 * with a restricting type resolver parses JSON into ExpandoObject for GetModelFromJSON.
 */
using System;
using System.Dynamic;
using System.Web.Script.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    public abstract class Controller : MarshalByRefObject
    {
        public enum Domain { Running, Test, Sample };

        public Controller(DatabaseWrapper database, String user, ControllerRequest request, Boolean bIsTestMethod)
        {
            // The user arrives as JSON and is rebuilt here with the type name "User", so callers
            // such as StandardController pass user.ToJson().
            User = (User)JsonObject.Deserialize(user, typeof(User).Name);
            this.Request = request;
            Database = database;
        }

        protected ControllerRequest Request { get; private set; }

        protected User User { get; private set; }

        protected DatabaseWrapper Database { get; private set; }

        public abstract Error GetModel();

        public abstract Error TestGetModel();

        public abstract Error GetSampleModel();

        public static ExpandoObject GetModelFromJSON(String strJSON)
        {
            return Serializer.Deserialize<ExpandoObject>(strJSON);
        }

        public Error GetModel(Domain modelType)
        {
            Error ret = null;
            switch (modelType)
            {
                case Domain.Running:
                    ret = GetModel();
                    break;
                case Domain.Test:
                    ret = TestGetModel();
                    break;
                case Domain.Sample:
                    ret = GetSampleModel();
                    break;
            }
            // Null covers both a builder that returns null and an enum value that matches no case.
            if (ret == null)
            {
                return new Error(ErrorCode.OperationNotSupported);
            }
            else if (ret.Data != null && ret.Data is JsonObject)
            {
                // Data is replaced with its JSON string, so callers receive text rather than the
                // object.
                ret.Data = ((JsonObject)ret.Data).ToJson();
            }
            return ret;
        }

        /// <summary>
        /// Static and shared by every controller; the resolver below decides which types the JSON
        /// may produce.
        /// </summary>
        private static JavaScriptSerializer Serializer = new JavaScriptSerializer(new ControllerTypeResolver());

        public class ControllerTypeResolver : JavaScriptTypeResolver
        {
            public override Type ResolveType(string id)
            {
                Type t = Type.GetType(id);
                // Unknown type names and every JsonObject subclass become plain JsonObject.
                if (t == null || t.IsSubclassOf(typeof(JsonObject)))
                {
                    return typeof(JsonObject);
                }
                // Types from other assemblies also become JsonObject; DBNull is the only exception
                // allowed through.
                if (t != typeof(DBNull) && t.Assembly != typeof(Controller).Assembly)
                {
                    return typeof(JsonObject);
                }
                return t;
            }

            public override string ResolveTypeId(Type type)
            {
                if (type == null)
                {
                    // A null type is written as DBNull's name, which ResolveType maps back to
                    // DBNull.
                    return typeof(DBNull).FullName;
                }
                return type.FullName;
            }
        }
    }
}
