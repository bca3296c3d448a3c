using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.SqlServer.Server;
using Landevo.Database;
using Landevo.Platform.Objects;
using EventHandler = Landevo.Platform.Objects.EventHandler;

namespace Landevo.Platform
{
	//Add All Method of EventHandler
	public class EventHandlerManager
	{

		/// <summary>
		/// Number of due jobs claimed in one round trip, used as the TOP value of the claim; the
		/// worker keeps claiming batches of this size until one comes back empty.
		/// </summary>
		private static int SendEventHandlerBatchSize = 4;
		/// <summary>
		/// Each claim adds one to SendAttempts, so a Failed job is claimed again only while that
		/// count is below this limit.
		/// </summary>
		private static int MaxSendAttempts = 3;
		/// <summary>
		/// A claim sets NextSendAttemptOn this many seconds ahead, and a Failed job is not claimed
		/// again before that time.
		/// </summary>
		private static int SendAttemptIntervalInSecond = 60;
		/// <summary>
		/// Seconds the worker sleeps between polls unless StopProcessingEventHandler wakes it early
		/// through _eventEventHandler.
		/// </summary>
		private static int EventHandlerIntervalSecond = 60;
		/// <summary>
		/// Null when no worker is running; StartProcessingEventHandler only creates a thread while
		/// this is null, and StopProcessingEventHandler resets it to null.
		/// </summary>
		public static Thread _threadEventHandler = null;
		/// <summary>
		/// Set to true only by StopProcessingEventHandler; the worker checks it between batches and
		/// after each pass to leave its loop.
		/// </summary>
		static bool _bAbortEventHandlerThread = false;
		/// <summary>
		/// Wakes the worker out of its interval wait; created by StartProcessingEventHandler and
		/// set by StopProcessingEventHandler.
		/// </summary>
		static AutoResetEvent _eventEventHandler = null;
		/// <summary>
		/// Created by StopProcessingEventHandler just before it wakes the worker, and set by the
		/// worker when it leaves its loop so the stop call can stop waiting.
		/// </summary>
		static AutoResetEvent _eventEventHandlerAborted = null;

		/// <summary>
		/// Builds one outbound message per record and creates them all in one Data.Create call. The
		/// recipient specs are split up first, then one query fetches, for every record, the
		/// resolved address fields (as Field_n aliases) and every merge field named in the template
		/// bodies and subject. Active user ids are resolved to "Name &lt;Email&gt;" strings, and
		/// each record's To, CC and BCC, subject and bodies are then assembled from its queried
		/// row. A record whose page render fails is left out and reported in the returned Data
		/// array, keyed by record Id.
		/// </summary>
		public static Error TakeActionSendEmail(Command command, User userLoggedIn, EventHandlerSendEmail action, DatabaseObject[] records)
		{
			try
			{
				string plainTextEmailTemplate = string.Empty;
				// These names serve both as the action properties that SeparateEmailTypeData reads
				// and as the keys under which recipient lists are written onto each message.
				string[] emailAddressField = new string[] { "To", "CC", "BCC" };

				// Validation check
				if (records == null || records.Count() <= 0)
					return new Error(ErrorCode.MissingRequiredFields, new[] { "Record" });

				if (action == null)
					return new Error(ErrorCode.MissingRequiredFields, new[] { "Action" });

				if (string.IsNullOrWhiteSpace(action.To))
					return new Error(ErrorCode.MissingRequiredFields, new[] { "TO" });

				if (action.Template == null || string.IsNullOrWhiteSpace(action.Template.Id))
					return new Error(ErrorCode.MissingRequiredFields, new[] { "Template" });

				// Maps record Id to the caller's own record object, which page rendering receives
				// in place of the queried row; duplicate Ids make ToDictionary throw, and the
				// catch below turns that into an Error.
				var dictRecord = records.ToDictionary(o => o.Id);

				// template is used to merge the data when sending mail inline with other information
				Error error = Data.RetrieveById(command, userLoggedIn, action.Template.Id, "EmailTemplate", DeletedOption.NonDeletedOnly);
				if (!error.Success)
					return error;

				var emailTemplate = error.Data as EmailTemplate;

				// Gives back a JsonObject holding the Field_n alias map, the set of user ids and
				// the per-property type breakdown read on the next lines.
				error = SeparateEmailTypeData(action, emailAddressField);
				if (!error.Success)
					return error;

				JsonObject jsonObject = error.Data as JsonObject;

				var dictFieldJson = jsonObject["Fields"] as Dictionary<string, string>;
				var arrUserIds = jsonObject["Users"] as HashSet<string>;
				var dictFieldsByEmailType = jsonObject["fieldsByEmailType"] as Dictionary<string, Dictionary<EmailType, HashSet<string>>>;

				Generator queryGenerator = new Generator();
				// The query table comes only from the first record, so every record passed in must
				// be of that same object type.
				queryGenerator.AddTable(records[0].ObjType);

				// add recordId and field to where criteria of query
				queryGenerator.AddField("Id");
				SqlDataRecord sqlDataRecord;
				var arrRecords = new List<SqlDataRecord>();
				foreach (string strRecordId in records.Select(o => o.Id))
				{
					sqlDataRecord = new SqlDataRecord(Data.fieldId);
					sqlDataRecord.SetString(0, strRecordId);
					arrRecords.Add(sqlDataRecord);
				}

				// The record ids go in as a table-valued parameter of type StringArray, and the IN
				// criterion below selects from it, so the ids are never placed into the SQL text.
				command.AddParameter("@id", SqlDbType.Structured, "StringArray", arrRecords);
				queryGenerator.AddWhereCriteria(new Criteria("Id", Operator.In, "(SELECT Id FROM @id)"));

				// Each address field path is selected under its Field_n alias, so a row can later
				// be read as record["Field_1"] no matter what path the alias stands for.
				foreach (string strFieldKey in dictFieldJson.Keys)
					queryGenerator.AddField(dictFieldJson[strFieldKey], strFieldKey, true);

				// Render content
				if (emailTemplate.HTMLPage.Name == null && !string.IsNullOrEmpty(emailTemplate.HTMLBody))
				{
					foreach (var strField in JsonObject.ExtractFields(emailTemplate.HTMLBody))
						queryGenerator.AddField(strField);
				}

				if (emailTemplate.PlainTextPage.Name == null && !string.IsNullOrEmpty(emailTemplate.PlainTextBody))
				{
					foreach (var strField in JsonObject.ExtractFields(emailTemplate.PlainTextBody))
						queryGenerator.AddField(strField);
				}

				// Render content
				if (!string.IsNullOrEmpty(emailTemplate.Subject))
				{
					foreach (var strField in JsonObject.ExtractFields(emailTemplate.Subject))
						queryGenerator.AddField(strField);
				}


				// Do Query
				error = Data.Query(command, userLoggedIn, queryGenerator.GenerateSelectQuery(), DeletedOption.NonDeletedOnly);

				if (!error.Success)
					return error;

				var arrRcordData = error.Data as DatabaseObject[];

				// Maps active user ids to display strings, case-insensitively; ids that are
				// unknown or inactive never enter it and are skipped when recipients are built.
				var dictFieldData = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

				if (arrUserIds!=null && arrUserIds.Count >0)
				{
					var arrCommand = new List<Data.DataRecord>();
					foreach (string strUserId in arrUserIds)
					{
						arrCommand.Add(new Data.DataRecord(Data.fieldId, strUserId));
					}

					command.AddParameter("@users", SqlDbType.Structured, "StringArray", arrCommand);
					// Only users with IsActive = 1 are returned, so recipients of type User who
					// are inactive quietly drop out of every list.
					command.CommandText = string.Format(@"Select [Id], [Name], [Email] From [{0}] Where Id in (Select Id From @users) And [IsActive] = 1", "User");
					DataReader reader = command.ExecuteReader();
					try
					{
						while (reader.Read())
						{
							var strRec = reader.GetString(0);
							var strName = reader.GetString(1);
							var strEmail = reader.GetString(2);
							// The last row for an id wins; the value takes the form Name <Email>
							// so it can go straight into a recipient list.
							dictFieldData[strRec] = string.Format("{0} <{1}>", strName, strEmail);
						}
					}
					finally
					{
						reader.Close();
					}
				}
				var arrEmail = new List<OutboundMessage>();
				var lstErrors = new List<Error>();
				foreach (DatabaseObject record in arrRcordData)
				{
					var jsonEmail = new OutboundMessage();
					// The record Id is written onto the message so a sent message can be traced
					// back to the record that triggered it.
					jsonEmail["RecordId"]=record.Id;

					// The sender comes from the action's From if set, otherwise from the
					// template's From, and only if both are empty from the SendMailFrom app
					// setting.
					if (string.IsNullOrEmpty(action.From))
					{
						if (!string.IsNullOrEmpty(emailTemplate["From"] as string))
							jsonEmail.From = emailTemplate["From"] as string;
						else
							jsonEmail.From = ConfigurationManager.AppSettings["SendMailFrom"];
					}
					else
						jsonEmail.From = action.From;

					// Only properties that had a non-empty spec appear in the map, so a missing CC
					// or BCC leaves that message property unset rather than empty.
					foreach (var field in emailAddressField)
					{
						if (dictFieldsByEmailType.ContainsKey(field))
						{
							var dictFieldType = dictFieldsByEmailType[field];
							StringBuilder strBuilder = new StringBuilder();

							// Entries are appended as comma-terminated items in whatever order the
							// type keys come out of the map, for instance the literal emails
							// first, then users, then field values.
							foreach (EmailType eEmailType in dictFieldType.Keys)
							{
								var emailType = eEmailType;

								switch (emailType)
								{
									case EmailType.Email:
										foreach (string strEmail in dictFieldType[emailType].ToArray())
										{
											strBuilder.AppendFormat("{0},", strEmail);
										}
										break;
									case EmailType.User:
										foreach (string strUser in dictFieldType[emailType].ToArray())
										{
											if(dictFieldData.ContainsKey(strUser))
												strBuilder.AppendFormat("{0},", dictFieldData[strUser]);
										}
										break;
									case EmailType.Field:
										foreach (string strField in dictFieldType[emailType].ToArray())
										{
											// For a dotted path such as Owner.Email, only the part
											// before the dot is checked for existence on the row,
											// while the value is then read under the full path; a
											// value that does not pass email validation is skipped
											// without an error.
											if (record.DoesExist(dictFieldJson[strField].Contains('.') ? dictFieldJson[strField].Split('.')[0] : dictFieldJson[strField])
												&& dictFieldJson.ContainsKey(strField) && ValidationHelper.IsValidEmail(record[dictFieldJson[strField]] as string).Success)
											{
												strBuilder.AppendFormat("{0},", record[dictFieldJson[strField]]);
											}
										}
										break;
								}
							}

							// Drops the trailing comma, so "a,b," becomes "a,b"; when nothing
							// qualified, the property is set to an empty string.
							if (strBuilder.Length > 0)
								strBuilder.Remove(strBuilder.Length - 1, 1);

							jsonEmail[field] = strBuilder.ToString();
						}
					}

					

					// Becomes true when either page render fails, and the record's message is then
					// reported as an error instead of being queued.
					var bCheckError = false;
					//render subject
					jsonEmail.Subject = record.GetMergedString(emailTemplate.Subject);

					//Render data body
					if (emailTemplate.HTMLPage != null && !string.IsNullOrEmpty(emailTemplate.HTMLPage.Name))
					{
						// Pages render with the caller's record object taken from dictRecord, not
						// with the queried row.
						error = PageManager.RenderWithRecord(command, userLoggedIn, null, emailTemplate.HTMLPage.Name, dictRecord[record.Id]);
						if (!error.Success)
							bCheckError = true;
						jsonEmail.Subject = (error["Page"] as Page).Label;
						jsonEmail.HtmlBody = error.Data as string;
					}
					else
					{
						jsonEmail.HtmlBody = record.GetMergedString(emailTemplate.HTMLBody);
					}

					if (emailTemplate.PlainTextPage != null && !string.IsNullOrEmpty(emailTemplate.PlainTextPage.Name))
					{
						error = PageManager.RenderWithRecord(command, userLoggedIn, null, emailTemplate.PlainTextPage.Name, dictRecord[record.Id]);

						if (!error.Success)
							bCheckError = true;

						jsonEmail.PlainTextBody = error.Data as string;
					}
					else
					{
						jsonEmail.PlainTextBody = record.GetMergedString(emailTemplate.PlainTextBody);
					}
					// Name is empty on a new message, so every message ends up named "SendEmail:"
					// followed by its record Id.
					jsonEmail.Name = !string.IsNullOrEmpty(jsonEmail.Name) ? jsonEmail.Name : "SendEmail:" + record.Id;

					if(bCheckError)
					{
						// error holds the result of the most recent render call here; its Data is
						// changed to the record Id so callers can group errors by record.
						error.Data = record.Id;
						error.DebugMessage = "[SendEmail]" + error.DebugMessage;
						lstErrors.Add(error);
					}
					else
						arrEmail.Add(jsonEmail);

				}

				// Every message is created in one call; if that fails, its error is returned and
				// the per-record render errors are lost.
				error = Data.Create(command, userLoggedIn, arrEmail.ToArray());
				if (!error.Success)
					return error;

				// On success, Data holds the render errors, and an empty array means every record
				// produced a message.
				error.Data = lstErrors.ToArray();
				return error;
			}
			catch (Exception ex)
			{
				return new Error(ex);
			}
		}


