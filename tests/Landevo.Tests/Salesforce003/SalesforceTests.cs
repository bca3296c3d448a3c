/*
 * Tests the Salesforce and licensing clients against the services the test scripts start. Each
 * test logs in through Login, which first starts the Webapp003 site so that its configuration is
 * in place, and then wraps the returned server URL and session the way the pages do. The tests
 * cover login, user info, counts, paged queries and a create-update-delete round trip on a custom
 * object. The last test checks that the licensing service is reachable but refuses the login.
 */
using System.Linq;
using System.Web.Services.Protocols;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.License;
using landevo.sforce.webapp.Sforce;
using Xunit;

namespace Landevo.Tests.Salesforce003
{
    // 003's SFBusiness, SFService and Global.LicensingService against the stand-ins that scripts/services.sh
    // starts (stubs/salesforce on https://test.salesforce.com, stubs/licensing on port 8091). SFService is
    // opened from a session as the pages open it (SFUrl and SFSessionID, here without an OrgID). Global's
    // first use points landevo.platform.Main at web.config's database, so these run in Webapp003's collection.
    [Collection(Webapp003.Site.Collection)]
    public class SalesforceTests
    {
        /// <summary>
        /// API name of the custom object used in the query and round-trip tests.
        /// </summary>
        const string FTPAttachment = "IXROVIK__FTPAttachment__c";

        internal static SFService Login()
        {
            Webapp003.Site.Start();
            LoginResult login = SFBusiness.Login("admin@landevo.test", "Admin#2024");
            // No OrgID is passed, yet LoginThenGetUserInfo expects OrgID to be filled in after
            // login.
            return SFService.GetServiceFromSession(login.serverUrl, login.sessionId, null);
        }

        [Fact]
        public void LoginThenGetUserInfo()
        {
            SFService service = Login();
            Assert.Equal("admin@landevo.test", service.UserInfo.userName);
            Assert.Equal("00D000000000001", service.OrgID);
        }

        [Fact]
        public void WrongPasswordFailsWithInvalidLogin()
        {
            SoapException e = Assert.Throws<SoapException>(() => SFBusiness.Login("admin@landevo.test", "wrong"));
            Assert.StartsWith("INVALID_LOGIN:", e.Message);
        }

        [Fact]
        public void ActiveUserCountAndPackageVersion()
        {
            SFService service = Login();
            Assert.Equal(2, SFBusiness.GetActiveUsers(service));
            Assert.Equal("5.12", SFBusiness.GetInstalledPackageVersion(service));
        }

        [Fact]
        public void QueryKeepsFieldOrderAndQueryMorePages()
        {
            SFService service = Login();
            // One record per batch forces the two matching records onto two pages, so both come
            // back only if Query follows queryMore.
            service.Service.QueryOptionsValue = new QueryOptions { batchSize = 1, batchSizeSpecified = true };
            sObject[] records = SFBusiness.Query(service, "Select Id, Name From " + FTPAttachment + " Where IXROVIK__File__c Like '/acme/%' Order By Name Desc");
            Assert.Equal(new[] { "Id", "Name" }, records[0].Any.Select(a => a.LocalName));
            // Descending by Name, so drawing.dwg comes before contract.pdf.
            Assert.Equal(new[] { "drawing.dwg", "contract.pdf" }, records.Select(r => r.Any[1].InnerText));
        }

        [Fact]
        public void FTPAttachmentCreateUpdateDeleteRoundTrip()
        {
            SFService service = Login();
            sObject record = new sObject { type = FTPAttachment, Any = new[] { SFBusiness.GetNewXmlElement("Name", "plan.pdf"), SFBusiness.GetNewXmlElement("IXROVIK__File__c", "/scratch/plan.pdf") } };
            SaveResult created = service.Service.create(new[] { record })[0];
            Assert.True(created.success);

            sObject change = new sObject { type = FTPAttachment, Id = created.id, Any = new[] { SFBusiness.GetNewXmlElement("Name", "plan-v2.pdf") } };
            Assert.True(service.Service.update(new[] { change })[0].success);
            Assert.Equal("plan-v2.pdf", SFBusiness.Query(service, "Select Name From " + FTPAttachment + " Where Id = '" + created.id + "'")[0].Any[0].InnerText);

            Assert.True(SFBusiness.DeleteObject(service, created.id).success);
            Assert.Empty(SFBusiness.Query(service, "Select Id From " + FTPAttachment + " Where Id = '" + created.id + "'"));
            // Deleting an Id that is already gone reports failure instead of throwing.
            Assert.False(SFBusiness.DeleteObject(service, created.id).success);
        }

        [Fact]
        public void LicensingLoginIsRefused()
        {
            // Global seeds the Url from LiveWebApplication, which the test host lacks (it reads no
            // web.config): here the stand-in, as web.config sets it.
            Webapp003.Site.Start();
            Licensing licensing = Global.LicensingService;
            // Overrides the URL that Global set, so the call reaches the licensing service on port
            // 8091.
            licensing.Url = "http://localhost:8091/Licensing.asmx";
            Assert.True(licensing.IsConnected());
            // A refused login returns null while the connection check still succeeds.
            Assert.Null(licensing.Login("admin@landevo.test", "Admin#2024"));
        }
    }
}
