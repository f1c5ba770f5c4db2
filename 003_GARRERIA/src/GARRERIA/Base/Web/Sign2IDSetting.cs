/*
 * Holds connection settings for a signing service: the endpoint, signing profile, key values and
 * the response items to use. The constructor sets every string to empty rather than null, and
 * fills responseItems with three defaults.
 */
using System.Security.Cryptography;

namespace GARRERIA.Base.Web
{
    public class Sign2IDSetting
    {
        private string fapiURL;
        private string fsigningProfileId;
        private string fkeyAuth;
        private string[] fresponseItems;
        private string fApiKey;
        public Sign2IDSetting()
        {
            apiURL = string.Empty;
            signingProfileId = string.Empty;
            keyAuth = string.Empty;
            ApiKey = string.Empty;
            // The default response items are Thai labels for full name in Thai, full name in
            // English, and national ID card number. Setting responseItems replaces the whole
            // array.
            string[] res = new string[3];
            res[0] = "ชื่อ-สกุล (TH)";
            res[1] = "ชื่อ-สกุล (EN)";
            res[2] = "เลขที่บัตรประจำตัวประชาชน";
            responseItems = res;
        }
        public string apiURL { get => fapiURL; set => fapiURL = value; }
        public string signingProfileId { get => fsigningProfileId; set => fsigningProfileId = value; }
        public string keyAuth { get => fkeyAuth; set => fkeyAuth = value; }
        public string[] responseItems { get => fresponseItems; set => fresponseItems = value; }
        public string ApiKey { get => fApiKey; set => fApiKey = value; }
    }
}