		/// <summary>
		/// Reads a JSON array from each named action property, with entries carrying EmailType and
		/// one of Field, Email or User, and returns three structures as a JsonObject. "Fields" maps
		/// unique aliases Field_1, Field_2 and so on, numbered across all properties, to field
		/// paths; "Users" is the distinct set of user ids; and "fieldsByEmailType" maps each
		/// non-empty property to its Email, User and Field sets. For example,
		/// To=[{Field:"Owner.Email"},{User:"U1"}] and CC=[{Field:"Manager.Email"}] give
		/// Field_1→Owner.Email and Field_2→Manager.Email, Users {U1}, To {Field:{Field_1},
		/// User:{U1}} and CC {Field:{Field_2}}. An EmailType that Enum.Parse cannot read throws out
		/// of this method.
		/// </summary>
		public static Error SeparateEmailTypeData(EventHandlerSendEmail action, string[] actionFields)
		{
			Error error = new Error();

			StringBuilder strBuilderFields = new StringBuilder();
			var mapFieldArray = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
			var mapUserIdArray = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			var mapFieldTypeAndValue = new Dictionary<string, Dictionary<EmailType, HashSet<string>>>(StringComparer.InvariantCultureIgnoreCase);

			// A single counter for all properties keeps each alias unique, which the Add on the
			// field map relies on, since Add throws on a duplicate key.
			var fieldArrayCounter = 1;
			var userArrayCounter = 1;

			foreach (var field in actionFields)
			{
				if (!string.IsNullOrEmpty(action[field] as string))
				{
					var jsonEmail = JsonObject.Deserialize(action[field] as string);

					// All three type sets are created up front, so a later lookup by any type
					// finds a set even when it is empty.
					var mapFieldTypes = new Dictionary<EmailType, HashSet<string>>();
					mapFieldTypes[EmailType.User] = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
					mapFieldTypes[EmailType.Field] = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
					mapFieldTypes[EmailType.Email] = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
					
					// A missing Field, Email or User becomes an empty string, so for example a
					// User entry without a user id adds "" to the user set.
					var arrEmailRecord = ((IEnumerable<dynamic>)jsonEmail).Select(r => new EmailRecord {EmailType = (EmailType) Enum.Parse(typeof(EmailType), r["EmailType"].Value as string),
																										Field = string.IsNullOrEmpty((string)r.Field) ? "" : (string)r.Field,
																										Email = string.IsNullOrEmpty((string)r.Email) ? "" : (string)r.Email,
																										User = string.IsNullOrEmpty((string)r.User) ? "" : (string)r["User"]});
					foreach (var EmailRecord in arrEmailRecord)
					{
						switch (EmailRecord.EmailType)
						{
							case EmailType.User:
								mapUserIdArray.Add(EmailRecord.User);
								mapFieldTypes[EmailRecord.EmailType].Add(EmailRecord.User);
								userArrayCounter++;
								break;
							case EmailType.Field:
								{
									mapFieldArray.Add("Field_" + fieldArrayCounter, EmailRecord.Field);
									mapFieldTypes[EmailRecord.EmailType].Add("Field_" + fieldArrayCounter);
									fieldArrayCounter++;
								}
								break;
							case EmailType.Email:
								mapFieldTypes[EmailRecord.EmailType].Add(EmailRecord.Email);
								break;
						}
					}
					// Properties left empty are skipped entirely, so only properties with a spec
					// get a key here.
					mapFieldTypeAndValue[field] = mapFieldTypes;
				}
			}

			JsonObject jsonObject = new JsonObject();
			jsonObject["Fields"] = mapFieldArray;
			jsonObject["Users"] = mapUserIdArray;
			jsonObject["fieldsByEmailType"] = mapFieldTypeAndValue;

			error.Data = jsonObject;
			return error;
		}

