/*
 * Holds the outcome of a web-service call: an attachments payload, an error code that starts as
 * Success, an ID and an error message. Every field starts non-null.
 */
namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v10
{
    public class Result
    {
        private FTPAttachments m_ftpAttachment = new FTPAttachments();
        private ErrorCode m_ErrorCode = ErrorCode.Success;
        private string m_strID = "";
        private string m_strErrorMsg = "";
        public Result() { }
        public FTPAttachments FTPAttachments
        {
            get { return m_ftpAttachment; }
            set { m_ftpAttachment = value; }
        }
        public ErrorCode ErrorCode
        {
            get { return m_ErrorCode; }
            set { m_ErrorCode = value; }
        }
        public string ID
        {
            get { return m_strID; }
            set { m_strID = value; }
        }
        public string ErrorMsg
        {
            get { return m_strErrorMsg; }
            set { m_strErrorMsg = value; }
        }
        /// <summary>
        /// Success is derived, not stored: the setter discards its value, so it reads true only
        /// while ErrorCode equals ErrorCode.Success.
        /// </summary>
        public bool Success
        {
            get { return (ErrorCode == ErrorCode.Success); }
            set { }
        }
    }
}
