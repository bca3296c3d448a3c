/*
 * Compiles an organization's stored classes into one assembly and runs controllers from it inside
 * separate AppDomains. GenerateAssembly wraps each class's source in a generated namespace and
 * class declaration, then compiles everything, plus a Constants class, into
 * Compiled/Org.{org}.Business.dll. ReloadAssembly copies that file into a folder per
 * Controller.Domain value and creates an AppDomain there, cached in Cache.AssemblyCache per domain
 * value and org; CallController creates a controller in that domain and returns its model. Save
 * compiles with a candidate class, runs it in the Test domain, stores it, then unloads the Sample
 * and Running domains so their next call rebuilds from stored classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Caching;
using System.Security.Policy;
using System.Text;
using Landevo.Database;
using Landevo.Platform;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
    internal class ClassManager
    {
        /// <summary>
        /// Root folder for compilation and for loaded assemblies. It must also hold
        /// Newtonsoft.Json.dll, Landevo.Database.dll and Landevo.Platform.dll, which
        /// GenerateAssembly references by path here.
        /// </summary>
        public readonly static String AppDomainBaseFolder;
        public readonly static String CompiledFolder;
        public readonly static String TempFolder;

        /// <summary>
        /// During a web request the root is the site's App_Data/Assemblies; otherwise it is the
        /// folder of this assembly. Because HttpContext.Current depends on the thread that first
        /// touches the class, that first use decides the root for the AppDomain.
        /// </summary>
        static ClassManager()
        {
            CompiledFolder = "Compiled";
            TempFolder = "Temp";
            if(System.Web.HttpContext.Current != null)
            {
                AppDomainBaseFolder = System.Web.HttpContext.Current.Server.MapPath("~/App_Data/Assemblies");
            }
            else
            {
                AppDomainBaseFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
            if(!String.IsNullOrWhiteSpace(AppDomainBaseFolder))
            {
                ClassManager.SetAppDomainBaseFolder(AppDomainBaseFolder);
            }
        }

        /// <summary>
        /// Creates Temp, Compiled and one subfolder per Controller.Domain name under the given
        /// root, where missing, and leaves existing folders alone. It does not change
        /// AppDomainBaseFolder. ReloadAssembly copies assemblies into the per-domain folders.
        /// </summary>
        public static void SetAppDomainBaseFolder(String strFolder)
        {
            if(!String.IsNullOrWhiteSpace(strFolder))
            {
                List<String> lstFolders = new List<string>(new String[] { ClassManager.TempFolder, ClassManager.CompiledFolder });
                lstFolders.AddRange(Enum.GetNames(typeof(Objects.Controller.Domain)));
                foreach(String strFldr in lstFolders)
                {
                    String strAppDomainFolder = strFolder + Path.DirectorySeparatorChar + strFldr;
                    if(!Directory.Exists(strAppDomainFolder))
                    {
                        Directory.CreateDirectory(strAppDomainFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the AppDomain for one domain value and org with a fresh one, loaded from
        /// compRes or, when compRes is null, from a compile of the stored classes. On success the
        /// returned Error carries the new AppDomain in Data. On any exception, the cached domain
        /// for this key is unloaded and removed and the exception is returned.
        /// </summary>
        public static Error ReloadAssembly(Command command, User user, Landevo.Platform.Objects.Controller.Domain action, System.CodeDom.Compiler.CompilerResults compRes = null)
        {
            try
            {
                if(compRes == null)
                {
                    Error err = ClassManager.GenerateAssembly(command, user, null);
                    if(!err.Success)
                    {
                        return err;
                    }
                    compRes = ((System.CodeDom.Compiler.CompilerResults)err.Data);
                }
                String strAppDomainManagerKey = Cache.AppDomainKey(action.ToString(), user);
                AppDomain domain = (AppDomain)Cache.AssemblyCache.Get(strAppDomainManagerKey);
                if(domain != null)
                {
                    // The old domain is unloaded before the copy below overwrites the assembly
                    // file it loaded from the same folder.
                    AppDomain.Unload(domain);
                }

                // Example: action Running and org A1 give {root}/Running/Org.A1.Business.dll, a
                // copy of Compiled/Org.A1.Business.dll.
                String strDllPath = ClassManager.AppDomainBaseFolder + System.IO.Path.DirectorySeparatorChar + action.ToString() + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(compRes.PathToAssembly);
                System.IO.File.Copy(compRes.PathToAssembly, strDllPath, true);
                AppDomainSetup domainSetup = new AppDomainSetup();
                // With the root as application base and the action folder as private bin path, the
                // new domain finds the org assembly in its own folder and the shared Landevo and
                // Json assemblies in the root.
                domainSetup.ApplicationBase = ClassManager.AppDomainBaseFolder;
                domainSetup.PrivateBinPath = action.ToString();
                domainSetup.ApplicationName = strAppDomainManagerKey;
                // The domain shares the host's configuration file, so code inside it reads the
                // same settings.
                domainSetup.ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                domain = AppDomain.CreateDomain(strAppDomainManagerKey, null, domainSetup);
                Cache.AssemblyCache.Set(strAppDomainManagerKey, domain);
                // Creating Constants loads the org assembly into the domain now, so a load failure
                // surfaces here. The catch then unloads the domain just cached.
                object unwrap = domain.CreateInstanceAndUnwrap(ClassManager.GetOrgPackageName(user), ClassManager.GetOrgPackageName(user) + ".Constants");
                Cache.AssemblyCache.Set(strAppDomainManagerKey, domain);
                Error err2 = new Error();
                err2.Data = domain;
                return err2;
            }
            catch(Exception ex)
            {
                ClassManager.UnloadAppDomain(user, action);
                return new Error(ex);
            }
        }

        /// <summary>
        /// Runs one controller from the org's assembly and returns its model. The domain comes from
        /// AssemblyCache or is built by ReloadAssembly from compRes, which for Save holds the
        /// candidate class. The controller is created by full type name with four arguments that
        /// match the constructor GetSourceCodeHeader writes for CONTROLLER classes; a type without
        /// that constructor makes creation throw, and the exception is returned as an Error.
        /// </summary>
        public static Error CallController(Command command, User user, String strController, ControllerRequest request, Objects.Controller.Domain action, System.CodeDom.Compiler.CompilerResults compRes = null)
        {
            AppDomain domain = null;
            try
            {
                String strAppDomainManagerKey = Cache.AppDomainKey(action.ToString(), user);
                domain = (AppDomain)Cache.AssemblyCache.Get(strAppDomainManagerKey);
                if(domain == null)
                {
                    Error err = ClassManager.ReloadAssembly(command, user, action, compRes);
                    if(!err.Success)
                    {
                        return err;
                    }
                    domain = ((AppDomain)err.Data);
                }
                
                if(domain == null)
                {
                    return new Error(ErrorCode.NoSuchController);
                }

                // Test calls get a Database flagged as test, and the same flag goes to the
                // controller constructor.
                DatabaseWrapper dbWrapper = new DatabaseWrapper(new Landevo.Platform.Objects.Database(command, user, action == Controller.Domain.Test));
                // The user crosses into the domain as JSON text rather than as the User object.
                Controller objController = (Controller)domain.CreateInstanceAndUnwrap(ClassManager.GetOrgPackageName(user), ClassManager.GetOrgPackageName(user) + "." + strController, false, BindingFlags.Default, null, new object[] { dbWrapper, user.ToJson(), request, action == Controller.Domain.Test }, null, null);
                if(objController == null)
                {
                    return new Error(ErrorCode.NoSuchController);
                }
                Error errModel = objController.GetModel(action);
                // A null result is reported as an Exception error. A failed result is copied into
                // a new Error with only its code and message. A successful one must carry a JSON
                // string in Data, deserialized as 'Model'.
                if(errModel == null)
                {
                    return new Error(ErrorCode.Exception, Landevo.Platform.Resources.Platform.GetModelReturnedNull);
                }
                else
                {
                    if(!errModel.Success)
                    {
                        return new Error(errModel.ErrorCode, errModel.ErrorMessage);
                    }
                    else
                    {
                        Error err2 = new Error();
                        err2.Data = Objects.JsonObject.Deserialize((String)errModel.Data, "Model");
                        return err2;
                    }
                }
            }
            catch(Exception ex)
            {
                return new Error(ex);
            }
            finally
            {
                // Test domains are unloaded after every call, on success or failure, so each test
                // run loads the assembly fresh and no test domain stays cached.
                if(action == Objects.Controller.Domain.Test)
                {
                    ClassManager.UnloadAppDomain(user, action);
                }
            }
        }

        /// <summary>
        /// Serves as both namespace and assembly name: org A1 gives Org.A1.Business and the file
        /// Org.A1.Business.dll.
        /// </summary>
        public static String GetOrgPackageName(User user)
        {
            return String.Format("Org.{0}.Business", user.Organization.Id);
        }

        /// <summary>
        /// Compiles all non-deleted Class records of the org. When objClass is given, it replaces
        /// the stored record with the same id (compared ignoring case), or is added as a new class.
        /// On success the CompilerResults are returned in Data. Compile errors return a
        /// Complilation error listing each error, with its line mapped back to the class source.
        /// </summary>
        public static Error GenerateAssembly(Command command, User user, Class objClass)
        {
            try
            {
                Error err = Data.RetrieveAll(command, user, "Class", DeletedOption.NonDeletedOnly);
                if(!err.Success)
                {
                    return err;
                }

                var codeProvider = new Microsoft.CSharp.CSharpCodeProvider();
                List<System.CodeDom.CodeSnippetCompileUnit> snippets = new List<System.CodeDom.CodeSnippetCompileUnit>();

                Class[] sources = (Class[])err.Data;
                if(sources != null)
                {
                    foreach(Class source in sources)
                    {
                        System.CodeDom.CodeSnippetCompileUnit code = new System.CodeDom.CodeSnippetCompileUnit();
                        // The matching stored record still adds a compile unit, but an empty one,
                        // so only objClass's version is compiled.
                        if(objClass == null || String.Compare(objClass.Id, source.Id, true) != 0)
                        {
                            code.LinePragma = new System.CodeDom.CodeLinePragma(source.Name, 1);
                            // The source supplies only the class body, because the header and
                            // footer open and close the namespace and the class.
                            code.Value = ClassManager.GetSourceCodeHeader(user.Organization.Id, source.Name, (String)source.Type) + source.SourceCode + ClassManager.GetSourceCodeFooter();
                        }
                        snippets.Add(code);
                    }
                }
                if(objClass != null)
                {
                    System.CodeDom.CodeSnippetCompileUnit code2 = new System.CodeDom.CodeSnippetCompileUnit();
                    code2.LinePragma = new System.CodeDom.CodeLinePragma(objClass.Name, 1);
                    code2.Value = ClassManager.GetSourceCodeHeader(user.Organization.Id, objClass.Name, (String)objClass.Type) + objClass.SourceCode + ClassManager.GetSourceCodeFooter();
                    snippets.Add(code2);
                }

                System.CodeDom.CodeSnippetCompileUnit code3 = new System.CodeDom.CodeSnippetCompileUnit();
                code3.LinePragma = new System.CodeDom.CodeLinePragma("Constants", 1);
                // The Constants unit is always added; ReloadAssembly instantiates it to load the
                // assembly.
                code3.Value = ClassManager.GetTestUnit(command, user);
                snippets.Add(code3);

                String strHeader = ClassManager.GetSourceCodeHeader(user.Organization.Id, "test", "Model");
                Int32 intNoOfHeaderLines = strHeader.Split('\n').Length;
                
                System.CodeDom.Compiler.CompilerParameters compilerParams = new System.CodeDom.Compiler.CompilerParameters();
                compilerParams.ReferencedAssemblies.Add("System.dll");
                compilerParams.ReferencedAssemblies.Add("System.Data.dll");
                compilerParams.ReferencedAssemblies.Add("System.Web.Extensions.dll");
                compilerParams.ReferencedAssemblies.Add("System.Data.Linq.dll");
                compilerParams.ReferencedAssemblies.Add("System.Core.dll");
                compilerParams.ReferencedAssemblies.Add("Microsoft.CSharp.dll");
                compilerParams.ReferencedAssemblies.Add("System.Dynamic.dll");
                // Platform assemblies are referenced from the root folder, so copies must be there
                // for generated classes to derive from Landevo.Platform.Objects types.
                compilerParams.ReferencedAssemblies.Add(ClassManager.AppDomainBaseFolder + System.IO.Path.DirectorySeparatorChar + "Newtonsoft.Json.dll");
                compilerParams.ReferencedAssemblies.Add(ClassManager.AppDomainBaseFolder + System.IO.Path.DirectorySeparatorChar + "Landevo.Database.dll");
                compilerParams.ReferencedAssemblies.Add(ClassManager.AppDomainBaseFolder + System.IO.Path.DirectorySeparatorChar + "Landevo.Platform.dll");
                // Temporary compiler files go to Temp and the output to Compiled. Every compile
                // for the org writes the same output file, which ReloadAssembly copies before
                // loading.
                compilerParams.TempFiles = new System.CodeDom.Compiler.TempFileCollection(ClassManager.AppDomainBaseFolder + System.IO.Path.DirectorySeparatorChar + ClassManager.TempFolder);
                compilerParams.OutputAssembly = ClassManager.AppDomainBaseFolder + System.IO.Path.DirectorySeparatorChar + ClassManager.CompiledFolder + System.IO.Path.DirectorySeparatorChar + ClassManager.GetOrgPackageName(user) + ".dll";
                
                System.CodeDom.Compiler.CompilerResults compRes = codeProvider.CompileAssemblyFromDom(compilerParams, snippets.ToArray());
                
                if(compRes.Errors.HasErrors)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach(System.CodeDom.Compiler.CompilerError error in compRes.Errors)
                    {
                        sb.Append(String.Format("{4} : Line {0} : Column {1} : [{2}] : {3}\n", error.Line - intNoOfHeaderLines + 1, error.Column, error.ErrorNumber, error.ErrorText, Path.GetFileName(error.FileName)));
                    }
                    return new Error(ErrorCode.Complilation, sb.ToString());
                }
                return Error.SuccessWithData(compRes);
            }
            catch(Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Unloads and removes the cached domain for this domain value and org; does nothing if
        /// none is cached.
        /// </summary>
        public static void UnloadAppDomain(User user, Landevo.Platform.Objects.Controller.Domain action)
        {
            String strAppDomainManagerKey = Cache.AppDomainKey(action.ToString(), user);
            AppDomain domain = (AppDomain)Cache.AssemblyCache.Get(strAppDomainManagerKey);
            if(domain != null)
            {
                AppDomain.Unload(domain);
                Cache.AssemblyCache.Remove(Cache.AppDomainKey(action.ToString(), user));
            }
        }

        /// <summary>
        /// Order matters: compile with the candidate, run it in Test, and only then store it, so a
        /// class that fails to compile or fails its Test run is never upserted. After a successful
        /// upsert the Sample and Running domains are unloaded, and their next CallController
        /// rebuilds from the stored classes, now including this one.
        /// </summary>
        public static Error Save(Command command, User user, Class objClass)
        {
            try
            {
                Error err = ClassManager.GenerateAssembly(command, user, objClass);
                if(!err.Success)
                {
                    return err;
                }
                // The class's own name is used as the controller to create, so Save runs it as a
                // controller with a null request.
                err = ClassManager.CallController(command, user, objClass.Name, null, Objects.Controller.Domain.Test, (System.CodeDom.Compiler.CompilerResults)err.Data);
                if(!err.Success)
                {
                    return err;
                }
                err = Data.Upsert(command, user, objClass);
                if(err.Success)
                {
                    ClassManager.UnloadAppDomain(user, Objects.Controller.Domain.Sample);
                    ClassManager.UnloadAppDomain(user, Objects.Controller.Domain.Running);
                }
                return err;
            }
            catch(Exception ex)
            {
                return new Error(ex);
            }
        }

        /// <summary>
        /// Generates the Constants class in the org namespace, exposing the org id as a constant;
        /// the doubled braces come out as literal braces from String.Format.
        /// </summary>
        public static String GetTestUnit(Command command, User user)
        {
            String strCodeTemplate = "using System;\r\n" +
"using Landevo.Platform.Web.UI;\r\n" +
"using Landevo.Platform.Objects;\r\n" +
"\r\n" +
"namespace {0}\r\n" +
"{{\r\n" +
" [Serializable]\r\n" +
" public class Constants : Model\r\n" +
" {{\r\n" +
"\tpublic const String OrgId = \"{1}\";\r\n" +
" }}\r\n" +
"}}\r\n";
            return String.Format(strCodeTemplate, ClassManager.GetOrgPackageName(user), user.Organization.Id);
        }

        /// <summary>
        /// Opens a block of usings, the org namespace and a Serializable class named strName that
        /// derives from Landevo.Platform.Objects.{strType}, leaving both open for the source and
        /// GetSourceCodeFooter. A null or empty type returns an empty header. Only CONTROLLER, in
        /// any case, adds a constructor that forwards the database wrapper, user JSON, request and
        /// test flag to the base class. Example: org A1, Invoice and Controller give 'public class
        /// Invoice : Landevo.Platform.Objects.Controller' in namespace Org.A1.Business, with
        /// constructor 'public Invoice(...)'.
        /// </summary>
        public static String GetSourceCodeHeader(String strOrgId, String strName, String strType)
        {
            if(String.IsNullOrEmpty(strType))
            {
                return String.Empty;
            }
            String strConstructor = String.Empty;
            switch(strType.ToUpperInvariant())
            {
                case "CONTROLLER":
                    strConstructor = String.Format("public {0}(DatabaseWrapper database, String user, ControllerRequest request, Boolean bIsTestMethod):base( database, user, request, bIsTestMethod){{}}", strName);
                    break;
            }
            return String.Format("using System;\r\n" +
            "using System.Data;\r\n" +
            "using System.Web;\r\n" +
            "using System.Data.Linq;\r\n" +
            "using Landevo.Platform.Web.UI;\r\n" +
            "using Landevo.Platform.Objects;\r\n" +
            "using System.Dynamic;\r\n" +
            "\r\n" +
            "namespace Org.{0}.Business\r\n" +
            "{{\r\n" +
            " [Serializable]\r\n" +
            " public class {1} : {2}\r\n" +
            " {{\r\n" +
            "\t{3}\r\n",
            strOrgId, strName, "Landevo.Platform.Objects." + strType, strConstructor);
        }

        /// <summary>
        /// Closes the class, then the namespace, opened by GetSourceCodeHeader.
        /// </summary>
        public static String GetSourceCodeFooter()
        {
            return "\r\n }\r\n" +
            "}";
        }
    }
}