		/// <summary>
		/// Sets fields on each record to values computed in that record's own context. Each value
		/// is an SQL expression selected under its field name as an alias (an empty value becomes
		/// the literal ''), so one query works out every new value for every record. Then one
		/// UPDATE per record writes those computed values back, filtered by that record's Id.
		/// Update failures are gathered per record and returned in Data, while the call itself
		/// still reports success.
		/// </summary>
		public static Error TakeActionUpdateFields(Command command, User userLoggedIn, EventHandlerUpdateField[] fieldsToUpdate, DatabaseObject[] records)
		{			
			try
			{
				var dictFieldData = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
				// Validation check
				if (records == null || records.Length <= 0)
					return new Error(ErrorCode.MissingRequiredFields, new[] {"Record"});

				if (fieldsToUpdate == null || fieldsToUpdate.Length<=0)
					return new Error(ErrorCode.MissingRequiredFields, new[] {"fieldsToUpdate"});

				// Keyed by field name, so two entries for the same field make ToDictionary throw,
				// and the catch below turns that into an Error.
				dictFieldData = fieldsToUpdate.ToDictionary(group => group.Field.Name, group => group.Value);
				var lstFields=dictFieldData.Keys.ToArray();
				
				Generator queryGenerator = new Generator();
				var objName = records[0].ObjType;
				var strWhere = string.Empty;
				queryGenerator.AddTable(objName);
				queryGenerator.AddField("Id");

				foreach (string strField in dictFieldData.Keys)
				{
					if (string.IsNullOrEmpty(strField))
						return new Error(ErrorCode.MissingRequiredFields, new[] { "Field" });

					// The field is built from the expression and the field name as its alias, so
					// the query row holds the new value under the field's own name.
					var field = new Field(string.IsNullOrEmpty(dictFieldData[strField]) ? "''" : dictFieldData[strField], strField);
					queryGenerator.AddField(field);

				}

				// add recordId and field to where criteria of query
				SqlDataRecord sqlDataRecord;
				var arrRecords = new List<SqlDataRecord>();
				foreach (string strRecordId in records.Select(o => o.Id))
				{
					sqlDataRecord = new SqlDataRecord(Data.fieldId);
					sqlDataRecord.SetString(0, strRecordId);
					arrRecords.Add(sqlDataRecord);
				}

				// The same command is reused for the updates below, so this @id parameter is still
				// attached when each UPDATE runs.
				command.AddParameter("@id", SqlDbType.Structured, "StringArray", arrRecords);
				
				queryGenerator.AddWhereCriteria(new Criteria("Id", Operator.In, "(SELECT Id FROM @id)"));

				var selectQuery = queryGenerator.GenerateSelectQuery();
				Error error = Data.Query(command, userLoggedIn, selectQuery, DeletedOption.NonDeletedOnly);

				if (!error.Success)
					return error;

				var arrDbObject = error.Data as DatabaseObject[];

				var errors = new List<Error>();

				foreach (var recordData in arrDbObject)
				{
					queryGenerator = new Generator();
					queryGenerator.AddTable(objName);

					foreach (string strField in dictFieldData.Keys)
						queryGenerator.AddField(recordData[strField], strField);
					// The update is of this record only.
					queryGenerator.AddWhereCriteria(new Criteria("Id", Operator.Equals, queryGenerator.GetStringValue(recordData.Id)));

					selectQuery = queryGenerator.GenerateUpdateQuery();

					command.CommandText = selectQuery;

					// Each update is run as a reader and read as objects of the first record's
					// type; a failed read is recorded with the record Id in Data and the loop
					// moves on.
					DataReader reader = command.ExecuteReader();
					try
					{
						error = Data.Reader2Object(Identity.SystemUser, reader, records[0].ObjType);
						if (!error.Success)
						{
							error.Data = recordData.Id;
							error.DebugMessage = "[UpdateFields]" + error.DebugMessage;
							errors.Add(error);
						}
					}
					finally
					{
						reader.Close();
					}

				}

				// Success is returned even when some updates failed, so callers must look through
				// the returned error array.
				return Error.SuccessWithData(errors.ToArray());
			}
			catch (Exception ex)
			{
				return new Error(ex);
			}
		}





		/// <summary>
		/// Creates one record of another object for each triggering record that still exists. The
		/// Fields JSON maps target field names to SQL expressions, which are evaluated against the
		/// triggering records in one query; the computed columns are then copied onto new records.
		/// Every required field of the target, other than default fields, though always including
		/// Name, must be mapped, or nothing at all is created. A row whose computed Name is empty
		/// is reported instead of created.
		/// </summary>
		public static Error TakeActionCreateRecord(Command command, User userLoggedIn, EventHandlerCreateRecord recordToCreated, DatabaseObject[] records)
		{
			try
			{
				// Validation check
				if (recordToCreated == null)
					return new Error(ErrorCode.MissingRequiredFields, new[] { "RecordToCreated" });

				if (string.IsNullOrEmpty(recordToCreated.Fields))
					return new Error(ErrorCode.MissingRequiredFields, new[] { "Fields" });

				if (recordToCreated.ObjectName == null || string.IsNullOrEmpty(recordToCreated.ObjectName.Name))
					return new Error(ErrorCode.MissingRequiredFields, new[] { "ObjectName" });

				// A target object with the same name as the triggering object, compared
				// case-insensitively, is refused with OperationNotSupported.
				if (recordToCreated.ObjectName.Name.Equals(records[0].ObjType, StringComparison.InvariantCultureIgnoreCase))
					return new Error(ErrorCode.OperationNotSupported);
				
				var error = Metadata.GetObjectFields(command, userLoggedIn, recordToCreated.ObjectName.Name, DeletedOption.NonDeletedOnly);
				
				if (!error.Success)
					return error;

				var objFields = error.Data as Dictionary<string, FieldDef>;
				//Get all required fields
				var requiredFields = objFields.Where(o => o.Value.IsRequired == true && (!DatabaseGenerator.DefaultFields.ContainsKey(o.Key)||  o.Key.Equals("Name", StringComparison.InvariantCultureIgnoreCase))).Select(k => k.Key).ToArray();

				var jsonFields = JsonObject.Deserialize(recordToCreated["Fields"] as string);
				// Every entry must carry Field and Value; the Value is turned into a string and
				// used as an SQL expression, and a duplicate Field makes ToDictionary throw.
				var dictFieldData = ((IEnumerable)jsonFields).Cast<dynamic>().ToDictionary(group =>(string)group["Field"], group =>group["Value"].ToString());

				//Check all required fields are exist

				var errorlist = new List<string>();
				Generator queryGenerator = new Generator();
				queryGenerator.AddTable(records[0].ObjType);
				queryGenerator.AddField("Id");
				// Lists every required field missing from the mapping, so that all of them are
				// reported together in a single error.
				foreach (var field in requiredFields)
				{
					if(!dictFieldData.ContainsKey(field))
						errorlist.Add(field);
				}
				if (errorlist.Count > 0)
					return new Error(ErrorCode.MissingRequiredFields, errorlist.ToArray());
				
				//Generate Query
				if (dictFieldData.Count > 0)
				{
					// Each expression is selected under its target field name, so the row's column
					// names line up with the new record's fields.
					foreach (var kv in dictFieldData)
						queryGenerator.AddField(kv.Value, kv.Key, true);
				}

				// add recordId and field to where criteria of query
				SqlDataRecord sqlDataRecord;
				var arrRecords = new List<SqlDataRecord>();
				foreach (string strRecordId in records.Select(o => o.Id))
				{
					sqlDataRecord = new SqlDataRecord(Data.fieldId);
					sqlDataRecord.SetString(0, strRecordId);
					arrRecords.Add(sqlDataRecord);
				}

				command.AddParameter("@id", SqlDbType.Structured, "StringArray", arrRecords);

				queryGenerator.AddWhereCriteria(new Criteria("Id", Operator.In, "(SELECT Id FROM @id)"));

				var selectQuery = queryGenerator.GenerateSelectQuery();
				error = Data.Query(command, userLoggedIn, selectQuery, DeletedOption.NonDeletedOnly);

				if (!error.Success)
					return error;

				var lstRecordToSave = error.Data as JsonObject[];

				var lstErrors = new List<Error>();

				var lstNewRecord = new List<DatabaseObject>();
				foreach (var jsonRecord in lstRecordToSave)
				{
					error = new Error();
					var recNew = new DatabaseObject(recordToCreated.ObjectName.Name);
					//Update Value
					foreach(var value in dictFieldData)
						recNew[value.Key] = jsonRecord[value.Key];

					if (string.IsNullOrEmpty(recNew["Name"] as string))
					{
						error = new Error(ErrorCode.MissingRequiredFields, new[] { "Name" });
					}					
					// Data is set to the source record's Id whether or not the row passed, so a
					// reported error names the triggering record.
					error.Data = jsonRecord["Id"];
					if (!error.Success)
					{
						error.DebugMessage = "[CreateRecord]" + error.DebugMessage;
						lstErrors.Add(error);
					}
					if (error.Success)
						lstNewRecord.Add(recNew);
				}

				// All new records go in one create call; if it fails, its error is returned and
				// the per-row errors are dropped.
				error = Data.Create(command, userLoggedIn, lstNewRecord.ToArray());
				if (!error.Success)
					return error;
				

				error.Data = lstErrors.ToArray();
				return error;
			}
			catch (Exception ex)
			{
				return new Error(ex);
			}
		}

