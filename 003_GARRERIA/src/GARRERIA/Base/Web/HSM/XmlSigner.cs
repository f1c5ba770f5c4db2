/*
 * Sends byte payloads to a remote signing service and parses its JSON reply. Each public method
 * builds a new SignClient from the stored fields, base64-encodes the input and POSTs it to a
 * service path through UploadString. The reply is deserialized as ApiResp, and a status of 0
 * counts as success. On success the signing methods decode obj from base64 into bytes, while
 * Verify returns the whole reply.
 */
using System;
using Newtonsoft.Json;
namespace GARRERIA.Base.Web.HSM
{
    public class XmlSigner
    {

        /// <summary>
        /// api and sec hold the constructor's appid and secret; url holds the region name, not an
        /// address.
        /// </summary>
        string api, sec, url;
        /// <summary>
        /// These three fields are never assigned in this class, so SignClient always receives their
        /// initial values.
        /// </summary>
        string appid = "";
        string svsappid = "";
        string svsfolder = "";


        public XmlSigner(string appid,string secret,string region="demo")
        {
             api = appid;
             sec = secret;
             url = region;
        }

       public ApiResp Verify(byte[] input)
        {
            SignClient sign = new SignClient(api, sec, appid, url, svsappid, svsfolder);
            string data = Convert.ToBase64String(input);
            
            // Verify posts the bare base64 text, while both signing methods post a JSON object.
            string resp = sign.UploadString("/api/v1/doc/verify-stamp", "POST", data);
            ApiResp re =  JsonConvert.DeserializeObject<ApiResp>(resp);
            // Any non-zero status returns null instead of throwing, so callers must check for
            // null.
            if (re.status == 0)
            {
                return re;
            } else
                return null;

        }


        public byte[] Sign(byte[] input)
        {
            SignClient sign = new SignClient(api, sec, appid, url, svsappid, svsfolder);
            string data = Convert.ToBase64String(input);

            var pars = new { data = data,profile="DocMDPGoldLTV" };       


            string jsonstr = JsonConvert.SerializeObject(pars);

            string resp = sign.UploadString("/api/v1/doc/xml-sign", "POST", jsonstr);
            ApiResp re = JsonConvert.DeserializeObject<ApiResp>(resp);
            if (re.status == 0)
            {
                // FromBase64String throws FormatException if obj is not valid base64 text.
                byte[] sdata = Convert.FromBase64String(re.obj.ToString());
               
                return sdata;
            }
            else
                return null;

        }

        public byte[] Sign78(byte[] input)
        {
            SignClient sign = new SignClient(api, sec, appid, url, svsappid, svsfolder);
            string data = Convert.ToBase64String(input);

            // Sends the same request as Sign, plus a description, a location, a local timestamp
            // with no time-zone offset, and llx and lly as the numbers 216 and 37.
            var pars = new
            {
                data = data,
                desp = "Sign by GARRERIA",
                profile = "DocMDPGoldLTV",
                location= "Singapore",
                date= DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"),
                llx = 216,
                lly = 37
            };


            string jsonstr = JsonConvert.SerializeObject(pars);

            string resp = sign.UploadString("/api/v1/doc/xml-sign", "POST", jsonstr);
            ApiResp re = JsonConvert.DeserializeObject<ApiResp>(resp);
            if (re.status == 0)
            {
                byte[] sdata = Convert.FromBase64String(re.obj.ToString());

                return sdata;
            }
            else
                return null;

        }
    }
}
