/*
 * Wraps any object as an HTTP body by serializing it with JsonObject.Serialize into UTF-8 text
 * labelled application/json.
 */
using System.Web;
using Landevo.Platform.Objects;
using System.Net.Http;
using System.Text;

namespace Landevo.Platform.UI
{
	public class ObjectResponse : StringContent
	{
		public ObjectResponse(object data) : 
			base(JsonObject.Serialize(data), UTF8Encoding.UTF8, "application/json")
		{

		}
	}
}