		/// <summary>
		/// Entry point after a database action on records of one object. It loads the active
		/// handlers for the object and action, keeps those whose condition matches at least one
		/// record, and for each matched handler's schedulers either runs the actions at once
		/// ("Immediate") or queues dated jobs. FirstCreateOrUpdate handlers fire only once per
		/// record, guarded by their ProcessedAlreadyMatchedOnce logs. Failures of immediate actions
		/// are written as logs rather than returned; the return value is the log upsert result, or
		/// success.
		/// </summary>
		public static Error FireEventHandlerAction(Command command, User userLoggedIn,
		                                           DatabaseAction databaseAction, DatabaseObject[] records)
		{
			if (records == null || records.Length <= 0)
				return new Error(ErrorCode.MissingRequiredFields, new[] { "Record" });

			Error error = GetEventHandlerByDatabaseAction(command, userLoggedIn, records[0].ObjType, databaseAction);

			if (!error.Success)
				return error;

			var arrEventHandler = error.Data as EventHandler[];
			//Get Matched Criteria

			if (arrEventHandler != null && arrEventHandler.Length <= 0)
			{
				return Error.Successful;
			}

			error = GetMatchedCriteriaDict(command, userLoggedIn, arrEventHandler, records);

			if (!error.Success)
				return error;

			var matchedDict = error.Data as Dictionary<EventHandler, DatabaseObject[]>;

			//Check count matched
			if(matchedDict.Count  <=0)
				return Error.Successful;

			// Log Count For First Create Or Update
			Dictionary<string, DatabaseObject[]> dictLogCountByRecordId = null;
			//Get All FirstCreateOrUpdate
			var arrFCreateOrUpdate = matchedDict.Keys.Where(o => o.Action == EventHandlerActionType.FirstCreateOrUpdate).ToArray();
			// On an update, the records matched by FirstCreateOrUpdate handlers are checked
			// against existing EventHandlerLog rows with status ProcessedAlreadyMatchedOnce,
			// grouped by RecordId.
			if (arrFCreateOrUpdate.Count() > 0 && databaseAction == DatabaseAction.Update)
			{
				var records1 = new List<DatabaseObject>();
				foreach (var eventHandler in arrFCreateOrUpdate)
				{
					records1.AddRange(matchedDict[eventHandler]);
				}

				error = Data.RetrieveWithMap(command, userLoggedIn, records1.Select(o=>o.Id), "Id", "Status = 'ProcessedAlreadyMatchedOnce' And RecordId ", "EventHandlerLog", "RecordId");
				if (!error.Success)
					return error;

				dictLogCountByRecordId = error["MapData"] as Dictionary<string, DatabaseObject[]>;
				
			}

			//Get Event Handler Scheduler by event handler id
			var lstLog = new List<EventHandlerLog>();
			var lstActionJob = new List<EventHandlerActionJobs>();
			// The custom comparer decides which schedulers count as the same key, and adding an
			// equal scheduler twice would throw.
			var matchedSchedulerDict = new Dictionary<EventHandlerScheduler, DatabaseObject[]>(new EventHandlerScheduler.EqualityComparer());
			foreach (var eventHandler in matchedDict.Keys)
			{
				error = GetEventHandlerScheduler(command, userLoggedIn, eventHandler.Id);

				if (!error.Success)
					return error;

				var arrScheduler = error.Data as EventHandlerScheduler[];
				var recordData = matchedDict[eventHandler];

				//IF Event Is FirstCreateOrUpdate And The Database Action Is Save THen
				//Remove Already Exists ID
				if (eventHandler.Action == EventHandlerActionType.FirstCreateOrUpdate && databaseAction == DatabaseAction.Update)
				{
					//Query Count By Record Id
					//If Id Not Exist Then Log It.
					recordData = recordData.Where(o => dictLogCountByRecordId[o.Id].Length == 0).ToArray();
				}

				if (arrScheduler != null && arrScheduler.Length > 0)
				{
					foreach (var scheduler in arrScheduler)
					{
						// When filtering has removed every record, the scheduler produces neither
						// a log nor a job nor an immediate run.
						if (recordData.Length > 0)
						{
							//Log Only For First Create Or Update
							if (eventHandler.Action == EventHandlerActionType.FirstCreateOrUpdate)
							{
								// These logs are created with status ProcessedAlreadyMatchedOnce,
								// which is exactly what the lookup above finds the next time the
								// record is updated.
								lstLog.AddRange(GetEventHandlerLogList(command, userLoggedIn, scheduler, eventHandler.Action, recordData));
							}

							// "Immediate" is matched case-insensitively; any other ScheduleOn
							// value is treated as an expression giving each record's run time.
							if(scheduler.ScheduleOn.Equals("Immediate", StringComparison.InvariantCultureIgnoreCase))
							{
								matchedSchedulerDict.Add(scheduler, recordData);
							}
							else
							{
								// CreateEventHandlerActionScheduled returns null on empty input or
								// a failed query, which is replaced here by an empty array.
								lstActionJob.AddRange(CreateEventHandlerActionScheduled(command, userLoggedIn, scheduler, recordData) ?? new EventHandlerActionJobs[0]);
							}
							
						}
					}
				}
			}

			//Create Event Handler Scheduler To Fire
			if (lstActionJob.Count >0)
			{
				// Queued jobs are saved before any immediate action runs, and a save failure
				// returns before those actions start.
				error = Data.Create(command, userLoggedIn, lstActionJob.ToArray());
				if (!error.Success)
					return error;
			}


			//For Each Scheduler
			if (matchedSchedulerDict.Count >0)
			{
				foreach (var eventHandlerScheduler in matchedSchedulerDict.Keys)
				{
					error = EventHandlerTakeAction(command, userLoggedIn, eventHandlerScheduler.Id, matchedSchedulerDict[eventHandlerScheduler]);
					
					//Log
					//For Action Not Event Handle First
					if (eventHandlerScheduler.EventHandler.Action != EventHandlerActionType.FirstCreateOrUpdate && !error.Success)
					{
						var lstError = error.Data as Error[];

						// Errors are grouped by the record Id held in Data, and each record's
						// debug messages are joined with commas into one log.
						var dictErrorByRecordId =lstError.GroupBy(o => o.Data as string).ToDictionary(key => key.Key, group => group.ToArray());

						
						lstLog.AddRange(dictErrorByRecordId.Keys.Cast<string>().Select(strRecordId => new EventHandlerLog
						{
							Name = "EventHandlerScheduler:" + strRecordId,
							EventHandlerScheduler = eventHandlerScheduler,
							ObjectName = new ObjectDef()  {Name =  records[0].ObjType},
							RecordId = strRecordId,
							Log = string.Join(",", dictErrorByRecordId[strRecordId].Select(o => o.DebugMessage).ToArray()),
							Status = EventHandlerStatus.Failed
						}));
					}
				}
			}
			
			//Save Log
			if (lstLog.Count > 0)
			{
				// Upsert lets these log rows be written in one call, and its result becomes the
				// method's result.
				return Data.Upsert(command, userLoggedIn, lstLog.ToArray());
			}

			return Error.Successful;
		}

