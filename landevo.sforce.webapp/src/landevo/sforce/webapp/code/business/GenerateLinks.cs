/*
 * Describes one attachment link as plain read/write properties: name, link, id, version, size,
 * byte count, expiry date and an integer action. It also turns an XML string into an array of
 * these records. Every string field starts as an empty string rather than null, so a new instance
 * hands out "" until something is assigned. GetAttachments is the only logic: it passes the XML to
 * the shared serializer helper and casts the result.
 */
using System;
using landevo.utils;

namespace landevo.sforce.webapp.code.business
{
	public class GenerateLinks
	{
        private String m_strAttachmentName = "";
        private String m_strAttachmentLink = "";
        /// <summary>
        /// Starts at 1, not 0, so a record built without setting Action carries 1.
        /// </summary>
        private int m_iAction = 1;
        private String m_strAttachmentId = "";
        private String m_strAttachmentVersion = "";

        private String m_strSize = "";
        private String m_strBytes = "";

        private String m_strExpiryDate = "";

		public GenerateLinks()
		{
			
		}

        public String AttachmentName
		{
			get
			{
				return m_strAttachmentName;
			}
			set
			{
				m_strAttachmentName = value;
			}
		}
        public String AttachmentLink
		{
			get
			{
				return m_strAttachmentLink;
			}
			set
			{
				m_strAttachmentLink = value;
			}
		}

        public int Action
        {
            get
            {
                return m_iAction;
            }
            set
            {
                m_iAction = value;
            }
        }        

        public String AttachmentId
        {
            get
            {
                return m_strAttachmentId;
            }
            set
            {
                m_strAttachmentId = value;
            }
        }
        public String AttachmentVersion
        {
            get
            {
                return m_strAttachmentVersion;
            }
            set
            {
                m_strAttachmentVersion = value;
            }
        }

        public String Size
        {
            get
            {
                return m_strSize;
            }
            set
            {
                m_strSize = value;
            }
        }
        public String Bytes
        {
            get
            {
                return m_strBytes;
            }
            set
            {
                m_strBytes = value;
            }
        }
        public String ExpiryDate
        {
            get
            {
                return m_strExpiryDate;
            }
            set
            {
                m_strExpiryDate = value;
            }
        }

        /// <summary>
        /// Null or empty input returns null rather than an empty array, so callers must check for
        /// null. Otherwise the serializer's result is cast to GenerateLinks[]; XML that yields
        /// another type makes the cast throw InvalidCastException, and a null result passes through
        /// as null.
        /// </summary>
        public static GenerateLinks[] GetAttachments(String strAttachments)
        {
            if (strAttachments != null && strAttachments.Length > 0 && strAttachments != "")
            {
                GenerateLinks[] LinksArray = (GenerateLinks[])Serialize.ConvertFromXML(strAttachments, typeof(GenerateLinks[]));
			    return LinksArray;
            }
            else
            {
                return null; 
            }
        }

	}
}
