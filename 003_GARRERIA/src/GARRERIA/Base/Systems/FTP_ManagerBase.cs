/*
 * Static helpers that talk to an FTP server through FtpWebRequest: they check whether a directory
 * or file exists, create directories, upload, download, delete, and test a connection. Each method
 * builds a new request from a URL and credentials, sets the FTP command, and sends it with
 * GetResponse, so no connection state is kept between calls. Every upload first calls
 * ftpExistDirectory and, when that returns false, CreateDirectory, then sends the local file's
 * bytes with STOR. The downloads that take a relative remote name probe the base directory the
 * same way before joining the two with "/". Failures are handled differently per method: some
 * return false, an empty string or -1, some print to the console, and some let the exception reach
 * the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// FTPを利用して通信を行うClass
    /// </summary>
    public class FTP_ManagerBase
    {
        // FTP 移送バッファのサイズ
        public static int bufferSize = 2048;

        /// <summary>
        /// FTP上のディレクトリ存在チェック機能
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        /// <returns>存在の有無</returns>
        public static bool ftpExistDirectory(string ftpURL, string ftpUserID, string ftpPassword, bool passivemode)
        {
            string ftpName = ftpURL + "/";
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(ftpName);
            ftp.Method = "LIST";
            ftp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            ftp.UsePassive = passivemode;
            // Only failures inside GetResponse are caught here; an invalid URL throws from
            // WebRequest.Create above and reaches the caller.
            try
            {
                using (WebResponse response = ftp.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException)
            {
                // Any WebException gives false, including a refused login or an unreachable host,
                // so false does not only mean the directory is missing.
                return false;
            }
        }


        /// <summary>
        /// FTP上の対象ファイル存在チェック機能
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        /// <returns>存在の有無</returns>
        public static bool checkExistFile(string ftpURL, string ftpUserID, string ftpPassword)
        {
            // NLST on the file's own URL succeeds when the server can list that path, which is
            // taken to mean the file exists.
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(ftpURL);
            ftp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            ftp.Method = "NLST";
            try
            {
                FtpWebResponse ftpResult = ((FtpWebResponse)ftp.GetResponse());
                ftpResult.Close();
                return true;
            }
            catch (WebException ex)
            {
                FtpWebResponse ftpResult = (FtpWebResponse)ex.Response;
                // A 550 reply means the file is unavailable; any other WebException also falls
                // through to the final return false, so the caller cannot tell the two apart.
                if (ftpResult != null && ftpResult.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable) //550エラー
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// FTP上にディレクトリを作成する
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        public static void CreateDirectory(string ftpURL, string ftpUserID, string ftpPassword)
        {
            // MKD creates the last segment of the URL; a server refusal surfaces as a WebException
            // thrown to the caller.
            WebRequest request = WebRequest.Create(new Uri(ftpURL));
            request.Method = "MKD";
            request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            response.Close();
        }
        /// <summary>
        /// FTP上にディレクトリを作成する
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        /// <returns>成否</returns>
        public static bool CreateDir(string ftpURL, string ftpUserID, string ftpPassword)
        {
            // Same MKD request as CreateDirectory, but a WebException becomes false; a
            // UriFormatException from the Uri constructor is not caught and still propagates.
            try
            {
                WebRequest request = WebRequest.Create(new Uri(ftpURL));
                request.Method = "MKD";
                request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                response.Close();
            }
            catch (WebException)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// FTP上にファイルをアップロードする
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="fileName">アップロードするファイル名</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        public static void Upload(string ftpURL, string fileName, string ftpUserID, string ftpPassword, bool passivemode)
        {
            // The directory probe honours passivemode, while the upload request below is always
            // passive.
            if (!ftpExistDirectory(ftpURL, ftpUserID, ftpPassword, passivemode))
            {
                CreateDirectory(ftpURL, ftpUserID, ftpPassword);
            }
            // Only the file-name part of the local path is used remotely, e.g. "C:\work\a.csv"
            // uploads to ftpURL + "/a.csv".
            string name = new FileInfo(fileName).Name;
            string uploadUrl = String.Format(@"{0}/{1}", ftpURL, name);
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(uploadUrl);
            // A null proxy makes the request go straight to the FTP server instead of through a
            // configured default proxy.
            ftp.Proxy = null;
            ftp.Method = WebRequestMethods.Ftp.UploadFile;
            ftp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            ftp.UseBinary = true;
            ftp.UsePassive = true;
            // The whole file is read into memory so ContentLength can be set before the request
            // stream is opened.
            byte[] bytes = File.ReadAllBytes(fileName);
            ftp.ContentLength = bytes.Length;
            // Writing and closing the request stream sends the data; GetResponse afterwards reads
            // the server's final reply. Any exception reaches the caller.
            Stream stream = ftp.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();
            FtpWebResponse ftpWebResponse = (FtpWebResponse)ftp.GetResponse();
            ftpWebResponse.Close();
        }




        /// <summary>
        /// FTP上のファイルをダウンロードする
        /// </summary>
        /// <param name="Url">FTPへのＵＲＬ</param>
        /// <param name="UserID">FTPのユーザーＩＤ</param>
        /// <param name="Password">FTPのユーザーパスワード</param>
        /// <returns>MemoryStream</returns>
        public static Stream Download(string Url, string UserID, string Password)
        {
            FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(new Uri(Url));

            //ファイルの方向を指定
            reqFTP.Method = "NLST";

            // DownloadFile (RETR) is the command actually sent, because this assignment replaces
            // the one above.
            reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
            //接続の許可
            reqFTP.Credentials = new NetworkCredential(UserID, Password);

            reqFTP.UseBinary = true;

            //パッシブの有効化
            reqFTP.UsePassive = true;
            //Keep alive conection
            reqFTP.KeepAlive = true;

            // The remote file is copied fully into a MemoryStream and rewound to position 0, so
            // the caller reads it from the start. The caller owns the returned stream, while the
            // FTP response is disposed when the using block ends.
            using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
            {
                MemoryStream memoryStream = new MemoryStream();
                response.GetResponseStream().CopyTo(memoryStream);
                memoryStream.Position = 0;
                return memoryStream;
            }
        }

        /// <summary>
        /// FTP上のファイルをダウンロードする
        /// </summary>
        /// <param name="URI">FTPへのＵＲＬ </param>
        /// <param name="UserID">FTPのユーザーＩＤ</param>
        /// <param name="Password">FTPのユーザーパスワード</param>
        /// <param name="localFile">ダウンロードして保存するファイル</param>
        /// <returns>成否</returns>
        public static bool Download(string URI, string UserID, string Password, bool Passivemode,
            string remoteFile, string localFile)
        {
            try
            {
                String ftpURI = remoteFile;
                if (!remoteFile.ToUpper().StartsWith("FTP://"))

                {
                    bool isexist = ftpExistDirectory(URI, UserID, Password, Passivemode); ;
                    if (!isexist)
                        return false;
                    ftpURI = URI + "/" + remoteFile;

                }
                // No Method is set, so FtpWebRequest's default download command is used.
                System.Net.FtpWebRequest reqFTP = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(ftpURI);
                //接続の許可
                reqFTP.Credentials =
                    new System.Net.NetworkCredential(UserID, Password);
                reqFTP.UsePassive = Passivemode;
                // ファイルをダウンロードするためのFtpWebRequestを作成
                System.Net.FtpWebResponse response =
                    (System.Net.FtpWebResponse)reqFTP.GetResponse();
                System.IO.Stream ftpStream = response.GetResponseStream();
                //ファイルに書き出す
                System.IO.FileStream file = new System.IO.FileStream(localFile,
                    System.IO.FileMode.Create);
                // The copy runs in chunks of the static bufferSize (2048 bytes unless changed
                // elsewhere), and each Write uses only the readSize bytes the last Read returned.
                byte[] buffer = new byte[bufferSize];
                int readSize = ftpStream.Read(buffer, 0, bufferSize);

                try
                {
                    // The loop ends when Read returns 0, which marks the end of the remote data.
                    while (readSize > 0)
                    {
                        file.Write(buffer, 0, readSize);
                        readSize = ftpStream.Read(buffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {
                    // An error while copying returns false, and the local file may then hold only
                    // part of the data.
                    return false;
                }
                file.Close();
                ftpStream.Close();
                response.Close();
                reqFTP = null;
                return true;
            }
            catch
            {
                // Every other failure becomes false, such as a bad URI, a refused login or a local
                // file that cannot be created.
                return false;
            }
        }
        /// <summary>
        /// Follows the same steps as the bool Download overload, but returns localFile on success
        /// and string.Empty on every failure, so callers test the result against string.Empty.
        /// </summary>
        public static string DownLoadFileEx(string URI, string UserID, string Password, bool passivemode,
            string remoteFile, string localFile)
        {
            try
            {
                String ftpURI = remoteFile;
                if (!remoteFile.ToUpper().StartsWith("FTP://"))

                {
                    bool isexist = ftpExistDirectory(URI, UserID, Password, passivemode); ;
                    if (!isexist)
                        return string.Empty;
                    ftpURI = URI + "/" + remoteFile;

                }
                System.Net.FtpWebRequest reqFTP = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(ftpURI);
                //接続の許可
                reqFTP.Credentials =
                    new System.Net.NetworkCredential(UserID, Password);
                reqFTP.UsePassive = passivemode;
                // ファイルをダウンロードするためのFtpWebRequestを作成
                System.Net.FtpWebResponse response =
                    (System.Net.FtpWebResponse)reqFTP.GetResponse();
                System.IO.Stream ftpStream = response.GetResponseStream();
                //ファイルに書き出す
                System.IO.FileStream file = new System.IO.FileStream(localFile,
                    System.IO.FileMode.Create);
                byte[] buffer = new byte[bufferSize];
                int readSize = ftpStream.Read(buffer, 0, bufferSize);

                try
                {
                    while (readSize > 0)
                    {
                        file.Write(buffer, 0, readSize);
                        readSize = ftpStream.Read(buffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {
                    return string.Empty;
                }
                file.Close();
                ftpStream.Close();
                response.Close();
                reqFTP = null;
                return localFile;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// FTP上のファイルを削除する
        /// </summary>
        /// <param name="Uri">FTPへのＵＲＬ</param>
        /// <param name="UserID">FTPのユーザーＩＤ</param>
        /// <param name="Password">FTPのユーザーパスワード</param>
        public static void Delete(string Uri, string UserID, string Password, bool isPassiveMode)
        {
            try
            {
                // Uri must be the full path of the file to delete. Any exception is printed to the
                // console and swallowed, so the caller gets no signal that the deletion failed.
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(Uri);
                reqFTP.Credentials = new NetworkCredential(UserID, Password);
                reqFTP.UseBinary = true;
                reqFTP.UsePassive = isPassiveMode;
                // KeepAlive false closes the control connection after this request.
                reqFTP.KeepAlive = false;
                //接続の許可

                reqFTP.Method = WebRequestMethods.Ftp.DeleteFile;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                response.Close();
                reqFTP = null;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// FTP上のファイルを削除する
        /// </summary>
        /// <param name="Url">FTPへのＵＲＬ (base URL)</param>
        /// <param name="FileName">削除するファイル名</param>
        /// <param name="UserID">FTPのユーザーＩＤ</param>
        /// <param name="Password">FTPのユーザーパスワード</param>
        public static void Delete(string Url, string FileName, string UserID, string Password)
        {
            try
            {
                // The target path is the base URL plus "/" plus FileName. This overload is always
                // passive, and errors are printed to the console and swallowed.
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(Url + "/" + FileName);
                reqFTP.Credentials = new NetworkCredential(UserID, Password);
                reqFTP.UseBinary = true;
                reqFTP.UsePassive = true;
                reqFTP.KeepAlive = true;
                //接続の許可

                reqFTP.Method = WebRequestMethods.Ftp.DeleteFile;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                response.Close();
                reqFTP = null;

            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// FTPサーバーの接続状態をチェックする
        /// </summary>
        /// <param name="Url">FTPへのＵＲＬ</param>
        /// <param name="UserID">FTPのユーザーＩＤ</param>
        /// <param name="Password">FTPのユーザーパスワード</param>
        /// <returns>成否</returns>
        public static bool CheckConnected(string Url, string UserID, string Password, bool passivemode)
        {

            try
            {
                // PWD serves as a cheap round trip: it succeeds only if the server is reachable
                // and accepts the login.
                FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(Url);

                reqFTP.Credentials = new NetworkCredential(UserID, Password);
                reqFTP.KeepAlive = true;
                reqFTP.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;
                reqFTP.UsePassive = passivemode;

                try
                {
                    using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                    {
                        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                    // Any failure from GetResponse gives false. The outer catch only sees errors
                    // raised while building the request, such as an invalid URL; it logs them and
                    // then also reaches return false.
                    return false;
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return false;
        }

        /// <summary>
        /// FTP上にファイルをアップロードする
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="fileName">アップロードするファイル名</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        public static int Upload(string ftpURL, string fileName, string ftpUserID, string ftpPassword, bool passivemode, string distinctFileName)
        {
            // Result is 0 when the file went up under its own name, 1 when it went up under a
            // prefixed name, and -1 when any exception occurred.
            int Result = 0;
            try
            {
                if (!ftpExistDirectory(ftpURL, ftpUserID, ftpPassword, passivemode))
                {
                    CreateDirectory(ftpURL, ftpUserID, ftpPassword);
                }
                string name = new FileInfo(fileName).Name;


                string uploadUrl = String.Format(@"{0}/{1}", ftpURL, name);
                // When the name is already taken on the server, distinctFileName is put in front
                // of it, e.g. "x_" with "a.csv" gives "x_a.csv". The prefixed name is not checked
                // again.
                if (checkExistFile(uploadUrl, ftpUserID, ftpPassword))
                {
                    // 同一ファイル名存在 変更して送る
                    Result = 1;
                    name = distinctFileName + name;
                    uploadUrl = String.Format(@"{0}/{1}", ftpURL, name);
                }
                FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(uploadUrl);
                ftp.Proxy = null;
                ftp.Method = WebRequestMethods.Ftp.UploadFile;
                ftp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                ftp.UseBinary = true;
                ftp.UsePassive = true;
                byte[] bytes = File.ReadAllBytes(fileName);
                ftp.ContentLength = bytes.Length;
                Stream stream = ftp.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
                FtpWebResponse ftpWebResponse = (FtpWebResponse)ftp.GetResponse();
                ftpWebResponse.Close();

            }
            catch
            {
                // Any exception becomes -1, including one from CreateDirectory or from reading the
                // local file.
                Result = -1;
            }
            return Result;
        }


        /// <summary>
        /// FTP上にファイルをアップロードする
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="fileName">アップロードするファイル名</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        public static string Upload(string ftpURL, string fileName, string ftpUserID, string ftpPassword, bool passiveMode, Guid FileLink, string cleanftpUrl = "")
        {
            if (!ftpExistDirectory(ftpURL, ftpUserID, ftpPassword, passiveMode))
            {
                CreateDirectory(ftpURL, ftpUserID, ftpPassword);
            }
            string name = new FileInfo(fileName).Name;

            // The remote name is the GUID plus the original extension, e.g. "report.pdf" becomes
            // "<guid>.pdf". A name with no '.' uses Length as the start index, which takes an
            // empty substring, so the result is just the GUID.
            int n = name.LastIndexOf('.');
            string tmpName = FileLink.ToString() + name.Substring(n < 0 ? name.Length : n);

            string uploadUrl = String.Format(@"{0}/{1}", ftpURL, tmpName);
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(uploadUrl);
            ftp.Proxy = null;
            ftp.Method = WebRequestMethods.Ftp.UploadFile;
            ftp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            ftp.UseBinary = true;
            ftp.UsePassive = passiveMode;
            byte[] bytes = File.ReadAllBytes(fileName);
            ftp.ContentLength = bytes.Length;
            Stream stream = ftp.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();
            if (string.Empty != cleanftpUrl)
            {
                uploadUrl = uploadUrl.Replace(cleanftpUrl + "/", "");

            }
            // The returned string is the remote URL that was computed, or its shortened form when
            // cleanftpUrl is used.
            return uploadUrl;
        }

        /// <summary>
        /// FTP上にファイルをアップロードする
        /// </summary>
        /// <param name="ftpURL">FTPへのＵＲＬ (base URL)</param>
        /// <param name="fileName">アップロードするファイル名</param>
        /// <param name="ftpUserID">FTPのユーザーＩＤ</param>
        /// <param name="ftpPassword">FTPのユーザーパスワード</param>
        public static void UploadFile(string ftpURL, string fileName, string ftpUserID, string ftpPassword, string keyName, bool passiveMode = true)
        {
            // passiveMode defaults to true and is used both for the directory probe and for the
            // upload request.
            if (!ftpExistDirectory(ftpURL, ftpUserID, ftpPassword, passiveMode))
            {
                CreateDirectory(ftpURL, ftpUserID, ftpPassword);
            }
            string name = new FileInfo(fileName).Name;

            int n = name.LastIndexOf('.');

            // The remote file name is keyName as given, so the local file's own name does not
            // affect the remote path.
            string uploadUrl = String.Format(@"{0}/{1}", ftpURL, keyName);
            FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(uploadUrl);
            ftp.Proxy = null;
            ftp.Method = WebRequestMethods.Ftp.UploadFile;
            ftp.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            ftp.UseBinary = true;
            ftp.UsePassive = passiveMode;
            // As in the other uploads, the whole file is read into memory and its length becomes
            // ContentLength. Exceptions from any step, including the final GetResponse, reach the
            // caller.
            byte[] bytes = File.ReadAllBytes(fileName);
            ftp.ContentLength = bytes.Length;
            Stream stream = ftp.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();
            FtpWebResponse ftpWebResponse = (FtpWebResponse)ftp.GetResponse();
            ftpWebResponse.Close();
        }



    }

}
