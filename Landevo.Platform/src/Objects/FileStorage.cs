using Landevo.Platform;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace Landevo.Platform.Objects
{
    /// <summary>
    /// Storage backend definition; the type is kept as an enum and exposed as a string for
    /// persistence.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FileStorage : DatabaseObject
    {
        public const String TBName = "FileStorage";
        public StorageType StorageTypeEnum;

        public FileStorage() : base("FileStorage") { }

        [DataMember]
        public String StorageType
        {
            get { return StorageTypeEnum.ToString(); }
            // Enum.Parse is case-sensitive here and throws on null or on an unknown name, so
            // stored values must match enum names exactly.
            set { StorageTypeEnum = (StorageType)Enum.Parse(typeof(StorageType), value); }
        }

        [DataMember]
        public String SettingsJSON
        {
            get { return _settingsJSON; }
            set { _settingsJSON = value; _settings = null; }
        }

        private String _settingsJSON;

        private JsonObject _settings;
        public JsonObject Settings
        {
            get
            {
                // Parsed lazily and cached; changing SettingsJSON clears the cached _settings so the
                // next read parses it again.
                if (_settings == null && !String.IsNullOrEmpty(SettingsJSON))
                {
                    _settings = JsonObject.Deserialize(SettingsJSON, "JsonObject");
                }
                return _settings;
            }
            set
            {
                // Assigning null leaves SettingsJSON as it was; otherwise updating SettingsJSON
                // clears the cached _settings.
                if (value != null)
                {
                    SettingsJSON = JsonObject.Serialize(value);
                }
            }
        }
    }
}
