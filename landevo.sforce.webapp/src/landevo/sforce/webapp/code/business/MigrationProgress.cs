/*
 * Carries the state of one migration run for anyone polling it: record counts, running and
 * cancelled flags, an overall status text and the progress of the record being moved. MigratorData
 * writes these fields from its worker and hands the same instance to callers that ask for
 * progress.
 */
using System;
using landevo.platform;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.utils;
using landevo.db;
using System.Web.UI.WebControls;
using landevo.cache;

namespace landevo.sforce.webapp.code.business
{
    public class MigrationProgress
    {
        private int m_iTotalRecords = 0;
        private int m_iRecordsProcessed = 0;
        private bool m_bInProgress = false;
        private bool m_bCancelled = false;
        private String m_strOverallStatus = "";
        private global::landevo.cache.UploadInfo m_uiCurrentRecordProgress = new global::landevo.cache.UploadInfo();

        public MigrationProgress()
        {
        }

        public int TotalRecords
        {
            get { return m_iTotalRecords; }
            set { m_iTotalRecords = value; }
        }

        public int RecordsProcessed
        {
            get { return m_iRecordsProcessed; }
            set { m_iRecordsProcessed = value; }
        }


        public bool InProgress
        {
            get { return m_bInProgress; }
            set { m_bInProgress = value; }
        }

        public bool Cancelled
        {
            get { return m_bCancelled; }
            set { m_bCancelled = value; }
        }

        public String OverallStatus
        {
            get { return m_strOverallStatus; }
            set { m_strOverallStatus = value; }
        }

        /// <summary>
        /// Read-only, so the UploadInfo created with this object is returned every time; a
        /// migration assigns it to each FTPAttachment, and anything written to it shows up here.
        /// </summary>
        public UploadInfo CurrentRecordProgress
        {
            get { return m_uiCurrentRecordProgress; }

        }

    }
}