		/// <summary>
		/// Updates EventHandlerLog rows from a finished batch, using its own command as the system
		/// user. The input must be an Error whose Data is an Error[] and whose
		/// "dictOnEventHandlerActionId" item maps action ids to their pending logs; any other input
		/// does nothing. A failed entry appends its debug message to every log of every action id;
		/// a successful one carries nested per-batch Error[] arrays whose record Ids select the
		/// logs to rewrite. The upsert result is not checked.
		/// </summary>
		public static void ProcessToUpdateLog(object dataToBeProcess)
		{
			using (var command = Data.GetCommand(Identity.SystemUser, "EventHandler", "EventHandlerLog", false))
			{
				var userLoggedIn = Identity.SystemUser;
			
				if (dataToBeProcess is Error)
				{
					var lstLog = new List<EventHandlerLog>();

					Error error = dataToBeProcess as Error;
					var arrError = error.Data as Error[];

					var dictOnEventHandlerActionId = error["dictOnEventHandlerActionId"] as Dictionary<string, EventHandlerLog[]>;
					
					foreach (Error errorObject in arrError)
					{
						foreach (var strEventHandlerActionId in dictOnEventHandlerActionId.Keys)
						{
							if (!errorObject.Success)
							{
								lstLog.AddRange(dictOnEventHandlerActionId[strEventHandlerActionId].Select(o =>
									{
										o.Log += errorObject.DebugMessage;
										// FirstCreateOrUpdate logs keep
										// ProcessedAlreadyMatchedOnce even on failure, so the
										// handler still counts as fired for that record.
										o.Status = o.EventHandlerScheduler.EventHandler.Action == EventHandlerActionType.FirstCreateOrUpdate
																		? EventHandlerStatus.ProcessedAlreadyMatchedOnce : EventHandlerStatus.Failed;
										return o;
									}).ToList());
							}
							else
							{
								var dictOnRecordId =
									dictOnEventHandlerActionId[strEventHandlerActionId].ToDictionary(o => o.RecordId);

								var lstAllBatchError = new List<Error>();
								//Each field error
								var arrFieldError = (Error[])errorObject.Data;
								//Each Batch Error

								foreach (var e in arrFieldError)
								{
									lstAllBatchError.AddRange(e.Data as Error[]);
								}

								var dictErrorByRecordId =
								lstAllBatchError.GroupBy(o => o.Data as string).ToDictionary(r => r.Key, group => group.ToArray());

								foreach (var strRecordId in dictErrorByRecordId.Keys)
								{
									// Every record Id in the errors must have a log under this
									// action id, or the dictionary lookup throws.
									var eventHandlerLog = dictOnRecordId[strRecordId];
									// The separator carries the scheduler id and action, so
									// messages m1 and m2 for scheduler S1 on Update read "m1,[S1]
									// [Update] m2", and the first message has no prefix.
									eventHandlerLog.Log =
										string.Join("," + "[" + eventHandlerLog.EventHandlerScheduler.Id + "] " + "[" + eventHandlerLog.EventHandlerScheduler.EventHandler.Action.ToString() + "] " , dictErrorByRecordId[strRecordId].Select(o => o.DebugMessage).ToList());

									// FirstCreateOrUpdate logs keep their status; other logs
									// become Failed if any grouped error failed, and Success
									// otherwise.
									if (eventHandlerLog.EventHandlerScheduler.EventHandler.Action != EventHandlerActionType.FirstCreateOrUpdate)
									{
										if (dictErrorByRecordId[strRecordId].Where(o => !o.Success).Count() > 0)
											eventHandlerLog.Status = EventHandlerStatus.Failed;
										else
										{
											eventHandlerLog.Status = EventHandlerStatus.Success;
										}
									}
									
									lstLog.Add(eventHandlerLog);
								}

							}
						}
					}
				
					Data.Upsert(command, userLoggedIn, lstLog.ToArray());
				}
			}
		}

		//EventHandler_Group
		//Clear EventHandlerList By Object And DB Action Name From Cache
		public static void ClearEventHandlerByDatabaseAction(Command command, User userLoggedIn, string strObjectName, DatabaseAction databaseAction)
		{
			// Removes the cached handler list for this user, object and action, so the next
			// GetEventHandlerByDatabaseAction reloads it from the database.
			var strCachedKey = Cache.GetObjectEventHandlerKey(userLoggedIn, strObjectName, databaseAction);
			Cache.Clear(strCachedKey);
		}
		//Get EventHandlerList By Object And DB Action And Store To Cache
		public static Error GetEventHandlerByDatabaseAction(Command command, User userLoggedIn, string strObjectName, DatabaseAction databaseAction)
		{
			try
			{
				// Reads from the cache first and queries only on a miss; the result, even an empty
				// array, is then stored under the same key.
				var strCachedKey = Cache.GetObjectEventHandlerKey(userLoggedIn, strObjectName, databaseAction);

				EventHandler[] cachedEventHandlerList = Cache.Get(strCachedKey) as EventHandler[];

				if (cachedEventHandlerList == null)
				{
					//Get EventHandlerList
					string sqlWhere = null;
					// Create and Update also select FirstCreateOrUpdate and EveryCreateOrUpdate
					// handlers, while Delete, Undelete and Erase match only their own action name.
					switch (databaseAction)
					{
						case DatabaseAction.Create:
							sqlWhere = "Action in ('Create','FirstCreateOrUpdate','EveryCreateOrUpdate')";
							break;
						case DatabaseAction.Update:
							sqlWhere = "Action in ('Update','FirstCreateOrUpdate','EveryCreateOrUpdate')";
							break;
						case DatabaseAction.Delete:
							sqlWhere = "Action = 'Delete'";
							break;
						case DatabaseAction.Undelete:
							sqlWhere = "Action = 'Undelete'";
							break;
						case DatabaseAction.Erase:
							sqlWhere = "Action = 'Erase'";
							break;
					}

					// The object name is placed inside a quoted SQL literal, so any single quote
					// in it is doubled first.
					var error = Data.Query(command, 
                                           userLoggedIn,
                                           string.Format("SELECT Id, Name, ObjectName, Action, IsActive, [Condition] FROM [{0}] WHERE ObjectName = '{1}' AND IsActive = 1 AND {2}",
                                                         "EventHandler", (strObjectName ?? string.Empty).Replace("'", "''"), sqlWhere), -1, -1, DeletedOption.NonDeletedOnly);

					if (!error.Success)
						return error;

					cachedEventHandlerList = error.Data as EventHandler[];

					//Store To Cache
					Cache.Set(strCachedKey, cachedEventHandlerList);
				}

				return Error.SuccessWithData(cachedEventHandlerList);

			}
			catch (Exception ex)
			{
				return new Error(ex);
			}
		}

		// EventHandlerActionQueue_Group (Get Event Handler Queue By EventHandlerId)
		//Clear Event Handler Queue List By EventHandle Id
		public static void ClearEventHandlerScheduler(Command command, User userLoggedIn, string strEventHandlerId)
		{
			var strCachedKey = Cache.GetEventHandlerActionKey(userLoggedIn, strEventHandlerId);
			Cache.Clear(strCachedKey);
		}

