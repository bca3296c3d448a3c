/*
 * Base record type for platform objects: it adds identity, ownership, audit stamps, soft-delete
 * state and a per-call Error to the key/value storage of JsonObject, and supplies the checks run
 * before a database action. CheckPermissionSet checks object-level and then field-level permission
 * for an action. Validate applies type restrictions, Id and Name rules, unknown-field, required,
 * deleted, permission and formula checks in a fixed order, and returns the first failure as an
 * Error. Clone builds a copy of the same runtime type, guided by field metadata, and returns it
 * inside an Error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Landevo.Database;
using Landevo.Platform;
using Landevo.Utils;
using Newtonsoft.Json;
using Resources = Landevo.Platform.Resources;

namespace Landevo.Platform.Objects
{
	/// <summary>
	/// Base for all standard and custom objects in Landevo Platform.
	/// It provides Id, Name, TimeStamps i.e. CreatedOn, CreatedBy, ModifiedOn, ModifiedBy, DeletedOn, DeletedBy and IsDeleted
	/// </summary>
	[Serializable]
	[DataContract]
	public class DatabaseObject : JsonObject
	{
		/// <summary>
		/// Types whose custom Name must pass the word-character and "__c" suffix checks in
		/// Validate; the comparer ignores case, so the upper-cased type name still matches. This
		/// set differs from Constants.CustomNameObjectsSet, which drives the earlier rename rule.
		/// </summary>
		private static readonly HashSet<string> setRequiresCustomName = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { "ObjectDef", "FieldDef", "Constraint", "PickList", "Page", "Class" };

		/// <summary>
		/// Not persisted in DB, Set by the caller of an operation to give detailed audit of the changes
		/// </summary>
		private Error _error;
		/// <summary>
		/// Not persisted in DB, Set by the caller of an operation to give detailed audit of the changes
		/// </summary>
		[SystemGenerated]
		public Error Error { get { return _error != null ? _error : Error.Successful; } set { _error = value; } }


		#region Base Ctors & Helpers
		/// <summary>
		/// Leaves the type name unset; the derived types shown here pass their table name through
		/// the string overload instead.
		/// </summary>
		public DatabaseObject()
		{
		}

		public DatabaseObject(string strType) : base(strType) { }
		/// <summary>
		/// Sets the type name and assigns the Id directly, giving an object that refers to a record
		/// by key.
		/// </summary>
		public DatabaseObject(string strType, string strId)
			: base(strType)
		{
			this.Id = strId;
		}

		/// <summary>
		/// All derived classes must override this method to initialize the defaults.
		/// Also it must be made sure that if a class is derived from other, then the base class's InitializeDefaults needs to be called first and then the other elements of the derived class should be initialized.
		/// </summary>
		public virtual DatabaseObject InitializeDefaults()
		{
			// Only an unset flag is replaced, so a record already marked deleted stays deleted;
			// returning this lets calls be chained.
			if (IsDeleted == null)
				IsDeleted = false;
			return this;
		}
		#endregion

		#region Properties

		/// <summary>
		/// User who owns this object.i.e. 'ownerid' visible in UI
		/// </summary>
		[DataMember]
		[SystemGenerated]
		public string OwnerId { get; set; }

		#region TimeStamps

		/// <summary>
		/// Primary key/ UUID/ Globally unique identifir
		/// Navigational field
		/// </summary>
		[SystemGenerated]
		[DataMember]
		public string Id { get; set; }

		/// <summary>
		/// Name of the account/object i.e. child/inherited class
		/// Often semantic primary key also
		/// </summary>
		[DataMember]
		public virtual string Name { get; set; }

		[DataMember]
		[SystemGenerated]
		public DateTimeOffset? CreatedOn { get; set; }
		/// <summary>
		/// Navigational property
		/// </summary>
		[SystemGenerated]
		[DataMember]
		public User CreatedBy { get; set; }

		[DataMember]
		[SystemGenerated]
		public DateTimeOffset? ModifiedOn { get; set; }
		/// <summary>
		/// Navigational property
		/// </summary>
		[SystemGenerated]
		[DataMember]
		public User ModifiedBy { get; set; }

		[SystemGenerated]
		[DataMember]
		public DateTimeOffset? DeletedOn { get; set; }
		/// <summary>
		/// Navigational property
		/// </summary>
		[DataMember]
		[SystemGenerated]
		public User DeletedBy { get; set; }
		/// <summary>
		/// Nullable so that InitializeDefaults can tell an unset flag from an explicit false.
		/// </summary>
		[DataMember]
		[SystemGenerated]
		public bool? IsDeleted { get; set; }

		#endregion

		/// <summary>
		/// Specifies whether the logged in user is over or owner of the record
		/// </summary>
		[DataMember]
		[SystemGenerated]
		public RecordAccess? RecordAccess { get; set; }
		/// <summary>
		/// Used to make the difference while updating the records for fields and any changes made
		/// </summary>
		[SystemGenerated]
		[DataMember]
		public bool? IsCreated { get; set; }
		#endregion

		#region Misc. Helper Methods

		/// <summary>
		/// Returns success at once for system calls. Otherwise it checks object-level permission
		/// for the action and then, when field definitions are given, field-level permission for
		/// each field holding a value, returning the first failure.
		/// </summary>
		public virtual Error CheckPermissionSet(Command command, User userLoggedIn, DatabaseAction action, bool bIsSystemCall, Dictionary<string, FieldDef> dictFields = null)
		{
			if (bIsSystemCall)
				return Error.Successful;

			Error errorPermission = null;
			// Undelete and Erase both reuse the Delete access type.
			switch (action)
			{
				case DatabaseAction.Create:
					errorPermission = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Create, ObjType, null, "");
					break;
				case DatabaseAction.Update:
					errorPermission = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Update, ObjType, null, "");
					break;
				case DatabaseAction.Delete:
					errorPermission = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Delete, ObjType, null, "");
					break;
				case DatabaseAction.Undelete:
					errorPermission = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Delete, ObjType, null, "");
					break;
				case DatabaseAction.Erase: //erase checks
					errorPermission = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Delete, ObjType, null, "");
					break;
			}

			if (!errorPermission.Success)
				return errorPermission;

			if (dictFields != null)
			{
				foreach (var fieldDef in dictFields.Values)
				{
					var value = GetValue(fieldDef.Name);
					// Fields left null are skipped, so a partial update needs permission only on
					// the fields it sets.
					if (value != null)
					{
						var errorFieldPermission = (Error)null;
						// Field-level checks cover Create and Update only; for other actions
						// errorFieldPermission stays null and the field passes.
						switch (action)
						{
							case DatabaseAction.Create:
								errorFieldPermission = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Create, ObjType, null, fieldDef.Name);
								break;
							case DatabaseAction.Update:
								errorFieldPermission = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Update, ObjType, null, fieldDef.Name);
								break;
						}
						if (errorFieldPermission != null && !errorFieldPermission.Success)
							return errorFieldPermission;
					}
				}
			}
			return Error.Successful;
		}

		/// <summary>
		/// Returns Error.Successful or the first failure in this order: object definition, type
		/// restrictions, rename rule, Id, Name rules, unknown fields, permission errors other than
		/// MultipleErrors, missing required fields, deleted fields, unknown or denied fields, and
		/// formula results. bIsStandard skips the definition lookup, the rename rule, the
		/// custom-name rules and the unknown-field check.
		/// </summary>
		public virtual Error Validate(Command cmdDB, User user, Dictionary<string, FieldDef> dictFields, DatabaseAction action, DatabaseObject recordToValidate, DatabaseObject recordToUpdate, bool bIsSystemCall, bool bIsStandard)
		{
			if (!bIsStandard)
			{
				// Fails with the lookup's own error when the type has no non-deleted definition.
				Error err = Metadata.GetObjectDef(cmdDB, user, ObjType, DeletedOption.NonDeletedOnly);
				if (!err.Success)
					return err;
			}

			string upperCaseObjType = ObjType.ToUpperInvariant();
			// Label used in error messages: "Object.Field" for a FieldDef, for example
			// "Account.Email__c", and otherwise "Type[Name]", for example "Account[Acme]".
			string sourceName = this is FieldDef ? (((FieldDef)(object)this).ObjectName.Name + "." + Name) : (ObjType + "[" + Name + "]");

			switch (upperCaseObjType)
			{
				//users and organizations can't be undeleted
				case "USER":
				case "ORGANIZATION":
					{
						// Undelete is rejected before the system-call test, so even system calls
						// cannot pass it; every other action on these types passes only for system
						// calls.
						if (action == DatabaseAction.Undelete)
						{
							var json = new JsonObject();
							json["Action"] = action.ToString();
							json["ObjType"] = ObjType;

							// Action and ObjType are set on a throwaway JsonObject and merged into
							// the resource message.
							return new Error(ErrorCode.OperationNotSupported, new string[]{ sourceName }, json.GetMergedString(Resources.Platform.ObjectOperationNotSupported));
						}

						if (!bIsSystemCall)
						{
							var json3 = new JsonObject();
							json3["Action"] = action.ToString();
							json3["ObjType"] = ObjType;
							return new Error(ErrorCode.OperationNotSupported, new string[]{ sourceName }, json3.GetMergedString(Resources.Platform.ObjectOperationNotSupported));
						}
					}
                    break;

                case "OBJECTDEF":
                case "FIELDDEF":
                    {
                        // Object and field definitions can be changed only through system calls,
                        // whatever the action.
                        if (!bIsSystemCall)
                        {
                            var json2 = new JsonObject();
                            json2["Action"] = action.ToString();
                            json2["ObjType"] = ObjType;
                            return new Error(ErrorCode.OperationNotSupported, new string[]{ sourceName }, json2.GetMergedString(Resources.Platform.ObjectOperationNotSupported));
                        }
                    }
                    break;
			}

			//If name is changed for standard objects then don't allow except 'Name'
			if (Constants.CustomNameObjectsSet.Contains(upperCaseObjType) && recordToValidate != null && !recordToValidate.Name.Equals("Name", StringComparison.InvariantCultureIgnoreCase) && !recordToValidate.Name.EndsWith("__c") && !bIsStandard)
				return new Error(ErrorCode.StandardEntityCanNotBeChanged);

			switch (action)
			{
				case DatabaseAction.Update:
				case DatabaseAction.Delete:
				case DatabaseAction.Undelete:
				case DatabaseAction.Erase:
					{
						// Every action except Create needs an Id; blank or whitespace-only counts
						// as missing.
						if (string.IsNullOrWhiteSpace(Id))
							return new Error(ErrorCode.InvalidId);
					}
                    break;
			}

			if (action == DatabaseAction.Create || action == DatabaseAction.Update)
			{
				// Name rules apply only when the type defines a Name field.
				if (dictFields.ContainsKey("Name"))
				{
					var field = dictFields["Name"];
					// A required Name fails when it is null, empty or whitespace.
					if (field.IsRequired.Value && string.IsNullOrWhiteSpace(Name))
						return new Error(ErrorCode.InvalidName);

					//name can't be changed after creation
					if (action == DatabaseAction.Update)
					{
						// Only a unique Name is frozen. The comparison is ordinal and
						// case-sensitive, so changing "Acme" to "acme" is also refused.
						if (field.IsUnique.Value && !recordToValidate.Name.Equals(this.Name))
							return new Error(ErrorCode.NameChangeNotAllowed);
					}

                    if (!bIsStandard)
                    {
                        //custom objects sanity checks
                        if (field.IsUnique.Value && !bIsStandard && setRequiresCustomName.Contains(upperCaseObjType))
                        {
                            // The first character must be a word character in the .NET sense: a
                            // letter, digit or underscore.
                            if (!Regex.IsMatch(this.Name, @"^[\w]"))
                                return new Error(ErrorCode.InvalidName, new string[] { sourceName + ".Name" }, Resources.Platform.MustStartFromAlphabet);

                            if (Regex.IsMatch(this.Name, @"[^\w\-_]"))
                                return new Error(ErrorCode.InvalidName, new string[] { sourceName + ".Name" }, Resources.Platform.CanOnlyBeAlphaNumeric);

                            if (!Regex.IsMatch(this.Name, @"__c$"))
                                return new Error(ErrorCode.InvalidName, new string[] { sourceName + ".Name" }, Resources.Platform.InvalidCustomName);
                        }
                    }
				}

				// Every key set on this object except SystemFields must name a defined field; all
				// unknown keys are collected and reported together in one error.
				if (!bIsStandard)
				{
					//if any non-database field is provided and system call is not made, then error
					List<string> nonDBFields = new List<string>();
					foreach (var key in storage.Keys)
					{
						//exclude SystemFields which is defined separately.
						if (!key.Equals("SystemFields", StringComparison.InvariantCultureIgnoreCase))
						{
							if (!dictFields.ContainsKey(key))
							{
								nonDBFields.Add(sourceName + "." + key);
							}
						}
					}
					if (nonDBFields.Count > 0)
						return new Error(ErrorCode.NonDatabaseFieldProvided, nonDBFields.ToArray(), Resources.Platform.NonDatabaseFieldProvided);
				}

				// Problems are gathered over all fields first, so each error can list every field
				// that caused it.
				List<string> missingRequiredFields = new List<string>();
				List<string> deletedFields = new List<string>();
				List<string> readOnlyFields = new List<string>();
				List<string> fieldsWithoutPermission = new List<string>();
				foreach (var fieldDef in dictFields.Values)
				{
					var nameValue = GetValue(fieldDef.Name);
					// A value on a deleted field is an error, but DBNull counts the same as no
					// value.
					if (fieldDef.IsDeleted.Value)
					{
						if (nameValue != null && nameValue != DBNull.Value)
							deletedFields.Add(sourceName + "." + fieldDef.Name);
					}
					else
					{
						if (fieldDef.IsRequired.Value)
						{
							// A required non-system field needs a value that is not null, DBNull
							// or a blank string. The continue then skips the permission and
							// formula handling for that field, whether or not it had a value.
							if (!fieldDef.IsSystemField.Value)
							{
								if (nameValue == null || nameValue == DBNull.Value)
								{
									missingRequiredFields.Add(sourceName + "." + fieldDef.Name);
								}
								else if (nameValue.GetType() == typeof(string) && string.IsNullOrWhiteSpace((string)nameValue))
								{
									missingRequiredFields.Add(sourceName + "." + fieldDef.Name);
								}

								continue;
							}
						}

						// Outside system calls, any supplied value, DBNull included, is queued for
						// a field permission check, so the formula evaluation below is reached
						// only in system calls.
						if (nameValue != null && !bIsSystemCall)
							fieldsWithoutPermission.Add(fieldDef.Name);
						else if (nameValue != null && nameValue != DBNull.Value)
						{
							switch (fieldDef.DisplayType)
							{
								// For a ServerCondition field the value is an expression;
								// recordToValidate, indexed by the field's Formula, supplies the
								// ObjectDef whose table the expression runs against.
								case FieldDisplayType.ServerCondition:
									if (fieldDef.DisplayType == FieldDisplayType.ServerCondition)
									{
										try
										{
                                            var objDefFormula = recordToValidate[fieldDef.Formula] as ObjectDef;
                                            if (objDefFormula == null)
                                                return new Error(ErrorCode.NoSuchObject, fieldDef.Formula);

                                            var tblName = objDefFormula.Name;
										    // Reads at most 10 rows with the expression as the
										    // second column; a "]" in the table name is doubled so
										    // the bracketed identifier stays intact.
										    cmdDB.CommandText = string.Format("Select TOP 10 [Id], {1} From [{0}]", tblName.Replace("]", "]]"), (string)nameValue);
                                            var dr = cmdDB.ExecuteReader();
                                            try
                                            {
                                                while (dr.Read())
                                                {
                                                    var val = dr.GetString(1);
                                                    bool b;
                                                    // Each row whose value does not parse as true or
                                                    // false adds the field name again, so one field can
                                                    // appear several times. Any exception here,
                                                    // including one from GetString on a non-string
                                                    // column, is caught and returned as an Error.
                                                    var success = bool.TryParse(val, out b);
                                                    if (!success)
                                                        readOnlyFields.Add(fieldDef.Name);
                                                }
                                            }
                                            finally
                                            {
                                                // Closing in finally releases the reader even when
                                                // reading a row throws.
                                                dr.Close();
                                            }
										}
										catch (Exception ex)
										{
											return new Error(ex);
										}
									}
									break;
							}
						}
					}
				}

				// Check permissions for all the provided inputs
				Error[] arrError = null;
				// All queued fields are checked in one call. A MultipleErrors result is kept, so
				// missing and deleted field errors are still reported before it; any other failure
				// returns at once.
				if (fieldsWithoutPermission.Count > 0)
				{
					var errorMultiplePermissions = (Error)null;
					switch (action)
					{
						case DatabaseAction.Create:
							errorMultiplePermissions = Security.IsPermissionOnObjectOrField(cmdDB, user, PermissionAccessType.Create, ObjType, null, fieldsWithoutPermission.ToArray());
							break;
						case DatabaseAction.Update:
							errorMultiplePermissions = Security.IsPermissionOnObjectOrField(cmdDB, user, PermissionAccessType.Update, ObjType, null, fieldsWithoutPermission.ToArray());
							break;
					}
					if (!errorMultiplePermissions.Success)
					{
						if (errorMultiplePermissions.ErrorCode == ErrorCode.MultipleErrors)
							arrError = errorMultiplePermissions.Data as Error[];
						else
							return errorMultiplePermissions;
					}
				}

				if (missingRequiredFields.Count > 0)
					return new Error(ErrorCode.MissingRequiredFields, missingRequiredFields.ToArray(), Resources.Platform.MissingRequiredFields);

				if (deletedFields.Count > 0)
					return new Error(ErrorCode.DeletedFieldCanNotBeUpdated, deletedFields.ToArray(), Resources.Platform.DeletedFieldCanNotBeUpdated);

				// Of the kept per-field errors, unknown fields are reported before denied ones,
				// and each error's Data is read as a field name string.
				if (arrError != null)
				{
					if (arrError.Where(o => o.ErrorCode == ErrorCode.NoSuchField).Count() > 0)
						return new Error(ErrorCode.NoSuchField, arrError.Where(o => o.ErrorCode == ErrorCode.NoSuchField).Select(o => o.Data as string).ToArray());

					if (arrError.Where(o => o.ErrorCode == ErrorCode.PermissionDeniedOnField).Count() > 0)
						return new Error(ErrorCode.PermissionDeniedOnField, arrError.Where(o => o.ErrorCode == ErrorCode.PermissionDeniedOnField).Select(o => o.Data as string).ToArray());
				}

				// Formula failures are reported only after every other check has passed.
				if (readOnlyFields.Count > 0)
					return new Error(ErrorCode.FormulaReturingWrongValue, readOnlyFields.ToArray());
			}
			return Error.Successful;
		}

        /// <summary>
        /// Builds a new object of the same runtime type, then copies Name, every storage entry, and
        /// the readable and writable public properties whose names match non-system fields, deleted
        /// fields included. The clone comes back inside an Error on success. A derived type needs a
        /// public parameterless constructor for this to work.
        /// </summary>
        public Error Clone(Command cmdDB, User user)
        {
            DatabaseObject ret;
            // A plain DatabaseObject has no built-in type name, so it is rebuilt with this
            // ObjType; the derived types shown set theirs in their own constructors.
            if (typeof(DatabaseObject) == GetType())
                ret = new DatabaseObject(ObjType);
            else
                ret = (DatabaseObject)GetType().GetConstructor(new Type[] { }).Invoke(null);
            ret.Name = this.Name;

            foreach (var kvp in storage)
            {
                // Copying storage directly carries over dynamic fields that have no matching
                // property.
                ret.storage[kvp.Key] = kvp.Value;
            }

            var errorFields = Metadata.GetObjectFields(cmdDB, user, ObjType, DeletedOption.All);
            if (!errorFields.Success)
                return errorFields;

            var dictFields = (Dictionary<string, FieldDef>)errorFields.Data;
            var arrProperties = GetType().GetProperties();
            foreach (var kvp in arrProperties)
            {
                if (dictFields.ContainsKey(kvp.Name))
                {
                    // Properties flagged as system fields, or with no matching field definition,
                    // are not copied by this loop.
                    if (!dictFields[kvp.Name].IsSystemField.Value && kvp.CanRead && kvp.CanWrite)
                        kvp.SetValue(ret, kvp.GetValue(this, null), null);
                }
            }
            return new Error(ret);
        }
        #endregion Misc. Helper Methods
    }
}
