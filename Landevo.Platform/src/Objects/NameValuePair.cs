/*
 * Holds one serializable name and string value; Signature keeps a list of these as its HTTP
 * headers.
 */
using System;
using System.Runtime.Serialization;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
public class NameValuePair : JsonObject
{
	public NameValuePair(string strName, string strValue)
	{
		Name = strName;
		Value = strValue;
	}

	[DataMember]
	public string Name { get; set; }
	[DataMember]
	public string Value { get; set; }
}
}
