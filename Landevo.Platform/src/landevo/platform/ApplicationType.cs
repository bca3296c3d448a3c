namespace landevo.platform
{
	/// <summary>How the site runs: hosted for many organizations, or standalone at one customer
	/// under a licence file. Default is the value when no setting names one.</summary>
	public enum ApplicationType
	{
		Hosted,
		Standalone,
		Default
	}
}
