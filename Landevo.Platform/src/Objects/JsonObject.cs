/*
 * Implements a property bag that can be used through C# dynamic. Values whose names match a
 * declared property of the runtime subclass are converted and written to that property, and all
 * other names go to a case-insensitive dictionary. Dotted paths are walked through nested
 * JsonObject instances. JSON text is turned into objects by GetObject, which picks the subclass by
 * name, and SetFields, which fills it. ToJson and Serialize write objects back out with shared
 * Json.NET settings. Condition matching (IsMatch) and field-by-field comparison (IsSameAs) both
 * read values through GetValue and compare them with the private Compare helper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    /// <summary>
    /// Serializable so Clone can round-trip it through BinaryFormatter; deriving from
    /// MarshalByRefObject makes instances cross AppDomain boundaries by reference rather than by
    /// copy.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JsonObject : MarshalByRefObject, IDynamicMetaObjectProvider
    {
        /// <summary>
        /// Holds every value whose name does not match a declared property. The comparer makes
        /// "Name", "name" and "NAME" the same key.
        /// </summary>
        protected Dictionary<string, object> storage = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Once set, every SetValue/SetValueWithUser call throws. Serializers honouring
        /// data-contract attributes skip it.
        /// </summary>
        [IgnoreDataMember]
        protected bool IsReadOnlyRecord = false;

        /// <summary>
        /// Shared by ToJson, Serialize and the typed Deserialize overload. It writes no type names.
        /// </summary>
        private static readonly JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
        /// <summary>
        /// Same as jsonSerializerSettings except TypeNameHandling.All, so SerializeWithType embeds
        /// type names and the untyped Deserialize can rebuild the original CLR types.
        /// </summary>
        private static readonly JsonSerializerSettings jsonSerializerWithType = new JsonSerializerSettings();

        static JsonObject()
        {
            jsonSerializerSettings.TypeNameHandling = TypeNameHandling.None;
            jsonSerializerSettings.TypeNameAssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            jsonSerializerSettings.NullValueHandling = NullValueHandling.Ignore;
            // JSON numbers with a fraction are read as decimal, and integers arrive as Int64.
            // SetValueWithUser and IsMatch both rely on these two shapes.
            jsonSerializerSettings.FloatParseHandling = FloatParseHandling.Decimal;
            jsonSerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            // Date values are written and read as plain strings by the nested DateConvertor.
            jsonSerializerSettings.Converters.Add(new DateConvertor());
            jsonSerializerSettings.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter());

            jsonSerializerWithType.TypeNameHandling = TypeNameHandling.All;
            jsonSerializerWithType.TypeNameAssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            jsonSerializerWithType.NullValueHandling = NullValueHandling.Ignore;
            jsonSerializerWithType.FloatParseHandling = FloatParseHandling.Decimal;
            jsonSerializerWithType.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            jsonSerializerWithType.Converters.Add(new DateConvertor());
            jsonSerializerWithType.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter());
        }

        public JsonObject()
        {
            ObjType = "JsonObject";
        }

        /// <summary>
        /// The given name is used as-is for ObjType, which IsSameAs compares case-insensitively and
        /// SetValueWithUser uses to look up field metadata.
        /// </summary>
        public JsonObject(string strObjType)
        {
            ObjType = strObjType;
        }

        /// <summary>
        /// Each entry goes through SetValue, so names matching declared properties are converted,
        /// and dotted keys create nested objects.
        /// </summary>
        public JsonObject(Dictionary<string,object> dict)
        {
            foreach(var entry in dict)
            {
                SetValue(entry.Key, entry.Value);
            }
        }

        /// <summary>
        /// Lets dynamic member access such as obj.Status = 1 or obj.Status be routed to
        /// SetValue/GetValue instead of failing at runtime binding.
        /// </summary>
        DynamicMetaObject IDynamicMetaObjectProvider.GetMetaObject(Expression parameter)
        {
            return new DynamicDictionaryMetaObject(parameter, this);
        }

        /// <summary>
        /// Translates dynamic get/set of a member into calls to the public SetValue/GetValue,
        /// passing the member name as a constant string.
        /// </summary>
        private class DynamicDictionaryMetaObject : DynamicMetaObject
        {
            /// <summary>
            /// Found by name through reflection. Renaming or overloading SetValue or GetValue would
            /// make these lookups fail or become ambiguous.
            /// </summary>
            private static MethodInfo setMethod = typeof(JsonObject).GetMethod("SetValue");
            private static MethodInfo getMethod = typeof(JsonObject).GetMethod("GetValue");

            internal DynamicDictionaryMetaObject(Expression parameter, JsonObject value)
                : base(parameter, BindingRestrictions.Empty, value)
            {
            }

            public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
            {
                // The type restriction lets the runtime cache this binding and reuse it only for
                // receivers of the same runtime type.
                var restrictions = BindingRestrictions.GetTypeRestriction(Expression, LimitType);
                // The value is boxed to object because SetValue's second parameter is object.
                // Without the Convert, value-type assignments would not match the method
                // signature.
                var argExpression = new Expression[] { Expression.Constant(binder.Name), Expression.Convert(value.Expression, typeof(object)) };
                var callExpression = Expression.Convert(Expression, LimitType);
                var expression = Expression.Call(callExpression, setMethod, argExpression);
                DynamicMetaObject result = new DynamicMetaObject(expression, restrictions);
                return result;
            }

            public override DynamicMetaObject BindGetMember(GetMemberBinder binder)
            {
                var argExpression = new Expression[] { Expression.Constant(binder.Name) };
                var callExpression = Expression.Convert(Expression, LimitType);
                var expression = Expression.Call(callExpression, getMethod, argExpression);
                // GetValue returns object, so a dynamic read always yields a boxed value or null.
                // A name that matches nothing reads as null rather than throwing.
                var result = new DynamicMetaObject(expression, BindingRestrictions.GetTypeRestriction(Expression, LimitType));
                return result;
            }

            /// <summary>
            /// Only dynamic dictionary keys are reported. Declared properties of subclasses are not
            /// listed here.
            /// </summary>
            public override IEnumerable<string> GetDynamicMemberNames()
            {
                return (Value as JsonObject).storage.Keys;
            }
        }

        /// <summary>
        /// IsSameAs skips properties carrying SystemGenerated, so ObjType is never reported as a
        /// field difference.
        /// </summary>
        [SystemGenerated]
        [DataMember]
        public string ObjType { get; protected set; }

        /// <summary>
        /// Has no inverse on the instance. Only Clone(bool) produces a copy with the flag set or
        /// cleared.
        /// </summary>
        public void MakeReadonly()
        {
            IsReadOnlyRecord = true;
        }

        /// <summary>
        /// Removes only from the dictionary, so declared properties keep their values. An absent
        /// name is a no-op. Dotted paths are not walked.
        /// </summary>
        public virtual void ClearValue(string strField)
        {
            if (storage.ContainsKey(strField))
            {
                storage.Remove(strField);
            }
        }

        /// <summary>
        /// Indexer access accepts the same dotted paths as GetValue/SetValue, e.g.
        /// obj["Owner.Name"].
        /// </summary>
        public virtual object this[string strField]
        {
            get
            {
                return GetValue(strField);
            }
            set
            {
                SetValue(strField, value);
            }
        }

        public virtual object SetValue(string strField, object objValue)
        {
            return SetValueWithUser(strField, objValue, null);
        }

        /// <summary>
        /// Resolves the name in three ways: a declared property (converted to its type), a
        /// single-segment dictionary key, or a dotted path that is split once and delegated to a
        /// nested JsonObject. The nested object is created if missing. The return value is the
        /// converted value, except that a JsonObject-typed property or a dotted path returns the
        /// nested object that received the value.
        /// </summary>
        public virtual object SetValueWithUser(string strField, object objValue, User user)
        {
            // A blank name is ignored silently and nothing is stored.
            if (String.IsNullOrWhiteSpace(strField))
            {
                return null;
            }

            if (IsReadOnlyRecord)
            {
                throw new Exception(Resources.Platform.ReadonlyError);
            }

            // Trimming happens after the blank check, so " Name " and "Name" address the same
            // field.
            strField = strField.Trim();

            Dictionary<string, PropertyInfo> dictProperties = Data.GetPropertyDictionary(this);

            // The whole name, dots included, is tried as a property first. A dotted name only
            // reaches the path logic below if no property carries that exact name.
            if (dictProperties.ContainsKey(strField))
            {
                PropertyInfo pi = dictProperties[strField];

                // A null value skips the assignment, so a declared property keeps its previous
                // value while null is returned.
                if (objValue != null)
                {
                    try
                    {
                        Type type = objValue.GetType();
                        Type ptype = pi.PropertyType;

                        // For int? or DateTimeOffset?, ptype becomes int or DateTimeOffset so the
                        // branches below can compare against the underlying type.
                        if (ptype.IsGenericType && ptype.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            ptype = Nullable.GetUnderlyingType(ptype);
                        }

                        // Conversion runs only when the value cannot be assigned directly.
                        // Array-typed properties are never converted, so a mismatched array
                        // reaches pi.SetValue unchanged and fails there.
                        if (!pi.PropertyType.IsAssignableFrom(type) && !pi.PropertyType.IsArray)
                        {
                            if (ptype.IsSubclassOf(typeof(Enum)))
                            {
                                if (objValue is string)
                                {
                                    // Parsing ignores case, so "active" or "ACTIVE" both yield the
                                    // member named Active.
                                    objValue = Enum.Parse(ptype, (string)objValue, true);
                                }
                                else if (objValue is Int64)
                                {
                                    // JSON integers arrive as Int64, so numeric enum values from
                                    // SetFields take this path.
                                    objValue = Enum.ToObject(ptype, objValue);
                                }
                            }
                            else if (typeof(JsonObject).IsAssignableFrom(pi.PropertyType))
                            {
                                JsonObject jobj = (JsonObject)pi.GetValue(this);

                                if (jobj == null)
                                {
                                    System.Reflection.ConstructorInfo ci = pi.PropertyType.GetConstructor(new Type[] { });
                                    jobj = (JsonObject)ci.Invoke(null);
                                    pi.SetValue(this, jobj);
                                }

                                // A bare string is taken as a reference and written into both Id
                                // and Name of the nested object.
                                if (objValue is string)
                                {
                                    jobj["Id"] = objValue;
                                    jobj["Name"] = objValue;
                                }
                                else if (objValue is JsonObject)
                                {
                                    ((JsonObject)objValue).CopyTo(jobj);
                                }

                                // Returns here without reaching pi.SetValue below, because the
                                // nested object was already attached or updated in place.
                                return jobj;
                            }
                            else if (pi.PropertyType == typeof(byte[]))
                            {
                                if (objValue is string)
                                {
                                    // Strings destined for byte[] properties must be Base64.
                                    // Invalid text throws FormatException, which the catch below
                                    // wraps.
                                    objValue = Convert.FromBase64String((string)objValue);
                                }
                            }
                            else if (ptype == typeof(Int32))
                            {
                                // Int64 from JSON or a numeric string is narrowed. A value outside
                                // Int32 range, e.g. 3000000000, throws OverflowException and is
                                // reported as a type mismatch.
                                if (objValue is Int64)
                                {
                                    objValue = Convert.ToInt32(objValue);
                                }
                                else if (objValue is string)
                                {
                                    objValue = Convert.ToInt32(objValue);
                                }
                            }
                            else if (ptype == typeof(Int64))
                            {
                                if (objValue is Int32)
                                {
                                    objValue = Convert.ToInt64(objValue);
                                }
                                else if (objValue is string)
                                {
                                    objValue = Convert.ToInt64(objValue);
                                }
                            }
                            else if (ptype == typeof(DateTimeOffset))
                            {
                                if (objValue is string)
                                {
                                    // Parsing uses the current culture's rules, and a string
                                    // without an offset gets the local offset.
                                    objValue = DateTimeOffset.Parse((string)objValue);
                                }
                                else if (objValue is DateTime)
                                {
                                    objValue = new DateTimeOffset((DateTime)objValue);
                                }
                            }
                            else if (pi.PropertyType.IsGenericType)
                            {
                                // Remaining generic property types, mostly Nullable of a
                                // primitive, are converted with Convert.ChangeType to the
                                // underlying type. For example, an Int64 value for a long?
                                // property becomes a long.
                                objValue = Convert.ChangeType(objValue, ptype);
                            }
                        }

                        pi.SetValue(this, objValue, null);
                    }
                    catch (Exception ex)
                    {
                        JsonObject jerr = new JsonObject();
                        jerr["Parameter"] = strField;
                        jerr["ProvidedType"] = objValue.GetType().FullName;
                        jerr["ExpectedType"] = pi.PropertyType.FullName;
                        Error er = Error.MergedError(ErrorCode.MismatchTypeError, jerr);

                        throw new Exception(er.ErrorMessage, ex);
                    }
                }
                return objValue;
            }
            else
            {
                // Dynamic fields never store DateTime. It is wrapped as DateTimeOffset, using the
                // local offset unless the DateTime's Kind is Utc.
                if (objValue is DateTime)
                {
                    objValue = new DateTimeOffset((DateTime)objValue);
                }
            }

            // The name is split at the first dot only: "Account.Owner.Name" becomes "Account" and
            // "Owner.Name", and the remainder recurses.
            string[] arrField = strField.Split(new char[] { '.' }, 2);

            if (arrField.Length == 1)
            {
                // Writing to the dictionary both adds and overwrites, matching keys
                // case-insensitively.
                if (!storage.ContainsKey(strField))
                {
                    storage.Add(strField, objValue);
                }
                else
                {
                    storage[strField] = objValue;
                }
                return objValue;
            }

            // The first segment must hold a JsonObject or null. Any other stored value makes this
            // cast throw InvalidCastException.
            JsonObject objSubValue = (JsonObject)GetValue(arrField[0]);

            if (objSubValue == null)
            {
                // Picks the type for a missing container. A declared property supplies its own
                // type. Otherwise, when a user is given, field metadata for this ObjType can name
                // a reference object. Failing both, a plain JsonObject is used.
                PropertyInfo piDef = null;
                if (dictProperties.ContainsKey(arrField[0]))
                    piDef = dictProperties[arrField[0]];

                if (piDef == null)
                {
                    if (user != null)
                    {
                        Error er = Metadata.GetCachedObjectFields(user, ObjType, DeletedOption.All);
                        if (er.Success)
                        {
                            Dictionary<string, FieldDef> dictFields = (Dictionary<string, FieldDef>)er.Data;
                            if (dictFields.ContainsKey(arrField[0]))
                            {
                                FieldDef fld = dictFields[arrField[0]];
                                if (fld.DisplayType == FieldDisplayType.ReferenceById || fld.DisplayType == FieldDisplayType.ReferenceByName)
                                {
                                    objSubValue = GetObject(fld.ReferenceObjectName.Name);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The declared property's type must have a public parameterless constructor
                    // and derive from JsonObject.
                    objSubValue = (JsonObject)piDef.PropertyType.GetConstructor(new Type[] { }).Invoke(Data.ParamsNone);
                }

                if (objSubValue == null)
                {
                    objSubValue = new JsonObject();
                }

                // Attaches the new container by recursing with the single segment, so a declared
                // property gets its value through the normal assignment path.
                SetValueWithUser(arrField[0], objSubValue, user);
            }

            // Each recursion consumes one path segment, and the same user is passed down so deeper
            // reference fields can also be resolved from metadata.
            objSubValue.SetValueWithUser(arrField[1], objValue, user);

            return objSubValue;
        }

        /// <summary>
        /// Copies non-null values from this object into objTo through objTo.SetValue, so they are
        /// converted to objTo's property types. Values already in objTo are overwritten only where
        /// this object has a non-null value.
        /// </summary>
        public void CopyTo(JsonObject objTo)
        {
            Dictionary<string, PropertyInfo> dictProperties = Data.GetPropertyDictionary(this);
            Dictionary<string, PropertyInfo> dictPropertiesTo = Data.GetPropertyDictionary(objTo);

            PropertyInfo pit;

            foreach (PropertyInfo pi in dictProperties.Values)
            {
                string strPropKey = pi.Name.ToUpperInvariant();

                // ObjType and Id are never copied, so the target keeps its own identity and type
                // name.
                if (strPropKey == "OBJTYPE" || strPropKey == "ID")
                {
                    continue;
                }

                dictPropertiesTo.TryGetValue(strPropKey, out pit);

                object value = pi.GetValue(this, null);
                if (value != null)
                {
                    // Property names are passed upper-cased, and the target resolves them the same
                    // way SetValue resolves any name.
                    objTo.SetValue(strPropKey, value);
                }
            }

            // Dynamic entries are copied after properties, so a key present in both places ends
            // with the dictionary's value in objTo.
            foreach (string strKey in storage.Keys)
            {
                dictPropertiesTo.TryGetValue(strKey, out pit);

                object value = storage[strKey];
                if (value != null)
                {
                    objTo.SetValue(strKey, value);
                }
            }
        }

        /// <summary>
        /// Checks a public instance property by case-insensitive reflection, then the dictionary.
        /// Dotted paths are not followed, and a key holding null still counts as existing.
        /// </summary>
        public virtual bool DoesExist(string strField)
        {
            var pi = this.GetType().GetProperty(strField, BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

            if (pi != null)
            {
                return true;
            }

            return storage.ContainsKey(strField);
        }

        /// <summary>
        /// Reads a property or dictionary entry for the first path segment. When a second segment
        /// exists and that value is a JsonObject, the rest of the path is delegated to it. Example:
        /// "Owner.Name" reads Owner, then asks it for Name.
        /// </summary>
        public virtual object GetValue(string strField)
        {
            if (String.IsNullOrWhiteSpace(strField))
            {
                return null;
            }

            string[] arrField = strField.Split(new char[] { '.' }, 2);
            object objValue = null;

            Dictionary<string, PropertyInfo> dictProperties = Data.GetPropertyDictionary(this);

            if (dictProperties.ContainsKey(arrField[0]))
            {
                PropertyInfo pi = dictProperties[arrField[0]];
                objValue = pi.GetValue(this, null);
            }
            else if (storage.ContainsKey(arrField[0]))
            {
                objValue = storage[arrField[0]];

                // A stored null ends the lookup here, even for a dotted path.
                if (objValue == null)
                {
                    return null;
                }
            }

            // A dotted path through a missing or non-JsonObject value falls through to return null
            // instead of throwing.
            if ((arrField.Length == 2) && (objValue != null))
            {
                Type t = objValue.GetType();

                if (typeof(JsonObject).IsAssignableFrom(t))
                {
                    return ((JsonObject)objValue).GetValue(arrField[1]);
                }
            }
            else
            {
                return objValue;
            }

            return null;
        }

        /// <summary>
        /// Missing or null values become an empty string, so template merging never inserts the
        /// text "null".
        /// </summary>
        public virtual string GetStringValue(string strField)
        {
            object objValue = GetValue(strField);

            if (objValue != null)
            {
                return objValue.ToString();
            }

            return String.Empty;
        }

        /// <summary>
        /// Replaces each {!Field} token with the field's string value. For example, "Dear
        /// {!Owner.Name}" with Owner.Name = "Ann" becomes "Dear Ann". Unknown fields become empty.
        /// </summary>
        public string GetMergedString(string strData)
        {
            string str = strData;
            HashSet<string> setFields = ExtractFields(strData);

            foreach (string strField in setFields)
            {
                // Replacement ignores case, so {!name} and {!NAME} are both replaced even though
                // the field set holds the name once.
                str = Regex.Replace(str, "{!" + strField + "}", GetStringValue(strField), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Compiled);
            }

            return str;
        }

        /// <summary>
        /// Collects the distinct names inside {!...} tokens. Names may contain only word characters
        /// and dots, so "{!a b}" is not a token.
        /// </summary>
        public static HashSet<string> ExtractFields(string strData)
        {
            HashSet<string> setFields = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            MatchCollection matches = Regex.Matches(strData, @"{!([\w\.]+)}", RegexOptions.Compiled);

            foreach (Match match in matches)
            {
                var value = match.Groups[1].Value;
                setFields.Add(value);
            }

            return setFields;
        }

        public IEnumerable<string> GetDynamicMemberNames()
        {
            return storage.Keys;
        }

        /// <summary>
        /// Gives foreach over a JsonObject key/value pairs from the dictionary only. Declared
        /// properties are not enumerated.
        /// </summary>
        public Dictionary<string, object>.Enumerator GetEnumerator()
        {
            return storage.GetEnumerator();
        }

        /// <summary>
        /// Makes a deep copy by binary serialization. Every stored value and nested object must be
        /// serializable, or Serialize throws. The copy's read-only flag is set from the argument,
        /// whatever the source's flag was.
        /// </summary>
        public JsonObject Clone(bool bReadonlyCopy = false)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter bfmt = new BinaryFormatter();
                bfmt.Serialize(memoryStream, this);
                memoryStream.Position = 0;
                var obj = (JsonObject)bfmt.Deserialize(memoryStream);
                obj.IsReadOnlyRecord = bReadonlyCopy;

                return obj;
            }
        }

        /// <summary>
        /// Builds a fresh instance of the same runtime type and copies only the listed fields via
        /// GetValue/SetValue. Fields holding null do not change the new object, and ObjType comes
        /// from the constructor.
        /// </summary>
        public JsonObject Clone(Dictionary<string, FieldDef> dictFields)
        {
            System.Reflection.ConstructorInfo ci = this.GetType().GetConstructor(new Type[] { });
            JsonObject obj = (JsonObject)ci.Invoke(new object[] { });

            foreach (FieldDef fld in dictFields.Values)
            {
                obj.SetValue(fld.Name, GetValue(fld.Name));
            }

            return obj;
        }

        /// <summary>
        /// Nulls are omitted and enums are written as names, so the output cannot be read back with
        /// numeric enum values.
        /// </summary>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, jsonSerializerSettings);
        }

        public static string Serialize(object objData)
        {
            return JsonConvert.SerializeObject(objData, jsonSerializerSettings);
        }

        public static string SerializeWithType(object objData)
        {
            return JsonConvert.SerializeObject(objData, jsonSerializerWithType);
        }

        /// <summary>
        /// Relies on type names embedded by SerializeWithType. Without them, Json.NET returns
        /// generic JObject/JArray/JValue trees rather than JsonObject instances.
        /// </summary>
        public static object Deserialize(string strJson)
        {
            var obj = JsonConvert.DeserializeObject(strJson, jsonSerializerWithType);
            return obj;
        }

        /// <summary>
        /// Parses to a JObject, chooses the subclass from strObjType or, when that is null, from
        /// the JSON's own ObjType property, then fills it through SetFields. The text must be a
        /// JSON object, not an array.
        /// </summary>
        public static JsonObject Deserialize(string strJsonString, string strObjType)
        {
            JObject jobj = JsonConvert.DeserializeObject<JObject>(strJsonString, jsonSerializerSettings);

            if (strObjType == null && jobj.GetValue("ObjType") != null)
            {
                strObjType = jobj.GetValue("ObjType").Value<string>();
            }

            JsonObject obj = GetObject(strObjType);
            obj.SetFields(jobj);

            return obj;
        }

        /// <summary>
        /// An empty or whitespace condition string matches everything.
        /// </summary>
        public bool IsMatch(string strConditionsJSON)
        {
            if (String.IsNullOrWhiteSpace(strConditionsJSON))
            {
                return true;
            }

            JsonObject jsonConditions = Deserialize(strConditionsJSON, "JsonObject");

            return IsMatch(jsonConditions);
        }

        /// <summary>
        /// Ordered comparison for the &lt;, &lt;=, &gt; and &gt;= operators. Either side null, or
        /// either side a reference type such as string, gives false without comparing.
        /// </summary>
        public bool IsMatch(object left, object right, string strOperator)
        {
            if (left == null || right == null)
            {
                return false;
            }

            var typeLeft = left.GetType();
            var typeRight = right.GetType();

            if (!typeLeft.IsValueType || !typeRight.IsValueType)
            {
                return false;
            }

            // -1 only as an initial value: every supported type overwrites it, and every other
            // type throws below.
            int intResult = -1;
            // https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/built-in-types/integral-numeric-types

            switch (typeLeft.Name)
            {
                // Integer and decimal left values compare as decimal, so 5 (Int32) against 7L
                // (Int64) gives 5m.CompareTo(7m) = -1, and "<" is true.
                case "Int32":
                    {
                        Int32 left32 = (Int32)left;
                        intResult = ((Decimal)left32).CompareTo(Convert.ToDecimal(right));
                    }
                    break;
                case "Int64":
                    {
                        Int64 left64 = (Int64)left;
                        intResult = ((Decimal)left64).CompareTo(Convert.ToDecimal(right));
                    }
                    break;
                case "Decimal":
                    {
                        Decimal leftDecimal = (Decimal)left;
                        intResult = leftDecimal.CompareTo(Convert.ToDecimal(right));
                    }
                    break;
                case "Double":
                    {
                        Double value = (Double)left;
                        intResult = value.CompareTo(Convert.ToDouble(right));
                    }
                    break;
                case "DateTimeOffset":
                    {
                        DateTimeOffset dtLeft = (DateTimeOffset)left;
                        // The right side is cast, not converted, so it must also be DateTimeOffset
                        // or the cast throws InvalidCastException.
                        intResult = dtLeft.CompareTo((DateTimeOffset)right);
                    }
                    break;
                case "Date":
                    {
                        Date dtLeft = (Date)left;
                        intResult = dtLeft.CompareTo((Date)right);
                    }
                    break;
                default:
                    throw new Exception(string.Format("Type [{0}] not currently supported", typeLeft.Name));
            }

            switch (strOperator)
            {
                case "<=":
                    {
                        return intResult <= 0;
                    }
                case "<":
                    {
                        return intResult < 0;
                    }
                case ">":
                    {
                        return intResult > 0;
                    }
                case ">=":
                    {
                        return intResult >= 0;
                    }
            }

            // Operators other than the four handled above throw rather than returning false.
            throw new Exception(string.Format("Operator [{0}] not currently supported", strOperator));
        }

        /// <summary>
        /// Evaluates condition items in conditions["fields"], each with Field, Operator and Value.
        /// All must hold, and evaluation stops at the first failure. A missing or empty list
        /// matches.
        /// </summary>
        public bool IsMatch(JsonObject conditions)
        {
            if (conditions == null)
            {
                return true;
            }

            // "fields" must be a JsonObject array, which is what SetFields builds from a JSON
            // array of objects without ObjType.
            if (conditions["fields"] == null || ((JsonObject[])conditions["fields"]).Length == 0)
            {
                return true;
            }

            bool bMatch = true;

            foreach (JsonObject item in (JsonObject[])conditions["fields"])
            {
                object left = GetValue((string)item["Field"]);

                var right = item["Value"];
                // A value written as "[OtherField]" names another field of this object. The
                // brackets are stripped and that field's value is compared instead, e.g.
                // "[EndDate]" reads EndDate.
                if (right is string && ((string)right).StartsWith("["))
                {
                    right = GetValue(((string)right).Trim(new char[] { '[', ']' }));
                }

                // Upper-casing makes "in" and "contains" work. An operator matching no case below
                // leaves the item ignored.
                string strOperator = ((string)item["Operator"]).ToUpperInvariant();

                switch (strOperator)
                {
                    case "==":
                        {
                            if (!Compare(left, right))
                                bMatch = false;
                        }
                        break;
                    case "<=":
                    case "<":
                    case ">":
                    case ">=":
                        {
                            if (!IsMatch(left, right, strOperator))
                                bMatch = false;
                        }
                        break;
                    case "IN":
                        {
                            if (right == null)
                            {
                                bMatch = false;
                            }
                            else
                            {
                                // IN treats both sides as ';'-separated lists and passes when they
                                // share any element. For example, "a;b" IN "b;c" passes because of
                                // "b". Element matching is case-sensitive.
                                left = left == null ? string.Empty : left.ToString();
                                right = right.ToString();

                                HashSet<string> setRight = new HashSet<string>(((string)right).Split(new char[] { ';' }));
                                HashSet<string> setLeft = new HashSet<string>(((string)left).Split(new char[] { ';' }));

                                bool bFound = false;
                                foreach (string strLeft in setLeft)
                                {
                                    if (setRight.Contains(strLeft))
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }

                                if (!bFound)
                                    bMatch = false;
                            }
                        }
                        break;
                    case "CONTAINS":
                        {
                            if (right == null)
                            {
                                bMatch = false;
                            }
                            else
                            {
                                if (left == null || string.IsNullOrWhiteSpace(left.ToString()))
                                {
                                    bMatch = false;
                                }
                                else
                                {
                                    // CONTAINS is a case-insensitive substring test. An empty or
                                    // whitespace left value never contains anything.
                                    string sLeft = left.ToString().ToUpperInvariant();
                                    string sRight = right.ToString().ToUpperInvariant();

                                    if (!sLeft.Contains(sRight))
                                    {
                                        bMatch = false;
                                    }
                                }
                            }
                        }
                        break;
                }

                if (!bMatch)
                    break;
            }

            if (bMatch)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies each JSON property into this object through SetValue. Nested objects become
        /// JsonObject subclasses chosen by their own ObjType (matched case-insensitively). Arrays
        /// become typed CLR arrays, and scalars are stored as their raw Json.NET values.
        /// </summary>
        public void SetFields(JObject jobj)
        {
            if (jobj == null) return;

            foreach (var prop in jobj.Properties())
            {
                if (prop.Value is JObject)
                {
                    JObject jval = (JObject)prop.Value;
                    string strType = null;

                    JValue jobjt = (JValue)jval.GetValue("ObjType", StringComparison.InvariantCultureIgnoreCase);
                    if (jobjt != null)
                    {
                        strType = (string)jobjt.Value;
                    }

                    JsonObject obj = GetObject(strType);
                    obj.SetFields((JObject)prop.Value);
                    SetValue(prop.Name, obj);
                }
                else if (prop.Value is JArray)
                {
                    JArray jarr = (JArray)prop.Value;

                    // Empty arrays are skipped entirely, so the field is left untouched.
                    if (jarr.Count > 0)
                    {
                        Type tVal = jarr[0].GetType();

                        // For scalar arrays, the element type comes from the first element and
                        // falls back to object when any non-null element differs. For example, [1,
                        // "x"] becomes object[] while [1, 2] becomes long[].
                        if (tVal == typeof(JValue))
                        {
                            tVal = ((JValue)jarr[0]).Value.GetType();
                            if (jarr.OfType<JValue>().Any(j => j.Value != null && j.Value.GetType() != tVal))
                            {
                                tVal = typeof(object);
                            }
                            var ciArray = tVal.MakeArrayType().GetConstructor(new Type[] { typeof(Int32) });
                            Array valArray = (Array)ciArray.Invoke(new object[] { jarr.Count });

                            int n = 0;
                            foreach (var val in jarr)
                            {
                                JValue jVal = (JValue)val;
                                valArray.SetValue(((JValue)jarr[n]).Value, n++);
                            }
                            SetValue(prop.Name, valArray);
                        }
                        // Every element of an object array is built with GetObject from its own
                        // ObjType. The array is typed to that subclass when all elements agree,
                        // and otherwise is JsonObject[].
                        if (tVal == typeof(JObject))
                        {
                            ArrayList listObj = new ArrayList();
                            bool bOnlyOneType = true;

                            Type onlyType = null;

                            foreach (JObject jo in jarr)
                            {
                                string strType = null;
                                JValue jobjt = (JValue)jo.GetValue("ObjType", StringComparison.InvariantCultureIgnoreCase);
                                if (jobjt != null)
                                {
                                    strType = (string)jobjt.Value;
                                }

                                JsonObject obj = GetObject(strType);
                                Type joType = obj.GetType();

                                if (onlyType == null)
                                {
                                    onlyType = joType;
                                }
                                else if (onlyType != joType)
                                {
                                    bOnlyOneType = false;
                                }

                                obj.SetFields(jo);
                                listObj.Add(obj);
                            }

                            object valObjArr;

                            if (bOnlyOneType)
                            {
                                valObjArr = listObj.ToArray(onlyType);
                            }
                            else
                            {
                                valObjArr = listObj.ToArray(typeof(JsonObject));
                            }

                            SetValue(prop.Name, valObjArr);
                        }
                        else
                        {
                            // Every array whose first element is not a JObject reaches this line,
                            // so the value stored last for it is Json.NET's conversion to an array
                            // of tVal.
                            SetValue(prop.Name, ((JToken)jarr).ToObject(tVal.MakeArrayType()));
                        }
                    }
                }
                else
                {
                    // Scalars are stored as the JValue's underlying value: Int64, decimal, string,
                    // bool, or null for a JSON null.
                    object val = ((JValue)prop.Value).Value;
                    SetValue(prop.Name, val);
                }
            }
        }

        /// <summary>
        /// Resolves a type name inside the Landevo.Platform.Objects namespace, ignoring case,
        /// without instantiating it. A blank name gives JsonObject and an unknown name gives
        /// DatabaseObject.
        /// </summary>
        public static Type GetObjectType(string strObjectName)
        {
            if (String.IsNullOrWhiteSpace(strObjectName))
            {
                return typeof(JsonObject);
            }

            Type type = null;

            // Without an assembly-qualified name, Type.GetType searches only the calling assembly
            // and the core library.
            type = Type.GetType("Landevo.Platform.Objects." + strObjectName, false, true);

            if (type != null)
            {
                return type;
            }
            else
            {
                return typeof(DatabaseObject);
            }
        }

        /// <summary>
        /// Equality used by "==" conditions and IsSameAs. Nulls equal only nulls. DatabaseObject
        /// compares by Id, including against a string Id. Strings compare ignoring case. Other
        /// values use Equals, so boxed 5 (Int32) and 5L (Int64) compare unequal.
        /// </summary>
        private bool Compare(object objA, object objB)
        {
            if (objA == objB)
            {
                return true;
            }
            else if ((objA == null && objB != null) || (objA != null && objB == null))
            {
                return false;
            }
            else if (objB is Date)
            {
                return objB.Equals(objA);
            }
            else if (objB is DatabaseObject && objA is string)
            {
                return Compare(((DatabaseObject)objB).Id, objA);
            }
            else if (objA is DatabaseObject && objB is string)
            {
                return Compare(((DatabaseObject)objA).Id, objB);
            }
            else if (objB is DatabaseObject && objA is DatabaseObject)
            {
                return Compare(((DatabaseObject)objA).Id, ((DatabaseObject)objB).Id);
            }
            else if (objA is string && objB is string)
            {
                string s1 = (string)objA;
                string s2 = (string)objB;

                if (string.Equals(s1, s2, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                else if (s1.StartsWith("md5:") && !s2.StartsWith("md5:"))
                {
                    return string.Equals(s1, EncryptDecrypt.MD5(s2));
                }
                else if (!s1.StartsWith("md5:") && s2.StartsWith("md5:"))
                {
                    return string.Equals(s2, EncryptDecrypt.MD5(s1));
                }
                else if (s1.StartsWith("aes:") && !s2.StartsWith("aes:"))
                {
                    return string.Equals(s1, Identity.EncryptAES(s2));
                }
                else if (!s1.StartsWith("aes:") && s2.StartsWith("aes:"))
                {
                    return string.Equals(s2, Identity.EncryptAES(s1));
                }
            }
            else if (objA.Equals(objB))
            {
                return true;
            }

            return false;
        }

        public int GetStorageCount()
        {
            return storage.Count;
        }

        /// <summary>
        /// Reports differences between this object and objCompare. A different ObjType returns
        /// ObjectDoesNotMatch at once. Otherwise any mismatching field names are returned in a
        /// FieldDoesNotMatch error, and Error.Successful when none differ.
        /// </summary>
        public Error IsSameAs(JsonObject objCompare, User user = null)
        {
            if (String.Compare(objCompare.ObjType, ObjType, true) != 0)
            {
                return new Error(ErrorCode.ObjectDoesNotMatch);
            }

            Dictionary<string, FieldDef> dictFields = null;

            // Field metadata is loaded only when a user is given. Without it, every dynamic field
            // compares by plain Compare.
            if (user != null)
            {
                Error er = Metadata.GetCachedObjectFields(user, ObjType, DeletedOption.All);
                if (er.Success)
                {
                    dictFields = (Dictionary<string, FieldDef>)er.Data;
                }
            }

            if (dictFields == null)
            {
                dictFields = new Dictionary<string, FieldDef>();
            }

            List<string> arrDifferences = new List<string>();

            Dictionary<string, PropertyInfo> dictProperties = Data.GetPropertyDictionary(this);

            foreach (PropertyInfo pi in dictProperties.Values)
            {
                if (!pi.CustomAttributes.Any(a => a.AttributeType == typeof(SystemGenerated)))
                {
                    // A declared property counts only when this side is non-null, so a null here
                    // never differs from a value there.
                    if (pi.GetValue(this) != null && !Compare(pi.GetValue(this), pi.GetValue(objCompare)))
                    {
                        arrDifferences.Add(pi.Name);
                    }
                }
            }

            // Walks objCompare's dictionary keys. A key missing here is a difference, but keys
            // present only in this object are not checked.
            foreach (string strField in objCompare.storage.Keys)
            {
                if (storage.ContainsKey(strField))
                {
                    object objA = storage[strField];
                    object objB = objCompare.storage[strField];

                    if (dictFields.ContainsKey(strField))
                    {
                        FieldDef fld = dictFields[strField];

                        switch (fld.Encryption)
                        {
                            case FieldEncryption.None:
                                {
                                    break;
                                }
                            // For encrypted fields, this side's stored value is compared with
                            // fld.GetDBValue applied to the other side's value, and plain Compare
                            // is skipped.
                            case FieldEncryption.MD5:
                            case FieldEncryption.AES:
                                {
                                    if (!Compare(objA, fld.GetDBValue(user, objB)))
                                    {
                                        arrDifferences.Add(strField);
                                    }
                                    continue;
                                }
                        }

                        if (!Compare(objA, objB))
                        {
                            arrDifferences.Add(strField);
                        }
                    }
                    else
                    {
                        if (!Compare(objA, objB))
                        {
                            arrDifferences.Add(strField);
                        }
                    }
                }
                else
                {
                    arrDifferences.Add(strField);
                }
            }

            if (arrDifferences.Count > 0)
            {
                return new Error(ErrorCode.FieldDoesNotMatch, arrDifferences.ToArray());
            }

            return Error.Successful;
        }

        /// <summary>
        /// Instantiates the subclass named by strObjectName through its public parameterless
        /// constructor. An unknown name gives a DatabaseObject carrying that name, and a blank name
        /// gives a plain JsonObject.
        /// </summary>
        public static JsonObject GetObject(string strObjectName)
        {
            if (String.IsNullOrWhiteSpace(strObjectName))
            {
                return new JsonObject();
            }

            Type type = null;
            JsonObject obj = null;

            type = Type.GetType("Landevo.Platform.Objects." + strObjectName, false, true);

            if (type != null)
            {
                var ci = type.GetConstructor(new Type[] { });
                // A resolved type without a public parameterless constructor leaves ci null and
                // throws here. A type not deriving from JsonObject fails the cast.
                obj = (JsonObject)ci.Invoke(null);
            }
            else
            {
                obj = new DatabaseObject(strObjectName);
            }

            return obj;
        }
        
        /// <summary>
        /// Same resolution as GetObject but must produce a DatabaseObject. A blank name throws
        /// NoSuchObject, and a resolved type that is not a DatabaseObject fails the cast.
        /// </summary>
        public static DatabaseObject GetDBObject(string strObjectName)
        {
            if (String.IsNullOrWhiteSpace(strObjectName))
            {
                throw new Exception(Resources.Platform.NoSuchObject);
            }

            Type type = null;
            DatabaseObject obj = null;

            type = Type.GetType("Landevo.Platform.Objects." + strObjectName, false, true);

            if (type != null)
            {
                var ci = type.GetConstructor(new Type[] { });
                obj = (DatabaseObject)ci.Invoke(null);
            }
            else
            {
                obj = new DatabaseObject(strObjectName);
            }

            return obj;
        }

        /// <summary>
        /// Same as SetValue, so read-only objects throw and dotted names create nested objects.
        /// </summary>
        public void Add(string strField, object value)
        {
            SetValue(strField, value);
        }

        /// <summary>
        /// Writes Date values as their ToString() text and reads any token back through the
        /// Date(string) constructor, passing null for a JSON null.
        /// </summary>
        private class DateConvertor : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType == typeof(Date);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                return new Date(reader.Value == null ? null : reader.Value.ToString());
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue(value.ToString());
            }
        }
    }
}
