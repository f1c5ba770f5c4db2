/*
 * Carries one outgoing message: the list of recipient phone numbers, the message text and a file
 * path.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace GARRERIA.ShareBusiness.Zalo
{
    public class Zalo_Detail
    {
        public List<string> PhoneNumber { get; set; }

        public string Messages { get; set; }

        public string FilePath { get; set; }
    }
}
