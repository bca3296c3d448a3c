/*
 * Holds one parent link for an FTP attachment: the name of the lookup field and the record ID it
 * points to, both starting as empty strings until set.
 */
using System;

namespace landevo.sforce.webapp.code.business
{
    public class FTPAttachmentParent
    {
        private String m_strID = "";
        private String m_strFieldName = "";
        
        public FTPAttachmentParent()
        {
        }

        public FTPAttachmentParent(String strFieldName, String strID)
        {
            FieldName = strFieldName;
            ID = strID;
        }

        public String ID
        {
            get { return m_strID; }
            set { m_strID = value; }
        }

        public String FieldName
        {
            get { return m_strFieldName; }
            set { m_strFieldName = value; }
        }

    }
}
