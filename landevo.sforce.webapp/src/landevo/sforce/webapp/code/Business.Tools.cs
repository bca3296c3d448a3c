using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.Sforce;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Business: what the tools pages (CreateCustomLink, SelfServicePortal) call; View2Object serves every form page.
	/// </summary>
	public partial class Business
	{
		/// <summary>
		/// Copies the values of a data control (DetailsView e.Values, keyed by field name) into the public
		/// properties of the same name, converted to the property's type; a new object of the type when none
		/// is given. Records and plain objects alike (the form of a custom link is no record).
		/// </summary>
		public static object View2Object(Type type, IDictionary values, object obj)
		{
			if (obj == null)
				obj = Activator.CreateInstance(type);
			foreach (DictionaryEntry entry in values)
			{
				PropertyInfo property = type.GetProperty((string)entry.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				if (property == null || !property.CanWrite)
					continue;
				object value = entry.Value;
				if (value is string && ((string)value).Length == 0 && property.PropertyType.IsValueType)
					value = Activator.CreateInstance(property.PropertyType);
				else if (value != null && !property.PropertyType.IsInstanceOfType(value))
					value = value is string ? TypeDescriptor.GetConverter(property.PropertyType).ConvertFrom(value)
						: Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
				property.SetValue(obj, value, null);
			}
			return obj;
		}

		/// <summary>
		/// The FTP attachments of a record (FieldName = FieldValue), as far as the portal settings show them.
		/// </summary>
		public sObject[] GetAttachments(string strSFAPIUrl, string strSFSessionID, string strFieldName, string strFieldValue, string strFields, FTPAttachmentsSettings settings)
		{
			return FTPAttachment.GetAttachments(strSFAPIUrl, strSFSessionID, strFieldName, strFieldValue, strFields, settings);
		}
	}
}

// AttachmentsMigrator imports this namespace but uses none of its types: this empty type only makes it exist.
namespace landevo.sforce.webapp.code.backup { internal static class NamespaceMarker { } }
