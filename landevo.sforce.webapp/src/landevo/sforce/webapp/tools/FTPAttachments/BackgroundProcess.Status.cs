namespace landevo.sforce.webapp.tools.FTPAttachments
{
	public abstract partial class BackgroundProcess
	{
		/// <summary>States of a worker thread, as ThreadStatus holds them (by name).</summary>
		public enum Status
		{
			Started,
			Processing,
			Idle,
			Aborted
		}
	}
}
