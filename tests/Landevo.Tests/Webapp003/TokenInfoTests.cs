using System;
using System.Reflection;
using landevo.sforce.webapp.code.business;
using Xunit;

namespace Landevo.Tests.Webapp003
{
	[Collection(Site.Collection)]
	public class TokenInfoTests
	{
		// A token older than both timeouts serves no operation any more: the next token issued
		// releases it, and a token still in its time stays.
		[Fact]
		public void IssuingATokenReleasesOnlyTokensExpiredForEveryOperation()
		{
			Site.Start();
			TokenInfo old = new TokenInfo(), current = new TokenInfo();
			typeof(TokenInfo).GetProperty("CreatedOn", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(old, DateTime.Now.AddDays(-1));
			string strOld = Guid.NewGuid().ToString(), strCurrent = Guid.NewGuid().ToString();
			TokenInfo.setToken(strOld, old);
			TokenInfo.setToken(strCurrent, current);
			Assert.Null(TokenInfo.getToken(strOld));
			TokenInfo.setToken(Guid.NewGuid().ToString(), new TokenInfo());
			Assert.Same(current, TokenInfo.getToken(strCurrent));
		}
	}
}
