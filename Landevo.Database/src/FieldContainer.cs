/*
 * Holds one raw SQL text fragment and returns it unchanged for any dialect, rendering a null
 * fragment as the literal text null.
 */
using System;
using System.Xml.Serialization;

namespace Landevo.Database
{
    [Serializable]
    public class FieldContainer : IFieldDataProvider
    {
        [XmlAttribute] public string m_strField;

        public FieldContainer() {}

        public FieldContainer(string field)
        {
            m_strField = field;
        }
        public override string GetField(DatabaseQueryType type)
        {
            return (m_strField == null)?"null":m_strField;
        }
    }
}
