using System.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Salesforce.StreamingAPI;


namespace landevo.sforce.webapp.tools.FTPAttachments
{
    [Serializable]
    [DataContract]
    public abstract partial class BackgroundProcess:landevo.platform.eError
     {
        Thread thread;

        //Counter to a thread
        [DataMember]
        public int Id { get; private set; }

        //Name to a thread
        [DataMember]
        public string Name {get ; set; }

        [DataMember]
        public string QueueName { get; set; }

        //Thread creation time
        [DataMember]
        public DateTimeOffset CreatedOn;

        //Thread Start Time
        [DataMember]
        public DateTimeOffset StartedOn;

        //Thread Stop Time
        [DataMember]
        public DateTimeOffset EndedOn;

        //Time getting cancelled
        [DataMember]
        public DateTimeOffset CancelledOn;

        //Thread Last Run at
        [DataMember]
        public DateTimeOffset LastRunOn;

        //Last update to Redis
        [DataMember]
        public DateTimeOffset LastRedisUpdate;

        //Is Cancelled
        [DataMember]
        private volatile bool bIsCancelled;

        //Thread Status
        [DataMember]
        public string ThreadStatus ;

        //Thread progress percent
        [DataMember]
        public string ThreadProgressPercent = "";

        //Thread status message
        [DataMember]
        public string StatusMessage;

        //Time to sleep in case of idle status
        [DataMember]
        public int IdleTimeInSec;

        //Family which is used for thread management by user
        [DataMember]
        public string ThreadFamily { get; set; }

        //Debug mode
        public bool isDebugOn = false;

        /// <summary>
        /// Shared by all instances; Start adds to it and Stop removes from it.
        /// </summary>
        public static List<BackgroundProcess> lstThread = new List<BackgroundProcess>();

        //Streaming object to be filled for a streaming object to be created
        [DataMember]
        public StreamingRequest pushTopicObject { get; set; }

        //Event within worker to be used to control the worker
        public AutoResetEvent ThreadControllerEvent;

        public BackgroundProcess()
        {

        }

        public BackgroundProcess(string ThreadProgressPercent)
        {
            this.ThreadProgressPercent = ThreadProgressPercent;

        }

        public void Start(Boolean bIsDebugOn=false)
        {
            //Register thread to the queue
            lstThread.Add(this);
            this.ThreadProgressPercent = "2";
            //Set the event to nonsignalled.
            ThreadControllerEvent=new AutoResetEvent(false);

            //Init debug mode
            this.isDebugOn = bIsDebugOn;

            ThreadStart job = new ThreadStart( StartProcessing);
            thread = new Thread(job);
            // Clear any cancel left from an earlier run, so the new loop does not end at once.
            bIsCancelled = false;

            //Mark the start time of a thread
            this.CreatedOn = DateTimeOffset.Now;
            this.StatusMessage = "Start thread called.";
            thread.Start();
            
        }

        //Worker to perform background task. Parent class to over-write BusinessProcess function.
       public  void StartProcessing()
        {
            
            landevo.platform.eError er=new platform.eError();

            // Id stays 0 until the worker thread has begun running.
            this.Id = thread.ManagedThreadId;
            thread.Name = this.Name + ":" + this.Id;

            this.StartedOn = DateTimeOffset.Now;
            this.LastRedisUpdate = DateTimeOffset.Now;
            // Cancel sets this flag from another thread, which is why it is volatile.
            while (!bIsCancelled)
            {
                this.ThreadStatus = BackgroundProcess.Status.Started.ToString();
                this.StatusMessage = "Starting processing.";
                int noOfRecordsProcessed = 0;
                // BusinessProcess runs again while it returns a positive count; zero or less ends
                // the batch and the thread goes idle.
                do
                {
                    this.ThreadStatus = BackgroundProcess.Status.Processing.ToString();
                    
                    // Cancellation is checked only after this call returns, so a running
                    // BusinessProcess always finishes before the thread stops.
                    noOfRecordsProcessed=BusinessProcess();

                    //Break the loop when cancelled
                    if (bIsCancelled)
                    {
                        this.StatusMessage = "Thread cancelling..";
                        break;
                    }
                    //Break the loop after a single run in debug mode
                    else if (this.isDebugOn)
                    {
                        this.StatusMessage = "Thread stopping as debug mode on.";
                        break;
                    }
                }while (noOfRecordsProcessed > 0);

                //Stop thread triggered
                if (bIsCancelled)
                {
                    break;
                }

                //On Debug mode
                if(isDebugOn)
                {
                    // In debug mode there is a single BusinessProcess call, and the thread goes
                    // straight to Stop without idling.
                    break;
                }

                //Resume for Idle mode for thread to rerun
                this.ThreadStatus = BackgroundProcess.Status.Idle.ToString();
                // Resume sets this event to end the idle wait early; an IdleTimeInSec of zero
                // means no idle wait, so the loop starts the next batch at once.
                ThreadControllerEvent.WaitOne( TimeSpan.FromSeconds(IdleTimeInSec));
            }

            // Stop runs here on the worker thread itself once the loop ends.
            this.Stop();
        }

        public void Resume()
        {
            // ThreadControllerEvent is created in Start, so Start must run before Resume or Stop.
            this.ThreadControllerEvent.Set();
        }

        public void Sleep()
        {
            // Blocks whichever thread calls it for 10 seconds, not necessarily the worker.
            Thread.Sleep(10000);
        }

        public void Cancel()
        {
            this.StatusMessage = "Cancel set.";
            this.bIsCancelled = true;

            //Mark the stop time of a thread
            this.CancelledOn = DateTimeOffset.Now;
        }

        public void Stop()
        {
            if (thread != null)
            {
                this.StatusMessage = "Thread found. Initiating stop.";
                this.ThreadStatus = BackgroundProcess.Status.Aborted.ToString();
                //Mark the stop time of a thread
                this.EndedOn = DateTimeOffset.Now;

                //Manage thread stop gracefully
                this.ThreadControllerEvent.WaitOne( TimeSpan.FromSeconds(5));

                //Remove the thread from the queue
                lstThread.Remove(this);

                if (thread.ThreadState == ThreadState.Running)
                {
                    this.StatusMessage = "Aborting thread.";
                    thread.Abort();
                }
            }
        }

        public abstract int BusinessProcess();
    }

    
}
