/*
 * Serializable result of a platform operation: an error code that starts as Success, the fields
 * involved, a message and an optional related object.
 */
namespace landevo.platform
{
	using System;
	using System.Runtime.Serialization.Formatters.Binary;
	
	[Serializable()]
	public class eError
	{
		public ErrorCode	ErrorCode = ErrorCode.Success;
		public string[] 	Fields;
		public string		ErrorMessage;

		public eObject Object;

		public eError()
		{
			ErrorCode = ErrorCode.Success;
			ErrorMessage = "";
			Fields = new string[0];
			Object = null;
		}

		/// <summary>
		/// Derived from ErrorCode alone, so setting a message without changing the code still
		/// counts as success.
		/// </summary>
		public bool	Success	{
			get	{
				return (ErrorCode == ErrorCode.Success);
			}
		}
	}
}
