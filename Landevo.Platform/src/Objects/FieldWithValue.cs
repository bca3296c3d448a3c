/*
 * JSON record pairing a field name with a string value. Its only constructor takes both, so code
 * can't create one without supplying them.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class FieldWithValue : JsonObject
    {
        public FieldWithValue(String strField, String strValue)
        {
            this.Field = strField;
            this.Value = strValue;
        }

        [DataMember]
        public String Field { get; set; }
        [DataMember]
        public String Value { get; set; }
    }
}
