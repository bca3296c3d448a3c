/*
 * Answers GET api/custom with a base URL: when the application is not Standalone it looks up the
 * customer by the OrgID query value and returns that customer's StandaloneBaseURL, otherwise it
 * returns the ApplicationUrl app setting. The other actions return a fixed value or do nothing.
 * The static Authenticate helper turns a JSON POST body into an ApiAction and yields null for any
 * other request.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;
using System.Configuration;
using landevo.platform;

namespace landevo.sforce.webapp.api
{
    public class customController : ApiController
    {
        // GET api/custom
        public string Get()
        {
            Customer customer = new Customer();

            // Reads OrgID from the current request's query string; if it is absent, strOrgID is
            // null.
            string strOrgID = System.Web.HttpUtility.ParseQueryString(new Uri(HttpContext.Current.Request.Url.AbsoluteUri).Query).Get("OrgID");

            if (Global.ApplicationType != ApplicationType.Standalone)
            {
                customer = Business.GetCustomerByOrgID(strOrgID);

                // Null is returned when the customer has no standalone URL set.
                if (customer.StandaloneBaseURL != null)
                    return customer.StandaloneBaseURL;
                else
                    return null;
            }
            else
            {
                Global.Log("Application type should be Hosted");
                // In Standalone mode the app's configured URL is returned instead of a
                // per-customer one.
                return ConfigurationManager.AppSettings["ApplicationUrl"];
              
            }
        }

        // GET api/custom/5
        public string Get(int id)
        {
            return "value";
        }      

        // PUT api/custom/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/custom/5
        public void Delete(int id)
        {
        }

        //Common method to all Methods/APIs
        public static ApiAction Authenticate(HttpRequestMessage RequestMessage)
        {
            ApiAction apiAction = null;

            // Only POST has a body to read; any other verb returns null.
            switch (HttpContext.Current.Request.HttpMethod.ToUpperInvariant())
            {
                case "POST":
                    var task = RequestMessage.Content.ReadAsStringAsync();
                    // Blocks until the whole body is read so the result can be used synchronously.
                    task.Wait();
                    // Matches with Contains, so the media type only has to include
                    // application/json; any other type gives null.
                    if (RequestMessage.Content.Headers.ContentType.MediaType.Contains("application/json"))
                        apiAction = JsonConvert.DeserializeObject<ApiAction>(task.Result);
                    else
                        apiAction = null;
                    break;
                default:
                    break;
            }

            return apiAction;
        }
    }
}
