namespace landevo.objects
{
	/// <summary>
	/// What saving an attachment in Salesforce gave: the attachment's and its version's results,
	/// the server profile that the attachment names, and a message for the caller.
	/// </summary>
	public class SaveResult
	{
		public landevo.sforce.webapp.Sforce.SaveResult	SFAttachSaveResult { get; set; }
		public landevo.sforce.webapp.Sforce.SaveResult	SFAttachVersionSaveResult { get; set; }
		public string									Profile { get; set; }
		public string									Message { get; set; }
	}
}