		public static Error GetEventHandlerScheduler(Command command, User userLoggedIn, string strEventHandlerId)
		{
			try
			{
				// Cached per user and handler id, and emptied through ClearEventHandlerScheduler.
				var strCachedKey = Cache.GetEventHandlerActionKey(userLoggedIn, strEventHandlerId);

				EventHandlerScheduler[] cachedEventHandlerSchedulerList = Cache.Get(strCachedKey) as EventHandlerScheduler[];

				if (cachedEventHandlerSchedulerList == null)
				{
					// The embedded EventHandler columns are selected because callers read the
					// scheduler's EventHandler.Action.
					var error = Data.Query(command,
										   userLoggedIn,
										   string.Format("SELECT Id, Name, EventHandler.Id, EventHandler.Name, EventHandler.ObjectName, EventHandler.Action, EventHandler.IsActive, EventHandler.Condition, ScheduleOn FROM [{0}] WHERE EventHandler = '{1}' ",
														 "EventHandlerScheduler", (strEventHandlerId ?? string.Empty).Replace("'", "''")), DeletedOption.NonDeletedOnly);

					if (!error.Success)
						return error;

					cachedEventHandlerSchedulerList = error.Data as EventHandlerScheduler[];

					//Store To Cache
					Cache.Set(strCachedKey, cachedEventHandlerSchedulerList);
				}

				return Error.SuccessWithData(cachedEventHandlerSchedulerList);

			}
			catch (Exception ex)
			{
				return new Error(ex);
			}
		}

		// EventHandlerActionObject_Group (Get Event Handler By EventHandlerActionId)
		//Clear Event Handler Object By EventHandle Action Id
		public static void ClearActionsByEventHandlerActionId(Command command, User userLoggedIn, string strEventHandlerActionId)
		{
			var strCachedKey = Cache.GetActionsOfEventHandlerActionKey(userLoggedIn, strEventHandlerActionId);
			Cache.Clear(strCachedKey);
		}

		/// <summary>
		/// Builds a map from task type to the scheduler's action rows and caches it per user and
		/// scheduler id. A type appears in the map only when it has at least one row, so
		/// EventHandlerTakeAction runs just the types that are present. Any failed lookup returns
		/// before the cache is set.
		/// </summary>
		public static Error GetActionsByEventHandlerSchedulerId(Command command, User userLoggedIn, string strEventHandlerActionId)
		{
			try
			{
				var strCachedKey = Cache.GetActionsOfEventHandlerActionKey(userLoggedIn, strEventHandlerActionId);

				var cachedEventHandlerObjectList = Cache.Get(strCachedKey) as Dictionary<EventHandlerTaskType, object>;

				if (cachedEventHandlerObjectList == null)
				{
					cachedEventHandlerObjectList = new Dictionary<EventHandlerTaskType, object>();
					var error = Data.RetrieveRecordsByField(command, userLoggedIn, "*", "EventHandlerSendEmail", "EventHandlerScheduler",
															strEventHandlerActionId, DeletedOption.NonDeletedOnly);
					
					if (!error.Success)
						return error;

					if((error.Data as EventHandlerSendEmail[]).Length > 0)
						cachedEventHandlerObjectList.Add(EventHandlerTaskType.SendEmail, error.Data as EventHandlerSendEmail[]);

					// Update-field rows are loaded with Field.Id and Field.Name, because
					// TakeActionUpdateFields keys its values by Field.Name.
					error = Data.Query(command, userLoggedIn,
											 string.Format("Select EventHandlerScheduler, Field.Id, Field.Name, Value FROM [{0}] WHERE EventHandlerScheduler = '{1}'", "EventHandlerUpdateField",
														   (strEventHandlerActionId ?? string.Empty).Replace("'", "''")), -1, -1, DeletedOption.NonDeletedOnly);
					if (!error.Success)
						return error;

					if((error.Data as EventHandlerUpdateField[]).Length > 0)
						cachedEventHandlerObjectList.Add(EventHandlerTaskType.UpdateFields, error.Data as EventHandlerUpdateField[]);

					error = Data.RetrieveRecordsByField(command, userLoggedIn, "*", "EventHandlerCreateRecord", "EventHandlerScheduler", strEventHandlerActionId, DeletedOption.NonDeletedOnly);

					if (!error.Success)
						return error;

					if ((error.Data as EventHandlerCreateRecord[]).Length > 0)
						cachedEventHandlerObjectList.Add(EventHandlerTaskType.CreateRecord, error.Data as EventHandlerCreateRecord[]);

					//Store To Cache
					Cache.Set(strCachedKey, cachedEventHandlerObjectList);
				}

				return Error.SuccessWithData(cachedEventHandlerObjectList);

			}
			catch (Exception ex)
			{
				return new Error(ex);
			}
		}

		/// <summary>
		/// Tests every handler's condition against the records in one query: each condition is
		/// selected as a column named by the handler Id, and an empty condition becomes the
		/// constant 1, which matches every record. A record matches a handler when that column
		/// converts to a non-zero integer; a null converts to 0 and so does not match. For example,
		/// a row with H1=1 and H2=0 matches only H1. The result maps each handler with at least one
		/// match to the caller's original record objects.
		/// </summary>
		private static Error GetMatchedCriteriaDict(Command command, User userLoggedIn, IEnumerable<EventHandler> listEventHandlers, DatabaseObject[] records)
		{
			try
			{
				
				if (listEventHandlers == null || (listEventHandlers.Count() <= 0))
					return new Error(ErrorCode.MissingRequiredFields, new[] { "EventHandler" });

				
				var queryGenerator = new Generator();
				queryGenerator.AddTable(records[0].ObjType);
				
				// add recordId and field to where criteria of query
				SqlDataRecord sqlDataRecord;
				var arrRecords = new List<SqlDataRecord>();
				foreach (string strRecordId in records.Select(o => o.Id).ToArray())
				{
					sqlDataRecord = new SqlDataRecord(Data.fieldId);
					sqlDataRecord.SetString(0, strRecordId);
					arrRecords.Add(sqlDataRecord);
				}

				command.AddParameter("@id", SqlDbType.Structured, "StringArray", arrRecords);
            
				queryGenerator.AddWhereCriteria(new Criteria("Id", Operator.In, "(SELECT Id FROM @id)"));
				
				queryGenerator.AddField("Id");
				foreach (EventHandler eventHandler in listEventHandlers)
				{
					if (string.IsNullOrWhiteSpace(eventHandler.Condition))
						queryGenerator.AddField("1", eventHandler.Id, true);
					else
						queryGenerator.AddField(eventHandler.Condition, eventHandler.Id, true);

				}

				Error error = Data.Query(command, userLoggedIn, queryGenerator.GenerateSelectQuery(), -1, -1, DeletedOption.NonDeletedOnly);

				if (!error.Success)
					return error;

				var arrInputData = error.Data as DatabaseObject[];
                          
				//Create Dic For O(1) Reading
				var dictRecords =
				   records.ToDictionary(o => o.Id);

				var mapDataToEventHandler = new Dictionary<EventHandler, DatabaseObject[]>(new EventHandler.EqualityComparer());

				foreach (EventHandler eventHandler in listEventHandlers)
				{
					// Only records still present and not deleted appear in the query result, so a
					// record that is gone matches nothing.
					var matchedRecords = arrInputData.Where(o => Convert.ToInt32(o[eventHandler.Id]) != 0)
						.Select(o => dictRecords[o.Id]).ToArray();

					if (matchedRecords.Length > 0)
						mapDataToEventHandler.Add(eventHandler, matchedRecords);
				}


				return Error.SuccessWithData(mapDataToEventHandler);
			}
			catch (Exception ex)
			{
				return new Error(ex);
			}
		}

		// EventHandlerActionObject Childs Add, DoAction 

