// Stand-in for the client of the remote document-signing service (XmlSigner's SignClient and its
// ApiResp answer). The service is an outside host that is never reached from here: every request
// is answered as an unreachable service answers, with a non-zero status and no document.
using System;

namespace GARRERIA.Base.Web.HSM
{
	/// <summary>The service's answer: status 0 and the signed document (Base64) in obj on success.</summary>
	public class ApiResp
	{
		public int status { get; set; }
		public string msg { get; set; }
		public object obj { get; set; }
	}

	public class SignClient
	{
		private readonly string url;

		public SignClient(string apiId, string secret, string appId, string url, string svsAppId, string svsFolder)
		{
			this.url = url;
		}

		/// <summary>Sends data to path of the service; the answer is the JSON of an ApiResp.</summary>
		public string UploadString(string path, string method, string data)
		{
			return "{\"status\":-1,\"msg\":\"The signing service " + (url + path).Replace("\"", "'") + " is not reachable.\",\"obj\":null}";
		}
	}
}
