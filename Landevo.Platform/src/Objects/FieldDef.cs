/*
 * Describes one field of a stored object and converts values between their database form and their
 * in-memory form. Assigning DisplayType is the entry point: it fills in DBTypeEnum,
 * SystemTypeEnum, Length, Scale and sometimes Encryption from a fixed table. GetDBValue uses the
 * database type to turn an incoming value into something storable, applying AES or MD5 where
 * Encryption asks for it. GetSystemValue goes the other way using SystemTypeEnum, and decrypts AES
 * values that carry the "aes:" prefix. ValidateField checks custom field names and
 * per-display-type limits once the base validation has passed.
 */
using System.Text.RegularExpressions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data.SqlTypes;
using Landevo.Database;
using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    /// <summary>
    /// The string-typed DataMember properties mirror enum-typed backing values, so the contract
    /// carries enum names while code works with the nullable enums.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FieldDef : DatabaseObject
    {
        /// <summary>
        /// Passed to the base constructor by the parameterless constructor, so every FieldDef is
        /// built with this name.
        /// </summary>
        public const string TBName = "FieldDef";

        /// <summary>
        /// Text form of DisplayType; it is null whenever DisplayType is null.
        /// </summary>
        [DataMember]
        public string DisplayAs
        {
            get
            {
                if (m_enumDisplayType != null)
                    return m_enumDisplayType.ToString();

                return null;
            }
            set
            {
                // A null string clears DisplayType, which still runs the DisplayType setter and
                // therefore resets OnParentDeleteAction to DoNothing.
                if (value == null)
                    DisplayType = null;
                else
                {
                    // Enum.Parse ignores case here, so "checkbox" and "CheckBox" both give
                    // FieldDisplayType.CheckBox. An unknown name throws ArgumentException before
                    // anything on this object changes.
                    FieldDisplayType enumDisplayType = (FieldDisplayType)Enum.Parse(typeof(FieldDisplayType), value, true);
                    // This goes through the DisplayType setter rather than the field, so the
                    // database type, system type, length and scale are derived the same way as for
                    // a direct assignment.
                    DisplayType = enumDisplayType;
                }
            }
        }


        /// <summary>
        /// Starts null, so a new FieldDef has no display type and no derived column types until
        /// DisplayType or DisplayAs is assigned.
        /// </summary>
        private FieldDisplayType? m_enumDisplayType = null;
        /// <summary>
        /// Setting this property is what drives the column shape of the field, so assign it before
        /// setting Length or Scale by hand, because most cases below overwrite both.
        /// </summary>
        public FieldDisplayType? DisplayType
        {
            get
            {
                return m_enumDisplayType;
            }
            set
            {
                // The backing field is stored before the switch, so the DisplayType getter already
                // returns the new value while the dependent properties are being filled in.
                m_enumDisplayType = value;

                // Only reference fields keep a parent-delete action. Any other value, including
                // null, forces DoNothing, so set OnParentDelete after DisplayType if a reference
                // field needs a different action.
                if (value != FieldDisplayType.ReferenceById && value != FieldDisplayType.ReferenceByName)
                {
                    OnParentDeleteAction = FieldOnParentDeleteAction.DoNothing;
                }

                // For each display type this picks the database type and system type, and for most
                // it also picks a fixed Length and a Scale of 0. For example, Phone becomes
                // nvarchar / String with Length 32 and Scale 0.
                switch (value)
                {
                    case FieldDisplayType.Id:
                        DBTypeEnum = FieldDatabaseType.nchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Length = 18;
                        Scale = 0;
                        break;
                    case FieldDisplayType.Name:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Length = 120;
                        Scale = 0;
                        break;
                    case FieldDisplayType.ReferenceByName:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.DatabaseObject;
                        Length = 120;
                        Scale = 0;
                        break;
                    case FieldDisplayType.ReferenceById:
                        DBTypeEnum = FieldDatabaseType.nchar;
                        SystemTypeEnum = FieldSystemType.DatabaseObject;
                        Length = 18;
                        Scale = 0;
                        break;
                    case FieldDisplayType.DateTime:
                        DBTypeEnum = FieldDatabaseType.datetimeoffset;
                        SystemTypeEnum = FieldSystemType.DateTimeOffset;
                        Length = 7;
                        Scale = 0;
                        break;
                    case FieldDisplayType.Date:
                        DBTypeEnum = FieldDatabaseType.date;
                        SystemTypeEnum = FieldSystemType.Date;
                        Length = 7;
                        Scale = 0;
                        break;
                    case FieldDisplayType.Int:
                        DBTypeEnum = FieldDatabaseType.@int;
                        SystemTypeEnum = FieldSystemType.Int32;
                        Length = 4;
                        Scale = 0;
                        break;
                    case FieldDisplayType.BigInt:
                        DBTypeEnum = FieldDatabaseType.bigint;
                        SystemTypeEnum = FieldSystemType.Int64;
                        Length = 8;
                        Scale = 0;
                        break;
                    // Numeric leaves Length and Scale as they were, so precision and scale come
                    // from the caller; ValidateField later requires Length 1..38 and Scale 1..17
                    // with Scale not above Length.
                    case FieldDisplayType.Numeric:
                        DBTypeEnum = FieldDatabaseType.@decimal;
                        SystemTypeEnum = FieldSystemType.Decimal;
                        break;
                    case FieldDisplayType.CheckBox:
                        DBTypeEnum = FieldDatabaseType.bit;
                        SystemTypeEnum = FieldSystemType.Boolean;
                        Length = 1;
                        Scale = 0;
                        break;
                    case FieldDisplayType.PickList:
                    case FieldDisplayType.ComboBox:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Length = 120;
                        Scale = 0;
                        break;
                    case FieldDisplayType.Phone:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Length = 32;
                        Scale = 0;
                        break;
                    case FieldDisplayType.Email:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Length = 255;
                        Scale = 0;
                        break;
                    case FieldDisplayType.Url:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Length = 1024;
                        Scale = 0;
                        break;
                    // TextBox and TextArea keep the caller's Length; for TextBox, ValidateField
                    // requires it to be between 1 and 4000.
                    case FieldDisplayType.TextBox:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        break;
                    case FieldDisplayType.TextArea:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        break;
                    case FieldDisplayType.CodeEditor:
                        DBTypeEnum = FieldDatabaseType.ntext;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        break;
                    case FieldDisplayType.ConditionsEditor:
                        DBTypeEnum = FieldDatabaseType.ntext;
                        SystemTypeEnum = FieldSystemType.String;
                        Length = 102400;
                        Scale = 0;
                        break;
                    case FieldDisplayType.LongText:
                        DBTypeEnum = FieldDatabaseType.ntext;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        break;
                    // Blob is the only display type mapped to the blob database type, and
                    // GetDefaultDBValue has no case for blob, so a default value on a Blob field
                    // throws.
                    case FieldDisplayType.Blob:
                        DBTypeEnum = FieldDatabaseType.blob;
                        SystemTypeEnum = FieldSystemType.Bytes;
                        Scale = 0;
                        break;
                    case FieldDisplayType.RichText:
                        DBTypeEnum = FieldDatabaseType.ntext;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        break;
                    // Encrypted switches Encryption to MD5, so GetDBValue stores "md5:" plus a
                    // hash. Length is left as the caller set it and must be positive to pass
                    // ValidateField.
                    case FieldDisplayType.Encrypted:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        Encryption = FieldEncryption.MD5;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        break;
                    // Password switches Encryption to AES, so GetDBValue stores an AES value and
                    // GetSystemValue decrypts values that carry the "aes:" prefix.
                    case FieldDisplayType.Password:
                        DBTypeEnum = FieldDatabaseType.nvarchar;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        Encryption = FieldEncryption.AES;
                        break;
                    case FieldDisplayType.FormulaBoolean:
                        DBTypeEnum = FieldDatabaseType.bit;
                        SystemTypeEnum = FieldSystemType.Boolean;
                        Length = 1;
                        Scale = 0;
                        break;
                    case FieldDisplayType.FormulaDate:
                        DBTypeEnum = FieldDatabaseType.date;
                        SystemTypeEnum = FieldSystemType.Date;
                        Length = 7;
                        Scale = 0;
                        break;
                    case FieldDisplayType.FormulaDateTime:
                        DBTypeEnum = FieldDatabaseType.datetimeoffset;
                        SystemTypeEnum = FieldSystemType.DateTimeOffset;
                        Length = 7;
                        Scale = 0;
                        break;
                    // Like Numeric, the formula and rollup numeric types leave Length and Scale
                    // untouched.
                    case FieldDisplayType.FormulaNumeric:
                        DBTypeEnum = FieldDatabaseType.@decimal;
                        SystemTypeEnum = FieldSystemType.Decimal;
                        break;
                    case FieldDisplayType.FormulaText:
                        DBTypeEnum = FieldDatabaseType.ntext;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        Length = 10000;
                        break;
                    case FieldDisplayType.ServerCondition:
                        DBTypeEnum = FieldDatabaseType.ntext;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        Length = 10000;
                        break;
                    case FieldDisplayType.ClientCondition:
                        DBTypeEnum = FieldDatabaseType.ntext;
                        SystemTypeEnum = FieldSystemType.String;
                        Scale = 0;
                        Length = 10000;
                        break;
                    case FieldDisplayType.RollupNumeric:
                        DBTypeEnum = FieldDatabaseType.@decimal;
                        SystemTypeEnum = FieldSystemType.Decimal;
                        break;
                    // Rollup date types also keep the existing Length, unlike Date and DateTime,
                    // which set it to 7.
                    case FieldDisplayType.RollupDate:
                        DBTypeEnum = FieldDatabaseType.date;
                        SystemTypeEnum = FieldSystemType.Date;
                        break;
                    case FieldDisplayType.RollupDateTime:
                        DBTypeEnum = FieldDatabaseType.datetimeoffset;
                        SystemTypeEnum = FieldSystemType.DateTimeOffset;
                        break;
                    // Clearing the display type leaves the previously derived database type,
                    // system type, length and scale as they were.
                    case null:
                        break;
                    // Reached only for enum values that have no case above. By this point the
                    // backing field already holds the value, so DisplayType keeps the unsupported
                    // value even though the assignment throws.
                    default:
                        throw new Exception("Unsupported type [" + DisplayType + "]");
                }
            }
        }

        /// <summary>
        /// Text form of DBTypeEnum. The private setter lets a serializer restore it, parsing
        /// case-insensitively, without going through DisplayType.
        /// </summary>
        [DataMember]
        [SystemGenerated]
        public string DBType
        {
            get
            {
                if (DBTypeEnum != null)
                    return DBTypeEnum.ToString();

                return null;
            }
            private set
            {
                // A null string clears DBTypeEnum. Both GetDBValue and GetDefaultDBValue then
                // throw the invalid-field-type error for any value that is not blank or null.
                if (value == null)
                    DBTypeEnum = null;
                else
                    DBTypeEnum = (FieldDatabaseType)Enum.Parse(typeof(FieldDatabaseType), value, true);
            }
        }

        /// <summary>
        /// Written by the DisplayType setter and by DBType; this value picks the conversion branch
        /// in GetDBValue and GetDefaultDBValue.
        /// </summary>
        public FieldDatabaseType? DBTypeEnum { get; private set; }

        [DataMember]
        [SystemGenerated]
        public string SystemType
        {
            get
            {
                if (SystemTypeEnum != null)
                    return SystemTypeEnum.ToString();

                return null;
            }
            private set
            {
                if (value == null)
                    SystemTypeEnum = null;
                else
                    SystemTypeEnum = (FieldSystemType)Enum.Parse(typeof(FieldSystemType), value, true);
            }
        }

        /// <summary>
        /// Written by the DisplayType setter and by SystemType; this value picks the conversion
        /// branch in GetSystemValue.
        /// </summary>
        public FieldSystemType? SystemTypeEnum { get; private set; }

        [DataMember]
        public ObjectDef ObjectName { get; set; }
        [DataMember]
        public string Label { get; set; }
        [DataMember]
        public string DefaultValue { get; set; }
        [DataMember]
        public bool? IsUnique { get; set; }
        /// <summary>
        /// Text form of Encryption. Parsing ignores case, and an unknown name throws
        /// ArgumentException.
        /// </summary>
        [DataMember]
        public string EncryptionType
        {
            get
            {
                if (Encryption != null)
                    return Encryption.ToString();

                return null;
            }
            set
            {
                if (value == null)
                    Encryption = null;
                else
                    Encryption = (FieldEncryption)Enum.Parse(typeof(FieldEncryption), value, true);
            }
        }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        [SystemGenerated]
        public bool? IsReadOnly { get; set; }
        [DataMember]
        public bool? IsRequired { get; set; }
        [DataMember]
        public bool? IsSystemField { get; set; }
        /// <summary>
        /// A public field rather than a property, set to None here and again in the constructor.
        /// GetDBValue and GetSystemValue act on it only for nvarchar/ntext and String fields.
        /// </summary>
        public FieldEncryption? Encryption = FieldEncryption.None;
        [DataMember]
        public long? Length { get; set; }
        [DataMember]
        public int? Scale { get; set; }
        [DataMember]
        public ObjectDef ReferenceObjectName { get; set; }
        [DataMember]
        public PickList PickList { get; set; }
        [DataMember]
        public string ValidationRegEx { get; set; }
        [DataMember]
        public FieldDef ReferenceField { get; set; }
        [DataMember]
        public string Formula { get; set; }
        [DataMember]
        public string Criteria { get; set; }
        /// <summary>
        /// Text form of OnParentDeleteAction. Because that field is not nullable, the getter never
        /// returns null.
        /// </summary>
        [DataMember]
        public string OnParentDelete
        {
            get
            {
                return OnParentDeleteAction.ToString();
            }
            set
            {
                // A null string maps to DoNothing rather than clearing the action; other strings
                // are parsed ignoring case.
                if (value == null)
                {
                    OnParentDeleteAction = FieldOnParentDeleteAction.DoNothing;
                }
                else
                {
                    OnParentDeleteAction = (FieldOnParentDeleteAction)Enum.Parse(typeof(FieldOnParentDeleteAction), value, true);
                }
            }
        }
        
        /// <summary>
        /// Reset to DoNothing by the DisplayType setter for every non-reference display type.
        /// </summary>
        public FieldOnParentDeleteAction OnParentDeleteAction = FieldOnParentDeleteAction.DoNothing;

        /// <summary>
        /// Every FieldDef starts with Encryption None and no display type; the base class receives
        /// TBName.
        /// </summary>
        public FieldDef() : base(TBName)
        {
            Encryption = FieldEncryption.None;
        }

        /// <summary>
        /// Creates only a name-only ObjectDef for the owning object; nothing is loaded from the
        /// database here.
        /// </summary>
        public FieldDef(string strObjectName)
            : this()
        {
            ObjectName = new ObjectDef { Name = strObjectName };
        }

        /// <summary>
        /// Builds a complete, read-only-record field in one step: the owner, name and label are
        /// set, then DisplayType derives the column shape, then InitializeDefaults fills the
        /// remaining null flags.
        /// </summary>
        public FieldDef(string strObjectName, string strName, string strLabel, FieldDisplayType displayType)
            : this(strObjectName)
        {
            IsReadOnlyRecord = true;
            Name = strName;
            Label = strLabel;
            // Must come before InitializeDefaults, so that types which do not set Scale, such as
            // Numeric, still end up with Scale 0 instead of null.
            DisplayType = displayType;
            InitializeDefaults();
        }

        /// <summary>
        /// Sets the owning object only when none is assigned yet, so an existing ObjectName is
        /// never replaced by strObjectName.
        /// </summary>
        public DatabaseObject InitializeDefaults(string strObjectName)
        {
            if (ObjectName == null)
            {
                ObjectName = new ObjectDef { Name = strObjectName };
            }

            return InitializeDefaults();
        }

        /// <summary>
        /// Fills only nulls after the base defaults: Encryption becomes None, the four flags become
        /// false and Scale becomes 0, while values already set are kept.
        /// </summary>
        public override DatabaseObject InitializeDefaults()
        {
            base.InitializeDefaults();

            if (Encryption == null)
                Encryption = FieldEncryption.None;
            if (IsReadOnly == null)
                IsReadOnly = false;
            if (IsRequired == null)
                IsRequired = false;
            if (IsSystemField == null)
                IsSystemField = false;
            if (IsUnique == null)
                IsUnique = false;
            // Length is not defaulted here, so a field whose display type leaves Length unset
            // keeps a null Length.
            if (Scale == null)
                Scale = 0;

            return this;
        }

        /// <summary>
        /// Returns the DefaultValue text unchanged for every database type except blob, and leaves
        /// any conversion to the caller. For example, an int field with DefaultValue "5" returns
        /// the string "5", not the number 5.
        /// </summary>
        public object GetDefaultDBValue(User user)
        {
            // An empty or whitespace default counts as no default and returns null before the type
            // is checked, so even a blob field with "  " does not throw.
            if (string.IsNullOrWhiteSpace(DefaultValue))
                return null;

            switch (DBTypeEnum)
            {
                case FieldDatabaseType.nchar:
                case FieldDatabaseType.nvarchar:
                case FieldDatabaseType.date:
                case FieldDatabaseType.datetimeoffset:
                case FieldDatabaseType.bit:
                case FieldDatabaseType.@int:
                case FieldDatabaseType.@decimal:
                case FieldDatabaseType.bigint:
                case FieldDatabaseType.ntext:
                    return DefaultValue;
            }

            // Reached for blob fields and for a null DBTypeEnum. The message is prefixed with the
            // field name, the display type and the database type.
            throw new Exception("[" + Name + " (" + DisplayType + "," + DBType + ")]" + Resources.Platform.InvalidFieldType);
        }

		/// <summary>
		/// Converts a value from the caller or a client into the form written to the column, using
		/// DBTypeEnum to choose the rule. Any input type that the chosen branch does not expect
		/// throws ConversionNotAllowed rather than being coerced.
		/// </summary>
		public object GetDBValue(User user, object objValue)
		{
			// A plain null returns null, not DBNull.Value, so callers can tell "no value supplied"
			// apart from an explicit database null.
			if (objValue == null)
			{
				return null;
			}

			if (objValue == DBNull.Value)
			{
				return DBNull.Value;
			}

			// The literal marker string "~null~" is how a string input asks for a database null;
			// for every column type it returns DBNull.Value before any parsing happens.
			if (objValue is string && ((string)objValue).Equals("~null~"))
			{
				return DBNull.Value;
			}

			// Captured only for the ConversionNotAllowed message, so the error names the input's
			// runtime type.
			Type objectType = objValue.GetType();

			switch (DBTypeEnum)
			{
				// For fixed-width id columns, a JsonObject is reduced to its "Id" entry, so a
				// whole reference object can be passed where only the id is stored.
				case FieldDatabaseType.nchar:
					if (objValue is JsonObject)
					{
						return ((JsonObject)objValue)["Id"];
					}
					else if (objValue is string)
					{
						return objValue;
					}
					else
					{
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
					}
				// Every accepted date input is turned into the string form that Date produces; a
				// string input is passed through without being checked.
				case FieldDatabaseType.date:
					if (objValue is Date)
					{
						Date dtDBValue = (Date)objValue;
						return dtDBValue.ToString();
					}
					else if (objValue is DateTime)
					{
						return new Date((DateTime)objValue).ToString();
					}
					else if (objValue is DateTimeOffset)
					{
						return new Date((DateTimeOffset)objValue).ToString();
					}
					else if (objValue is long)
					{
						// A long is read as DateTime ticks. For example, 0L becomes 0001-01-01
						// before being formatted as a Date.
						return new Date(new DateTime((long)objValue)).ToString();
					}
					else if (objValue is string)
					{
						return (string)objValue;
					}
					else
					{
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
					}
				// Values are written as text with seven fractional digits and the offset. For
				// example, 2020-01-02 03:04:05 at +02:00 becomes "2020-01-02 03:04:05.0000000
				// +02:00".
				case FieldDatabaseType.datetimeoffset:
					if (objValue is DateTimeOffset)
					{
						DateTimeOffset dtDBValue = (DateTimeOffset)objValue;
						return dtDBValue.ToString("yyyy-MM-dd HH:mm:ss.fffffff K");
					}
					else if (objValue is DateTime)
					{
						// The DateTimeOffset constructor takes the offset from the DateTime's
						// Kind: UTC values get +00:00, while local and unspecified values get the
						// machine's local offset.
						return new DateTimeOffset((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss.fffffff K");
					}
					else if (objValue is long)
					{
						// Ticks give an unspecified-kind DateTime, so the machine's local offset
						// is attached.
						return new DateTimeOffset(new DateTime((long)objValue)).ToString("yyyy-MM-dd HH:mm:ss.fffffff K");
					}
					else if (objValue is string)
					{
						return (string)objValue;
					}
					else
					{
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
					}
				// Booleans are stored as 1 or 0. A string goes through bool.Parse, which accepts
				// only "true" or "false" in any letter case and otherwise throws FormatException.
				case FieldDatabaseType.bit:
					if (objValue is bool)
					{
						return ((bool)objValue) == true ? 1 : 0;
					}
					else if (objValue is string)
					{
						return (bool.Parse((string)objValue)) == true ? 1 : 0;
					}
					else
					{
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
					}
				// A long is widened to decimal without loss. Strings are parsed with Decimal.Parse
				// under the current culture, so the decimal separator follows the server's
				// culture.
				case FieldDatabaseType.@decimal:
					if (objValue is decimal)
					{
						return objValue;
					}
					else if (objValue is long)
					{
						return (decimal)(long)objValue;
					}
					else if (objValue is string)
					{
						return Decimal.Parse((string)objValue);
					}
					else
					{
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
					}
				// An int is returned as is. A string or long is parsed, so a value outside the int
				// range, such as 5000000000L, throws OverflowException.
				case FieldDatabaseType.@int:
					if (objValue is int)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						return int.Parse((string)objValue);
					}
					else if (objValue is long)
					{
						return int.Parse(objValue.ToString());
					}
					else
					{
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
					}
				// Only long and string are accepted; an int value for a bigint column throws
				// ConversionNotAllowed rather than being widened.
				case FieldDatabaseType.bigint:
					if (objValue is long)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						return long.Parse((string)objValue);
					}
					else
					{
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
					}
				// Blob columns accept only byte arrays, returned unchanged.
				case FieldDatabaseType.blob:
					if (objValue is byte[])
						return objValue;
					else
						throw new Exception(string.Format(Resources.Platform.ConversionNotAllowed, objectType, DBType, Name));
				// Text columns first reduce reference objects to their stored key, then apply
				// encryption, and finally fall back to ToString for the value.
				case FieldDatabaseType.nvarchar:
				case FieldDatabaseType.ntext:
					{
						// A ReferenceByName field stores the object's "Name" entry and a
						// ReferenceById field stores its "Id" entry. Any other display type, or a
						// value that is not a JsonObject, is left unchanged.
						switch (DisplayType)
						{
							case FieldDisplayType.ReferenceByName:
								if (objValue is JsonObject)
								{
									objValue = ((JsonObject)objValue)["Name"];
								}
								break;
							case FieldDisplayType.ReferenceById:
								if (objValue is JsonObject)
								{
									objValue = ((JsonObject)objValue)["Id"];
								}
								break;
						}

						// Covers a reference object whose extracted entry is null; it is stored as
						// a database null instead of being passed to ToString.
						if (objValue == null)
						{
							return DBNull.Value;
						}

						// Both encryption branches cast the value to string, so a non-string value
						// on an encrypted field throws InvalidCastException. Encryption None or
						// null skips to ToString.
						switch (Encryption)
						{
							case FieldEncryption.AES:
								{
									string value = (string)objValue;
									// Values that already start with "aes:" are treated as
									// encrypted and passed through, so saving a record again does
									// not encrypt the stored value a second time.
									if (value.StartsWith("aes:"))
									{
										return value;
									}
									else
									{
										return Identity.EncryptAES(value);
									}
								}
							case FieldEncryption.MD5:
								{

									string value = (string)objValue;
									// Likewise, an "md5:" prefix marks a value that is already
									// hashed; otherwise the prefix is added to the hash, and a
									// later save recognises that prefix.
									if (value.StartsWith("md5:"))
									{
										return value;
									}
									else
									{
										return "md5:" + EncryptDecrypt.MD5(value);
									}
								}
						}
						var result = objValue.ToString();

						return result;
					}
				// Blob and the other types without a case fall through to the invalid-field-type
				// exception below.
				default:
					break;
			}

			throw new Exception("[" + Name + " (" + DisplayType + "," + DBType + ")]" + Resources.Platform.InvalidFieldType);
		}

		/// <summary>
		/// Converts a value read from the database, or a loose client value, into the in-memory
		/// type named by SystemTypeEnum. Unlike GetDBValue, an unexpected input type returns null
		/// instead of throwing, and only a null SystemTypeEnum, or a type with no case, throws.
		/// </summary>
		public object GetSystemValue(User user, object objValue)
		{
			// Here null and DBNull both give null, so a database null becomes a plain C# null.
			if (objValue == null || objValue == DBNull.Value)
			{
				return null;
			}

			switch (SystemTypeEnum)
			{
				// A stored string becomes a fresh instance of the referenced object type, named by
				// ReferenceObjectName, that has only its Id or only its Name filled in, depending
				// on the display type.
				case FieldSystemType.DatabaseObject:
					if (objValue is DatabaseObject)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						// Reads ReferenceObjectName.Name directly, so this path depends on
						// ReferenceObjectName being set, as ValidateField requires for reference
						// fields.
						var objectRef = (DatabaseObject)JsonObject.GetObject(ReferenceObjectName.Name);
						switch (DisplayType)
						{
							case FieldDisplayType.ReferenceById:
								objectRef.Id = (string)objValue;
								break;
							case FieldDisplayType.ReferenceByName:
								objectRef.Name = (string)objValue;
								break;
						}
						return objectRef;
					}
					// Any other input type, for example a long, gives null for a reference field.
					return null;
				// Accepts a Date, a DateTime or its string form; a DateTimeOffset is not in the
				// list and so gives null.
				case FieldSystemType.Date:
					if (objValue is Date)
					{
						return objValue;
					}
					else if (objValue is DateTime)
					{
						return new Date((DateTime)objValue);
					}
					else if (objValue is string)
					{
						return new Date((string)objValue);
					}
					return null;
				// Only DateTimeOffset and string are accepted. DateTimeOffset.Parse reads strings
				// in the format GetDBValue writes, and throws FormatException on anything it
				// cannot read.
				case FieldSystemType.DateTimeOffset:
					if (objValue is DateTimeOffset)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						return DateTimeOffset.Parse((string)objValue);
					}
					return null;
				// The boolean, integer and decimal cases follow the same pattern: the exact type
				// is returned as is, a string is parsed and may throw, and any other type gives
				// null. For example, an Int32 field given a long 7 returns null.
				case FieldSystemType.Boolean:
					if (objValue is bool)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						return bool.Parse((string)objValue);
					}
					return null;
				case FieldSystemType.Int64:
					if (objValue is long)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						return long.Parse((string)objValue);
					}
					return null;
				case FieldSystemType.Bytes:
					if (objValue is byte[])
						return objValue;
					return null;
				case FieldSystemType.Int32:
					if (objValue is int)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						return int.Parse((string)objValue);
					}
					return null;
				case FieldSystemType.Decimal:
					if (objValue is decimal)
					{
						return objValue;
					}
					else if (objValue is string)
					{
						return decimal.Parse((string)objValue);
					}
					return null;
				// String fields decrypt only AES values that carry the "aes:" prefix. MD5 fields
				// return the stored "md5:" hash, because a hash cannot be reversed.
				case FieldSystemType.String:
					switch (Encryption)
					{
						case FieldEncryption.AES:
							{
								string value = (string)objValue;
								// An AES field value without the prefix is treated as plain text
								// and returned unchanged.
								if (value.StartsWith("aes:"))
								{
									return Identity.DecryptAES((string)objValue);
								}
								else
								{
									return value;
								}
							}
					}
					// Non-string inputs are turned into text with ToString, so a number read into
					// a String field becomes its default string form.
					return objValue.ToString();
			}

			// Reached when SystemTypeEnum is null or has no case above; the message names the
			// field, its display type and its system type.
			throw new Exception("[" + Name + " (" + DisplayType + "," + SystemType + ")]" + Resources.Platform.InvalidFieldType);
		}

		/// <summary>
		/// Runs the base validation first and returns its error unless it succeeded. Only Create
		/// and Update get the extra checks: name format, existence of the owning object, then
		/// per-display-type requirements. The first failing check returns at once, so one call
		/// reports at most one problem.
		/// </summary>
		public Error ValidateField(Command cmdDB, User user, Dictionary<string, FieldDef> dictFields,
            DatabaseAction action, FieldDef existingField, Boolean bIsSystemCall, Boolean bIsBeingInstalled = false, Boolean bIsStandardField = false)
        {
            var error = base.Validate(cmdDB, user, dictFields, action, existingField, null, bIsSystemCall, bIsStandardField);

            if (error.Success)
            {
                // Other actions, such as a delete, return the base validation result without any
                // field-specific checks.
                switch (action)
                {
                    case DatabaseAction.Create:
                    case DatabaseAction.Update:

                        // Standard fields skip both the custom-name rules and the lookup of the
                        // owning object; the per-display-type checks below still apply to them.
                        if (!bIsStandardField)
                        {
                            // validate the name format of a new custom field
                            if (action == DatabaseAction.Create)
                            {
                                // The first character must be a word character: a letter, a digit
                                // or an underscore.
                                if (!Regex.IsMatch(Name, "^[\\w]"))
                                    return new Error(ErrorCode.InvalidName, Resources.Platform.MustStartFromAlphabet);

                                // Any character outside word characters and the hyphen fails. For
                                // example, "Total Amount__c" is rejected because of the space.
                                if (Regex.IsMatch(Name, "[^\\w\\-_]"))
                                    return new Error(ErrorCode.InvalidName, Resources.Platform.CanOnlyBeAlphaNumeric);

                                // Custom field names must end in "__c"; "Total__c" passes this
                                // check but "Total" does not.
                                if (!Regex.IsMatch(Name, "__c$"))
                                    return new Error(ErrorCode.InvalidName, Resources.Platform.InvalidCustomName);

                                // Rejects a name that has another "__" before the final "__c". For
                                // example, "My__Total__c" fails, while "My_Total__c" passes.
                                if (Regex.IsMatch(Name, "__.*__c$"))
                                    return new Error(ErrorCode.InvalidName, Resources.Platform.CanNotContainConsecutiveUnderScores);
                            }

                            // During installation the owning object may not exist yet, so the
                            // lookup is skipped.
                            if (!bIsBeingInstalled)
                            {
                                // Reuses the error variable, so when the owning object is found
                                // and not deleted, the success result of this lookup is what the
                                // method returns at the end.
                                error = Metadata.GetObjectDef(cmdDB, user, ObjectName.Name, DeletedOption.NonDeletedOnly);

                                if (!error.Success)
                                {
                                    return error;
                                }

                                ObjectDef objectDef = (ObjectDef)error.Data;
                            }
                        }

                        // The requirements depend on the display type; types with no case here are
                        // accepted once the checks above have passed.
                        switch (DisplayType)
                        {
                            case FieldDisplayType.ReferenceById:
                            case FieldDisplayType.ReferenceByName:
                                {
                                    // Reference fields must name their target object. A missing
                                    // ObjectDef and a blank name give different messages, both
                                    // pointing at the ReferenceObjectName path of this field.
                                    if (ReferenceObjectName == null)
                                    {
                                        return new Error(ErrorCode.NoSuchObject, new string[] { ObjectName + "." + Name + ".ReferenceObjectName" }, GetMergedString(Resources.Platform.NoNameProvided));
                                    }
                                    else if (string.IsNullOrWhiteSpace(ReferenceObjectName.Name))
                                    {
                                        return new Error(ErrorCode.NoSuchObject, new string[] { ObjectName + "." + Name + ".ReferenceObjectName" }, GetMergedString(Resources.Platform.NoSuchObject));
                                    }
                                }
                                break;
                            case FieldDisplayType.Numeric:
                                // On nullable comparisons, a null Length or Scale makes each test
                                // false, so nulls pass these checks. With values set, Length 10
                                // and Scale 2 pass, while Length 40 fails the 38 limit.
                                if (Length > 38)
                                {
                                    dynamic errorResponse = new JsonObject();
                                    errorResponse.MaxAllowedLength = 38;
                                    errorResponse.Name = Name;
                                    return new Error(ErrorCode.MaxLengthExceeded, new[] { ObjectName + "." + Name + ".Length" }, errorResponse.GetMergedString(Resources.Platform.MaxLengthExceeded));
                                }
                                else if (Length <= 0)
                                {
                                    return new Error(ErrorCode.MissingRequiredFields, Resources.Platform.SpecifyLengthScaleForNumeric);
                                }
                                else if (Scale > 17)
                                {
                                    dynamic errorResponse = new JsonObject();
                                    errorResponse.MaxAllowedLength = 17;
                                    errorResponse.Name = Name;
                                    return new Error(ErrorCode.MaxLengthExceeded, new[] { ObjectName + "." + Name + ".Length" }, errorResponse.GetMergedString(Resources.Platform.MaxScaleExceeded));
                                }
                                else if (Scale > Length)
                                {
                                    // Scale may not exceed Length. For example, Length 5 with
                                    // Scale 6 fails, and the message reports 5 as the allowed
                                    // maximum.
                                    dynamic errorResponse = new JsonObject();
                                    errorResponse.MaxAllowedLength = Length;
                                    errorResponse.Name = Name;
                                    return new Error(ErrorCode.MaxLengthExceeded, new[] { ObjectName + "." + Name + ".Scale" }, errorResponse.GetMergedString(Resources.Platform.MaxScaleExceeded));
                                }
                                else if (Scale <= 0)
                                {
                                    return new Error(ErrorCode.MissingRequiredFields, Resources.Platform.SpecifyLengthScaleForNumeric);
                                }
                                break;
                            // Encrypted and Password fields need a positive Length and an
                            // Encryption other than None. A null Encryption matches no case and
                            // passes.
                            case FieldDisplayType.Encrypted:
                            case FieldDisplayType.Password:
                                if (Length <= 0)
                                {
                                    return new Error(ErrorCode.MissingRequiredFields, new[] { ObjectName + "." + Name + ".Length" });
                                }

                                switch (Encryption)
                                {
                                    case FieldEncryption.None:
                                        return new Error(ErrorCode.MissingRequiredFields, new[] { ObjectName + "." + Name + ".EncryptionType" });
                                }
                                break;
                            // TextBox length must be between 1 and 4000; 5000, for example, fails
                            // with 4000 reported as the maximum.
                            case FieldDisplayType.TextBox:
                                if (Length <= 0)
                                {
                                    return new Error(ErrorCode.MissingRequiredFields, new[] { ObjectName + "." + Name + ".Length" });
                                }
                                else if (Length > 4000)
                                {
                                    // The limit is set on this field before GetMergedString builds
                                    // the message, in the same way the Numeric branch sets
                                    // MaxAllowedLength on the JsonObject whose GetMergedString it
                                    // calls.
                                    SetValue("MaxAllowedLength", 4000);
                                    return new Error(ErrorCode.MaxLengthExceeded, new[] { ObjectName + "." + Name + ".Length" }, GetMergedString(Resources.Platform.MaxLengthExceeded));
                                }
                                break;
                            // Rollup fields must name the field to aggregate, the related object
                            // and the formula, checked in that order, and the first missing one is
                            // reported.
                            case FieldDisplayType.RollupNumeric:
                            case FieldDisplayType.RollupDate:
                            case FieldDisplayType.RollupDateTime:
                                {
                                    if (ReferenceField == null || string.IsNullOrEmpty(ReferenceField.Name))
                                    {
                                        return new Error(ErrorCode.MissingRequiredFields, new string[] { "ReferenceField" });
                                    }
                                    else if (ReferenceObjectName == null || string.IsNullOrEmpty(ReferenceObjectName.Name))
                                    {
                                        return new Error(ErrorCode.MissingRequiredFields, new string[] { "ReferenceObjectName" });
                                    }
                                    else if (string.IsNullOrEmpty(Formula))
                                    {
                                        return new Error(ErrorCode.MissingRequiredFields, new string[] { "Formula" });
                                    }
                                }
                                break;
                            // FormulaText length must be between 1 and 10000; the DisplayType
                            // setter starts it at 10000.
                            case FieldDisplayType.FormulaText:
                                if (Length <= 0)
                                {
                                    return new Error(ErrorCode.MissingRequiredFields, new[] { ObjectName + "." + Name + ".Length" });
                                }
                                else if (Length > 10000)
                                {
                                    SetValue("MaxAllowedLength", 10000);
                                    return new Error(ErrorCode.MaxLengthExceeded, new[] { ObjectName + "." + Name + ".Length" }, GetMergedString(Resources.Platform.MaxLengthExceeded));
                                }
                                break;
                            // A server condition needs a non-blank Formula. ClientCondition has no
                            // case here, so it passes without this check.
                            case FieldDisplayType.ServerCondition:
                                {
                                    if (string.IsNullOrWhiteSpace(Formula))
                                    {
                                        return new Error(ErrorCode.MissingRequiredFields, new string[] { "Formula" });
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
            // This is the base validation result, or the object-lookup result when that lookup
            // ran. Every failing check above returns earlier.
            return error;
        }

        /// <summary>
        /// On Create, a null IsReadOnly becomes false; existing values and all other actions are
        /// left as they are.
        /// </summary>
        public Error PrepoulateFieldDefaults(Command cmdDB, User user, DatabaseAction action, Boolean bIsSystemField)
        {
            switch (action)
            {
                case DatabaseAction.Create:
                    if (IsReadOnly == null)
                    {
                        IsReadOnly = false;
                    }
                    break;
            }
            // Returns success on every path, so callers cannot get an error back from this method.
            return Error.Successful;
        }

    }
}
