/*
 * Bundles the attachment and storage settings into one serializable object. When no attachment
 * settings are passed, the constructor loads the organization default through SettingsManager and
 * throws if that lookup fails. When storage settings are present but their SecretKey is blank, it
 * generates a fresh 256-bit AES key, encodes it as Base64, passes it through
 * AttachmentsUtils.Encrypt and writes the result onto the supplied StorageSettings instance, so
 * the caller's object changes too.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

using Landevo.Utils;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
    public class AllSettings : JsonObject
    {
        public AllSettings(Landevo.Database.Command command, User userLoggedIn, AttachmentSettings settings, StorageSettings storage)
        {
            if (settings != null)
                this.AttachmentSettings = settings;
            else
            {
                var error = Landevo.Platform.SettingsManager.GetOrgDefaultsSetting(command, userLoggedIn, "AttachmentSettings");
                if (!error.Success)
                    throw new Exception(error.ErrorMessage);

                this.AttachmentSettings = (AttachmentSettings)error.Data;
            }
            this.StorageSettings = storage;

            #region Key generation for AES 256

            // A null StorageSettings skips key generation, and a non-blank key is left as it is,
            // so a second call on the same object does not replace the key.
            if (this.StorageSettings != null && string.IsNullOrWhiteSpace(this.StorageSettings.SecretKey))
            {
                var objAesCryptoSP = new AesCryptoServiceProvider();
                objAesCryptoSP.KeySize = 256;
                objAesCryptoSP.GenerateKey();

                byte[] arrayEncryptionKey = objAesCryptoSP.Key;

                this.StorageSettings.SecretKey = AttachmentsUtils.Encrypt(Convert.ToBase64String(arrayEncryptionKey));
            }
            #endregion
        }

		[DataMember]
		public Organization Organization { get; set; }
		[DataMember]
		public AttachmentSettings AttachmentSettings { get; set; }
		[DataMember]
		public StorageSettings StorageSettings { get; set; }
    }
}
