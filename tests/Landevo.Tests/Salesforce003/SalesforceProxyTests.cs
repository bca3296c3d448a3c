using System.Linq;
using System.Web.Services.Protocols;
using System.Xml;
using landevo.sforce.webapp.License;
using landevo.sforce.webapp.Sforce;
using Xunit;

namespace Landevo.Tests.Salesforce003
{
    // 003's partner API proxy and licensing proxy against the stand-ins that scripts/services.sh starts
    // (stubs/salesforce on https://test.salesforce.com, stubs/licensing on port 8091). SFService and SFBusiness
    // are not in the build yet, so these go through the proxies with the calls those classes make.
    public class SalesforceProxyTests
    {
        const string FTPAttachment = "IXROVIK__FTPAttachment__c";

        static SforceService Login()
        {
            SforceService service = new SforceService();   // the default Url, as SFBusiness.Login uses it
            LoginResult login = service.login("admin@landevo.test", "Admin#2024");
            service.SessionHeaderValue = new SessionHeader { sessionId = login.sessionId };
            service.Url = login.serverUrl;
            return service;
        }

        static XmlElement Field(string name, string value)
        {
            XmlElement node = new XmlDocument().CreateElement(name);
            node.InnerText = value;
            return node;
        }

        [Fact]
        public void LoginThenGetUserInfo()
        {
            GetUserInfoResult info = Login().getUserInfo();
            Assert.Equal("admin@landevo.test", info.userName);
            Assert.Equal("00D000000000001", info.organizationId.Substring(0, 15));
        }

        [Fact]
        public void WrongPasswordFailsWithInvalidLogin()
        {
            SoapException e = Assert.Throws<SoapException>(() => new SforceService().login("admin@landevo.test", "wrong"));
            Assert.StartsWith("INVALID_LOGIN:", e.Message);
        }

        [Fact]
        public void ActiveUserCountAndPackageVersion()
        {
            SforceService service = Login();
            Assert.Equal(2, service.query("Select Count() From User Where IsActive = True And UserType = 'Standard'").size);
            sObject publisher = service.query("SELECT MajorVersion, MinorVersion FROM Publisher WHERE NamespacePrefix = 'IXROVIK'").records.Single();
            Assert.Equal("5.12", publisher.Any[0].InnerText + "." + publisher.Any[1].InnerText);
        }

        [Fact]
        public void QueryKeepsFieldOrderAndQueryMorePages()
        {
            SforceService service = Login();
            service.QueryOptionsValue = new QueryOptions { batchSize = 1, batchSizeSpecified = true };
            QueryResult first = service.query("Select Id, Name From " + FTPAttachment + " Where IXROVIK__File__c Like '/acme/%' Order By Name Desc");
            Assert.False(first.done);
            Assert.Equal(new[] { "Id", "Name" }, first.records[0].Any.Select(a => a.LocalName));
            QueryResult rest = service.queryMore(first.queryLocator);
            Assert.True(rest.done);
            string[] names = first.records.Concat(rest.records).Select(r => r.Any[1].InnerText).ToArray();
            Assert.Equal(first.size, names.Length);
            Assert.Equal(names.OrderByDescending(n => n, System.StringComparer.OrdinalIgnoreCase), names);
        }

        [Fact]
        public void FTPAttachmentCreateUpdateDeleteRoundTrip()
        {
            SforceService service = Login();
            sObject record = new sObject { type = FTPAttachment, Any = new[] { Field("Name", "plan.pdf"), Field("IXROVIK__File__c", "/scratch/plan.pdf") } };
            SaveResult created = service.create(new[] { record })[0];
            Assert.True(created.success);

            sObject change = new sObject { type = FTPAttachment, Id = created.id, Any = new[] { Field("Name", "plan-v2.pdf") } };
            Assert.True(service.update(new[] { change })[0].success);
            Assert.Equal("plan-v2.pdf", service.retrieve("Name", FTPAttachment, new[] { created.id })[0].Any[0].InnerText);

            Assert.True(service.delete(new[] { created.id })[0].success);
            Assert.Equal(0, service.query("Select Id From " + FTPAttachment + " Where Id = '" + created.id + "'").size);
        }

        [Fact]
        public void LicensingLoginIsRefused()
        {
            Licensing licensing = new Licensing { Url = "http://localhost:8091/Licensing.asmx" };
            Assert.True(licensing.IsConnected());
            Assert.Null(licensing.Login("admin@landevo.test", "Admin#2024"));
        }
    }
}
