/*
 * Serializable JSON record holding a ValueType, an optional specified field name and a string
 * value.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    class FieldValueType : JsonObject
    {
        [DataMember]
        public ValueType ValueType { get; set; }
        [DataMember]
        public String SpecifiedField { get; set; }
        [DataMember]
        public String Value { get; set; }
    }
}
