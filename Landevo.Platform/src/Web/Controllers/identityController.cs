/*
 * Identity endpoint for sign-in, sign-out, password changes and resets, security questions, user
 * activation and user creation. It deserializes the body into an ApiAction itself instead of
 * calling sessionController.Authenticate, so actions such as SignIn need no existing session.
 * Every action except SignOut requires Data to be a JsonObject holding its arguments. Each case
 * validates those arguments and returns the Error of the matching Engine call.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Landevo.Platform.Objects;

namespace Landevo.Platform.Web.Controllers
{
    public class identityController : PlatformApiController
    {
        protected override Error _Get()
        {
            // Identity has no read operation, so GET yields OperationNotSupported.
            return new Error(ErrorCode.OperationNotSupported);
        }

        protected override Error _Post()
        {
            try
            {
                // The body is read synchronously; any exception from reading, deserializing or
                // casting ends in the catch below.
                var task = this.Request.Content.ReadAsStringAsync();
                task.Wait();

                ApiAction apiAction = (ApiAction)JsonObject.Deserialize(task.Result, "ApiAction");
                JsonObject Params = null;                

                Error error = null;
                // SignOut needs only the session id, so Params stays null for it; every other case
                // reads Params.
                if (apiAction.ActionEnum != EnumAction.SignOut)
                {
                   
                    error = ValidationHelper.IsNotNullAndOfType(typeof(JsonObject), "ApiAction.Data", apiAction.Data, true);
                    if (!error.Success)
                        return error;
                    Params = ((JsonObject)(apiAction.Data));
                }

                HttpCookie sidCookie;
                switch (apiAction.ActionEnum)
                {
                    // SignIn needs no session; username and password must both be non-null
                    // strings.
                    case EnumAction.SignIn:
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.Username", Params["username"], true);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.Password", Params["password"], true);
                        if (!error.Success)
                            return error;

                        return Engine.Authenticate(((string)Params["username"]), ((string)Params["password"]), null);

                    case EnumAction.Activate:
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.UserId", Params["userid"], true);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(bool), "ApiAction.Data.IsActive", Params["isactive"], true);
                        if (!error.Success)
                            return error;

                        return Engine.ActivateUser(apiAction.SessionId, ((string)Params["userid"]), ((bool)Params["isactive"]));

                    // The session id falls back to the sid cookie when the ApiAction carries none,
                    // so a cookie-based client need not repeat it in the body.
                    case EnumAction.ChangePassword:

                        //SecurityQuestion & SecurityAnswer are optional arguments.
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.SecurityQuestion", Params["SecurityQuestion"], false);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.SecurityAnswer", Params["SecurityAnswer"], false);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.OldPassword", Params["oldpassword"], true);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.NewPassword", Params["newpassword"], true);
                        if (!error.Success)
                            return error;

                        if (String.IsNullOrWhiteSpace(apiAction.SessionId))
                        {
                            sidCookie = HttpContext.Current.Request.Cookies["sid"];
                            if (sidCookie != null)
                                apiAction.SessionId = sidCookie.Value;
                        }

                        return Engine.ChangePassword(apiAction.SessionId, ((string)Params["oldpassword"]), ((string)Params["newpassword"]), ((string)Params["SecurityQuestion"]), ((string)Params["SecurityAnswer"]));

                    // SetPassword takes its session from the sid entry in Data instead of the
                    // ApiAction's session id; username is passed on without validation and may be
                    // null.
                    case EnumAction.SetPassword:

                        //SecurityQuestion & SecurityAnswer are optional arguments
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.SecurityQuestion", Params["SecurityQuestion"], false);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.SecurityAnswer", Params["SecurityAnswer"], false);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.sid", Params["sid"], true);
                        if (!error.Success)
                            return error;

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.NewPassword", Params["newpassword"], true);
                        if (!error.Success)
                            return error;

                        return Engine.SetPassword(((string)Params["sid"]),((string)Params["username"]),((string)Params["newpassword"]),((string)Params["SecurityQuestion"]),((string)Params["SecurityAnswer"]));
                       
                    // ResetUserPassword acts on the user named by userid under the caller's
                    // session, unlike ResetMyPassword below, which needs no session and uses a
                    // user name and security answer.
                    case EnumAction.ResetUserPassword:

                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.UserId", Params["userid"], true);
                        if (!error.Success)
                            return error;

                        return Engine.ResetUserPassword(apiAction.SessionId, ((string)Params["userid"]));

                    case EnumAction.SecurityQuestion:
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.UserName", Params["UserName"], true);
                        if (!error.Success)
                            return error;
                        return Engine.RetrieveSecurityQuestion(((string)Params["username"]));

                    case EnumAction.ResetMyPassword:
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.UserName", Params["UserName"], true);
                        if (!error.Success)
                            return error;

                        // The security answer is optional at this layer, so a null answer is
                        // passed on to Engine.
                        error = ValidationHelper.IsNotNullAndOfType(typeof(string), "ApiAction.Data.SecurityAnswer", Params["securityanswer"], false);
                        if (!error.Success)
                            return error;

                        return Engine.ResetMyPassword(((string)Params["username"]), ((string)Params["securityanswer"]));

                    case EnumAction.SignOut:
                        return Engine.Signout(apiAction.SessionId);

                    case EnumAction.Create:
                        // DoNotSendEmail is read from the ApiAction itself, not from Data, and is
                        // false when absent.
                        bool doNotSendEmail = false;
                        if (apiAction["DoNotSendEmail"] != null)
                            doNotSendEmail = ((bool)apiAction["DoNotSendEmail"]);

                        // For Create the whole Data object is the new user and must validate as a
                        // User before the cast.
                        error = ValidationHelper.IsNotNullAndOfType(typeof(User), "ApiAction.Data", Params, true);
                        if (!error.Success)
                            return error;
                        error = Engine.CreateUser(apiAction.SessionId, ((User)Params), doNotSendEmail);
                        return error;

                    default:
                        // Any other action, including Update or Delete, returns
                        // OperationNotSupported merged with the ApiAction.
                        return Error.MergedError(ErrorCode.OperationNotSupported, apiAction);
                }
            }
            catch (Exception exp)
            {
                return new Error(exp);
            }
        }
    }
}
