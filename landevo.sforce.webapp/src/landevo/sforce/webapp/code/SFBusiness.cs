/*
 * Connects the web application to the Salesforce SOAP API and converts data between the platform's
 * eObject instances and Salesforce sObjects. Object descriptions are cached in a static two-level
 * table keyed by org ID and then user ID. GetObjectModel and GetObjectsModel refresh an entry
 * after 120 minutes or when asked to. Conversions in both directions run under the en-US culture
 * so numbers and dates parse the same way on any server locale. The remaining helpers build
 * 18-character IDs, read values from the loose XmlElement arrays in sObject.Any, page through
 * query results, and build merge-field and error text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Xml;
using landevo.platform;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.utils;

namespace landevo.sforce.webapp.code {
	public class SFBusiness {
		#region Private fields
		/// <summary>
		/// Acts only as a factory: every element and attribute from GetNewXmlElement and
		/// GetNewXmlAttribute belongs to this document but is never inserted into it.
		/// </summary>
		static XmlDocument s_xmlDoc = new XmlDocument();
		/// <summary>
		/// Maps org ID to a Hashtable keyed by user ID, whose values are tables of object name to
		/// ObjectModel; it is created lazily and shared by all requests in the process.
		/// </summary>
		static private Hashtable m_hashOrgDataModel;
		/// <summary>
		/// Guards the creation of the org and user levels of m_hashOrgDataModel in GetOrgDataModel.
		/// </summary>
		static private readonly object s_lockOrgDataModel = new object();
		#endregion
		/// <summary>
		/// The null test comes first so the length and character checks never run on null; only 15-
		/// or 18-character strings can pass, and the Business helpers must then find no SQL words
		/// and only alphanumerics.
		/// </summary>
		public static bool IsValidSalesforceID(string strID) {
			if (strID == null)
				return false;
			else if (strID.Length != 15 && strID.Length != 18)
				return false;
			else if (Business.HasSqlWords(strID))
				return false;
			else if (!Business.IsAlphanumeric(strID))
				return false;
			else
				return true;
		}
		/// <summary>
		/// Each call creates a new SforceService, so the returned LoginResult carries the session
		/// details the caller must keep for later calls.
		/// </summary>
		public static LoginResult Login(string User, string Password) {
			SforceService s = new SforceService();
			LoginResult loginResult = s.login(User, Password);
			return loginResult;
		}

		#region XMLHelper functions
		/// <summary>
		/// The element has no namespace; its text is set with InnerText, so markup characters in
		/// nodeValue are escaped rather than parsed.
		/// </summary>
		public static XmlElement GetNewXmlElement(string Name, string nodeValue) {
			XmlElement node = s_xmlDoc.CreateElement(Name);
			node.InnerText = nodeValue;
			return node;
		}
		public static XmlNode GetNewXmlAttribute(string Name, string nodeValue) {
			XmlNode node = s_xmlDoc.CreateAttribute(Name);
			node.Value = nodeValue;
			return node;
		}
		#endregion
		#region ID functions
		/// <summary>
		/// Reads the five characters from index 4 down to 0, so the last character becomes the most
		/// significant bit; for the chunk "aBcDe" the result is "01010".
		/// </summary>
		private static string ConvertChunkToBitString(char[] arrChunk) {
			string strBitString = "";
			for (int i = 4; i >= 0; i--) {
				strBitString += Char.IsUpper(arrChunk[i]) ? "1" : "0";
			}
			return strBitString;
		}
		/// <summary>
		/// An 18-character ID comes back unchanged, a 15-character ID gets a three-character case
		/// suffix, and null or any other length returns null.
		/// </summary>
		public static string GetID18(string strID) {
			if (strID != null) {
				if (strID.Length == 18)
					return strID;
				else if (strID.Length == 15) {
					//
					//Source: https://developer.salesforce.com/blogs/developer-relations/2013/04/case-sensitivity-in-apex.html
					//
					string strSuffix = "";
					// Index 0 to 25 maps to 'A' to 'Z' and 26 to 31 maps to '0' to '5', so each
					// five-bit value from 0 to 31 has one character; "01010" is 10 and gives "K".
					string[] arrBin2Char = new string[32];

					for (int i = (int)'A'; i <= (int)'Z'; i++)
						arrBin2Char[i - (int)'A'] = Convert.ToString((char)i);
					for (int i = (int)'0'; i <= (int)'5'; i++)
						arrBin2Char[i - (int)'0' + 26] = Convert.ToString((char)i);

					////Process in chunks of 5 chars
					for (int i = 0; i <= 2; i++) {
						//Convert to Bit-String
						string strBitString = ConvertChunkToBitString(strID.ToCharArray(i * 5, 5));
						//Convert Bit-String to Int
						byte intBitString = Convert.ToByte(strBitString, 2);
						//Index into bin2Char
						strSuffix += arrBin2Char[intBitString];
					}
					// One suffix character is added for each of the three five-character chunks,
					// which gives 15 + 3 = 18 characters.
					return strID + strSuffix;
				}
			}
			return null;
		}
		#endregion
		/// <summary>
		/// Wraps the single type in an array; only that first type is inspected by the array
		/// overload.
		/// </summary>
		public static ListItem[] GetLinkableObjects(SFService service, string strObjectType) {
			string[] arrObjectType = { strObjectType };
			return GetLinkableObjects(service, arrObjectType);
		}
		/// <summary>
		/// Returns one ListItem for each reference field of the first requested object, with the
		/// referenced object as Text and the field name as Value; a null service gives an empty
		/// array.
		/// </summary>
		public static ListItem[] GetLinkableObjects(SFService service, string[] arrObjectType) {
			ArrayList li = new ArrayList();
			if (service != null) {
				ObjectModel[] model = GetObjectsModel(service, arrObjectType, false);
				if (model == null)
					return new ListItem[0];
				foreach (Field f in model[0].Model.fields) {
					if (f.type == fieldType.reference) {
						// Only the first target of a polymorphic reference is used, and fields
						// pointing at Group or User are left out.
						string obj = f.referenceTo[0];
						if (obj != "Group" && obj != "User") {
							ListItem item = new ListItem(f.referenceTo[0], f.name);
							li.Add(item);
						}
					}
				}
			}
			return (ListItem[])li.ToArray(typeof(ListItem));
		}
		/// <summary>
		/// Describes every object in the org in batches of up to 100 and returns the first name
		/// whose key prefix starts strID, or null when none matches.
		/// </summary>
		public static string GetObjectType(SFService Service, string strOrgID, string strID) {
			DescribeGlobalResult describeGlobalResult = Service.Service.describeGlobal();
			string[] types = describeGlobalResult.types;
			// The last pass takes the remainder: with 250 types this is 2, so the passes take 100,
			// 100 and 50 names.
			int numFullGroups = types.Length / 100;
			for (int j = 0; j <= numFullGroups; j++) {
				ArrayList objectnameList = new ArrayList();
				int inner = (j == numFullGroups ? (types.Length % 100) : 100);
				for (int i = 100 * j; i < (100 * j) + inner; i++) {
					objectnameList.Add(types[i]);
				}
				DescribeSObjectResult[] sObjectResults =
					Service.Service.describeSObjects((String[])objectnameList.ToArray(typeof(String)));

				for (int i = 0; i < sObjectResults.Length; i++) {
					DescribeSObjectResult o = sObjectResults[i];
					if (o.keyPrefix != null && strID.StartsWith(o.keyPrefix))
						return o.name;
				}
			}
			return null;
		}
		/// <summary>
		/// Gets the RelationShip name that the given Object has to the given ID
		/// </summary>
		/// <param name="Service"></param>
		/// <param name="strObjectType"></param>
		/// <param name="strID"></param>
		/// <returns></returns>
		public static ListItem GetRelatedObjectField(SFService Service, string strObjectType, string strID) {
			// Finds which lookup field of strObjectType points at the record strID by comparing
			// the ID against each referenced object's key prefix; items[i] lines up with model[i]
			// because GetObjectsModel keeps input order.
			string[] objs = { strObjectType };
			ListItem[] items = GetLinkableObjects(Service, objs);
			string[] strObjs = new string[items.Length];
			for (int i = 0; i < items.Length; i++)
				strObjs[i] = items[i].Text;
			ObjectModel[] model = GetObjectsModel(Service, strObjs, false);
			try {
				for (int i = 0; model != null && i < model.Length; i++) {
					if (strID.StartsWith(model[i].Model.keyPrefix)) {
						return items[i];
					}
				}
			} catch (Exception) {
				// Any exception while matching prefixes, for example a referenced object with no
				// key prefix, ends the search with null.
				return null;
			}
			return null;
		}
		/// <summary>
		/// Packs the org ID, the URL-encoded server URL and the session ID into a query-string
		/// shaped text and encrypts it with the application-wide key and IV from Global.
		/// </summary>
		public static string GetEncryptedSFSession(HttpSessionState Session) {
			string strData = string.Format("OrgID={0}&SFUrl={1}&SFSessionID={2}",
				Session["OrgID"], HttpUtility.UrlEncode((string)Session["SFUrl"]), Session["SFSessionID"]);

			return EncryptDecrypt.Encrypt(strData, Global.arrKey, Global.arrIV);
		}
		/// <summary>
		/// Maps the Salesforce "date" type to a .NET short-date format string; null gives an empty
		/// string and any other value is returned unchanged.
		/// </summary>
		public static string GetFormatString(string strSFFormat) {
			if (strSFFormat == null)
				return "";
			switch (strSFFormat) {
				case "date":
					return "{0:d}";
			}
			return strSFFormat;
		}
		// In all of these methods, changed parameter from XmlAnyElement to
		// XmlElement - XmlAnyElement is not supported in .Net Compact Framework
		public static XmlElement GetElement(XmlElement[] arrValues, string strName) {
			// Matches on LocalName only, so namespace prefixes are ignored; the first match wins
			// and null means no element has that name.
			foreach (XmlElement element in arrValues) {
				if (element.LocalName == strName) {
					return element;
				}
			}
			return null;
		}

		public static XmlElement GetElement(XmlNodeList arrValues, string strName) {
			foreach (XmlElement element in arrValues) {
				if (element.LocalName == strName) {
					return element;
				}
			}
			return null;
		}

		/// <summary>
		/// Passing a null type makes the typed overload return the element text or null, so the
		/// string cast always holds.
		/// </summary>
		public static string GetValue(XmlElement element) {
			return (string)GetValue(element, null);
		}
		#region Platform instance to SF conversion methods.
		/// <summary>
		/// Builds one sObject for each eObject from the public properties whose names exist in
		/// objectModel and are createable (when creating) or updateable (when updating); the ID
		/// property goes into Id rather than into the field elements.
		/// </summary>
		public static sObject[] GetSFObjects(eObject[] arrObject, ObjectModel objectModel, bool bIsBeingCreated, bool setFieldsToNull = true) {
			ArrayList li = new ArrayList();
			CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
			try {
				// Forces invariant-style formatting so decimals are written with a dot for the
				// API; the original culture is restored in the finally block even if a conversion
				// throws.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				foreach (eObject obj in arrObject) {
					sObject sfInstance = new sObject();
					ArrayList xmlElements = new ArrayList();
					ArrayList fieldsToNull = new ArrayList();
					PropertyInfo[] properties = obj.GetType().GetProperties();
					foreach (PropertyInfo prop in properties) {
						// Field lookup through objectModel is case-insensitive, but the element is
						// named with the property name exactly as written.
						if (objectModel.Contains(prop.Name)
							&& prop.Name != "ID"
							&& (bIsBeingCreated && objectModel[prop.Name].createable || (!bIsBeingCreated && objectModel[prop.Name].updateable))) {
							// A null property value is neither sent nor listed in fieldsToNull, so
							// that field keeps its stored value on update.
							if (prop.GetValue(obj, null) != null) {
								if (prop.PropertyType == typeof(DateTime))
									xmlElements.Add(GetNewXmlElement(prop.Name, XmlConvert.ToString((DateTime)prop.GetValue(obj, null), XmlDateTimeSerializationMode.RoundtripKind)));
								else {
									string strVal = prop.GetValue(obj, null).ToString();
									// An empty string clears the field through fieldsToNull when
									// setFieldsToNull is true; otherwise it is sent as an element
									// with empty text.
									if (strVal == string.Empty & setFieldsToNull) {
										fieldsToNull.Add(prop.Name);
									} else {
										xmlElements.Add(GetNewXmlElement(prop.Name, strVal));
									}
								}
							}
						}
					}
					sfInstance.fieldsToNull = (string[])fieldsToNull.ToArray(typeof(string));
					sfInstance.Id = obj.ID;
					sfInstance.Any = (XmlElement[])xmlElements.ToArray(typeof(XmlElement));
					sfInstance.type = objectModel.Model.name;
					li.Add(sfInstance);
				}
			} finally {
				Thread.CurrentThread.CurrentCulture = currentCulture;
			}
			return (sObject[])li.ToArray(typeof(sObject));
		}

		/// <summary>
		/// Creates instances of toEobjectType through its parameterless constructor and fills
		/// properties from each sObject's elements; a null input array returns null, and the result
		/// array has the element type toEobjectType.
		/// </summary>
		public static eObject[] GetEObjects(sObject[] arrObject, Type toEobjectType, PackageName package) {
			if (arrObject != null) {
				ArrayList li = new ArrayList();
				CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
				try {
					Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
					foreach (sObject o in arrObject) {
						eObject obj = (eObject)toEobjectType.GetConstructor(new Type[0]).Invoke(new object[0]);
						obj.ID = o.Id;
						foreach (XmlElement prop in o.Any) {
							// Tries the element's local name first, then the property name Package
							// derives for the given package; elements matching neither are
							// skipped.
							PropertyInfo p = obj.GetType().GetProperty(prop.LocalName);
							//this is a hack - on client side, do PackageName.RemovePackageNameFromFieldName
							if (p == null)
								p = obj.GetType().GetProperty(Package.GetPropertyName(prop.LocalName, package));
							if (p != null) {
								// A nil element yields null, which leaves the property at its
								// default value.
								string val = GetValue(prop);
								if (val != null) {
									if (p.PropertyType == typeof(DateTime))
										p.SetValue(obj, DateTime.Parse(val), null);
									else if (p.PropertyType == typeof(decimal))
										p.SetValue(obj, (decimal)Double.Parse(val), null); // .NET CF does not decimal.Parse - hence Double.Parse, then couverted to decimal
									else if (p.PropertyType == typeof(int))
										p.SetValue(obj, (int)decimal.Parse(val), null);
									else if (p.PropertyType == typeof(double))
										p.SetValue(obj, double.Parse(val), null);
									else if (p.PropertyType == typeof(bool))
										p.SetValue(obj, bool.Parse(val), null);
									else if (p.PropertyType == typeof(long))
										p.SetValue(obj, (long)decimal.Parse(val), null);
									else
										p.SetValue(obj, val, null);
								}
							}
						}
						li.Add(obj);
					}
				} finally {
					Thread.CurrentThread.CurrentCulture = currentCulture;
				}
				return (eObject[])li.ToArray(toEobjectType);
			}
			return null;
		}
		#endregion
		#region Merge Fields
		/// <summary>
		/// Gets the list of fields belonging to merge markers in the given string
		/// </summary>
		/// <param name="strData"></param>
		/// <returns></returns>
		public static string[] GetSFMergeFields(string strData) {
			// Collects the names inside {!...} markers; the Hashtable removes duplicates, so
			// "{!Contact.Name} {!Contact.Name}" gives one entry, and the key order is not defined.
			Hashtable hash = new Hashtable();
			if (strData != null) {
				MatchCollection matches = Regex.Matches(strData, @"{!([a-zA-Z._-]+)}");
				foreach (Match match in matches) {
					hash[match.Groups[1].Value] = match.Groups[1].Value;
				}
			}
			string[] arrFields = new string[hash.Count];
			hash.Keys.CopyTo(arrFields, 0);
			return arrFields;
		}
		/// <summary>
		/// hashRecords maps record ID to a per-record Hashtable that this method fills with
		/// "Object.Field" keys; each returned obj.Id is used as the lookup key, so the keys must
		/// equal that ID string.
		/// </summary>
		public static void RetreiveMergeFields(SFService service, Hashtable hashRecords, string[] arrFields, string strObject) {
			if (hashRecords.Count > 0) {
				string strFields = string.Join(",", arrFields);
				string[] arrID = new string[hashRecords.Count];
				hashRecords.Keys.CopyTo(arrID, 0);
				sObject[] objs = service.Service.retrieve(
					strFields, strObject, arrID);
				foreach (sObject obj in objs) {
					string strID = obj.Id;
					Hashtable hash = (Hashtable)hashRecords[strID];
					foreach (XmlElement element in obj.Any) {
						// An element carrying a type attribute is a related record, so its child
						// elements are stored under the relationship name, for example
						// "Owner.Name".
						string strType = GetAttributeValue(element, "type");
						if (strType != null) {
							//Is it a relationship field
							string strParentObject = element.LocalName;
							foreach (XmlNode xmlNode in element.ChildNodes) {
								if (xmlNode.GetType() == typeof(XmlElement))
									hash[strParentObject + "." + xmlNode.LocalName] = xmlNode.InnerText;
							}
						} else {
							hash[strObject + "." + element.LocalName] = element.InnerText;
						}
					}
				}
			}
		}
		/// <summary>
		/// Compares LocalName, so an attribute written as "xsi:type" matches the name "type".
		/// </summary>
		public static string GetAttributeValue(XmlElement xmlElement, string strAttributeName) {
			foreach (XmlAttribute attrib in xmlElement.Attributes) {
				if (attrib.LocalName == strAttributeName)
					return attrib.Value;
			}
			return null;
		}
		#endregion
		/// <summary>
		/// Converts the element text to the named type under the en-US culture; unknown or empty
		/// type names return the raw text, and a failed parse is logged and also returns the raw
		/// text.
		/// </summary>
		public static object GetValue(XmlElement element, string strType) {
			CultureInfo ci = Thread.CurrentThread.CurrentCulture;
			try {
				//Have to use this, because localisation may break conversion from string to double,datetime
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				// GetAttribute returns an empty string when the attribute is absent, so only a
				// null element or xsi:nil="true" takes the default branch.
				if (element != null && (element.GetAttribute("xsi:nil") == null || element.GetAttribute("xsi:nil") != "true")) {
					try {
						switch (strType) {
							case "bool":
								return bool.Parse(element.InnerText);
							case "int":
								// "int" returns a string, not an int: "12.7" parses as 12.7,
								// truncates to 12 and comes back as "12"; "int32" returns the int
								// itself.
								return ((int)double.Parse(element.InnerText)).ToString();
							case "int16":
								return (short)double.Parse(element.InnerText);
							case "int32":
								return (int)double.Parse(element.InnerText);
							case "int64":
								return (long)double.Parse(element.InnerText);
							case "long":
								return (long)double.Parse(element.InnerText);
							case "base64":
								return Convert.FromBase64String(element.InnerText);
							case "double":
								return double.Parse(element.InnerText);
							case "datetime":
								return DateTime.Parse(element.InnerText);
						}
					} catch (Exception ex) {
						Global.Log(ex, true);
					}
					//.Net CF does not support XmlAnyElement
					return element.InnerText;
				} else {
					// A null or nil element gives 0 for "int", 0.0 for "double" and
					// DateTime.MinValue for "datetime"; every other type gives null.
					switch (strType) {
						case "int":
							return 0;
						case "double":
							return 0.0;
						case "datetime":
							return DateTime.MinValue;
					}
				}
			} finally {
				if (ci != null)
					Thread.CurrentThread.CurrentCulture = ci;
			}
			return null;
		}

		/// <summary>
		/// Returns the text of the first node with that local name; exceptions are logged and give
		/// null.
		/// </summary>
		public static string GetValue(XmlNodeList nodeList, string strName) {
			try {
				foreach (XmlNode element in nodeList) {
					if (element.LocalName == strName) {
						return element.InnerText;
					}
				}
			} catch (Exception ex) {
				Global.Log(ex, true);
			}
			return null;
		}
		/// <summary>
		/// A dotted name walks nested elements: "Account.Owner.Name" finds Account at top level,
		/// Owner among its children, then Name; a missing step throws, is logged, and the method
		/// returns null.
		/// </summary>
		public static string GetValue(XmlElement[] arrValues, string strName) {
			try {
				//Have to handle nested parameters as well.
				string[] arrNames = strName.Split('.');
				if (arrNames.Length == 1)
					return (string)GetValue(GetElement(arrValues, strName), "");
				XmlElement element = GetElement(arrValues, arrNames[0]);
				XmlNodeList nodes = null;
				if (element != null)
					nodes = element.ChildNodes;
				else
					throw new Exception(string.Format("Specified element [{0}] not found.", strName));
				// Covers only the middle segments; the last segment is read after the loop.
				for (int i = 1; i < arrNames.Length - 1; i++) {
					element = GetElement(nodes, arrNames[i]);
					if (element != null)
						nodes = element.ChildNodes;
					else
						throw new Exception(string.Format("Specified element [{0}] not found.", strName));
				}
				return GetValue(GetElement(nodes, arrNames[arrNames.Length - 1]));
			} catch (Exception ex) {
				Global.Log(ex, true);
			}
			return null;
		}

		public static object GetValue(XmlElement[] arrValues, string strName, string strType) {
			try {
				return GetValue(GetElement(arrValues, strName), strType);
			} catch (Exception ex) {
				Global.Log(ex, true);
			}
			return null;
		}
		/// <summary>
		/// Takes the directory part of the attachment's file field and adds a trailing separator; a
		/// bare name such as "a.pdf" has no folder and returns "".
		/// </summary>
		public static string GetAttachmentFolder(sObject attachment, SFService service) {
			if (attachment != null) {
				string strFile = GetValue(attachment.Any, Package.GetAPIName(FieldName.File, service.Package.Name));
				string name = GetValue(attachment.Any, "Name");
				string strFolder = string.IsNullOrEmpty(strFile) ? null : Path.GetDirectoryName(strFile);
				if (!string.IsNullOrEmpty(strFolder))
					return strFolder + Path.DirectorySeparatorChar;
			}
			return "";
		}
		/// <summary>
		/// Loads the attachment by ID and uses only the first record; field names are compared in
		/// lower case on both sides, so the package API name matches in any case.
		/// </summary>
		public static string GetAttachmentFolder(SFService Service, string strID) {
			sObject[] rec = FTPAttachment.GetAttachmentByID(Service, strID);
			if (rec != null && rec.Length >= 1) {
				sObject o = rec[0];
				string strFile = "";
				string name;
				foreach (XmlElement x in rec[0].Any) {
					string field = x.LocalName.ToLower();
					if (field == Package.GetAPIName(FieldName.Name, Service.Package.Name).ToLower())
						name = x.InnerText;
					else if (field == Package.GetAPIName(FieldName.File, Service.Package.Name).ToLower())
						strFile = x.InnerText;
				}
				if (!string.IsNullOrEmpty(strFile)) {
					string strFolder = Path.GetDirectoryName(strFile);
					if (strFolder.Length > 0)
						return strFolder + Path.DirectorySeparatorChar;
				}
			}
			return "";
		}
		public static string[] GetObjectList(SFService service) {
			if (service != null && service.Service != null) {
				DescribeGlobalResult describeGlobalResult = service.Service.describeGlobal();
				return describeGlobalResult.types;
			}
			return null;
		}

		/// <summary>
		/// Returns only the first layout from the describe call, or null when there is none.
		/// </summary>
		public static DescribeLayout GetLayout(SFService service, string strObject) {
			if (service != null) {
				DescribeLayoutResult describeGlobalResult = service.Service.describeLayout(strObject, null, null);
				if (describeGlobalResult.layouts.Length > 0)
					return describeGlobalResult.layouts[0];
			}
			return null;
		}
		/// <summary>
		/// Searches the first layout's related lists for the one whose sobject equals
		/// strRelatedListObject, or returns null.
		/// </summary>
		public static RelatedList GetRelatedList(SFService service, string strObject, string strRelatedListObject) {
			DescribeLayout layout = GetLayout(service, strObject);
			if (layout != null && layout.relatedLists != null) {
				foreach (RelatedList related in layout.relatedLists) {
					if (related.sobject == strRelatedListObject)
						return related;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns models in the order of arrObjectNames with empty names skipped; cached entries
		/// older than 120 minutes, or all entries when bLatest is set, are fetched again in one
		/// describeSObjects call.
		/// </summary>
		public static ObjectModel[] GetObjectsModel(SFService service, string[] arrObjectNames, bool bLatest) {
			if (arrObjectNames == null)
				return new ObjectModel[0];
			if (service == null)
				return new ObjectModel[0];
			if (arrObjectNames.Length == 0)
				return new ObjectModel[0];
			ArrayList arrInvalidObjects = new ArrayList();
			Hashtable hashOrgModel = GetOrgDataModel(service);
			foreach (string strObjectName in arrObjectNames) {
				ObjectModel model = null;
				if (!string.IsNullOrEmpty(strObjectName)) {
					if (hashOrgModel.ContainsKey(strObjectName)) {
						model = (ObjectModel)hashOrgModel[strObjectName];
						// A cached model built at 10:00 counts as stale from 12:01 on, since
						// UpdatedOn plus 120 minutes is then earlier than now.
						if ((model == null || model.UpdatedOn.AddMinutes(120) < DateTime.Now) || bLatest)
							arrInvalidObjects.Add(strObjectName);
					} else
						arrInvalidObjects.Add(strObjectName);
				}
			}
			if (arrInvalidObjects.Count > 0 && service != null) {
				// Results are stored under the name the service returns; a requested name that
				// comes back with no result stays missing, so its slot in the output holds null.
				DescribeSObjectResult[] objectsModel = service.Service.describeSObjects((string[])arrInvalidObjects.ToArray(typeof(string)));
				foreach (DescribeSObjectResult objModel in objectsModel) {
					ObjectModel newModel = new ObjectModel(objModel);
					hashOrgModel[objModel.name] = newModel;
				}
			}
			ArrayList arrModels = new ArrayList();
			foreach (string strObjectName in arrObjectNames) {
				if (!string.IsNullOrEmpty(strObjectName))
					arrModels.Add(hashOrgModel[strObjectName]);
			}
			return (ObjectModel[])arrModels.ToArray(typeof(ObjectModel));
		}

		/// <summary>
		/// Same 120-minute rule as GetObjectsModel, but uses a single describeSObject call and
		/// returns null for an empty name or null service.
		/// </summary>
		public static ObjectModel GetObjectModel(SFService service, string strObjectName, bool bLatest) {
			if (strObjectName == null || strObjectName == "")
				return null;
			if (service == null)
				return null;
			//Check whether the model is valid
			Hashtable hashOrgModel = GetOrgDataModel(service);
			ObjectModel model = null;
			if (hashOrgModel != null && hashOrgModel[strObjectName] != null)
				model = (ObjectModel)hashOrgModel[strObjectName];
			if ((model == null || model.UpdatedOn.AddMinutes(120) < DateTime.Now) || bLatest) {
				if (service != null) {
					model = new SFBusiness.ObjectModel(service.Service.describeSObject(strObjectName));
					hashOrgModel[strObjectName] = model;
					return model;
				}
				return null;
			} else {
				return (ObjectModel)hashOrgModel[strObjectName];
			}
		}
		/// <summary>
		/// Gets the Object Model for the given Salesforce Object type
		/// and Org. Uses default time period if refresh is reqd. Checks
		/// whether Org Model itself and given Object model have been
		/// requested in this session, or whether cache is sufficient.
		/// </summary>
		/// <param name="service"></param>
		/// <param name="strObjectName"></param>
		/// <returns></returns>
		public static ObjectModel GetObjectModel(SFService service, string strObjectName) {
			return GetObjectModel(service, strObjectName, false);
		}
		/// <summary>
		/// Gets sObject declaration for the given Object and the given field.
		/// </summary>
		/// <param name="service"></param>
		/// <param name="strObjectName"></param>
		/// <param name="strFieldName"></param>
		/// <returns></returns>
		public static Field GetField(SFService service, string strObjectName, string strFieldName) {
			// The field name is matched case-insensitively through the ObjectModel indexer.
			ObjectModel model = GetObjectModel(service, strObjectName);
			return model[strFieldName];
		}

		/// <summary>
		/// Gets the Model information for all Object Data Types in the Org
		/// </summary>
		/// <returns></returns>
		public static Hashtable GetOrgDataModel(SFService service) {
			// Creates the org level and the user level on first use under the lock; the user level
			// is a synchronized Hashtable because callers write to it after the lock is released.
			lock (s_lockOrgDataModel) {
				m_hashOrgDataModel = m_hashOrgDataModel ?? new Hashtable();
				Hashtable hashOrgModel = (Hashtable)m_hashOrgDataModel[service.OrgID];
				if (hashOrgModel == null) {
					hashOrgModel = new Hashtable();
					m_hashOrgDataModel[service.OrgID] = hashOrgModel;
				}
				if (!hashOrgModel.ContainsKey(service.UserID)) {
					Hashtable hashUserModel = Hashtable.Synchronized(new Hashtable());
					hashOrgModel[service.UserID] = hashUserModel;
					return hashUserModel;
				} else
					return (Hashtable)hashOrgModel[service.UserID];
			}
		}

		/// <summary>
		/// Direct Org. Id pass
		/// </summary>
		/// <param name="service"></param>
		/// <returns></returns>
		public static string GetOrgID(SFService service) {
			if (service != null)
				return service.OrgID;
			return null;
		}

		/// <summary>
		/// Fall back on Request to get OrgId. The OrgId can be submitted via
		/// encrypted string or via Query string.
		/// </summary>
		/// <param name="Request"></param>
		/// <returns></returns>
		public static string GetOrgID(HttpRequest Request) {
			// Keeps at most the first 15 characters, so an 18-character org ID becomes the
			// 15-character form; a missing or empty parameter gives null.
			if (Request.Params["OrgID"] != null) {
				string strOrgID = Request.Params["OrgID"];
				if (strOrgID.Length > 0) {
					if (strOrgID.Length > 15)
						return strOrgID.Substring(0, 15);
					return strOrgID;
				}
			}
			return null;
		}

		/// <summary>
		/// To support passing OrgID directly (with length < 18 or > 18)
		/// </summary>
		/// <param name="strOrgID"></param>
		/// <returns></returns>
		public static string GetOrgID(string strOrgID) {
			// Same truncation as the request overload: longer values are cut to 15 characters, and
			// shorter ones are returned as given.
			if (!string.IsNullOrEmpty(strOrgID)) {
				if (strOrgID.Length > 15)
					return strOrgID.Substring(0, 15);

				return strOrgID;
			}
			return null;
		}
		/// <summary>
		/// True only when the object describe succeeds and has a field of that name in any letter
		/// case.
		/// </summary>
		public static bool DoesFieldExist(SFService service, string strOrgID, string strObjectName, string strFieldName) {
			ObjectModel model = GetObjectModel(service, strObjectName, false);
			return (model != null && model[strFieldName] != null);
		}
		public static string GetQueryableFieldsList(SFService service, string strOrgID, string strObjectName) {
			ObjectModel model = GetObjectModel(service, strObjectName);
			return model.QueryableFieldsList;
		}
		/// <summary>
		/// The count query returns no rows; its total is read from size, and 0 is returned when
		/// there is no service.
		/// </summary>
		public static int GetActiveUsers(SFService service) {
			if (service != null && service.Service != null) {
				QueryResult activeUsers = service.Service.query("Select Count() From User Where IsActive = True And UserType = 'Standard'");
				return activeUsers.size;
			}
			return 0;
		}
		public static string GetInstanceName(SFService service) {
			if (service != null && service.Service != null) {
				try {
					string instanceName = null;
					QueryResult r = service.Service.query("select InstanceName from Organization");
					sObject[] arrSO = r.records;
					// If several rows came back, the first field of the last row would be kept.
					foreach (sObject s in arrSO) instanceName = s.Any[0].InnerText;
					return instanceName;
				} catch (Exception) {
					return null;
				}
			}
			return null;
		}
		// gets installed package version (for checking licensing)
		public static string GetInstalledPackageVersion(SFService service) {
			if (service != null && service.Service != null) {
				try {
					// some web service clients call an old API version, so switch it to a current one
					if (service.Service.Url.Contains("12.0")) {
						service.Service.Url = service.Service.Url.Replace("12.0", "42.0");
					}
					string packageVersion = null;
					QueryResult r = service.Service.query("SELECT MajorVersion, MinorVersion FROM Publisher WHERE NamespacePrefix = 'IXROVIK'");
					sObject[] arrSO = r.records;
					// Builds "Major.Minor" from the first two fields of the row; with several rows
					// the last one wins, and no rows gives null.
					foreach (sObject s in arrSO) {
						packageVersion = s.Any[0].InnerText;
						packageVersion = packageVersion + "." + s.Any[1].InnerText;
					}
					return packageVersion;
				} catch (Exception) {
					return null;
				}
			}
			return null;
		}
		// check's whether instance is a sandbox
		public static string GetIsSandbox(SFService service) {
			// Returns the sandbox flag as the text the API sends, or null when there is no service
			// or the query fails.
			if (service != null && service.Service != null) {
				try {
					string isSandbox = null;
					QueryResult r = service.Service.query("SELECT IsSandbox From Organization");
					sObject[] arrSO = r.records;
					foreach (sObject s in arrSO) isSandbox = s.Any[0].InnerText;
					return isSandbox;
				} catch {
					return null;
				}
			}
			return null;
		}
		// gets the number of allotted licenses to the current user
		public static int GetAllotedLicenses(SFService service) {
			// Counts User records whose package license field reads "true"; the query lists every
			// field of the User model.
			int allotedLicenses = 0;
			string userID = service.UserID;
			ObjectModel model = null;
			if (service != null)
				model = GetObjectModel(service, "User");
			string strQuery = "";
			if (model != null)
				strQuery = string.Format("Select {0} from User", model.QueryableFieldsList);
			// Checks the joined field list for the license field's API name as a substring, so the
			// query only runs when that field is present.
			if (strQuery.Contains(Package.GetAPIName(ObjectName.FTPAttachmentsLicense, service.Package.Name))) {
				sObject[] records = null;
				if (strQuery != null && strQuery != String.Empty)
					records = SFBusiness.Query(service, strQuery);
				if (records != null) {
					string packageLicense = "";
					for (int i = 0; i < records.Length; i++) {
						packageLicense = SFBusiness.GetValue(records[i].Any, (Package.GetAPIName(ObjectName.FTPAttachmentsLicense, service.Package.Name)));
						if (packageLicense == "true") allotedLicenses++;
					}
				}
			}
			return allotedLicenses;
		}
		/// <summary>
		/// Deletes a single record and returns its one result; the caller must inspect success and
		/// errors.
		/// </summary>
		public static DeleteResult DeleteObject(SFService Service, string strID) {
			DeleteResult[] delResult = Service.Service.delete(new string[] { strID });
			return delResult[0];
		}
		public static sObject[] Query(HttpRequest Request, string strQuery) {
			return (Query(SFService.GetService(Request), strQuery));
		}

		public static sObject[] Query(HttpContext Context, string strQuery) {
			return (Query(SFService.GetService(Context), strQuery));
		}

		/// <summary>
		/// Follows queryLocator with queryMore until done is set and appends each page's records in
		/// order; a result with size 0 gives an empty array, and an empty query text gives null.
		/// </summary>
		public static sObject[] Query(SFService service, string strQuery) {
			if (string.IsNullOrEmpty(strQuery))
				return null;
			QueryResult qr = null;
			if (service != null) {
				qr = service.Service.query(strQuery);
				ArrayList records = new ArrayList();
				while (qr.size > 0) {
					records.AddRange(qr.records);
					if (qr.done) {
						break;
					}
					qr = service.Service.queryMore(qr.queryLocator);
				}
				return (sObject[])records.ToArray(typeof(sObject));
			}
			return null;
		}

		/// <summary>
		/// Flattens elements into name-to-text pairs; if a name appears twice, the later value
		/// wins, and nested elements keep their concatenated text.
		/// </summary>
		public static Hashtable GetFields(XmlElement[] Any) {
			Hashtable h = new Hashtable();
			foreach (XmlElement element in Any)
				h[element.LocalName] = element.InnerText;
			return h;
		}
		/// <summary>
		/// Gets the human readable error message from the Salesforce errors
		/// </summary>
		/// <param name="arrError"></param>
		/// <returns></returns>
		public static string GetErrorMessage(Error[] arrError) {
			// Each error becomes "[STATUS]message" followed by "\nFields: a,b" when fields are
			// given; the status prefix is left off for UNKNOWN_EXCEPTION, consecutive errors are
			// joined with no separator, and an empty array gives "".
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < arrError.Length; i++) {
				if (arrError[i].statusCode != StatusCode.UNKNOWN_EXCEPTION)
					sb.Append("[" + arrError[i].statusCode + "]");
				sb.Append(arrError[i].message);
				if (arrError[i].fields != null) {
					sb.Append("\nFields: ");
					sb.Append(string.Join(",", arrError[i].fields));
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Wraps one describe result with case-insensitive field lookup and records when it was
		/// built, which drives the 120-minute cache expiry.
		/// </summary>
		public class ObjectModel {
			private string[] m_arrQueryableFieldsList;
			private HashSet<string> m_setQueryableFields;
			private string m_strQueryableFieldsList;
			private Hashtable m_hashFields = new Hashtable();
			private DescribeSObjectResult m_model;
			/// <summary>
			/// Set once when the model is built; a refresh replaces the whole ObjectModel rather
			/// than updating this value.
			/// </summary>
			private DateTime m_dtUpdatedOn = DateTime.Now;
			public ObjectModel(DescribeSObjectResult model) {
				m_model = model;
				ArrayList arrFields = new ArrayList();
				foreach (Field f in model.fields) {
					// Keys are lower-cased so Contains and the indexer ignore case, but
					// QueryableFields keeps the original case.
					m_hashFields.Add(f.name.ToLower(), f);
					arrFields.Add(f.name);
				}
				m_arrQueryableFieldsList = (string[])arrFields.ToArray(typeof(string));
				// Holds every field of the describe result in describe order; this set compares
				// names case-sensitively, unlike the indexer.
				m_setQueryableFields = new HashSet<string>(m_arrQueryableFieldsList);
				m_strQueryableFieldsList = string.Join(",", m_arrQueryableFieldsList);
			}
			public bool Contains(string strFieldName) {
				if (strFieldName != null)
					return m_hashFields.Contains(strFieldName.ToLower());
				return false;
			}
			public string QueryableFieldsList {
				get {
					return m_strQueryableFieldsList;
				}
			}
			public HashSet<string> QueryableFields {
				get {
					return m_setQueryableFields;
				}
			}
			/// <summary>
			/// Returns null for a null name or an unknown field rather than throwing.
			/// </summary>
			public Field this[string strFieldName] {
				get {
					if (strFieldName != null)
						return (Field)m_hashFields[strFieldName.ToLower()];
					return null;
				}
			}
			public Hashtable HashFields {
				get {
					return m_hashFields;
				}
			}
			public DescribeSObjectResult Model {
				get {
					return m_model;
				}
			}
			public DateTime UpdatedOn {
				get {
					return m_dtUpdatedOn;
				}
			}
		}
	}
}