		// Do Action on data
		public static Error EventHandlerTakeAction(Command command, User userLoggedIn, 
												   string eventHandlerSchedulerId, DatabaseObject[] records)
		{
			var lstErrors = new List<Error>();

			// With an empty scheduler id, each record gets a MissingRequiredFields error; with
			// zero records nothing is collected at all, so the call reports success.
			if (!string.IsNullOrEmpty(eventHandlerSchedulerId) && records.Count() > 0)
			{
				Error error = GetActionsByEventHandlerSchedulerId(command, userLoggedIn, eventHandlerSchedulerId);
				if (error.Success)
				{
					var eventHandlerObjectList = error.Data as Dictionary<EventHandlerTaskType, object>;
					var takeActionError = default(Error);

					foreach (EventHandlerTaskType strEventHandlerObject in eventHandlerObjectList.Keys)
					{
						switch (strEventHandlerObject)
						{
							case EventHandlerTaskType.SendEmail:
							{
								var emailData = eventHandlerObjectList[strEventHandlerObject] as EventHandlerSendEmail[];
								foreach (var sendEmail in emailData)
								{
									takeActionError = TakeActionSendEmail(command, userLoggedIn, sendEmail, records);

									//Not Success but still have data
									if (!takeActionError.Success)
									{
										takeActionError.DebugMessage = "[SendEmail]" + takeActionError.DebugMessage;
										// AddRange runs the Select at once, so each error copies
										// the debug message of the action that just failed.
										lstErrors.AddRange(records.Select(record => new Error {Data = record.Id, Success = false, DebugMessage = takeActionError.DebugMessage}));
									}
                                    if (takeActionError.Data != null)
                                        lstErrors.AddRange(takeActionError.Data as Error[]);
								}
								break;
							}
							case EventHandlerTaskType.UpdateFields:
							{
								var updateFields = eventHandlerObjectList[strEventHandlerObject] as EventHandlerUpdateField[];
								// Update-field rows are passed as a single set, so all of a
								// scheduler's field updates run as one select and one update per
								// record.
								takeActionError = TakeActionUpdateFields(command, userLoggedIn, updateFields, records);
								//Not Success but still have data
								if (!takeActionError.Success)
								{
									takeActionError.DebugMessage = "[UpdateFields]" + takeActionError.DebugMessage;
									lstErrors.AddRange(records.Select(record => new Error { Data = record.Id, Success = false, DebugMessage = takeActionError.DebugMessage }));
								}
                                if (takeActionError.Data != null)
                                    lstErrors.AddRange(takeActionError.Data as Error[]);
								break;
							}
							case EventHandlerTaskType.CreateRecord:
							{
								var createRecordData = eventHandlerObjectList[strEventHandlerObject] as EventHandlerCreateRecord[];
								foreach (var createRecord in createRecordData)
								{
									takeActionError = TakeActionCreateRecord(command, userLoggedIn, createRecord, records);
									//Not Success But Still Have Data
									if (!takeActionError.Success)
									{
										takeActionError.DebugMessage = "[CreateRecord]" + takeActionError.DebugMessage;
										lstErrors.AddRange(records.Select(record => new Error { Data = record.Id, Success = false, DebugMessage = takeActionError.DebugMessage }));
									}
                                    if (takeActionError.Data != null)
                                        lstErrors.AddRange(takeActionError.Data as Error[]);
								}
								break;
							}
						}
					}
				}
				
				else
				{
					// When the action lookup fails, every record gets that lookup's debug message.
					lstErrors.AddRange(records.Select(record => new Error {Data = record.Id, Success = false, DebugMessage = error.DebugMessage}));
				}
			}
			else
			{
				Error error = new Error (ErrorCode.MissingRequiredFields);
				lstErrors.AddRange(records.Select(record => new Error { Data = record.Id, Success = false, DebugMessage = error.DebugMessage }));
			}
			// Callers read Data as Error[] only when Success is false, and in this case that array
			// is never empty.
			return lstErrors.Count == 0
			       ? Error.Successful
			       : new Error(ErrorCode.MultipleErrors) {Data = lstErrors.ToArray()};
            
		}

		/// <summary>
		/// Finds the queued jobs whose EventHandlerScheduler is one of the given record ids and
		/// deletes them, stopping at the first failure.
		/// </summary>
		public static Error DeleteScheduleLogByEventHandlerSchedule(Command command, User userLoggedIn, DatabaseObject[] arrRecords)
		{
			//actionScheduler or Scheduler id match
			Error error = Data.RetrieveWithMap(command, userLoggedIn, arrRecords.Select(o => o.Id), "Id, Name",
												 "EventHandlerScheduler ", "EventHandlerActionJobs", "");
			if (!error.Success)
				return error;

			var arrActionScheduler = error.Data as EventHandlerActionJobs[];
			if (arrActionScheduler.Length > 0)
			{
				error = Data.Delete(command, userLoggedIn, arrActionScheduler);

				if (!error.Success)
					return error;
			}
			return Error.Successful;
		}

		/// <summary>
		/// Deletes queued jobs for the given record ids unless their action is Create or
		/// FirstCreateOrUpdate; jobs of those two actions are kept.
		/// </summary>
		public static Error DeleteScheduleLogByRecord(Command command, User userLoggedIn, DatabaseObject[] arrRecords)
		{
				Error error = Data.RetrieveWithMap(command, userLoggedIn, arrRecords.Select(o =>  o.Id), "Id, Name, Action",
												 "Action NOT IN('Create', 'FirstCreateOrUpdate') AND RecordId ", "EventHandlerActionJobs", "");
			if (!error.Success)
				return error;

			var arrActionScheduler = error.Data as EventHandlerActionJobs[];
			if (arrActionScheduler.Length > 0)
			{
				error = Data.Delete(command, userLoggedIn, arrActionScheduler);

				if (!error.Success)
					return error;
			}
			return Error.Successful;
		}

		/// <summary>
		/// Builds one unsaved log per record, named "EventHandlerScheduler:" plus the record Id;
		/// FirstCreateOrUpdate logs start as ProcessedAlreadyMatchedOnce and the rest as Pending.
		/// </summary>
		public static EventHandlerLog[] GetEventHandlerLogList(Command command, User userLoggedIn, 
				EventHandlerScheduler eventHandlerScheduler, EventHandlerActionType eventHandlerActionType, DatabaseObject[] records, string strDebugLog="")
		{
			var lstPendingLog = new List<EventHandlerLog>();

			lstPendingLog.AddRange(records.Select(record => new EventHandlerLog
			{
				Name = "EventHandlerScheduler:" + record.Id,
				EventHandlerScheduler = eventHandlerScheduler,
				ObjectName = new ObjectDef() { Name = record.ObjType },
				RecordId = record.Id,
				Log = strDebugLog,
				Status = eventHandlerActionType == EventHandlerActionType.FirstCreateOrUpdate  ? EventHandlerStatus.ProcessedAlreadyMatchedOnce : EventHandlerStatus.Pending
			}));
			return lstPendingLog.ToArray();
		}

		
		/// <summary>
		/// Evaluates the scheduler's ScheduleOn expression for each record and turns every result
		/// that parses as a date into a Pending job set to run at that time. The jobs are returned
		/// unsaved; null comes back on empty input or a failed query.
		/// </summary>
		public static EventHandlerActionJobs[] CreateEventHandlerActionScheduled(Command command, User userLoggedIn,
								 EventHandlerScheduler eventHandlerScheduler, DatabaseObject[] arrRecord)
		{
			if (arrRecord == null || arrRecord.Length <= 0)
				return null;

			var queryGenerator = new Generator();
				var strObjName = arrRecord[0].ObjType;
				var strWhere = string.Empty;
				queryGenerator.AddTable(strObjName);
			
				queryGenerator.AddField("Id");
				// The expression's column is aliased with the first record's Id, and that same
				// alias is read back from every row below.
				var field = new Field(eventHandlerScheduler.ScheduleOn, arrRecord[0].Id);
				queryGenerator.AddField(field);

				// Here the ids are written into the SQL text as quoted literals, each with its
				// single quotes doubled.
				queryGenerator.AddWhereCriteria(new Criteria("Id", Operator.In, "(" + string.Join(", ", arrRecord.Select(o => "'" + (o.Id ?? string.Empty).Replace("'", "''") + "'")) + ")"));
				
				var selectQuery = queryGenerator.GenerateSelectQuery();
			
				Error error = Data.Query(command, userLoggedIn, selectQuery, DeletedOption.NonDeletedOnly);

				if (!error.Success)
					return null;

				var lstActionScheduledLog = new List<EventHandlerActionJobs>();

				// Each record is queued at the time its own row gives; one without a date is not queued.
				foreach (var jsonRecord in error.Data as DatabaseObject[])
				{
					DateTime convertDateTime;
					// DateTime.TryParse uses the current culture; the flag only means the value
					// parsed, and nothing checks its time zone.
					var isUtc = DateTime.TryParse(Convert.ToString(jsonRecord[arrRecord[0].Id]), out convertDateTime);

					if (isUtc)
					{
						lstActionScheduledLog.Add(
						    new EventHandlerActionJobs
						        {
						            Name = "EventHandlerActionScheduled:" + jsonRecord.Id,
						            EventHandlerScheduler = eventHandlerScheduler,
						            ScheduleOn = convertDateTime,
						            RecordId = jsonRecord.Id,
						            Action = eventHandlerScheduler.EventHandler.Action,
						            Status = EventHandlerActionScheduledStatus.Pending
						        });
					}
				}

			return lstActionScheduledLog.ToArray();
		}

