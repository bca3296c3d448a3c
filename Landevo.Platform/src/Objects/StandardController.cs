/*
 * Controller that loads one record by the request's "id" parameter. Its test path fills that id
 * with the current user's id and reuses GetModel, and its sample path returns the current user as
 * data.
 */
using System;

namespace Landevo.Platform.Objects
{
    [Serializable]
    class StandardController : Controller
    {
        public StandardController(DatabaseWrapper database, User user, ControllerRequest request, Boolean bTestMethod)
            : base(database, user.ToJson(), request, bTestMethod)
        {

        }

        public override Error GetModel()
        {
            string strId = Request.Params["id"];
            // Must be a non-null string; a failed check returns its error without touching the
            // database.
            Error error = ValidationHelper.IsNotNullAndOfType(typeof(String), "id", strId, true);
            if (!error.Success)
            {
                return error;
            }

            return Database.RetrieveById(strId);
        }

        public DatabaseObject[] RelatedList(String strFieldName)
        {
            return null;
        }

        public override Error TestGetModel()
        {
            // Overwrites the request's id, so the test reads the current user's own record through
            // the normal path.
            Request.Params["id"] = User.Id;
            return GetModel();
        }

        public override Error GetSampleModel()
        {
            return Error.SuccessWithData(User);
        }
    }
}
