/*
 * Carries an SF URL and an SF session ID as a SOAP header. Both default to empty strings, and the
 * two-argument constructor sets them together.
 */
using System.Web.Services.Protocols;

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v10
{
    public class WebServiceHeader : SoapHeader
    {
        private string m_strSFUrl = "";
        private string m_strSFSessionID = "";

        /// <summary>
        /// The XML serializer needs this parameterless constructor to rebuild the header from an
        /// incoming message.
        /// </summary>
        public WebServiceHeader() { }
        public WebServiceHeader(string strSFUrl, string strSFSessionID)
        {
            m_strSFUrl = strSFUrl; m_strSFSessionID = strSFSessionID;
        }

        public string SFUrl
        {
            get { return m_strSFUrl; }
            set { m_strSFUrl = value; }
        }

        public string SFSessionID
        {
            get { return m_strSFSessionID; }
            set { m_strSFSessionID = value; }
        }
    }
}
