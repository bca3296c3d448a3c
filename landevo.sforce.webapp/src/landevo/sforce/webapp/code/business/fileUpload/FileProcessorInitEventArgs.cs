/*
 * Defines the event arguments that hand an IFileProcessor to handlers of the FileProcessorInit
 * event, next to a small serializable holder for encrypted bytes.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using landevo.controls;

namespace landevo.sforce.webapp.code.business.fileUpload
{
    /// <summary>
    /// Groups a cipher text with its hash and the IV used for the cipher, all kept as raw byte
    /// arrays.
    /// </summary>
    [Serializable]
    class SettingsStorageObject
    {
        public byte[] CipherText;
        public byte[] Hash;
        public byte[] CipherIV;
    }

    /// <summary>
    /// Arguments added FileProcessorInit event
    /// </summary>
    public class FileProcessorInitEventArgs : EventArgs
    {
        private IFileProcessor _processor;

        /// <summary>
        /// Gets the current instance of IFileProcessor
        /// </summary>
        public IFileProcessor Processor
        {
            get
            {
                return _processor;
            }
        }

        /// <summary>
        /// The processor is fixed at construction; Processor only reads it back.
        /// </summary>
        public FileProcessorInitEventArgs(IFileProcessor processor)
        {
            _processor = processor;
        }
    }
}
