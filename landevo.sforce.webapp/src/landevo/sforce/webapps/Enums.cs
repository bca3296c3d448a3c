namespace landevo.sforce.webapps
{
	// Product codes, as Subscription.Code and Order.Code hold them (see code.business.Products).

	public enum ProductType
	{
		ManageAttachments = 2
	}

	public enum SubscriptionTypes
	{
		FTPAttachment = 2
	}

	public enum SubscriptionType
	{
		Administration = 2
	}

	public enum eSFApp
	{
		FTPAttachments = 2
	}
}
