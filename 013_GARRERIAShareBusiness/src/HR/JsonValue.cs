/*
 * Plain data holders for an external messaging channel: app keys, access and refresh tokens with
 * their expiry date, a web link, and the names of files to send.
 */
namespace GARRERIA.ShareBusiness.HR
{
    public class ZaloOA_Option
    {
   
        public string app_id { get; set; }

        public string secret_key { get; set; }

        public string access_token { get; set; }

        public string refresh_token { get; set; }

        public System.DateTime expires_date { get; set; }

        public string linkWeb { get; set; }
    }
    public class ZaloOA_SendFile
    {
        /// <summary>
        /// Both names start empty, not null, so callers can read or concatenate them without a null
        /// check.
        /// </summary>
        public string ImageName { get; set; } = string.Empty;
        public string PdfName { get; set; } = string.Empty;
    }
}
