/*
 * Talks to a document service over HTTP. It logs in with a user name and password to get a bearer
 * token, then uploads, downloads and deletes files through the media endpoints. All connection
 * state is static, so every instance shares it: the host, credentials, token, expiry and one
 * HttpClient. One of the SetConnectionInfo overloads must run before any file call, because it
 * sets the base address that the relative request paths need. Each file method logs in again when
 * no token is held or the stored expiry has passed, and every HTTP call is blocked on with Wait.
 */
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace GARRERIA.Base.Systems
{
    public class MIRORIADocumentAPI
    {
        #region Variables

        private static string HostName = string.Empty;
        private static string UserName = string.Empty;
        private static string Password = string.Empty;
        private static string RefreshToken = string.Empty;
        /// <summary>
        /// This is one client for every instance; its base address and Authorization header are set
        /// by the methods below.
        /// </summary>
        private static HttpClient HttpClient = new HttpClient();
        /// <summary>
        /// Starts at the load time; each login sets it to the current time plus the token
        /// lifetime.
        /// </summary>
        private static DateTime RefreshTokenExpireIn = DateTime.Now;
        private static bool _Is_Connected = false;

        #endregion Variables

        #region Constructors

        public MIRORIADocumentAPI()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Only the overload that reads the database sets this to true, and only after its login
        /// returns; the host/user/password overload leaves it as it was.
        /// </summary>
        public static bool Is_Connected { get => _Is_Connected; private set => _Is_Connected = value; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Stores the given details in the shared fields and logs in at once, so a failed login
        /// surfaces here rather than at the first file call.
        /// </summary>
        public void SetConnectionInfo(string HostName, string UserName, string Password)
        {
            MIRORIADocumentAPI.HostName = HostName;
            MIRORIADocumentAPI.UserName = UserName;
            MIRORIADocumentAPI.Password = Password;
            // The base address is assigned only while it is null, so only the first host given is
            // used; a later call with another host still sends requests to the first one.
            if (MIRORIADocumentAPI.HttpClient.BaseAddress == null) MIRORIADocumentAPI.HttpClient.BaseAddress = new Uri(MIRORIADocumentAPI.HostName);
            Get_Refresh_Token_And_Access_Token();
        }

        /// <summary>
        /// Takes the user name from the current user ID, the encrypted password from that user's
        /// sys_user row, and the host from the vndocapi_address system variable.
        /// </summary>
        public void SetConnectionInfo(GARRERIAMain mGARRERIAMain)
        {
            string sql = "select vndocapi_password from sys_user where user_id=@userId";
            System.Data.Common.DbCommand mDbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(mDbCommand, "@userId", System.Data.DbType.AnsiStringFixedLength, mGARRERIAMain.UserInfo.UserID);
            // When there is no row, ExecuteScalar returns null, which becomes an empty string
            // before Functions.Decrypt is called.
            string passwordDecrypted = Functions.Decrypt((mGARRERIAMain.DbMain.ExecuteScalar(mDbCommand) ?? string.Empty).ToString() ?? string.Empty);
            // When the variable is missing the host is empty, and new Uri then throws before any
            // login, provided no base address was set earlier.
            HostName = (mGARRERIAMain.SystemVars["vndocapi_address"] ?? string.Empty).ToString();
            UserName = mGARRERIAMain.UserInfo.UserID;
            Password = passwordDecrypted;
            if (MIRORIADocumentAPI.HttpClient.BaseAddress == null) MIRORIADocumentAPI.HttpClient.BaseAddress = new Uri(MIRORIADocumentAPI.HostName);
            Get_Refresh_Token_And_Access_Token();
            Is_Connected = true;
        }

        /// <summary>
        /// Posts a form-encoded password grant to api/Security/Token and reads refresh_token and
        /// access_token_expires_in from the JSON reply. It then installs the refresh token as the
        /// Bearer header that every later call sends.
        /// </summary>
        private void Get_Refresh_Token_And_Access_Token()
        {
            try
            {
                Dictionary<string, string> loginData = new Dictionary<string, string>();
                loginData.Add("user_name", UserName);
                loginData.Add("password", Password);
                loginData.Add("grant_type", "password");
                loginData.Add("client_id", "account");
                HttpRequestMessage loginRequest = new HttpRequestMessage(HttpMethod.Post, "api/Security/Token")
                {
                    Content = new FormUrlEncodedContent(loginData)
                };
                var loginTask = HttpClient.SendAsync(loginRequest);
                loginTask.Wait();
                HttpResponseMessage loginResult = loginTask.Result;
                // A non-success status throws here, so the stored token, expiry and header all
                // keep their old values.
                loginResult.EnsureSuccessStatusCode();
                HttpContent loginResultContent = loginResult.Content;
                var loginResultTask = loginResultContent.ReadAsStringAsync();
                loginResultTask.Wait();
                JObject jObject = JObject.Parse(loginResultTask.Result);
                // When refresh_token is missing the token is stored as empty, and the next file
                // call therefore logs in again.
                string refreshToken = (jObject["refresh_token"] ?? string.Empty ).ToString();
                // A missing lifetime counts as zero seconds, for example 3600 sets the expiry
                // one hour from now.
                int access_token_expires_in_second = Convert.ToInt32((jObject["access_token_expires_in"] ?? "0").ToString());
                RefreshTokenExpireIn = DateTime.Now.AddSeconds(access_token_expires_in_second);
                RefreshToken = refreshToken;
                HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", RefreshToken);
            }
            catch (Exception ex)
            {
                // Login errors always reach the caller; none are swallowed here.
                throw ex;
            }
        }

        /// <summary>
        /// Sends the file as one multipart part named file to api/Media/UploadFiles, with the
        /// folder URL-encoded into the query. On status 200 it returns true together with the first
        /// URL in the returned JSON list of strings.
        /// </summary>
        public bool UploadFile(string FilePath, string FolderSave, out string UrlUploaded, string renameFile = "")
        {
            // This check runs outside the try block. For example, with a lifetime of 3600 seconds,
            // the first call made more than an hour after login logs in again before uploading.
            if (RefreshToken == string.Empty || (RefreshTokenExpireIn < DateTime.Now && RefreshToken != string.Empty)) Get_Refresh_Token_And_Access_Token();
            try
            {
                FileStream fs = File.OpenRead(FilePath);
                FileInfo fileInfo = new FileInfo(FilePath);
                MultipartFormDataContent form1 = new MultipartFormDataContent();
                StreamContent content = new StreamContent(fileInfo.OpenRead());
                // An empty renameFile keeps the file's own name; otherwise the file is sent under
                // the given name, so renameFile "a.pdf" uploads report.docx as a.pdf.
                string fileName = renameFile == string.Empty ? fileInfo.Name : renameFile;
                content.Headers.ContentDisposition =
                    new ContentDispositionHeaderValue("form-data")
                    {
                        Name = "\"file\"",
                        FileName = "\"" + fileName + "\"",
                    };
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/octet-stream");
                form1.Add(content);
                bool uploadSuccess = false;
                var task = HttpClient.PostAsync("api/Media/UploadFiles?folderSave=" +
                        System.Net.WebUtility.UrlEncode(FolderSave), form1);
                string url = string.Empty;
                task.Wait();
                if (task.Status == TaskStatus.RanToCompletion)
                {
                    HttpResponseMessage response = task.Result;
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        uploadSuccess = true;
                        var retVal = response.Content.ReadAsStringAsync();
                        retVal.Wait();
                        List<string> listUrl = JsonConvert.DeserializeObject<List<string>>(retVal.Result);
                        // An empty list still returns true, with UrlUploaded set to an empty
                        // string.
                        if (listUrl.Count > 0) url = listUrl[0];
                    }
                    else
                    {
                        // Any status other than 200 throws; the message is the status name, for
                        // example NotFound.
                        throw new HttpRequestException(response.StatusCode.ToString());
                    }
                }
                fs.Dispose();
                UrlUploaded = url;
                return uploadSuccess;
            }
            catch (Exception ess)
            {
                throw;
            }
        }

        /// <summary>
        /// Downloads one path from api/Media/Download and saves it under the file name the server
        /// sends. On status 200 it returns true and the saved path; on any other status it returns
        /// false and an empty path.
        /// </summary>
        public bool DownloadFile(string FileUrl, string SaveLocation, out string DownloadedFilePath)
        {
            try
            {
                if (RefreshToken == string.Empty || (RefreshTokenExpireIn < DateTime.Now && RefreshToken != string.Empty)) Get_Refresh_Token_And_Access_Token();
                var task = HttpClient.GetAsync("api/Media/Download?paths=" +
                    System.Net.WebUtility.UrlEncode(FileUrl));
                task.Wait();
                if (task.Result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // Path.GetFileName drops any directory parts, so a quoted "../x/report.pdf" is
                    // saved as report.pdf directly in SaveLocation. A reply without a
                    // Content-Disposition header throws at this line.
                    string fileName = Path.GetFileName(task.Result.Content.Headers.ContentDisposition.FileName.Trim('"'));
                    if (string.IsNullOrWhiteSpace(fileName) || fileName == "." || fileName == "..")
                        throw new InvalidDataException("Invalid file name.");
                    // Trailing slashes are trimmed before a single forward slash is added, so
                    // "C:/tmp/" and "a.pdf" give "C:/tmp/a.pdf".
                    string fpath = SaveLocation.TrimEnd('/') + @"/" + fileName;
                    // FileMode.Create overwrites any existing file with the same name.
                    using (var fileStream = new FileStream(fpath, FileMode.Create))
                    {
                        Task saveFile = task.Result.Content.CopyToAsync(fileStream);
                        saveFile.Wait();
                    }
                    DownloadedFilePath = fpath;
                    return true;
                }
                else
                {
                    DownloadedFilePath = "";
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends DELETE to api/Media/DeleteFiles. It returns true only for status 200, so any other
        /// status, including other 2xx codes, gives false.
        /// </summary>
        public bool DeleteFile(string FileUrl)
        {
            try
            {
                if (RefreshToken == string.Empty || (RefreshTokenExpireIn < DateTime.Now && RefreshToken != string.Empty)) Get_Refresh_Token_And_Access_Token();
                var task = HttpClient.DeleteAsync("api/Media/DeleteFiles?paths=" +
                    System.Net.WebUtility.UrlEncode(FileUrl));
                task.Wait();
                if (task.Result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Methods
    }
}
