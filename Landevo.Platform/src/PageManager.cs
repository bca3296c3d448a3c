/*
 * Renders Razor page templates with RazorEngine and builds the field layouts used to display
 * records. A page comes from a cached Page record, or for layout renders from a stored Body, a
 * control resource or a file under the web app. Its view data comes from a class controller, a new
 * object instance or a supplied record, and is wrapped in a PlatformPageContext for the parse.
 * Save compiles a template before it is stored and then clears the cached page records. Page
 * layouts are cached per user and object by GetPageLayouts and dropped by SavePageLayout, and
 * results and failures come back as Error objects.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Configuration;
using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Platform.Resources;
using Landevo.Platform.Web.UI;
using RazorEngine;
using RazorEngine.Configuration;
using RazorEngine.Templating;
using Encoding = RazorEngine.Encoding;
namespace Landevo.Platform
{
    /// <summary>
    /// Holds only static members. Most public methods catch exceptions and return them as an Error,
    /// and on success return rendered text or records in the Error's Data.
    /// </summary>
    class PageManager
    {
        /// <summary>
        /// Root folder read from the AppDomainBaseFolder application setting; the static
        /// constructor creates its subfolders.
        /// </summary>
        public static readonly string AppDomainBaseFolder;
        /// <summary>
        /// Name of a subfolder created under AppDomainBaseFolder when the class is first used.
        /// </summary>
        public static readonly string CompiledFolder = "Compiled";
        public static readonly string TempFolder = "Temp";

        /// <summary>
        /// Runs once before the class is first used, so the folders exist before any static method
        /// of the class runs.
        /// </summary>
        static PageManager()
        {
            AppDomainBaseFolder      = ConfigurationManager.AppSettings["AppDomainBaseFolder"];
            List<string> asFolder    = new List<string>(new[] {TempFolder, CompiledFolder});
            // One more folder per Controller.Domain member name, next to Temp and Compiled.
            asFolder.AddRange(Enum.GetNames(typeof (Controller.Domain)));
            foreach (string sSubFolder in asFolder)
            {
                string sFolder = AppDomainBaseFolder + Path.DirectorySeparatorChar + sSubFolder;
                // Folders that already exist are kept as they are, so a restart leaves their
                // contents alone.
                if (!Directory.Exists(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }
            }
        }

        public static Error Preview(Command command, User user, Session session, string strPageNameOrId)
        {
            try
            {
                // Reads through the page cache, which Save clears by name and by Id after storing
                // a page.
                Error oError = Data.RetrieveCachedByNameOrId(command, user, "Page", strPageNameOrId);
                if (!oError.Success) return oError;

                Page oPage = (Page)oError.Data;
                JsonObject viewBag = null;

                // A Class takes precedence over an Object. With neither, the view bag stays null
                // and the page renders with no data.
                // The stored page's Class reference carries its Id only; the class is read by it, as Render does.
                if (oPage.Class != null && !string.IsNullOrWhiteSpace(oPage.Class.Id))
                {
                    oError = Data.RetrieveById(command, user, oPage.Class.Id, "Class");
                    if (!oError.Success) return oError;

                    Class oClass = (Class)oError.Data;
                    // The Sample domain gives the controller's sample data, so the preview shows
                    // example values instead of live ones.
                    oError = ClassManager.CallController(command, user, oClass.Name, null, Controller.Domain.Sample, null);
                    if (!oError.Success) return oError;
                    viewBag = (JsonObject)oError.Data;
                }
                else if (oPage.Object != null && !string.IsNullOrWhiteSpace(oPage.Object.Name))
                {
                    oError = Metadata.GetObjectDef(command, user, oPage.Object.Name);
                    if (!oError.Success) return oError;

                    ObjectDef oObject = (ObjectDef)oError.Data;
                    // The new instance is made from the object's prefix, so the view bag's Record
                    // holds a blank record of that object.
                    oError = Data.CreateInstance(command, user, oObject.Prefix);
                    if (!oError.Success) return oError;

                    DatabaseObject oRecord    = (DatabaseObject)oError.Data;
                    viewBag                   = new JsonObject();
                    viewBag["Record"]         = oRecord;
                }

                // The context is disposed when the block ends, also when Parse throws; Completed
                // is then left unset.
                using (PlatformPageContext oContext = new PlatformPageContext(session, viewBag))
                {
                    FluentTemplateServiceConfiguration config = new FluentTemplateServiceConfiguration(c => c.WithEncoding(Encoding.Raw));
                    using (var service = new TemplateService(config))
                    {
                        // The page is parsed on this local service, which is disposed when this
                        // block ends. Raw encoding means template output is not HTML-encoded.
                        oError.Data = service.Parse(oPage.SourceCode, oContext, Cache.CachedRecord(user, "Page", oPage.Id));
                        // Completed is set only after Parse has returned without an exception.
                        oContext.Completed = true;
                        // The retrieval result is reused: its Data now holds the rendered text in
                        // place of the Page.
                        return oError;
                    }
                }
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Finds a record by name, or makes a new one when there is no name or no non-deleted
        /// match, then renders it through RenderRecordWithLayouts.
        /// </summary>
        public static Error RenderNamedRecordWithLayouts(Command command, User user, Session session, string strControlName, string strPageNameOrId, string strObjectName,
                                                         string strRecordName, EnumAction action, JsonObject options, bool bRetrieveCached = true)
        {
            Error oError = null;

            DatabaseObject record = null;

            // A blank or whitespace name never reaches the lookup; a new instance is made straight
            // away.
            if (string.IsNullOrWhiteSpace(strRecordName))
            {
                oError = Data.CreateInstance(command, user, strObjectName);
                if (!oError.Success) return oError;
                record = (DatabaseObject)oError.Data;
            }
            else
            {
                // Deleted records are left out, so a name held only by a deleted record gives
                // DoesNotExist and a new instance.
                oError = Data.RetrieveSingleByField(command, user, strObjectName, "Name", strRecordName, DeletedOption.NonDeletedOnly);
                if (!oError.Success)
                {
                    // Only DoesNotExist falls back to a new instance; any other failure is
                    // returned as it is.
                    if (oError.ErrorCode == ErrorCode.DoesNotExist)
                    {
                        oError = Data.CreateInstance(command, user, strObjectName);
                        if (!oError.Success) return oError;
                        record = (DatabaseObject)oError.Data;
                    }
                    else
                    {
                        return oError;
                    }
                }
                else
                {
                    record = (DatabaseObject)oError.Data;
                }
            }

            // Defaults from options["defaults"] are copied onto the record whether it was found or
            // just made, so they can overwrite stored values.
            if (options != null && options["defaults"] != null)
            {
                JsonObject joDefault = (JsonObject)options["defaults"];
                joDefault.CopyTo(record);
            }

            // The requested name is written back after the defaults, so a "Name" in the defaults
            // does not win.
            record.Name = strRecordName;

            return RenderRecordWithLayouts(command, user, session, strControlName, strPageNameOrId, record, action, options, bRetrieveCached);
        }

        /// <summary>
        /// Loads the record by Id or prefix, with the options' defaults handed to the lookup, then
        /// renders it through RenderRecordWithLayouts.
        /// </summary>
        public static Error RenderWithLayouts(Command command, User user, Session session, string strControlName, string strPageNameOrId, string strPrefixOrId,
            EnumAction action, JsonObject options, bool bRetrieveCached = true)
        {
            try
            {
                // With no options the lookup gets a null defaults object.
                JsonObject joDefaults   = options != null ? ((JsonObject)options["defaults"]) : null;
                Error oError            = Data.RetrieveByIdOrPrefix(command, user, strPrefixOrId, joDefaults);
                if (!oError.Success) return oError;

                DatabaseObject record   = (DatabaseObject)oError.Data;

                return RenderRecordWithLayouts(command, user, session, strControlName, strPageNameOrId, record, action, options, bRetrieveCached);
            }
            catch (TemplateCompilationException ex)
            {
                return new Error(ErrorCode.Exception, String.Join("<br />", ex.Errors.Select(e => string.Format("Line {0} : [{1}] {2}", e.Line, e.ErrorNumber, e.ErrorText)).ToArray()));
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Returns a JsonObject with the template text under "Body" and the cache key under
        /// "PageBodyKey", which RenderRecordWithLayouts passes to Parse as the template name.
        /// </summary>
        public static Error GetPage(Command command, User user, string strPageNameOrId, bool bRetrieveCached)
        {
            Error oError;
            string sKey         = Cache.PageBodyKey(user, strPageNameOrId);
            string sBodyContent = null;

            // When bRetrieveCached is false the cache is not read, but the body found below is
            // still written to it.
            if (bRetrieveCached)
            {
                sBodyContent = (string) Cache.Get(sKey);
            }

            // A null from the cache counts as a miss, so the stores below are read again.
            if (sBodyContent == null)
            {
                // A stored Page record comes first; its Body field is the template text.
                oError               = Data.RetrieveByNameOrId(command, user, "Page", strPageNameOrId);
                if (oError.Success)
                {
                    DatabaseObject page = (DatabaseObject) oError.Data;
                    sBodyContent        = (string) page["Body"];
                }
                else if (oError.ErrorCode == ErrorCode.DoesNotExist)
                {
                    // With no stored page, the control resources are tried by file name without
                    // extension, so "Grid.cshtml" looks up "Grid".
                    sBodyContent        = Landevo.Platform.Resources.Controls.ResourceManager.GetString(Path.GetFileNameWithoutExtension(strPageNameOrId));
                    if (sBodyContent == null)
                    {
                        // With no resource, these two folders are tried in order and the first
                        // existing file wins.
                        string [] asLocation = { Engine.WebAppBase + "Controls/", Engine.WebAppBase + "Views/Platform/" };

                        foreach (string sLocation in asLocation)
                        {
                            // The folder check keeps a name such as "../x" from reading a file
                            // outside the two folders.
                            if (IsWithinFolder(sLocation, sLocation + strPageNameOrId) && System.IO.File.Exists(sLocation + strPageNameOrId))
                            {
                                sBodyContent = System.IO.File.ReadAllText(sLocation + strPageNameOrId);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Any retrieval failure other than DoesNotExist is returned before the cache
                    // is written.
                    return oError;
                }

                // The body is cached even when no source was found, in which case it is null and
                // Body comes back null with success.
                Cache.Set(sKey, sBodyContent);
            }

            return Error.SuccessWithData(
                new JsonObject(new Dictionary<string, object> {{"Body", sBodyContent}, {"PageBodyKey", sKey}}));
        }

        /// <summary>
        /// Renders a template from GetPage with a view bag of Record, Action, Options and Name, the
        /// control name going into Name.
        /// </summary>
        public static Error RenderRecordWithLayouts(Command command, User user, Session session, string strControlName, string strPageNameOrId, DatabaseObject record, 
                                                    EnumAction action, JsonObject options, bool bRetrieveCached = true)
        {
            try
            {
                Error oError;
                // Built as dynamic so the members can be set as properties; they are read in the
                // template through the context.
                dynamic viewBag = new JsonObject();
                viewBag.Record  = record;

                viewBag.Action  = action;

                viewBag.Options = options;

                viewBag.Name    = strControlName;

                // The context is made before the page is fetched, so a GetPage failure returns
                // from inside the using block and disposes it.
                using (PlatformPageContext oContext = new PlatformPageContext(session, viewBag))
                {
                    oError              = GetPage(command, user, strPageNameOrId, bRetrieveCached);
                    if (!oError.Success) return oError;

                    string sKey         = (string)((JsonObject)oError.Data)["PageBodyKey"];
                    string sBodyContent = (string)((JsonObject)oError.Data)["Body"];

                    FluentTemplateServiceConfiguration config = new FluentTemplateServiceConfiguration(c => c.WithEncoding(Encoding.Raw));
                    using (var service = new TemplateService(config))
                    {
                        // The context is the model here, and the template name is the PageBodyKey
                        // from GetPage.
                        string parse = service.Parse(sBodyContent, oContext, sKey);
                        oContext.Completed = true;
                        return Error.SuccessWithData(parse);
                    }
                }
            }
            catch (TemplateCompilationException ex)
            {
                // Same "<br />"-joined "Line n : [number] text" list as RenderWithLayouts, one
                // entry per compiler error.
                return new Error(ErrorCode.Exception, String.Join("<br />", ex.Errors.Select(e => string.Format("Line {0} : [{1}] {2}", e.Line, e.ErrorNumber, e.ErrorText)).ToArray()));
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }


        /// <summary>
        /// Renders a cached page with the given record as the view bag's only member, Record, and
        /// returns the rendered text in Data and the Page under "Page".
        /// </summary>
        public static Error RenderWithRecord(Command command, User user, Session session, string strPageNameOrId, DatabaseObject record)
        {
            try
            {
                Error oError = Data.RetrieveCachedByNameOrId(command, user, "Page", strPageNameOrId);
                if (!oError.Success) return oError;

                Page oPage        = (Page)oError.Data;
                JsonObject viewBag = new JsonObject();
                // No class controller is called; the caller's record is all the template gets.
                viewBag["Record"]  = record;

                using (PlatformPageContext oContext = new PlatformPageContext(session, viewBag))
                {
                    FluentTemplateServiceConfiguration config = new FluentTemplateServiceConfiguration(c => c.WithEncoding(Encoding.Raw));
                    using (var service = new TemplateService(config))
                    {
                        // Parsed under the Page's cached record key, the same name Preview uses.
                        oError.Data  = service.Parse(oPage.SourceCode, oContext, Cache.CachedRecord(user, "Page", oPage.Id));
                        oContext.Completed = true;
                        // The Page object is added beside the rendered text so the caller can read
                        // its other fields.
                        oError["Page"] = oPage;
                        return oError;
                    }
                }
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Renders a page of the organization named by its domain or Id, with no session: the page
        /// that Engine.RenderOrgPage asks for as the system user.
        /// </summary>
        public static Error RenderOrgPage(Command command, User user, string strOrgDomainOrId, string strPageNameOrId)
        {
            // The user's organization must match by Id or by domain, ignoring case, so "Sales" and
            // "sales" are the same; otherwise DoesNotExist is returned with the given text.
            Organization org = user.Organization;
            if (org == null || !(string.Equals(org.Id, strOrgDomainOrId, StringComparison.InvariantCultureIgnoreCase) ||
                                 string.Equals(org.Domain, strOrgDomainOrId, StringComparison.InvariantCultureIgnoreCase)))
            {
                return new Error(ErrorCode.DoesNotExist, strOrgDomainOrId);
            }
            // No session is passed, so the page context is built with a null session.
            return Render(command, user, null, strPageNameOrId);
        }

        /// <summary>
        /// Renders a cached page with live data from its class controller in the Running domain.
        /// </summary>
        public static Error Render(Command command, User user, Session session, string strPageNameOrId)
        {
            try
            {
                Error oError = Data.RetrieveCachedByNameOrId(command, user, "Page", strPageNameOrId);
                if (!oError.Success) return oError;

                Page oPage = (Page)oError.Data;

                // The page is expected to reference a class; that class's Id picks the controller
                // whose data fills the view bag.
                oError     = Data.RetrieveById(command, user, oPage.Class.Id, "Class");
                Class oClass = (Class)oError.Data;
                // Running gives live data, unlike the Sample domain used by Preview and Save.
                oError     = ClassManager.CallController(command, user, oClass.Name, null, Controller.Domain.Running, null);
                if (!oError.Success) return oError;

                // The controller's result is the whole view bag; no Record is added here.
                JsonObject viewBag = (JsonObject)oError.Data;

                using (PlatformPageContext oContext =  new PlatformPageContext(session, viewBag))
                {
                    // The same PageKey that Save compiles the template under.
                    string sKey = Cache.PageKey(user, oPage.Name);

                    FluentTemplateServiceConfiguration config = new FluentTemplateServiceConfiguration(c => c.WithEncoding(Encoding.Raw));
                    using (var service = new TemplateService(config))
                    {
                        // The view bag itself is the model here, not the context as in the other
                        // renderers.
                        oError.Data = service.Parse(oPage.SourceCode, viewBag, sKey);
                        oContext.Completed = true;
                        return oError;
                    }
                }
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Checks a page by compiling it, stores it, renders a preview with sample data, and clears
        /// the cached copies so later reads load the new version.
        /// </summary>
        public static Error Save(Command command, User user, Session session, Page page)
        {
            try
            {
                JsonObject viewBag = null;

                // The class is found by its Name here, unlike Preview, which reads it by Id.
                if (page.Class != null && !string.IsNullOrWhiteSpace(page.Class.Name))
                {
                    Error oError = Data.RetrieveSingleByField(command, user, "Class", "Name", page.Class.Name);
                    if (!oError.Success) return oError;

                    Class oClass = (Class)oError.Data;

                    // Sample data gives the preview its values.
                    oError = ClassManager.CallController(command, user, oClass.Name, null, Controller.Domain.Sample, null);
                    if (!oError.Success) return oError;

                    viewBag = (JsonObject)oError.Data;
                }
                else if (page.Object != null && !string.IsNullOrWhiteSpace(page.Object.Name))
                {
                    Error oError = Metadata.GetObjectDef(command, user, page.Object.Name);
                    if (!oError.Success) return oError;

                    ObjectDef oObject = (ObjectDef)oError.Data;

                    oError = Data.CreateInstance(command, user, oObject.Prefix);
                    if (!oError.Success) return oError;

                    DatabaseObject oRecord    = (DatabaseObject)oError.Data;
                    viewBag                   = new JsonObject();
                    viewBag["Record"]         = oRecord;
                }

                using (PlatformPageContext oContext = new PlatformPageContext(session, viewBag))
                {
                    // Step 1 : Compile Razor Template
                    string sKey = Cache.PageKey(user, page.Name);
                    FluentTemplateServiceConfiguration compileConfig = new FluentTemplateServiceConfiguration(c => c.WithEncoding(Encoding.Raw));
                    using (var compileService = new TemplateService(compileConfig))
                    {
                        // Compiled against PlatformPageContext as the model type; a compile error
                        // throws TemplateCompilationException here, before the upsert, so a
                        // template that does not compile is not stored.
                        compileService.Compile(page.SourceCode, typeof(PlatformPageContext), sKey);
                    }

                    // Step 2 : upsert page into database
                    Error oResult = Data.Upsert(command, user, page);
                    if (!oResult.Success) return oResult;

                    // Step 3 : render once to get preview pago
                    FluentTemplateServiceConfiguration config = new FluentTemplateServiceConfiguration(c => c.WithEncoding(Encoding.Raw));
                    using (var service = new TemplateService(config))
                    {
                        // Rendered with a new service under the same key, with the result put
                        // under "Preview".
                        oResult["Preview"] = service.Parse(page.SourceCode, oContext, sKey);
                        oContext.Completed = true;
                        // Both entries are cleared because pages are read through the cache by
                        // name or by Id.
                        Cache.Clear(Cache.CachedRecord(user, "Page", page.Name));
                        Cache.Clear(Cache.CachedRecord(user, "Page", page.Id));
                        return oResult;
                    }
                }
            }
            catch (TemplateCompilationException ex)
            {
                // No lines are skipped, so reported line numbers are those of the compiler.
                return GetCompilerErrors(ex.Errors, 0);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Returns the layouts for an object with their fields filled from the current field
        /// definitions, or one default layout when none are stored; the result is cached per user
        /// and object.
        /// </summary>
        public static Error GetPageLayouts(Command command, User user, string strObjectName)
        {
            DatabaseObject[] pageLayouts = (DatabaseObject[]) Cache.Get(Cache.PageLayoutsKey(user, strObjectName));
            if (pageLayouts != null)
            {
                return Error.SuccessWithData(pageLayouts);
            }

            // Deleted object definitions are accepted, so layouts of a deleted object can still be
            // read.
            Error oResult                           = Metadata.GetObjectDef(command, user, strObjectName, DeletedOption.All);
            if (!oResult.Success) return oResult;

            ObjectDef oObjectDef                    = (ObjectDef) oResult.Data;

            oResult                                 = Metadata.GetObjectFields(command, user, oObjectDef.Name);
            if (!oResult.Success) return oResult;

            Dictionary<string, FieldDef> fieldDefs  = (Dictionary<string, FieldDef>) oResult.Data;

            // All layouts whose Object field equals the definition's name.
            oResult                                 = Data.RetrieveRecordsByField(command, user, "*", "Layout", "Object", oObjectDef.Name);
            if (!oResult.Success) return oResult;

            pageLayouts                             = (DatabaseObject[]) oResult.Data;

            // The default layout built here is cached but not stored in the database.
            if (pageLayouts == null || pageLayouts.Length == 0)
            {
                HashSet<string> picklists              = new HashSet<string>();
                HashSet<JsonObject> pickListFields     = new HashSet<JsonObject>();
                dynamic layout                         = new DatabaseObject("Layout");
                layout.Layout                          = new JsonObject();
                layout.Layout.sections                 = new JsonObject [] { new JsonObject(), new JsonObject() };
                layout.Layout.sections[0].columns      = new JsonObject[] { new JsonObject(), new JsonObject() };
                List<FieldDef> oLeftColumn             = new List<FieldDef>();
                List<FieldDef> oRightColumn            = new List<FieldDef>();
                List<FieldDef> oCurrentColumn          = oLeftColumn;
            
                // Visible fields alternate left and right in dictionary order, so fields A, B, C
                // give A and C on the left and B on the right.
                foreach (FieldDef oField in fieldDefs.Values)
                {
                    // Encrypted and system fields are left out of the default layout.
                    if (oField.DisplayType != FieldDisplayType.Encrypted &&  ! oField.IsSystemField.Value)
                    {
                        oCurrentColumn.Add(oField);
                        oCurrentColumn         = oCurrentColumn == oLeftColumn ? oRightColumn : oLeftColumn;
                        // Every pick list field gets an entry in PickListFields; the pick list's
                        // name also goes into PickLists when it has one, with the set keeping each
                        // name once.
                        if (oField.DisplayType   == FieldDisplayType.PickList)
                        {
                            if (oField.PickList != null && ! string.IsNullOrWhiteSpace(oField.PickList.Name))
                            {
                                picklists.Add(oField.PickList.Name);
                            }
                            dynamic picklist = new JsonObject();
                            picklist.FieldName               = oField.Name;
                            picklist.PickListName            = oField.PickList;
                            pickListFields.Add(picklist);
                        }
                    }
                }

                layout.Layout.sections[0].columns[0].fields = oLeftColumn.ToArray();
                   
                layout.Layout.sections[0].columns[1].fields = oRightColumn.ToArray();

                // The second section has three audit columns: created, modified and deleted.
                layout.Layout.sections[1].columns = new JsonObject[] { new JsonObject(), new JsonObject(), new JsonObject() };

                // These fields are looked up by name with the dictionary indexer, which throws
                // KeyNotFoundException when one of them is absent.
                layout.Layout.sections[1].columns[0].fields = new FieldDef[] {
                        fieldDefs["CreatedBy"],
                        fieldDefs["CreatedOn"]
                };

                layout.Layout.sections[1].columns[1].fields = new FieldDef[] {
                        fieldDefs["ModifiedBy"],
                        fieldDefs["ModifiedOn"]
                };

                layout.Layout.sections[1].columns[2].fields = new FieldDef[] {
                        fieldDefs["DeletedBy"],
                        fieldDefs["DeletedOn"],
                        fieldDefs["IsDeleted"]
                };

                // An empty JSON array: the default layout has no conditions.
                layout.Conditions  = "[]";

                layout.PickLists          = picklists.ToArray();
                layout.PickListFields     = pickListFields.ToArray();

                pageLayouts            = new DatabaseObject[] {(DatabaseObject) layout};
                Cache.Set(Cache.PageLayoutsKey(user, strObjectName), pageLayouts);
                return Error.SuccessWithData(pageLayouts);
            }

            // Each stored layout is changed in place and then cached, so Layout is no longer a
            // JSON string but a parsed JsonObject.
            foreach (DatabaseObject layout in pageLayouts)
            {
                HashSet<string> picklists              = new HashSet<string>();
                HashSet<JsonObject> pickListFields     = new HashSet<JsonObject>();
                // The stored Layout field is read as a JSON string and parsed.
                JsonObject joLayout                    = (JsonObject)JsonObject.Deserialize((string)layout["Layout"]);
                JsonObject[] sections                  = (JsonObject[])joLayout["sections"];

                foreach (JsonObject section in sections)
                {
                    JsonObject[] columns             = (JsonObject[])section["columns"];
                    if (columns == null) break;
                    foreach (JsonObject column in columns)
                    {
                        List<JsonObject> oCurrentColumn  = new List<JsonObject>();
                        JsonObject[] fields              = (JsonObject[])column["fields"];
                        if (fields == null) break;
                        foreach (JsonObject field in fields)
                        {
                            string sFieldName = (string) field["Name"];
                            // Fields whose names are no longer defined on the object are dropped
                            // from the column.
                            if (fieldDefs.ContainsKey(sFieldName))
                            {
                                FieldDef fieldDef       = fieldDefs[sFieldName];
                                // The current definition is cloned and every member saved with the
                                // layout field is written over it, so saved settings such as a
                                // label override the definition.
                                FieldDef clonedField    = (FieldDef) fieldDef.Clone(false);
                                foreach (string sFieldDefMemberName in field.GetDynamicMemberNames())
                                {
                                    clonedField[sFieldDefMemberName] = field[sFieldDefMemberName];
                                }
                                oCurrentColumn.Add(clonedField);

                                if (fieldDef.DisplayType == FieldDisplayType.PickList)
                                {
                                    if (fieldDef.PickList != null && !string.IsNullOrWhiteSpace(fieldDef.PickList.Name))
                                    {
                                        picklists.Add(fieldDef.PickList.Name);
                                    }
                                    dynamic picklist         = new JsonObject();
                                    picklist.FieldName       = fieldDef.Name;
                                    picklist.PickListName    = fieldDef.PickList;
                                    pickListFields.Add(picklist);
                                }
                            }
                        }
                        // The column's saved fields are replaced by the merged definitions.
                        column["fields"]                     = oCurrentColumn.ToArray();
                    }
                }
                // The pick list sets are rebuilt for each layout, from the fields it still holds.
                layout["PickListFields"]                     = pickListFields.ToArray();
                layout["PickLists"]                          = picklists.ToArray();
                layout["Layout"]                             = joLayout;
            }
            Cache.Set(Cache.PageLayoutsKey(user, strObjectName), pageLayouts);
            return Error.SuccessWithData(pageLayouts);
        }

        /// <summary>
        /// Stores a layout and drops the cached layouts of its object, so the next GetPageLayouts
        /// reloads them.
        /// </summary>
        public static Error SavePageLayout(Command command, User user, DatabaseObject layout)
        {
            Error oResults = Data.Upsert(command, user, layout);
            if (!oResults.Success) return oResults;

            string sObjectName  = string.Empty;
            // Object may be stored as a plain name or as an object with a Name member.
            if (layout["Object"] is string)
            {
                sObjectName     = (string) layout["Object"];
            }
            else if (layout["Object"] is JsonObject)
            {
                sObjectName     = (string) ((JsonObject)layout["Object"])["Name"];
            }
            // The definition is read to get the name the cache key was built from; a failure here
            // is returned after the layout has already been stored.
            Error oError        = Metadata.GetObjectDef(command, user, sObjectName, DeletedOption.All);
            if (!oError.Success) return oError;

            ObjectDef oObject   = (ObjectDef)oError.Data;
 
            // Clears only this user's cache key, the one built by PageLayoutsKey for this user.
            Cache.Clear(Cache.PageLayoutsKey(user, oObject.Name));
            return oResults;
        }

        /// <summary>
        /// Tells whether a path resolves inside a folder after ".." and relative parts are
        /// resolved, so "Controls/../web.config" is outside "Controls/".
        /// </summary>
        private static bool IsWithinFolder(string sFolder, string sPath)
        {
            try
            {
                // An empty folder stands for the current directory.
                string sBase = Path.GetFullPath(string.IsNullOrEmpty(sFolder) ? "." : sFolder);
                if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    // The ending separator keeps a folder such as "Controls" from matching a
                    // sibling path "ControlsOld".
                    sBase += Path.DirectorySeparatorChar;
                }
                // Compared without regard to case.
                return Path.GetFullPath(sPath).StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // A path that Path.GetFullPath cannot resolve throws, and counts as outside the
                // folder.
                return false;
            }
        }

        /// <summary>
        /// Builds one text line per compiler error, with the line number reduced by iSkipLines, and
        /// returns it all as a Complilation error.
        /// </summary>
        public static Error GetCompilerErrors(ICollection<CompilerError> errors, int iSkipLines)
        {
            StringBuilder sb = new StringBuilder();
            foreach (CompilerError e in errors)
            {
                sb.Append(String.Format("{4} : Line {0} : Column {1} : [{2}] : {3}\n", e.Line - iSkipLines, e.Column, e.ErrorNumber, e.ErrorText, Path.GetFileName(e.FileName)));
            }
            return new Error(ErrorCode.Complilation, sb.ToString());
        }
    }
}
