/*
 * Stores and retrieves versioned file content: a File record holds metadata and the latest version
 * number, and each FileVersion record holds one version's body, size and hashes. Attach either
 * creates a new version or overwrites the newest one. It updates the File record first, then hands
 * the version to SaveVersion, which hashes the body, upserts it and clears the body from memory.
 * Download returns one FileVersion, chosen by version number or as the highest version. MIME types
 * come from an embedded CSV table that is loaded on first use.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Utils;
using LumenWorks.Framework.IO.Csv;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Web;
using File = Landevo.Platform.Objects.File;

namespace Landevo.Platform
{
    class FileManager
    {
        /// <summary>
        /// Column list for the parent File record, appended to the version columns in the
        /// FileVersion queries of Attach and Download.
        /// </summary>
        private const string strCommonFields = "[File].Id, [File].MimeType, [File].Comments, [File].Name, [File].DirectoryPath, [File].LatestVersion, [File].SizeInBytes";


        /// <summary>
        /// Cache for the MIME table; stays null until MimeTypeByExtension is first read.
        /// </summary>
        private static Dictionary<string, string> _dictMimeTypeByExtension = null;
        static public Dictionary<string, string> MimeTypeByExtension
        {
            get
            {
                if (_dictMimeTypeByExtension == null)
                {
                    var assembly = Assembly.GetExecutingAssembly();
                    // The CSV is read with no header row: column 0 is the extension and column 1
                    // is the MIME type.
                    Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".Resources.MIMETypes.csv");
                    StreamReader streamReader = new StreamReader(stream);
                    using (CsvReader reader = new CsvReader(streamReader, false))
                    {
                        // Case-insensitive keys let ".PDF" and ".pdf" match; a later row with the
                        // same extension overwrites an earlier one.
                        _dictMimeTypeByExtension = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                        while (reader.ReadNextRecord())
                        {
                            _dictMimeTypeByExtension[reader[0]] = reader[1];
                        }
                    }
                }
                return _dictMimeTypeByExtension;
            }
        }
        /// <summary>
        /// Creates a new version when bNewVersion is true or the file has no valid Id; otherwise it
        /// overwrites the body of the newest stored version.
        /// </summary>
        static public Error Attach(Command command, User user, File file, byte[] body, bool bNewVersion = false)
        {
            //Set the Mime Type if none specified
            if (String.IsNullOrEmpty(file.MimeType))
            {
                // Path.GetExtension keeps the leading dot, for example ".pdf", so the CSV keys
                // must include it. An extension missing from the table falls back to
                // application/octet-stream.
                string strMimeType;
                file.MimeType = MimeTypeByExtension.TryGetValue(Path.GetExtension(file.Name) ?? "", out strMimeType) ? strMimeType : "application/octet-stream";
            }
            if(
                   (bNewVersion == true) //If a new version has been specified
                || (bNewVersion == false && ValidationHelper.IsValidId(file.Id) == false) //Or the ID is not valid
            )
            {
                // A null body counts as zero bytes.
                file.SizeInBytes = body!=null?body.Length:0;
                Error error;
                if (ValidationHelper.IsValidId(file.Id))
                {
                    //Retrieve and modify the file status and latest version
                    error = Data.RetrieveById(command, user, file.Id);
                    if (!error.Success) return error;
                    var dbFile = (File)error.Data;
                    // The next number comes from the stored record, not the caller's object: a
                    // stored version 3 makes both the File and the new version 4.
                    file.LatestVersion = dbFile.LatestVersion = dbFile.LatestVersion + 1;
                    //Update the file status
                    error = Data.Upsert(command, user, file);
                    if (!error.Success) return error;
                    file = (File)error.Data;
                }
                else
                {
                    //Insert record
                    file.LatestVersion = 1;
                    // A file inserted for the first time starts at version 1.
                    error = Data.Upsert(command, user, file);
                    if (!error.Success) return error;
                    file = (File)error.Data;
                }

                //Now insert the version record
                var fileVersion = new FileVersion(file);
                fileVersion.Body = body;
                fileVersion.Version = file.LatestVersion;
                fileVersion.SizeInBytes = body != null ? body.Length : 0;
                fileVersion.ExternalPath = "";
                // SaveVersion fills in size and hashes before the version row is written.
                error = SaveVersion(command, user, fileVersion);
                return error;
            }
            //On the other hand, if it is a valid ID, but no new version is specified, then we need to merely update the latest version
            else if (ValidationHelper.IsValidId(file.Id))
            {
                // Rows are ordered by Version descending, so element 0 below is the highest
                // non-deleted version.
                var error = Data.Query(command, user,
                                             string.Format("Select Id, Name, SizeInBytes, {2} From [{1}] Where [File] = '{0}' Order By [Version] Desc", file.Id, typeof(FileVersion).Name, strCommonFields),
                                             1, 1, DeletedOption.NonDeletedOnly
                                      );
                if (error.Success)
                {
                    // Indexing element 0 assumes the query returned at least one row.
                    var fileVersion = ((FileVersion[])error.Data)[0];
                    fileVersion.Body = body;
                    // The overwritten row takes the caller's LatestVersion, not a newly
                    // incremented number.
                    fileVersion.Version = file.LatestVersion;
                    var dbFile = fileVersion.File;
                    dbFile.SizeInBytes = body!=null?body.Length:0;
                    // The File size is updated before the version is saved; if this update fails,
                    // the version row is left unchanged.
                    error = Data.Update(command, user, dbFile);
                    if (!error.Success) return error;
                    error = SaveVersion(command, user, fileVersion);
                    return error;
                }
                return error;
            }

            return new Error(ErrorCode.NoIDSpecified);
        }
        static public Error SaveVersion(Command command, User user, FileVersion fileVersion)
        {
            // With a null body the existing SizeInBytes is kept.
            if (fileVersion.Body != null) fileVersion.SizeInBytes = fileVersion.Body.Length;
            // Hashes are computed only for non-empty bodies; a null or empty body leaves the hash
            // fields as they were.
            if (fileVersion.Body != null && fileVersion.Body.Length>0)
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(fileVersion.Body);
                    // Base64 of the 16-byte MD5 digest gives 24 characters; the 32-byte SHA-256
                    // digest below gives 44.
                    fileVersion.MD5Hash = Convert.ToBase64String(hash);
                }
                using (SHA256 sha = SHA256.Create())
                {
                    byte[] hash = sha.ComputeHash(fileVersion.Body);
                    fileVersion.SHA256Hash = Convert.ToBase64String(hash);
                }
            }
            var error = Data.Upsert(command, user, fileVersion);
            // The body is cleared on the passed object whatever the outcome, and on the returned
            // object when the upsert succeeds, so callers get metadata only.
            fileVersion.Body = null;
            if(error.Success) ((FileVersion)error.Data).Body = null;
            return error;
        }

        /// <summary>
        /// Any negative iVersion, including the default -1, selects the highest version.
        /// </summary>
        static public Error Download(Command command, User user, String strId, int iVersion = -1)
        {
            Error error = null;
            // Single quotes are doubled because the id goes inside a quoted SQL literal, so O'x
            // becomes O''x; a null id becomes an empty string.
            string strSafeId = (strId ?? "").Replace("'", "''");
            if (iVersion >= 0)
            {
                // iVersion is an int and is formatted straight into the SQL.
                error = Data.Query(command, user,
                                          string.Format("Select Id, {3}, Version, Body, SizeInBytes, Comments From [{1}] Where [File] = '{0}' And [Version] = {2}", strSafeId, typeof(FileVersion).Name, iVersion, strCommonFields),
                                          DeletedOption.NonDeletedOnly
                                    );
            }
            else
            {
                error = Data.Query(command, user,
                                          string.Format("Select Id, {2}, Version, Body, SizeInBytes, Comments From [{1}] Where [File] = '{0}' Order By Version Desc", strSafeId, typeof(FileVersion).Name, strCommonFields),
                                          1, 1, DeletedOption.NonDeletedOnly
                                    );

            }
            if (!error.Success) return error;

            if (
                error.Success
                && error.Data != null
                && error.Data is FileVersion[]
                && ((FileVersion[])error.Data).Length >= 1
            )
            {
                // More than one row for the same file and version number is reported as
                // MultipleRecordsFound instead of picking one.
                if(((FileVersion[])error.Data).Length>1)
                    return new Error(ErrorCode.MultipleRecordsFound);

                // The array is replaced by its single element, so callers receive a FileVersion
                // rather than an array.
                error.Data = ((FileVersion[])error.Data)[0];
            }
            else
            {
                // An empty result, or data that is not a FileVersion array, is reported as
                // DoesNotExist.
                return new Error(ErrorCode.DoesNotExist);
            }
            return error;
        }
    }
}
