namespace landevo.utils
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Net;
	using System.Net.Mail;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using System.Xml.Serialization;

	/// <summary>
	/// A mail template, App_Data/Emails/{name}.xml under the application folder, holding a Mail
	/// element with From, To, CC, Subject, Body and IsBodyHtml. Send fills the merge fields of the
	/// subject and body: each key of the mappings given (such as "{!CompleteURL}") with its text,
	/// and each "{!Type.Member}" with that public property or field of the object in Objects whose
	/// class is named Type. It sends through System.Net.Mail.SmtpClient.
	/// </summary>
	[Serializable]
	public class Mail
	{
		public string	From;
		public string	To;
		public string	CC;
		public string	Subject;
		public string	Body;
		public bool		IsBodyHtml = true;

		[XmlIgnore]	public string		SMTPServer;
		[XmlIgnore]	public int			SMTPServerPort;
		[XmlIgnore]	public string		SMTPLogin;
		[XmlIgnore]	public string		SMTPPwd;
		[XmlIgnore]	public List<object>	Objects = new List<object>();

		public static Mail Load(string strMailName)
		{
			string strFile = Path.Combine(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data"), "Emails"), strMailName + ".xml");
			return (Mail)Serialize.ConvertFromXML(System.IO.File.ReadAllText(strFile), typeof(Mail));
		}

		public void Send(Hashtable hashMappings)
		{
			using (MailMessage message = new MailMessage())	{
				if (!string.IsNullOrEmpty(From))
					message.From = new MailAddress(From);
				message.To.Add(To);
				if (!string.IsNullOrEmpty(CC))
					message.CC.Add(CC);
				message.Subject = Merge(Subject, hashMappings);
				message.Body = Merge(Body, hashMappings);
				message.IsBodyHtml = IsBodyHtml;

				SmtpClient client = SMTPServerPort > 0 ? new SmtpClient(SMTPServer, SMTPServerPort) : new SmtpClient(SMTPServer);
				if (!string.IsNullOrEmpty(SMTPLogin))
					client.Credentials = new NetworkCredential(SMTPLogin, SMTPPwd);
				client.Send(message);
			}
		}

		private string Merge(string strText, Hashtable hashMappings)
		{
			if (string.IsNullOrEmpty(strText))
				return strText;

			if (hashMappings != null)
				foreach (DictionaryEntry entry in hashMappings)
					if (entry.Value is string)
						strText = strText.Replace(entry.Key.ToString(), (string)entry.Value);

			return Regex.Replace(strText, @"\{!(\w+)\.(\w+)\}", m =>	{
				foreach (object obj in Objects)	{
					if (obj == null || obj.GetType().Name != m.Groups[1].Value)
						continue;
					PropertyInfo property = obj.GetType().GetProperty(m.Groups[2].Value);
					FieldInfo field = obj.GetType().GetField(m.Groups[2].Value);
					object value = property != null ? property.GetValue(obj, null) : field != null ? field.GetValue(obj) : null;
					return value != null ? value.ToString() : "";
				}
				return m.Value;
			});
		}
	}
}
