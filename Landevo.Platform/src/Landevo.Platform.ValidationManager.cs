/*
 * Stores validation rules for an object type and evaluates them against records. Upsert gives the
 * rule a default name, creates or updates it, and then clears the user's cached rule list so the
 * next GetValidationOnObject reloads it from the database. Creating a rule, or changing its
 * condition, parses the condition with GetFieldFromCondition and records the fields it uses as
 * Validation field references. EvaluateValidationRules loads the active rules for the records'
 * type and runs every condition as a computed column in one query over all record ids. It then
 * maps each result back to an Error per record. Every step shares the caller's Command.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Microsoft.SqlServer.Server;

namespace Landevo.Platform
{
	class ValidationManager
	{
		public static Error Upsert(Command command, User userLoggedIn, Validation record)
		{
			if (record == null)
				return new Error(ErrorCode.MissingRequiredFields, "record");

			// All missing fields are collected, so a single error lists every gap at once.
			if (String.IsNullOrEmpty(record.Condition) ||
				record.ObjectName == null || String.IsNullOrEmpty(record.ObjectName.Name) ||
				String.IsNullOrEmpty(record.ErrorMessage))
			{
				var lstMissingFields = new List<string>();
				if (String.IsNullOrEmpty(record.Condition)) lstMissingFields.Add("Condition");
				if (record.ObjectName == null || String.IsNullOrEmpty(record.ObjectName.Name)) lstMissingFields.Add("ObjectName");
				if (String.IsNullOrEmpty(record.ErrorMessage)) lstMissingFields.Add("ErrorMessage");

				return new Error(ErrorCode.MissingRequiredFields, lstMissingFields.ToArray());
			}

			if (String.IsNullOrEmpty(record.Name))
			{
				// The default name joins the object name, the user's id and "__c", so userLoggedIn
				// must be non-null here.
				record.Name = record.ObjectName.Name + userLoggedIn.Id + "__c";
			}

			Error err = null;
			if (String.IsNullOrEmpty(record.Id))
			{
				err = Create(command, userLoggedIn, record);
			}
			else
			{
				err = Update(command, userLoggedIn, record);
			}

			// The cache is cleared whether or not the create or update succeeded.
			ClearValidationOnObject(command, userLoggedIn, record.ObjectName.Name);

			return err;
		}

		private static Error Create(Command command, User userLoggedIn, Validation record)
		{
			Error err = Data.Create(command, userLoggedIn, record);
			if(err.Success == false)
				return err;

			// The stored record replaces the input so that record.Id holds the new id used as the
			// reference key.
			record = err.Data as Validation;

			err = GetFieldFromCondition(command, userLoggedIn, record.Condition, "Validation");
			if (err.Success == false)
				return err;

			FieldDef[] lstFields = err.Data as FieldDef[];
			err = FieldReference.CreateFieldReference(command, userLoggedIn, lstFields, FieldReferenceType.Validation, record.Id);
			if (err.Success == false)
				return err;

			return Error.SuccessWithData(record);
		}
		private static Error Update(Command command, User userLoggedIn, Validation record)
		{
			// The stored row is read before updating so that its old condition can be compared
			// with the new one.
			var err = Data.RetrieveById(command, userLoggedIn, record.Id);
			if (err.Success == false)
				return err;

			var dbValidation = err.Data as Validation;

			err = Data.Update(command, userLoggedIn, record);
			if (err.Success == false)
				return err;

			// Check if the condition has changed, if so, first just the reference table clean-up and 
			// create new reference
			record = err.Data as Validation;
			// The comparison ignores case, so a condition changed only in letter case keeps its
			// old references; the old references are cleared only after the new condition has
			// parsed.
			if (dbValidation.Condition.Equals(record.Condition, StringComparison.InvariantCultureIgnoreCase) == false)
			{
				err = GetFieldFromCondition(command, userLoggedIn, record.Condition, "Validation");
				if (err.Success == false)
					return err;

				FieldDef[] lstFields = err.Data as FieldDef[];

				err = FieldReference.ClearFieldReference(command, userLoggedIn, FieldReferenceType.Validation, record.Id);
				if (err.Success == false)
					return err;

				err = FieldReference.CreateFieldReference(command, userLoggedIn, lstFields, FieldReferenceType.Validation, record.Id);
				if (err.Success == false)
					return err;
			}
			return Error.SuccessWithData(record);
		}
		public static Error EvaluateValidationRules(Command command, User userLoggedIn, DatabaseObject[] records)
		{
			try
			{
				if (records == null || records.Length <= 0)
					return new Error(ErrorCode.MissingRequiredFields, "record");

				// Every record is assumed to share the first record's type, and that type's rules
				// are applied to all of them.
				var err = GetValidationOnObject(command, userLoggedIn, records[0].ObjType);
				if (err.Success == false)
					return err;

				var validations = (err.Data as Validation[]).Where(o => !String.IsNullOrEmpty(o.Condition) && o.IsActive == true).ToArray();

				if (validations.Length <= 0)
					return Error.Successful;

				Generator query = new Generator();
				query.AddTable(records[0].ObjType);
				SqlDataRecord newRow;
				List<SqlDataRecord> rows = new List<SqlDataRecord>();
				// The ids go in as a "StringArray" table-valued parameter with one row per id,
				// which the IN subquery reads.
				foreach (string id in records.Select(o => o.Id).ToArray())
				{
					newRow = new SqlDataRecord(Data.fieldId);
					newRow.SetString(0, id);
					rows.Add(newRow);
				}


				command.AddParameter("@id", SqlDbType.Structured, "StringArray", rows);
				query.AddWhereCriteria(new Criteria("Id", Operator.In, "(SELECT Id FROM @id)"));
				int iValidationCount = 0;

				query.AddField("Id");
				foreach (var validation in validations)
				{
					// Conditions become columns named Validation_0, Validation_1 and so on, in the
					// order of validations; the loop below reads them back with the same counter,
					// so both loops must walk the same array in the same order.
					query.AddField(validation.Condition, "Validation_" + (iValidationCount++), true);
				}
				err = Data.Query(command, userLoggedIn, query.GenerateSelectQuery(), -1, -1, DeletedOption.NonDeletedOnly);
				if (err.Success == false)
					return err;

				var dataResult = err.Data as DatabaseObject[];
				DatabaseObject obj;
				var mapResult = dataResult.ToDictionary(o => o.Id);
				int iRecordIndex = -1;
				// Entries are aligned with records by index, and a record whose id is missing from
				// the result keeps a null entry.
				Error[] errs = new Error[records.Length];
				foreach (var record in records)
				{
					iRecordIndex++;
					iValidationCount = 0;
					if (mapResult.ContainsKey(record.Id) == false)
						continue;
					obj = mapResult[record.Id];
					foreach (var validation in validations)
					{
						// A non-zero column means the rule passed, and Successful is set only on
						// an empty slot. If rule 0 fails and rule 1 passes, the slot keeps rule
						// 0's error; if both fail, rule 1's error overwrites it.
						if (Convert.ToInt32(obj["Validation_" + iValidationCount]) != 0)
						{
							if (errs[iRecordIndex] == null)
								errs[iRecordIndex] = Error.Successful;
						}
						else
						{
							err = new Error(ErrorCode.ValidationFailed);
							if (String.IsNullOrEmpty(validation.ErrorMessage) == false)
								err.ErrorMessage = validation.ErrorMessage;

							err["Field"] = validation.Field;
							errs[iRecordIndex] = err;
						}
						iValidationCount++;
					}
				}

				// The call succeeds even when rules fail, so callers must inspect each element of
				// the array.
				return Error.SuccessWithData(errs);
			}
			catch (Exception e)
			{
				return new Error(e);
			}
		}
		public static Error GetValidationOnObject(Command command, User userLoggedIn, string strObjectName)
		{
			if(String.IsNullOrEmpty(strObjectName))
				return new Error(ErrorCode.MissingRequiredFields, "ObjectName");

			try
			{
				// The key is per user and per object, and the cached array holds every rule,
				// including inactive ones; filtering happens in EvaluateValidationRules.
				string strKey = Cache.ObjectValidationKey(userLoggedIn, strObjectName);
				if (Cache.Get(strKey) != null)
				{
					return Error.SuccessWithData(Cache.Get(strKey));
				}

				var err = Data.QueryRaw(command,
					userLoggedIn,
					string.Format("Select Id, Name, ObjectName, Description, [Condition], ErrorMessage, Field, IsActive From [{0}] Where ObjectName = '{1}'", "Validation", strObjectName.Replace("'", "''")),
					"Validation");

				if (err.Success == false)
					return err;

				var validations = err.Data as Validation[];

				Cache.Set(strKey, validations);

				return Error.SuccessWithData(validations);
			}
			catch (Exception e)
			{
				return new Error(e);
			}
		}
		public static void ClearValidationOnObject(Command command, User userLoggedIn, string strObjectName)
		{
			// Removing the entry makes the next GetValidationOnObject call query the database
			// again.
			string strKey = Cache.ObjectValidationKey(userLoggedIn, strObjectName);
			Cache.Clear(strKey);
		}
		public static Error GetFieldFromCondition(Command command, User userLoggedIn, string strCondition, string strObjectName)
		{
			if (String.IsNullOrEmpty(strCondition))
				return new Error(ErrorCode.MissingRequiredFields, "Condition");

			Generator query = new Generator();
			query.AddTable(strObjectName);
			// The condition is added as a select field of a query on the table named by
			// strObjectName, and the UsedFieldRef entry from PrepareQuery supplies the fields it
			// references.
			query.AddField(strCondition, "Condition", true);

			QueryMapper2 qm = new QueryMapper2(command, userLoggedIn);

			var err = qm.PrepareQuery(command, userLoggedIn, query.GenerateSelectQuery(), DeletedOption.All, -1, -1, false);
			if (err.Success == false)
				return err;

			FieldDef[] usedFields = err["UsedFieldRef"] as FieldDef[];

			return Error.SuccessWithData(usedFields);
		}
	}
}
