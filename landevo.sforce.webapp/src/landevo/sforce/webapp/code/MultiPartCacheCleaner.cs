using System.Threading;
using landevo.net.storage;
using landevo.sforce.webapp;
using landevo.sforce.webapp.code;

namespace landevo.sforce.webapp.code
{
    public class MultiPartCacheCleaner
    {

        /// <summary>
        /// Each instance starts at most one cleaner thread.
        /// </summary>
        private Thread m_threadAutoCleaner = null;

        // constructor
        public MultiPartCacheCleaner()
        {
        }

        //method to launch the auto cleaner
        public void    LaunchMultiPartUploaderCleaning ( ServiceMember serviceMember)
        {
            // A second launch on the same instance does nothing, even after the first run has
            // finished.
            if (m_threadAutoCleaner == null)
            {
                m_threadAutoCleaner = new Thread(() => MultiPartUploaderCleaning(serviceMember));
                // A background thread does not keep the process alive when it shuts down.
                m_threadAutoCleaner.IsBackground = true;
                m_threadAutoCleaner.Start();
            }
        }


        //method to launch the thread and clean the multi part uploaders
        private void MultiPartUploaderCleaning(ServiceMember serviceMember)
        {
             ManageMultiPartUploadCleaner.ClearExpiredMulripart(serviceMember); 
            
        }

        //stop the auto cleaner
        //wait briefly before aborting, so that a running clean-up is less likely
        //to conflict with updates and deletes in the Launcher or with uploading
        public void StopAutoCleaner()
        {
            // The two-second wait lets a clean-up in progress get further before the abort.
            Thread.Sleep(2000);
            // Throws if the cleaner was never launched, since the thread field is still null.
            m_threadAutoCleaner.Abort();
        }

        //get status of the auto cleaner
        public string GetStatus()
        {
            // Null means the cleaner was never launched on this instance.
            if (m_threadAutoCleaner != null)
                return m_threadAutoCleaner.ThreadState.ToString();
            else return null;
        }
    }
}
