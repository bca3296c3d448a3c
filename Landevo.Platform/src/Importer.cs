/*
 * Imports CSV text into database objects of a named type. ParseHeader only reads the header row
 * and returns the column names. Import checks the session, loads a mapping record, and in one
 * transaction stores the uploaded CSV as a file and creates an ImportLog, then commits. A
 * background task then upserts one object per data row and builds an output CSV with each row's
 * new Id or error, saving it as a new file version after every row. Finally the task sets the
 * log's status and completion time, while Import has already returned the log's upsert result.
 */
using Landevo.Platform.Objects;
using LumenWorks.Framework.IO.Csv;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using File = Landevo.Platform.Objects.File;

namespace Landevo.Platform
{
	public class Importer
	{
		/// <summary>
		/// Any parse failure comes back as an Error built from the exception rather than being
		/// thrown.
		/// </summary>
		public static Error ParseHeader(string strCSVData)
		{
			try
			{
				List<DatabaseObject> lstObjects = new List<DatabaseObject>();
				var content = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(strCSVData)));
				// The true argument makes the reader treat the first record as headers, so
				// GetFieldHeaders returns them.
				using (CsvReader csv = new CsvReader(content, true))
				{
					int fieldCount = csv.FieldCount;
					string[] headers = csv.GetFieldHeaders();
					return Error.SuccessWithData(headers);
				}
			}
			catch (Exception e)
			{
				return new Error(e);
			}
		}

		public static Error Import(string strSessionId, string strObjectName, string strMappingId, HttpContent content)
		{
			Error error = Identity.GetSession(strSessionId);
			if (!error.Success)
				return error;
			Session session = (Session)error.Data;
			User user = session.LoggedInUser;

			// The mapping record's "Mappings" property holds a JSON string of CSV column name to
			// object field name pairs, parsed on the lookup line below.
			error = Engine.RetrieveById(strSessionId, strMappingId);
			if (!error.Success)
				return error;
			var contentTask = content.ReadAsStringAsync();
			// Blocks until the body is read; the same Result text feeds the attached input file
			// and the background parse.
			contentTask.Wait();
			var mappingSettings = (JsonObject)JsonObject.Deserialize((string)((JsonObject)error.Data)["Mappings"]);

			// Example: {"Full Name":"Name"} makes each row's "Full Name" value go into
			// obj["Name"]; columns without an entry are skipped through Contains in the row loop.
			ILookup<string, string> mapping = mappingSettings.GetDynamicMemberNames().Select(f => new { csvFieldName = f, objectName = (string)mappingSettings[f] }).ToLookup(f => f.csvFieldName, f => f.objectName);
			Database.Command command = Data.GetCommandWithTransaction(session.LoggedInUser, "Importer", "ImporterThread", false);

			// One timestamp names the log and both files, so input and output files share it.
			DateTimeOffset dtNow = DateTimeOffset.Now;
			dynamic importLog = new DatabaseObject("ImportLog");
			importLog.Name = dtNow.ToString();
			importLog.StartedOn = dtNow;
			importLog.Object = strObjectName;
			importLog.Mappings = JsonObject.Serialize(mappingSettings);
			importLog.Status = "In Progress";

			var attachFile = new File();
			attachFile.Name = "Import-Input-" + dtNow.ToString() + ".csv";
			attachFile.Storage = new FileStorage() { Name = "LocalDatabase" };
			attachFile.MimeType = "text/csv";

			error = FileManager.Attach(command, user, attachFile, Encoding.UTF8.GetBytes(contentTask.Result));
			if (!error.Success)
			{
				Logger.LogToDB(command, user, "Importer-File Input", error.DebugMessage);
				// Releasing without Commit leaves nothing from this call saved.
				Data.ReleaseConnection(command.Connection);
				return error;
			}

			importLog.InputFile = attachFile;
			error = Data.Upsert(command, user, importLog);
			if (!error.Success)
			{
				Data.ReleaseConnection(command.Connection);
				return error;
			}
			importLog = error.Data;
			// Committing here means the log and input file exist even if the background task fails
			// later.
			command.Connection.Commit();
			Data.ReleaseConnection(command.Connection);
			Error result = error;

			// Uses a fresh non-transaction command because the first one was committed and
			// released; each row then saves independently, so a failure leaves earlier rows in
			// place. The fresh command is released when the task ends.
			System.Threading.Tasks.Task<Error>.Factory.StartNew(() =>
			{
				try
				{
					command = Data.GetCommand(session.LoggedInUser, "Importer", "ImporterThread", false);
					var outStream = new MemoryStream();
					var outWriter = new StreamWriter(outStream);
					var outFile = new File();
					outFile.Name = "Import-Output-" + dtNow.ToString() + ".csv";
					outFile.Storage = new FileStorage() { Name = "LocalDatabase" };
					outFile.MimeType = "text/csv";

					using (CsvReader csv = new CsvReader(new StringReader(contentTask.Result), true))
					{
						int fieldCount = csv.FieldCount;

						outWriter.Write("Id,Error,");
						string[] csvHeaders = csv.GetFieldHeaders();
						foreach (var header in csvHeaders)
							outWriter.Write("\"" + header + "\",");
						outWriter.WriteLine();
						outWriter.Flush();
						outStream.Flush();
						// The output file is first attached holding only the header line; the
						// returned FileVersion is reused to save each later version.
						error = FileManager.Attach(command, user, outFile, outStream.ToArray());
						if (!error.Success)
						{
							Logger.LogToDB(command, user, "Importer-File Output", error.DebugMessage);
							return error;
						}
						var file = (FileVersion)error.Data;

						importLog.OutputFile = file.File;
						error = Data.Upsert(command, user, importLog);
						if (!error.Success)
						{
							Logger.LogToDB(command, user, "Importer-Log", error.DebugMessage);
							return error;
						}

						while (csv.ReadNextRecord())
						{
							// Each row gets a fresh object, so only mapped columns are set and
							// every value is assigned as a string.
							DatabaseObject obj = JsonObject.GetDBObject(strObjectName);
							for (int i = 0; i < fieldCount; i++)
							{
								if (!mapping.Contains(csvHeaders[i]))
									continue;
								foreach (var objFieldName in mapping[csvHeaders[i]])
								{
									obj[objFieldName] = csv[i];
								}
							}
							error = Data.Upsert(command, user, obj);
							StringBuilder sbLine = new StringBuilder();
							if (error.Success)
							{
								sbLine.AppendFormat("{0},Success,", ((DatabaseObject)error.Data).Id);
							}
							else
							{
								// A failed row leaves Id empty; doubling quotes and turning
								// newlines into a literal \n keeps each record on one CSV line,
								// e.g. bad "x" becomes "[code] bad ""x""".
								sbLine.AppendFormat(",\"[{0}] {1}\",", error.ErrorCode, error.ErrorMessage.Replace("\"", "\"\"").Replace("\n", "\\n"));
							}
							for (int i = 0; i < fieldCount; i++)
							{
								var strField = csv[i];
								strField = strField.Replace("\"", "\"\"").Replace("\n", "\\n");
								sbLine.AppendFormat("\"{0}\",", strField);
							}
							outWriter.WriteLine(sbLine.ToString().TrimEnd(','));
							outWriter.Flush();
							outStream.Flush();

							// The whole buffer is saved each time, so the stored version holds
							// every row so far; a failed save marks the log Error and stops
							// reading rows.
							file.Body = outStream.ToArray();
							error = FileManager.SaveVersion(command, session.LoggedInUser, file);
							if (!error.Success)
							{
								importLog.Status = "Error";
								importLog.ErrorMessage = error.DebugMessage;
								Data.Update(command, user, importLog);
								break;
							}
						}
					}

					// A case-insensitive check keeps an Error status set by the row loop;
					// otherwise the log is marked Completed.
					if (string.Compare((string)importLog.Status, "Error", true) != 0)
						importLog["Status"] = "Completed";

					importLog["CompletedOn"] = DateTimeOffset.Now;
					error = Data.Upsert(command, user, importLog);
					if (!error.Success)
						Logger.LogToDB(command, user, "Importer-Log", error.DebugMessage);
					return error;
				}
				catch (Exception e)
				{
					// Import does not wait on this task, so its errors surface only through this
					// log entry.
					Logger.LogToDB(command, user, "Importer-Log", e.Message + "\n" + e.StackTrace);
					return new Error(e);
				}
				finally
				{
					Data.ReleaseConnection(command.Connection);
				}
			});

			// This is the ImportLog upsert result, returned before any row is imported.
			return result;
		}

	}
}
