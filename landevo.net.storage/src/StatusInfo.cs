/*
 * Holds the progress and outcome of a storage operation and raises OnStatusUpdated with itself
 * after changes. Each property setter stores one value and fires the event, so setting several
 * properties fires it once per property. SetStatus and SetStatusCompleted update several fields
 * and fire it once. Handlers run synchronously on the thread that made the change.
 */
namespace landevo.net.storage
{
    public class StatusInfo
    {
        #region -= private members =-
        private string m_strErrorMessage;
        private int m_iPercentDone;
        private string m_strStatus;
        private string m_strStatusDetails;
        private bool m_bComplete;
        private bool m_bSuccess;
        #endregion
        #region -= Properties =-
        /// <summary>
        /// Every setter fires the event, even when the new value equals the old one.
        /// </summary>
        public string ErrorMessage
        {
            get { return m_strErrorMessage; }
            set
            {
                m_strErrorMessage = value;
                if (OnStatusUpdated != null)
                    OnStatusUpdated(this);
            }
        }
        public bool Complete
        {
            get { return m_bComplete; }
            set
            {
                m_bComplete = value;
                if (OnStatusUpdated != null)
                    OnStatusUpdated(this);
            }
        }
        public bool Success
        {
            get { return m_bSuccess; }
            set
            {
                m_bSuccess = value;
                if (OnStatusUpdated != null)
                    OnStatusUpdated(this);
            }
        }
        public string Status
        {
            get { return m_strStatus; }
            set
            {
                m_strStatus = value;
                if (OnStatusUpdated != null)
                    OnStatusUpdated(this);
            }
        }
        public string StatusDetails
        {
            get { return m_strStatusDetails; }
            set
            {
                m_strStatusDetails = value;
                if (OnStatusUpdated != null)
                    OnStatusUpdated(this);
            }
        }
        public int PercentageDone
        {
            get { return m_iPercentDone; }
            set
            {
                m_iPercentDone = value;
                if (OnStatusUpdated != null)
                    OnStatusUpdated(this);
            }
        }
        #endregion
        #region -= Methods =-
        /// <summary>
        /// Leaves Complete, Success and ErrorMessage unchanged; nothing limits iPercentageDone to
        /// 0..100.
        /// </summary>
        public void SetStatus(int iPercentageDone, string strStatus, string strStatusDetails)
        {
            m_iPercentDone = iPercentageDone;
            m_strStatus = strStatus;
            m_strStatusDetails = strStatusDetails;
            if (OnStatusUpdated != null)
                OnStatusUpdated(this);
        }
        /// <summary>
        /// Marks the operation complete whatever bSuccess is, and leaves ErrorMessage unchanged.
        /// </summary>
        public void SetStatusCompleted(int iPercentageDone, string strStatus, string strStatusDetails, bool bSuccess)
        {
            m_iPercentDone = iPercentageDone;
            m_strStatus = strStatus;
            m_strStatusDetails = strStatusDetails;
            m_bSuccess = bSuccess;
            m_bComplete = true;
            if (OnStatusUpdated != null)
                OnStatusUpdated(this);
        }
        #endregion

        #region -= event delegates =-
        public delegate void OnStatusUpdatedDelegate(StatusInfo statusInfo);
        /// <summary>
        /// Null until a handler is attached, which is why each change checks it before raising it.
        /// </summary>
        public event OnStatusUpdatedDelegate OnStatusUpdated;
        #endregion
    }
}
