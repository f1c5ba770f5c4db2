/*
 * Wraps FtpWebRequest calls that check, create, upload to, download from and delete entries on an
 * FTP server. Each method builds a fresh request and a NetworkCredential from the user ID and
 * password passed in. Both Upload overloads make sure the target folder exists first, through
 * CreateDirectory, which sends MakeDirectory only when the ftpExistDirectory probe fails; the file
 * then goes to "<ftpURL>/<local file name>". Download copies the response stream to a local file
 * in chunks sized by the shared static bufferSize, which is the only state kept between calls.
 */
using System.IO;
using System.Net;

namespace GARRERIA.AccBusiness.Systems
{
    public class FTP_Manager
    {

        /// <summary>
        /// Check exist directory
        /// </summary>
        public static bool ftpExistDirectory(string ftpURL, string ftpUserID, string ftpPassword)
        {
            // The trailing "/" makes the URL name a directory, and NLST lists it. Any successful
            // response counts as existing, and any WebException, including a login or connection
            // failure, is reported as false.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpURL + "/");
            request.Method = "NLST";
            request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            try
            {
                using (var resp = (FtpWebResponse)request.GetResponse())
                {
                    // The response's contents are never read; the using block disposes it as soon
                    // as the result is decided.
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
        /// <summary>
        /// Check file exist
        /// </summary>
        public static bool checkExistFile(string ftpURL, string ftpUserID, string ftpPassword)
        {
            FtpWebRequest reqFTP;
            reqFTP = (FtpWebRequest)FtpWebRequest.Create(ftpURL);
            reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            // SIZE succeeds only for an existing file, so a successful response alone is taken as
            // proof that the file exists.
            reqFTP.Method = WebRequestMethods.Ftp.GetFileSize;

            try
            {
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                response.Close();

                return true;
            }
            catch (WebException ex)
            {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                // Status 550 returns false here, and every other WebException falls through to the
                // same false below. The result therefore does not separate a missing file from a
                // network or login failure.
                if (response != null && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    return false;
                }
            }

            return false;

        }

        /// <summary>
        /// create directory
        /// </summary>
        public static void CreateDirectory(string ftpURL, string ftpUserID, string ftpPassword)
        {
            // MakeDirectory is sent only when the probe fails. Because the probe also fails on
            // connection errors, an unreachable server surfaces as a WebException from the
            // GetResponse call below.
            if (ftpExistDirectory(ftpURL, ftpUserID, ftpPassword) == false)
            {
                WebRequest request = WebRequest.Create(new System.Uri(ftpURL));
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                var resp = (FtpWebResponse)request.GetResponse();
                resp.Close();
            }


        }
        /// <summary>
        /// upload type 1
        /// </summary>
        public static void Upload(string ftpURL, string filePath, string ftpUserID, string ftpPassword)
        {

            CreateDirectory(ftpURL, ftpUserID, ftpPassword);
            FileInfo fileInf = new FileInfo(filePath);
            string uri = string.Format("{0}/{1}", ftpURL, fileInf.Name);
            FtpWebRequest reqFTP;
            reqFTP = (FtpWebRequest)FtpWebRequest.Create(uri);
            // A null Proxy sends the request straight to the server instead of through any default
            // proxy.
            reqFTP.Proxy = null;
            reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
            reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            reqFTP.UseBinary = true;
            reqFTP.UsePassive = true;
            // The whole file is read into memory so ContentLength can carry the exact byte count
            // before the request stream is opened.
            byte[] data = File.ReadAllBytes(filePath);
            reqFTP.ContentLength = data.Length;
            Stream stream = reqFTP.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();
            // The transfer is complete only once the server's reply is read; a refusal by the
            // server surfaces here as a WebException.
            FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
            response.Close();
        }
        /// <summary>
        /// Load Image
        /// </summary>
        public static Stream LoadImage(string url)
        {
            // The URL's scheme picks the WebRequest type, and no credentials are set, so only
            // resources open without login can be read this way.
            WebRequest request = WebRequest.Create(url);

            WebResponse response = request.GetResponse();

            // The caller owns the returned stream and must close it; no reference to the response
            // is kept here.
            return response.GetResponseStream();
        }
        /// <summary>
        /// Load image
        /// </summary>
        public static Stream LoadImage(string URI, string UserID, string Password, string remoteFile)
        {
            try
            {
                // Get the object used to communicate with the server.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(URI + "/" + remoteFile);
                request.Credentials = new NetworkCredential(UserID, Password);
                request.UseBinary = true;
                request.UsePassive = true;
                // KeepAlive leaves the control connection open for reuse by later requests to the
                // same server.
                request.KeepAlive = true;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                // Get the network stream containing the file's contents.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                // A live network stream is returned, and the FtpWebResponse stays open until the
                // caller closes that stream.
                Stream responseStream = response.GetResponseStream();

                return responseStream;
            }
            catch
            {
                // The rethrow passes every failure to the caller unchanged, as the original
                // exception.
                throw;
            }
        }

        /// <summary>
        /// Read file from ftp
        /// </summary>
        public static void Download(string URI, string UserID, string Password, string remoteFile, string localFile)
        {
            try
            {
                // Get the object used to communicate with the server.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(URI + "/" + remoteFile);
                request.Credentials = new NetworkCredential(UserID, Password);
                request.UseBinary = true;
                request.UsePassive = true;
                request.KeepAlive = true;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                // Get the network stream containing the file's contents.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                // The local file below is opened with FileMode.Create, so an existing file at
                // localFile is truncated and overwritten.
                Stream responseStream = response.GetResponseStream();
                //Write this stream to a file.
                FileStream writeStream = new FileStream(localFile, FileMode.Create);

                // Each Read returns at most bufferSize bytes. With 2048, a 5000-byte file might
                // arrive as 2048, 2048 and 904 bytes, and then a return of 0 ends the loop.
                int Length = bufferSize;
                byte[] buffer = new byte[Length];
                int bytesRead = responseStream.Read(buffer, 0, Length);

                try
                {
                    while (bytesRead > 0)
                    {
                        writeStream.Write(buffer, 0, bytesRead);
                        bytesRead = responseStream.Read(buffer, 0, Length);
                    }
                }

                catch (System.Exception ex)
                {
                    // A failure partway through is written to the console and raised to the caller,
                    // since the local file may be left incomplete.
                    System.Console.WriteLine(ex.ToString());
                    writeStream.Close();
                    throw;
                }

                // Closing order is the local file first, then the network stream, then the FTP
                // response.
                writeStream.Close();
                responseStream.Close();
                response.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Delete file from ftp
        /// </summary>
        public static void Delete(string Url, string FileName, string UserID, string Password)
        {
            try
            {
                // The target is Url + "/" + FileName; no existence check is made first.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(Url + "/" + FileName);
                request.Credentials = new NetworkCredential(UserID, Password);
                request.UseBinary = true;
                request.UsePassive = true;
                request.KeepAlive = true;
                request.Method = WebRequestMethods.Ftp.DeleteFile;

                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                response.Close();
            }
            catch (System.Exception ex)
            {
                // Every failure is only written to the console, so the caller gets no sign of
                // whether the file was deleted.
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Upload file, creating the directory if needed
        /// </summary>
        public static void Upload(string ftpURL, string fileName, string ftpUserID, string ftpPassword, System.Guid FileLink)
        {

            // When the folder is missing, CreateDirectory probes it a second time before sending
            // MakeDirectory.
            if (ftpExistDirectory(ftpURL, ftpUserID, ftpPassword) == false)
            {
                CreateDirectory(ftpURL, ftpUserID, ftpPassword);
            }

            FileInfo fileInf = new FileInfo(fileName);

            string name = fileInf.Name;

            string uri = string.Format("{0}/{1}", ftpURL, name);

            FtpWebRequest reqFTP;
            reqFTP = (FtpWebRequest)FtpWebRequest.Create(uri);
            reqFTP.Proxy = null;
            reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
            reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            reqFTP.UseBinary = true;
            reqFTP.UsePassive = true;
            // fileName is a local path. Only its name part is used in the remote URI, while the
            // full path is read from disk.
            byte[] data = File.ReadAllBytes(fileName);
            reqFTP.ContentLength = data.Length;
            Stream stream = reqFTP.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();
            var response = (FtpWebResponse)reqFTP.GetResponse();
            response.Close();

        }
        #region Variable
        /// <summary>
        /// This value is shared by every Download call in the process, so changing it affects all
        /// later downloads.
        /// </summary>
        public static int bufferSize = 2048;
        #endregion
    }
}
