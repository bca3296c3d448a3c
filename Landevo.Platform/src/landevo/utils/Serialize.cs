/*
 * Turns objects into indented XML text and back with XmlSerializer, typing the serializer by the
 * object's runtime type when writing and by the given type when reading; Save writes that text to
 * a file, and Mail.Load reads its templates through ConvertFromXML.
 */
namespace landevo.utils
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>Objects to and from XML text through XmlSerializer.</summary>
	public class Serialize
	{
		public static string ConvertToXML(object obj)
		{
			return ConvertToXML(obj, false);
		}

		/// <summary>bOmitXmlDeclaration leaves out the leading &lt;?xml ...?&gt; line.</summary>
		public static string ConvertToXML(object obj, bool bOmitXmlDeclaration)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.OmitXmlDeclaration = bOmitXmlDeclaration;

			// The text is read from sw only after the using block disposes the writer, which
			// flushes its buffered output into sw.
			StringWriter sw = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(sw, settings))
				new XmlSerializer(obj.GetType()).Serialize(writer, obj);
			return sw.ToString();
		}

		public static object ConvertFromXML(string strXML, Type type)
		{
			using (StringReader sr = new StringReader(strXML))
				return new XmlSerializer(type).Deserialize(sr);
		}

		public static void Save(string strFile, object obj)
		{
			// The saved text keeps the XML declaration, since the one-argument overload passes
			// false.
			System.IO.File.WriteAllText(strFile, ConvertToXML(obj));
		}
	}
}
