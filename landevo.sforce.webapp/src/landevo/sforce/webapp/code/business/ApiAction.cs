/*
 * Data-contract envelope pairing a session ID, a key, an action and an untyped data payload.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

using EnumAction = Landevo.Platform.Objects.EnumAction;

namespace landevo.sforce.webapp.code.business
{
    [Serializable]
    [DataContract]
    public class ApiAction
    {
        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Action is the string form of ActionEnum. Writes parse without regard to case; an unknown
        /// name makes Enum.Parse throw. ActionEnum itself carries no DataMember.
        /// </summary>
        [DataMember]
        public string Action { get { return ActionEnum.ToString(); } set { ActionEnum = (EnumAction)Enum.Parse(typeof(EnumAction), value, true); } }

        [DataMember]
        public Object Data { get; set; }

        public EnumAction ActionEnum { get; set; }

        public ApiAction()
        {
        }
    }
}
