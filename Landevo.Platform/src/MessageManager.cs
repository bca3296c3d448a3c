/*
 * Queues outbound messages as database rows and sends them from one background thread.
 * QueueMessage and QueueMessages store messages with zero attempts and wake the thread through an
 * auto-reset event. The thread repeatedly calls SendQueuedMessages, which claims a batch of due
 * rows by marking them Processing, sends each email over SMTP and writes back Sent or Failed,
 * until a batch comes back empty; then it waits for the event or the poll interval. Failed rows
 * are claimed again once their next attempt time passes, until their attempt count reaches the
 * maximum.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Landevo.Database;
using Landevo.Platform;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
    internal class MessageManager
    {
        /// <summary>
        /// These defaults stay in force when the matching app setting is absent or not an integer.
        /// </summary>
        private static int SendMessageQueueBatchSize = 1;
        private static int MaxSendAttempts = 3;
        public static int SendAttemptIntervalInMiliSecond = 60000;
        private static int OutboundMessageIntervalSecond = 60;

        /// <summary>
        /// One client serves all sends; created without arguments, it takes host and credentials
        /// from the application's SMTP configuration.
        /// </summary>
        private static SmtpClient SmtpClient;

        // Thread to Send queued messages
        public static Thread _threadOutboundMessage = null;
        /// <summary>
        /// Created in StartProcessingOutboundMessages; while it is null, queueing stores messages
        /// without waking anything.
        /// </summary>
        private static AutoResetEvent _eventOutboundMessage = null;
        /// <summary>
        /// Set by the thread as it leaves its loop; StopProcessingOutboundMessages waits on it.
        /// </summary>
        public static readonly AutoResetEvent EventThreadAborted = new AutoResetEvent(false);
        /// <summary>
        /// Set only by StopProcessingOutboundMessages and read by the thread between batches and
        /// after each drain.
        /// </summary>
        private static bool _bAbortOutboundMessageThread = false;
        /// <summary>
        /// When true, the thread makes a single pass and exits without waiting.
        /// </summary>
        private static bool _debug = false;

        static MessageManager()
        {
            try {
                // int.Parse throws on a missing key (null) or non-integer text, and the empty
                // catch keeps the default.
                SendMessageQueueBatchSize = int.Parse(ConfigurationManager.AppSettings["SendMessageQueueBatchSize"]);
            } catch (Exception) { }
            try {
                MaxSendAttempts = int.Parse(ConfigurationManager.AppSettings["MaxSendAttempts"]);
            } catch (Exception) { }
            // A setting of 30 becomes 30000 ms; the default 60000 ms is one minute.
            try {
                // The "SendAttemptIntervalInSecond" key gives seconds; the retry SQL takes
                // milliseconds.
                SendAttemptIntervalInMiliSecond = int.Parse(ConfigurationManager.AppSettings["SendAttemptIntervalInSecond"]) * 1000;
            } catch (Exception) { }
            try {
                OutboundMessageIntervalSecond = int.Parse(ConfigurationManager.AppSettings["OutboundMessageIntervalSecond"]);
            } catch (Exception) { }

            SmtpClient = new SmtpClient();
        }

        public static Objects.Error QueueMessage( Command command, User userLoggedIn, OutboundMessage message )
        {
            // Reset so a newly queued message always starts with its full allowance of attempts.
            message.SendAttempts = 0;
            Objects.Error err = Data.Create( command, userLoggedIn, message, true );
            // Waking the thread makes it send now instead of after its poll wait; setting an
            // already-set auto-reset event has no extra effect, so several queue calls before the
            // thread runs give one wake-up.
            if ( err.Success && _eventOutboundMessage != null )
                _eventOutboundMessage.Set();
            return err;
        }

        public static Objects.Error QueueMessages( Command command, User userLoggedIn, OutboundMessage[] messages )
        {
            foreach ( var message in messages )
                message.SendAttempts = 0;
            // All messages are created in one Data.Create call and the thread is woken once for
            // the whole set.
            Objects.Error err = Data.Create( command, userLoggedIn, messages );
            if ( err.Success && _eventOutboundMessage != null )
                _eventOutboundMessage.Set();
            
            return err;
        }

        /// <summary>
        /// Returns the number of messages claimed in this batch, 0 when none are due, and throws
        /// when the claimed rows cannot be read back as OutboundMessage objects.
        /// </summary>
        public static int SendQueuedMessages( Command command )
        {
            User user = Identity.SystemUser;

            // These named parameters serve the SQL Server statement; on ODBC, ClaimBatch clears
            // them and binds its own by position.
            command.AddParameter( "@SendMessageQueueBatchSize", SendMessageQueueBatchSize );
            command.AddParameter( "@SendAttemptIntervalInMiliSecond", SendAttemptIntervalInMiliSecond );
            command.AddParameter( "@MaxSendAttempts", MaxSendAttempts );
            // Pending rows are always due; Failed rows are due only with fewer than
            // MaxSendAttempts attempts and a passed NextSendAttemptOn. The ODBC form multiplies
            // the millisecond interval by 1000 to get microseconds, so 60000 ms becomes 60000000
            // microseconds, one minute.
            if ( Data.DBConType == DatabaseType.Odbc )
                ClaimBatch( command, OutboundMessage.TBName, "Status = 'Pending' Or (Status = 'Failed' And SendAttempts < ? And NextSendAttemptOn < now())", MaxSendAttempts,
                    SendMessageQueueBatchSize, "DATE_ADD( now(), INTERVAL ? * 1000 MICROSECOND )", SendAttemptIntervalInMiliSecond );
            else
            command.CommandText =
                "Update top(@SendMessageQueueBatchSize) " +
                "[OutboundMessage] " +
                "WITH (UPDLOCK, READPAST) " +
                "Set Status = 'Processing', SendAttempts = SendAttempts + 1, NextSendAttemptOn = DATEADD( ms, @SendAttemptIntervalInMiliSecond, getdate() ) " +
                " OUTPUT inserted.* " +
                "FROM [OutboundMessage] " +
                "Where Id in (Select TOP(@SendMessageQueueBatchSize) Id From [OutboundMessage] Where Status = 'Pending' Or (Status = 'Failed' And SendAttempts < @MaxSendAttempts And NextSendAttemptOn < getdate()) Order By [CreatedOn] asc)";
            DataReader reader = command.ExecuteReader();
            // The rows become OutboundMessage objects in err.Data; they already carry the
            // incremented attempt count, which the later Update writes back.
            Objects.Error err = Data.Reader2Object( Identity.SystemUser, reader, OutboundMessage.TBName );
            // The reader must be closed before the same command runs the per-message updates, and the claim's
            // parameters go (ODBC binds by position).
            reader.Close();
            command.ClearParameters();
            if ( err.Success ) {
                OutboundMessage[] messages = (OutboundMessage[])err.Data;
                if ( messages.Length == 0 )
                    return 0;

                Objects.Error error;
                // Each message is handled on its own: a failure in one is logged and the loop
                // moves on to the next.
                foreach(OutboundMessage message in messages) {
                    error = null;
                    try {
                        // Only Email has a sender; any other type leaves error null.
                        switch ( message.Type ) {
                            case OutboundMessageType.Email:
                                error = SendEmail( message );
                                break;
                        }
                        // Null means no sender ran, so the message is marked Failed with
                        // OperationNotSupported and stays eligible for retry until its attempts
                        // reach the maximum.
                        if ( error == null ) {
                            message.Status = OutboundMessageStatus.Failed;
                            message.ErrorMessage = new Objects.Error( ErrorCode.OperationNotSupported ).ToJson();
                        } else if ( error.Success ) {
                            message.Status = OutboundMessageStatus.Sent;
                        } else {
                            // With MaxSendAttempts 3, a message that always fails is tried on
                            // attempts 1, 2 and 3 and then left Failed with SendAttempts 3, which
                            // no longer matches the due filter.
                            message.Status = OutboundMessageStatus.Failed;
                            message.ErrorMessage = error.ToJson();
                        }
                        // Writing back the status ends the Processing state set by the claim.
                        error = Data.Update( command, user, message );
                    } catch ( Exception e ) {
                        error = new Objects.Error( e );
                    }
                    // Logging goes through its own system-user command, not this one.
                    if(!error.Success)
                        Logger.LogToDB( "MessageManager.SendQueuedMessages", error.ToJson() );
                }
                return messages.Length;
            } else
                throw new Exception( (ErrorCode)err.ErrorCode + 45 + err.ErrorMessage );
        }

        /// <summary>
        /// The MariaDB form of a batch claim (`Update top(@n) ... WITH (UPDLOCK, READPAST) ... OUTPUT
        /// inserted.*`): in a transaction, the Ids of up to nBatchSize due rows, oldest first, are
        /// selected FOR UPDATE SKIP LOCKED (rows another worker holds are passed over), and those
        /// rows become Processing with one more attempt and the next attempt time ahead. The
        /// command is left with the select of the claimed rows, the OUTPUT of the given form.
        /// </summary>
        internal static void ClaimBatch( Command command, string strTable, string strDue, object objMaxSendAttempts, int nBatchSize, string strNextSendAttemptOn, object objInterval )
        {
            // Holds the claimed ids; strIds stays "Null" when none are found, so the later
            // statements read "Id in (Null)", which matches no row.
            var lstIds = new System.Collections.Generic.List<string>();
            string strIds = "Null";
            // Row locks taken by FOR UPDATE last until the commit, so the select and the update
            // must share this transaction.
            command.Transaction = command.Connection.BeginTransaction();
            try {
                command.ClearParameters();
                // Added in placeholder order: the attempt limit inside strDue first, then the
                // LIMIT value.
                command.AddParameter( "@MaxSendAttempts", objMaxSendAttempts );
                command.AddParameter( "@BatchSize", nBatchSize );
                command.CommandText = "Select Id From [" + strTable + "] Where " + strDue + " Order By [CreatedOn] asc Limit ? For Update Skip Locked";
                using ( DataReader reader = command.ExecuteReader() )
                    while ( reader.Read() )
                        lstIds.Add( reader.GetString( 0 ) );
                command.ClearParameters();
                // The interval comes first because its placeholder in strNextSendAttemptOn
                // precedes the id list; then one parameter per id, so three ids give "?, ?, ?".
                command.AddParameter( "@Interval", objInterval );
                for ( int i = 0; i < lstIds.Count; i++ )
                    command.AddParameter( "@Id" + i, lstIds[i] );
                if ( lstIds.Count > 0 )
                    strIds = string.Join( ", ", lstIds.ConvertAll( id => "?" ) );
                command.CommandText = "Update [" + strTable + "] Set Status = 'Processing', SendAttempts = SendAttempts + 1, NextSendAttemptOn = " + strNextSendAttemptOn + " Where Id in (" + strIds + ")";
                command.ExecuteNonQuery();
                // Commit and rollback go through the connection; the finally clears the
                // transaction from both the command and the connection either way.
                command.Connection.Commit();
            } catch {
                command.Connection.Rollback();
                // Rethrown after the rollback, so no row stays half claimed and the caller sees
                // the failure.
                throw;
            } finally {
                command.Transaction = command.Connection.Transaction = null;
            }
            // After the commit the ids are bound again for the final select, which the caller
            // executes to read the claimed rows with their updated values.
            command.ClearParameters();
            for ( int i = 0; i < lstIds.Count; i++ )
                command.AddParameter( "@Id" + i, lstIds[i] );
            command.CommandText = "Select * From [" + strTable + "] Where Id in (" + strIds + ") Order By [CreatedOn] asc";
        }

        /// <summary>
        /// Does nothing while a thread reference exists, so repeated calls start one thread; the
        /// event is created before the thread starts, so the thread can wait on it.
        /// </summary>
        public static void StartProcessingOutboundMessages( bool debug = false )
        {
            if ( _threadOutboundMessage == null ) {
                _eventOutboundMessage = new AutoResetEvent( false );
                ThreadStart threadStart = new ThreadStart( OutboundMessageThread );
                _threadOutboundMessage = new Thread( threadStart );
                _debug = debug;
                _bAbortOutboundMessageThread = false;
                _threadOutboundMessage.Start();
            }
        }
        /// <summary>
        /// Sets the abort flag and wakes the thread so it leaves its wait at once, then waits up to
        /// 10 seconds for EventThreadAborted before aborting a thread that still reports Running.
        /// Both references are cleared, so a later start creates a new thread and event.
        /// </summary>
        public static void StopProcessingOutboundMessages()
        {
            if ( _eventOutboundMessage != null && _threadOutboundMessage != null ) {
                _bAbortOutboundMessageThread = true;
                _eventOutboundMessage.Set();
                EventThreadAborted.WaitOne( 10000 );
                if ( _threadOutboundMessage.ThreadState == ThreadState.Running )
                    _threadOutboundMessage.Abort();
                _threadOutboundMessage = null;
                _eventOutboundMessage = null;
            }
        }
        /// <summary>
        /// Each pass opens one command as the system user and drains batches with it; the loop ends
        /// when the abort flag is seen after draining, or after one pass in debug mode.
        /// </summary>
        public static void OutboundMessageThread()
        {
            while ( true ) {
                try {
                    using ( Command command = Data.GetCommand( Identity.SystemUser, "MessageManager", "OutboundMessageThread" ) ) {
                        int nMessages;
                        // Keeps claiming until a batch returns 0 messages, so a backlog larger
                        // than the batch size goes out without waiting between batches.
                        do {
                            nMessages = MessageManager.SendQueuedMessages( command );
                        } while(_bAbortOutboundMessageThread == false && nMessages > 0);
                        if ( _bAbortOutboundMessageThread )
                            break;
                    }
                } catch ( Exception e ) {
                    Logger.LogToDB( "MessageManager.OutboundMessageThread", e );
                }
                if(_debug)
                    break;
                // Returns early when queueing or stopping sets the event; otherwise it waits
                // OutboundMessageIntervalSecond, so 60 gives 60000 ms.
                _eventOutboundMessage.WaitOne( OutboundMessageIntervalSecond * 1000 );
            }
            EventThreadAborted.Set();
        }

        /// <summary>
        /// Returns Error.Successful when the SMTP send completes; any exception while building or
        /// sending becomes a failed Error instead of propagating.
        /// </summary>
        public static Objects.Error SendEmail( OutboundMessage outboundMessage )
        {
            MailMessage mailMessage = null;
            Objects.Error error = null;
            try {
                mailMessage = new MailMessage();
                if ( outboundMessage.To != null && outboundMessage.To.Length > 0 ) {
                    // Addresses may be split by commas, semicolons or newlines, and empty entries
                    // are dropped, so a trailing or doubled separator adds no empty recipient.
                    var recipients = outboundMessage.To.Split(new char[]{',', ';', '\n'}, StringSplitOptions.RemoveEmptyEntries);
                    foreach(var recipient in recipients)
                        mailMessage.To.Add(recipient);
                }
                if ( outboundMessage.CC != null && outboundMessage.CC.Length > 0 ) {
                    var recipients = outboundMessage.CC.Split(new char[]{',', ';', '\n'}, StringSplitOptions.RemoveEmptyEntries);
                    foreach(var recipient in recipients)
                        mailMessage.CC.Add(recipient);
                }
                if ( outboundMessage.BCC != null && outboundMessage.BCC.Length > 0 ) {
                    var recipients = outboundMessage.BCC.Split(new char[]{',', ';', '\n'}, StringSplitOptions.RemoveEmptyEntries);
                    foreach(var recipient in recipients)
                        mailMessage.Bcc.Add(recipient);
                }

                mailMessage.Subject = outboundMessage.Subject;
                // PlainTextBody is the main body; an HTML body, when present, is added as a UTF-8
                // text/html alternate view.
                mailMessage.Body = outboundMessage.PlainTextBody;
                if ( outboundMessage.HtmlBody != null )
                    mailMessage.AlternateViews.Add( AlternateView.CreateAlternateViewFromString( outboundMessage.HtmlBody, System.Text.Encoding.UTF8, MediaTypeNames.Text.Html ) );
                // Null when the message has no stored attachments; otherwise each body is wrapped
                // in a MemoryStream and attached with its name and MIME type.
                MessageAttachment[] outboundAttachments = outboundMessage.GetAttachments();
                if ( outboundAttachments != null ) {
                    foreach ( var outboundAttachment in outboundAttachments ) {
                        MemoryStream stream = new MemoryStream( outboundAttachment.Body );
                        mailMessage.Attachments.Add( new System.Net.Mail.Attachment( stream, outboundAttachment.Name, outboundAttachment.MimeType ) );
                    }
                }
                SmtpClient.Send( mailMessage );
            } catch ( Exception e ) {
                error = new Objects.Error( e );
            }
            return error != null ? error : Objects.Error.Successful;
        }
    }
}
