/*
 * Database record type for a class definition, holding its label, source, description, version and
 * a kind that is serialized as text but stored as ClassType.
 */
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class Class : DatabaseObject
    {
        public const String TBName = "Class";
        public Class()
            : base("Class")
        {
        }
        [DataMember]
        public String Label { get; set; }
        [DataMember]
        public String SourceCode { get; set; }
        [DataMember]
        public String Description { get; set; }
        [DataMember]
        public String Type
        {
            get { return TypeEnum.ToString(); }
            // Parsing here is case-sensitive, and any failure, including null, falls back to
            // ClassType.Model instead of throwing.
            set { try { TypeEnum = (ClassType)Enum.Parse(typeof(ClassType), value); } catch { TypeEnum = ClassType.Model; } }
        }
        public ClassType TypeEnum { get; set; }
        [DataMember]
        public long Version { get; set; }
    }
}
