/*
 * Serializable request envelope that names an action, a session, a payload and named parameters;
 * the action travels as a string and is parsed into EnumAction.
 */
using Landevo.Platform.Resources;
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class ApiAction : JsonObject
    {
        public ApiAction() : base("ApiAction") { Parameters = new JsonObject(); }
        [DataMember]
        public String SessionId { get; set; }
        [DataMember]
        public String Action
        {
            get { return ActionEnum.ToString(); }
            // Parsing ignores case, and an unknown or null name makes Enum.Parse throw, so a bad
            // action fails instead of falling back to a default.
            set { ActionEnum = (EnumAction)Enum.Parse(typeof(EnumAction), value, true); }
        }
        [DataMember]
        public Object Data { get; set; }
        [DataMember]
        public JsonObject Parameters { get; set; }
        public EnumAction ActionEnum { get; set; }
    }
}
