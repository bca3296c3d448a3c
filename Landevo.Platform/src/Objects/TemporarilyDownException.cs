/*
 * Exception carrying a separate Reason string next to its message; the two-argument constructor
 * sets both, and the base implementation gathers the serialization data.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    public class TemporarilyDownException : System.Exception
    {
        public String Reason;
        public TemporarilyDownException() { }
        public TemporarilyDownException(String strReason, String strMessage) : base(strMessage) { Reason = strReason; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
