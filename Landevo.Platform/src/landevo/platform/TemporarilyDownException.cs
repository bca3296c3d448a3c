/*
 * Exception that carries a separate Reason string besides its message.
 */
namespace landevo.platform
{
	using System;

	public class TemporarilyDownException : System.Exception
	{
		public	string	Reason;

		public TemporarilyDownException(string strReason, string strMessage) : base(strMessage)
		{
			Reason = strReason;
		}

	}
}
