/*
 * Pick list records and their conversion to one JSON shape. Retrieve loads a list by id or name
 * and turns the stored PickListValues text into a JSON object whose members are arrays of
 * PickListValue entries. It then caches the converted record under both its id and its name for
 * the user. Writes go through Upsert or the other static methods, which call Data and then clear
 * both cache keys, so the next Retrieve reloads and converts again.
 */
using Landevo.Database;
using Landevo.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class PickListValue : JsonObject
    {
        public const String TBName = "PickListValue";
        /// <summary>
        /// Every conversion in PickList.Retrieve uses the value as its own label and leaves Default
        /// false.
        /// </summary>
        public PickListValue() : base("PickListValue") { this.Default = false; }
        [DataMember]
        public String Value { get; set; }
        [DataMember]
        public String Label { get; set; }
        [DataMember]
        public Boolean Default { get; set; }
    }
    [Serializable]
    [DataContract]
    public class PickList : DatabaseObject
    {
        public const String TBName = "PickList";
        /// <summary>
        /// These prefixes, matched ignoring case, decide how PickListValues is read: as an enum
        /// type name, as inline JSON, or as a method name; any other text is a plain list.
        /// </summary>
        public const String EnumPrefix = "enum:";
        public const String JsonPrefix = "json:";
        public const String FunctionPrefix = "function:";

        public PickList()
            : base("PickList")
        {
        }
        [DataMember]
        public String PickListValues { get; set; }
        [DataMember]
        public Boolean? IsReadOnly { get; set; }
        [DataMember]
        public String Label { get; set; }
        [DataMember]
        public String RelatedTo { get; set; }
        [DataMember]
        public String Description { get; set; }

        #region Create, update, delete, upsert
        public static Error Retrieve(Command command, User user, String strIdOrName, String strLanguage)
        {
            // Blank input is rejected before any cache or database access.
            if (String.IsNullOrWhiteSpace(strIdOrName))
            {
                return new Error(ErrorCode.InvalidId);
            }
           String strCacheKey =    Cache.PicklistByIdKey(user,strIdOrName);
            PickList pl = (PickList)Cache.Get(strCacheKey);
            if (pl == null)
            {
               // The argument is tried as an Id first and, if that lookup fails, as a Name; on a
               // double miss, the error from the Name lookup is the one returned.
               Error error   = Data.RetrieveSingleByField(command, user, TBName, "Id", strIdOrName);
                if(!error.Success)
                {
                    error = Data.RetrieveSingleByField(command, user, TBName, "Name", strIdOrName);
                    if (!error.Success)
                    {
                        return error;
                    }
                }
                pl = (PickList)error.Data;
                // Null text is treated as an empty plain list, which converts to an empty
                // Unrelated array.
                pl.PickListValues = pl.PickListValues ?? String.Empty;
                // Convert picklists to JSON format
                if (pl.PickListValues.StartsWith(PickList.EnumPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    String strType = pl.PickListValues.Substring(PickList.EnumPrefix.Length);
                    // Type.GetType needs an assembly-qualified name unless the type is in the
                    // calling assembly or mscorlib; an unresolved name returns an error and
                    // nothing is cached.
                    Type type = Type.GetType(strType);
                    if (type != null)
                    {

                        List<PickListValue> entries = new List<PickListValue>();
                        foreach (String enumName in Enum.GetNames(type))
                        {
                            String strLabel = enumName ;
                            entries.Add(new PickListValue() { Value = enumName, Label = strLabel });
                        }
                        JsonObject jsonObject = new JsonObject();
                        // Enum names go under the single member Unrelated, the same shape as a
                        // plain list.
                        jsonObject["Unrelated"] = entries.ToArray();
                        pl.PickListValues = jsonObject.ToJson();
                    }
                    else
                    {
                        return new Error(ErrorCode.NoSuchObject, String.Format(Landevo.Platform.Resources.Platform.NoEnumLoadedForPicklist, strType));
                    }
                }
                else if (pl.PickListValues.StartsWith(PickList.FunctionPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    String strMethodName = pl.PickListValues.Substring(PickList.FunctionPrefix.Length);
                    MethodInfo method = Reflection.GetMethod(strMethodName);
                    if (method != null)
                    {
                       // The method is invoked with no instance, so it must be static. It takes
                       // the language as its only argument and must return an Error whose Data is
                       // serialized as the list.
                       error = (Error)method.Invoke(null, new Object[] { strLanguage });
                        if (!error.Success)
                        {
                            return error;
                        }
                        pl.PickListValues = JsonObject.Serialize(error.Data);
                    }
                    else
                    {
                        return new Error(ErrorCode.NoSuchObject, String.Format(Landevo.Platform.Resources.Platform.NoEnumLoadedForPicklist, strMethodName));
                    }
                }
                else if (pl.PickListValues.StartsWith(PickList.JsonPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    String strJson = pl.PickListValues.Substring(PickList.JsonPrefix.Length);
                    JsonObject jsonContents = JsonObject.Deserialize(strJson, "JsonObject");
                    // Member names are copied to an array first because the loop replaces each
                    // member's value; every value must be a string array, which becomes an array
                    // of PickListValue entries.
                    foreach (String strKey in jsonContents.GetDynamicMemberNames().ToArray())
                    {
                        String[] arrValues = (String[])jsonContents[strKey];
                        List<PickListValue> entries = new List<PickListValue>();
                        foreach (String strValue in arrValues)
                        {
                            String strLabel = strValue;
                            entries.Add(new PickListValue() { Value = strValue, Label = strLabel });
                        }
                        jsonContents[strKey] = entries.ToArray();
                    }
                    pl.PickListValues = jsonContents.ToJson();
                }
                else
                {
                    // Example: Red;Green followed by a newline and Blue gives three entries under
                    // Unrelated; empty pieces are dropped, but pieces are not trimmed here.
                    String[] arrValues = pl.PickListValues.Split(new char[] { ';', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    List<PickListValue> entries = new List<PickListValue>();
                    foreach (String strValue in arrValues)
                    {
                        String strLabel = strValue;
                        entries.Add(new PickListValue() { Value = strValue, Label = strLabel });
                    }
                    JsonObject jsonObject = new JsonObject();
                    jsonObject["Unrelated"] = entries.ToArray();
                    pl.PickListValues = jsonObject.ToJson();
                }
                // Both keys are filled so that a later lookup by either id or name hits the cache.
                Cache.Set(Cache.PicklistByIdKey(user, pl.Id), pl);
                Cache.Set(Cache.PicklistByIdKey(user, pl.Name), pl);
            }
            return new Error(pl);
        }
        public static Error Create(Command command, User user, PickList picklist)
        {
            // Create and Update both go through Upsert, so both get the same trimming and
            // system-record check.
            return Upsert(command, user, picklist);
        }
        public static Error Update(Command command, User user, PickList picklist)
        {
            return Upsert(command, user, picklist);
        }

        public static Error Upsert(Command command, User user, PickList picklist)
        {
            if (picklist.PickListValues != null)
            {
                // Trims whitespace around each semicolon-separated value, so "a ; b" is stored as
                // "a;b".
                picklist.PickListValues = String.Join(";", picklist.PickListValues.Split(';').Select(s => s.Trim()).ToArray());
            }
            if (ValidationHelper.IsValidId(picklist.Id))
            {
                Error error = Data.RetrieveById(command, user, picklist.Id);
                if (!error.Success) return error;
                PickList existingRecord = (PickList)error.Data;
                // An existing record whose stored values name an enum type is treated as a system
                // record and cannot be changed; only records with a valid Id are checked this way.
                if (existingRecord.PickListValues != null && existingRecord.PickListValues.StartsWith(EnumPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    return new Error(ErrorCode.SytemRecordCanNotBeModified);
                }
            }
            Error err = Data.Upsert(command, user, picklist);
            if (err.Success)
            {
                // The cache is cleared only after a successful write, using the incoming record's
                // Id and Name.
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Id));
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Name));
            }
            return err;
        }
        public static Error Delete(Command command, User user, PickList picklist)
        {
            // Delete, Undelete and Erase follow the same pattern: call Data, then on success drop
            // both cache entries.
            Error err = Data.Delete(command, user, picklist);
            if (err.Success)
            {
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Id));
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Name));
            }
            return err;
        }

        public static Error Undelete(Command command, User user, PickList picklist)
        {
            Error err = Data.Undelete(command, user, picklist);
            if (err.Success)
            {
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Id));
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Name));
            }
            return err;
        }
        public static Error Erase(Command command, User user, PickList picklist)
        {
            Error err = Data.Erase(command, user, picklist);
            if (err.Success)
            {
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Id));
                Cache.Clear(Cache.PicklistByIdKey(user, picklist.Name));
            }
            return err;
        }
        #endregion


    }
}