		/// <summary>
		/// Creates the wake event and clears the abort flag before starting the thread, and does
		/// nothing while a thread reference is already held.
		/// </summary>
		public static void StartProcessingEventHandler()
		{
			if (_threadEventHandler == null)
			{
				_eventEventHandler = new AutoResetEvent(false);
				_bAbortEventHandlerThread = false;
				var popLoggerThread = new ThreadStart(EventHandlerThread);
				_threadEventHandler = new Thread(popLoggerThread);
				_threadEventHandler.Start();
			}
		}


		/// <summary>
		/// The aborted event is created before the worker is woken, so the worker has something to
		/// signal on exit. The call waits up to 10 seconds and calls Abort only when the thread
		/// state is exactly Running; it then clears all three fields so a later start makes new
		/// ones.
		/// </summary>
		public static void StopProcessingEventHandler()
		{
			if (_eventEventHandler != null && _threadEventHandler != null)
			{
				_bAbortEventHandlerThread = true;
				_eventEventHandlerAborted = new AutoResetEvent(false);
				_eventEventHandler.Set();
				_eventEventHandlerAborted.WaitOne(10000);
				if (_threadEventHandler.ThreadState == ThreadState.Running)
				{
					_threadEventHandler.Abort();
				}
				_threadEventHandler = null;
				_eventEventHandler = null;
				_eventEventHandlerAborted = null;
			}
		}

		/// <summary>
		/// Each pass opens a command as the system user and keeps claiming batches until one
		/// returns zero jobs or a stop is requested. Exceptions are logged and the loop goes on; it
		/// then waits for the interval or a wake signal. On stop it breaks out and signals the
		/// aborted event.
		/// </summary>
		public static void EventHandlerThread()
		{
		 
			while (true)
			{
				try
				{
					using (Command command = Data.GetCommand(Identity.SystemUser, "EventHandler", "EventHandlerThread", false))
					{
						int iSentOut;
						do
						{
							iSentOut = TakeActionByThread(command);
						}
						while (!_bAbortEventHandlerThread && iSentOut > 0);
						if (_bAbortEventHandlerThread)
							break;
					}
				}
				catch (Exception ex)
				{
					Logger.LogToDB("EventHandler.EventHandlerThread", ex);
				} 
				_eventEventHandler.WaitOne(EventHandlerIntervalSecond * 1000);
			}
			_eventEventHandlerAborted.Set();
		}

		/// <summary>
		/// Claims up to the batch size of due jobs: Pending jobs past their ScheduleOn, and Failed
		/// jobs below the attempt limit whose retry time has passed. The claim marks them
		/// Processing, adds one to SendAttempts and sets the next attempt time. For each job the
		/// record is loaded and the scheduler's actions run, and the Success or Failed status is
		/// saved in one update. Returns the number claimed, and throws when the claimed rows cannot
		/// be read.
		/// </summary>
		public static int TakeActionByThread(Command command)
		{
			User userLoggedIn = Identity.SystemUser;

			//Get top (@SendEventHandlerBatchSize), update status to [ Processing ], update SendAttempts + 1 on database
			command.AddParameter("@SendEventHandlerBatchSize", SendEventHandlerBatchSize);
			command.AddParameter("@SendAttemptIntervalInSecond", SendAttemptIntervalInSecond);
			command.AddParameter("@MaxSendAttempts", MaxSendAttempts);
			// The ODBC path uses MessageManager.ClaimBatch with ? placeholders; the other path
			// claims in one UPDATE with UPDLOCK and READPAST, so concurrent claimers skip locked
			// rows, takes the oldest CreatedOn first and returns the claimed rows through OUTPUT.
			if (Data.DBConType == DatabaseType.Odbc)
				MessageManager.ClaimBatch(command, "EventHandlerActionJobs", "(Status = 'Pending' AND ScheduleOn < now()) Or (Status = 'Failed' And SendAttempts < ? And NextSendAttemptOn < now())", MaxSendAttempts,
					SendEventHandlerBatchSize, "DATE_ADD( now(), INTERVAL ? SECOND )", SendAttemptIntervalInSecond);
			else
			command.CommandText = @"Update top(@SendEventHandlerBatchSize) [EventHandlerActionJobs] WITH (UPDLOCK, READPAST) Set Status = 'Processing', SendAttempts = SendAttempts + 1, 
								  NextSendAttemptOn = DATEADD( s, @SendAttemptIntervalInSecond, getdate() ) 
								  OUTPUT inserted.* FROM [EventHandlerActionJobs] Where Id in (Select TOP(@SendEventHandlerBatchSize) Id From [EventHandlerActionJobs] Where (Status = 'Pending' AND ScheduleOn < getdate()) Or (Status = 'Failed' And SendAttempts < @MaxSendAttempts And NextSendAttemptOn < getdate()) Order By [CreatedOn] asc)";

			Error error;
			DataReader reader = command.ExecuteReader();
			try
			{
				error = Data.Reader2Object(Identity.SystemUser, reader, "EventHandlerActionJobs");
			}
			finally
			{
				reader.Close();
				// The claim's parameters go before the actions run on the same command (ODBC binds by position).
				command.ClearParameters();
			}

			if (error.Success)
			{
				var arrEventHandleAction = error.Data as EventHandlerActionJobs[];

				if (arrEventHandleAction.Length == 0)
					return 0;

				var lstActionQueue = new List<EventHandlerActionJobs>();

				try
				{
					foreach (var eventHandlerAction in arrEventHandleAction)
					{
						var arrRecordId = new List<string>();
						arrRecordId.Add(eventHandlerAction.RecordId);
						error = Data.Retrieve(command, userLoggedIn, arrRecordId);
						// A record that is gone comes back as null.
						if (error.Success && (error.Data as DatabaseObject[])[0] == null)
							error = new Error(ErrorCode.DoesNotExist);
						if (!error.Success)
						{
							eventHandlerAction.Status = EventHandlerActionScheduledStatus.Failed;
							eventHandlerAction.ErrorMessage = error.ToJson();
							lstActionQueue.Add(eventHandlerAction);
							continue;
						}
						var arrRecords = error.Data as DatabaseObject[];


						// The job carries only its scheduler and record, so the actions always run
						// on the single record just retrieved.
						error = EventHandlerTakeAction(command, userLoggedIn, eventHandlerAction.EventHandlerScheduler.Id, arrRecords);
						if (error == null)
						{
							eventHandlerAction.Status = EventHandlerActionScheduledStatus.Failed;
							eventHandlerAction.ErrorMessage = (new Error(ErrorCode.OperationNotSupported)).ToJson();
						}
						else if(!error.Success  && (error.Data as Error[]).Length >0)
						{
							eventHandlerAction.Status = EventHandlerActionScheduledStatus.Failed;
							eventHandlerAction.ErrorMessage = error.ToJson();
						}
						else
						{
							eventHandlerAction.Status = EventHandlerActionScheduledStatus.Success;
						}

						lstActionQueue.Add(eventHandlerAction);
					}

					// Every job's new status is written in one call; a failure here is only logged
					// below and does not throw.
					error = Data.Update(command, userLoggedIn, lstActionQueue.ToArray());
				}
				catch (Exception ex)
				{
					error = new Error(ex);
				}

				if (!error.Success)
					Logger.LogToDB("EventHandler.TakeActionByThread", error.ToJson());

				// The claimed count is returned even when saving failed, so the worker goes
				// straight on to claim the next batch.
				return arrEventHandleAction.Length;
			}

			// The exception lands in EventHandlerThread's catch, which logs it and then waits for
			// the next interval.
			throw new Exception((ErrorCode) ((int) error.ErrorCode + 45) + error.ErrorMessage);
		}

	}
}
