using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Prints
{
    /// <summary>
    /// Client of the mail service (URL_API, the host EmailOLd.SendByAPI calls): the invoice file is
    /// uploaded first and the service's path for it is what the send request then names.
    /// </summary>
    public static class GARRERIASendEmail
    {
        /// <summary>
        /// Posts the file to the service's api/SendSMS/UploadFile route and returns the path the
        /// service answers with (a JSON string). A status other than success raises the error text.
        /// </summary>
        public static string uploadFile(string urlApi, string filename)
        {
            using (var client = new HttpClient())
            using (var form = new MultipartFormDataContent())
            using (var stream = File.OpenRead(filename))
            {
                var content = new StreamContent(stream);
                content.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                {
                    Name = "\"file\"",
                    FileName = "\"" + Path.GetFileName(filename) + "\""
                };
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/octet-stream");
                form.Add(content);
                var response = client.PostAsync(new Uri(urlApi + "api/SendSMS/UploadFile"), form).Result;
                var json = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode)
                    throw new GARRERIAException(json);
                return Newtonsoft.Json.JsonConvert.DeserializeObject<string>(json);
            }
        }
    }
}
