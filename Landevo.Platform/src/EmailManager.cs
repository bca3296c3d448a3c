/*
 * Sends HTML email through System.Net.Mail and builds outbound message records. The record-based
 * SendEmail renders a page against a record through PageManager. It uses the rendered string as
 * the body and the page label as the default subject, then passes both to the private SMTP sender.
 * The other public overload sends with no explicit sender. GetOutboundMessage only fills an
 * OutboundMessage object and does not send it.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Web.Http;
using Landevo.Database;
using Landevo.Platform.Objects;

namespace Landevo.Platform
{
   internal class EmailManager
   {
      static private char GetSplitChar(string recepients)
      {
         if (recepients.Contains(','))
            return ',';

         if (recepients.Contains(';'))
            return ';';

         return '\0';
      }

      static public Error SendEmail(Command command, User userLoggedIn, String from, String to, String cc, String subject, String pageNameOrId, DatabaseObject record)
      {
         Error error = PageManager.RenderWithRecord(command, userLoggedIn, null, pageNameOrId, record);
         if(!error.Success)
            return error;
         // The page is read from the result's "Page" entry and the body from its Data, so a
         // successful render has to supply both.
         Page page = (Page)error["Page"];

         // Only a null subject falls back to the page label; an empty string is kept as given.
         if (subject == null)
            subject = page.Label;
         return EmailManager.SendEmail(from, to, cc, subject, (string) error.Data);

      }

      static public OutboundMessage GetOutboundMessage(User userLoggedIn, string strFromName, string strToEmails,
        string strCCEmails, string strBCCEmails, string strSubject, string strHtmlBody, string strPlainBody, Objects.MessageAttachment[] attachments)
      {

         var message = new OutboundMessage();
         message.To = strToEmails;
         message.BCC = strBCCEmails;
         message.CC = strCCEmails;
         message.CreatedBy = userLoggedIn;
         // CreatedOn and ModifiedOn each read the clock separately, so they can differ slightly.
         message.CreatedOn = DateTimeOffset.Now;
         message.From = strFromName;
         message.HtmlBody = strHtmlBody;
         message.PlainTextBody = strPlainBody;
         message.ModifiedBy = userLoggedIn;
         message.ModifiedOn = DateTimeOffset.Now;
         // The name is read from the user, so userLoggedIn cannot be null here.
         message.Name = userLoggedIn.Name;
         message.Subject = strSubject;
         if (attachments != null)
            message.SetAttachments(attachments);
         return message;




      }

      static public Error SendEmail(string to, String cc, String subject, String strBody)
      {
         return SendEmail(null, to, cc, subject, strBody);
      }

      static private Error SendEmail(string from, string to, String cc, String subject, String strBody)
      {
         try
         {
           
            SmtpClient objSmtpSecure = null;
            MailMessage objMailMessage = new MailMessage();

            // No host is set here, so it comes from the application's mail configuration;
            // the sender does too unless one is given.
            objSmtpSecure = new SmtpClient();
            if (!String.IsNullOrEmpty(from))
               objMailMessage.From = new MailAddress(from);

            /* To*/
            if ((to != null) && (to.Length > 0))
            {
               // Empty pieces from trailing or doubled separators are dropped before each address
               // is added.
               foreach (String email in to.Split(new char[] { GetSplitChar(to) }, StringSplitOptions.RemoveEmptyEntries))
                  objMailMessage.To.Add(email);
            }
            if ((cc != null) && (cc.Length > 0))
            {
               foreach (String email in cc.Split(new char[] { GetSplitChar(cc) }, StringSplitOptions.RemoveEmptyEntries))
                  objMailMessage.CC.Add(email);
            }

            /* subject */
            objMailMessage.Subject = subject;

            /*HTML*/
            objMailMessage.IsBodyHtml = true;
            // The body is always marked as HTML, so plain text passed in is sent as HTML too.
            objMailMessage.Body = strBody;

            /*Finally send */
            objSmtpSecure.Send(objMailMessage);
         }
         catch (Exception ex)
         {
            // Any exception, such as a malformed address or an SMTP failure, is returned as an
            // Error instead of propagating.
            return new Error(ex);
         }
         return Error.Successful;
      }


   }
}
