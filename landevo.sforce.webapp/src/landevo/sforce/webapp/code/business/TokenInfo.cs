/*
 * Keeps short-lived tokens in one process-wide table keyed by a GUID string. Each token carries
 * Salesforce session details, an attachment and a chunk uploader. setToken registers a token after
 * purging expired ones, and getToken returns it only while it is younger than the timeout for the
 * requested operation type. Age is measured from construction, so a token's lifetime starts when
 * the object is created, not when it is registered.
 */
using System;
using System.Web;
using Resources;
using System.Collections;
using landevo.sforce.webapp.code.business.ChunkUploader;

namespace landevo.sforce.webapp.code.business
{
    [Serializable]
    public class TokenInfo
    {
        #region Properities
        public string OrgID { get; set; }
        public string SFSessionID { get; set; }
        public string SFAPIUrl { get; set; }
        /// <summary>
        /// Set only by the constructor and never changed afterwards, so renewing a token means
        /// creating a new TokenInfo.
        /// </summary>
        private DateTime CreatedOn { get; set; }
        public FTPAttachment Attachment { get; set; }
        public IChunkUploader ChunkUploader { get; set; }
        #endregion

        #region Constructors

        public TokenInfo()
        {
            CreatedOn = System.DateTime.Now;
        }

        public TokenInfo(FTPAttachment Attachment):this()
        {
            this.Attachment = Attachment;
        }
        #endregion

        #region method region
        /// <summary>
        /// Process-wide store shared by all requests; setToken removes the tokens that have expired
        /// for every operation type.
        /// </summary>
        static Hashtable m_hashTokenInfo = new Hashtable();

        /// <summary>
        /// Checks the token's age against the Delete timeout, which is ExternalTokenTimeOut.
        /// </summary>
        public static TokenInfo getToken(String strGuid)
        {

            return getToken(strGuid,OperationType.Delete);

        }
        /// <summary>
        /// An unknown GUID returns null. A known but expired token throws with the TokenExpired
        /// message and stays in the table until the next setToken purge.
        /// </summary>
        public static TokenInfo getToken(String strGuid,OperationType opType)
        {

            if (!m_hashTokenInfo.ContainsKey(strGuid))
                return null;

            TokenInfo objTokenIfo = (TokenInfo)m_hashTokenInfo[strGuid] as TokenInfo;
            if (objTokenIfo.IsTokenExpired(opType))
                throw new Exception (Errors.TokenExpired);
                        
            return (TokenInfo)m_hashTokenInfo[strGuid];

        }

        public static void setToken(String strGuid,TokenInfo tokenInfo)
        {

            // Under the table lock, a GUID that is already present throws even if its token has
            // expired. Entries older than the larger of the two timeouts are removed before the
            // new one is added; with timeouts of 20 and 60 minutes, every token is kept for up to
            // 60 minutes.
            lock (m_hashTokenInfo.SyncRoot)
            {
                if (m_hashTokenInfo.Contains(strGuid))
                     throw new Exception("Token with ID " + strGuid + " already registered.");

                foreach (string strKey in new ArrayList(m_hashTokenInfo.Keys))
                    if (((TokenInfo)m_hashTokenInfo[strKey]).IsTokenExpired(Math.Max(Global.InternalTokenTimeOut, Global.ExternalTokenTimeOut)))
                        m_hashTokenInfo.Remove(strKey);
                
                 m_hashTokenInfo[strGuid] = tokenInfo;
            }

        }
        /// <summary>
        /// Expired means strictly more than iDelayTime minutes since creation. With 30, a token
        /// made at 10:00 is still valid at 10:30:00 and expired at 10:30:01.
        /// </summary>
        public Boolean IsTokenExpired(int iDelayTime)
        {
            Boolean bTokenExpired = false;
            TimeSpan timeSpan = DateTime.Now.Subtract(CreatedOn);
            if (timeSpan.TotalMinutes > iDelayTime)
                bTokenExpired = true;
            return bTokenExpired;
        }

        /// <summary>
        /// Insert, Update and View use InternalTokenTimeOut, while Delete and Unkwoun use
        /// ExternalTokenTimeOut. Any other value leaves the timeout at 0, so the token counts as
        /// expired as soon as any time has passed.
        /// </summary>
        public Boolean IsTokenExpired(OperationType opType)
        {
            int iTockenTimeOut=0;
            switch(opType)
            {
                case OperationType.Insert :
                    iTockenTimeOut = Global.InternalTokenTimeOut;
                    break;
                case OperationType.Update :
                    iTockenTimeOut = Global.InternalTokenTimeOut;
                    break;
                case OperationType.Delete :
                    iTockenTimeOut = Global.ExternalTokenTimeOut;
                    break;
                case OperationType.View :
                    iTockenTimeOut = Global.InternalTokenTimeOut;
                    break;
                case OperationType.Unkwoun :
                    iTockenTimeOut = Global.ExternalTokenTimeOut;
                    break;
            }           

            return IsTokenExpired(iTockenTimeOut);
        }
       
        #endregion

    }
}
