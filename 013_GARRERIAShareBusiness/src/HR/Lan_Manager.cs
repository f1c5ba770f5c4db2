/*
 * Copies files between the local machine and a network share, logging on with a stored username
 * and password. The nested class takes a client folder, a file path, the share root and the
 * credential in its constructor. Each method wraps one read or write in a share connection that it
 * disposes afterwards. Failures come back as an empty string, false or an empty array rather than
 * as exceptions.
 */
namespace GARRERIA.ShareBusiness.HR
{
    public class Lan_Manager
    {
        #region " MEMBERS "

        /// <summary>
        /// All methods read the single _FileName set in the constructor, so each file needs its own
        /// instance.
        /// </summary>
        public class Lan_ManagerBase
        {
            private string _clientdocument = string.Empty;
            private string _FileName = string.Empty;
            private System.Net.NetworkCredential _credential = new System.Net.NetworkCredential();
            private string _NetworkPath = string.Empty;
            public string myNetworkPath = string.Empty;

            /// <summary>
            /// networkPath is the share root and also the start of the upload path. UserId and
            /// Password form the credential for every connection.
            /// </summary>
            public Lan_ManagerBase(string clientdocument, string FileName, string networkPath, string UserId, string Password)
            {
                _clientdocument = clientdocument;
                _FileName = FileName;
                _credential = new System.Net.NetworkCredential(UserId, Password);
                _NetworkPath = networkPath;

            }

            // Upload file vào Lan
            public string FileUpload()
            {
                // A fresh GUID on each call stops repeated uploads of the same file from
                // overwriting each other.
                string FileIdentify = System.Guid.NewGuid().ToString();
                string pathtosave = string.Concat(_NetworkPath, ShareBusiness.Constants.FirstProfile.SubFolder, _clientdocument);
                // This read sits outside the try, so a missing local file throws to the caller
                // instead of giving an empty string.
                byte[] bytes = System.IO.File.ReadAllBytes(_FileName);
                // The target folder is root, sub-folder, client folder, sub-folder, then today's
                // date as year~month~day.
                string newNetworkPath = string.Concat(pathtosave, ShareBusiness.Constants.FirstProfile.SubFolder, System.DateTime.Today.ToString("yyyy~MM~dd"));
                try
                {
                    using (new ConnectToSharedFolder(_NetworkPath, _credential))
                    {
                        // The first upload of the day creates the dated folder, and later ones
                        // reuse it.
                        if (System.IO.Directory.Exists(newNetworkPath) == false)
                        {
                            System.IO.DirectoryInfo directoryInfo = System.IO.Directory.CreateDirectory(newNetworkPath);
                        }
                        // The file name joins the dated folder, the sub-folder constant, the GUID,
                        // the Software constant and the source extension, with nothing in between.
                        string[] myarr = new string[] { };
                        myarr = new string[5];
                        myarr[0] = newNetworkPath;
                        myarr[1] = ShareBusiness.Constants.FirstProfile.SubFolder;
                        myarr[2] = FileIdentify;
                        myarr[3] = ShareBusiness.Constants.FirstProfile.Software;
                        myarr[4] = System.IO.Path.GetExtension(_FileName);
                        using (System.IO.FileStream fsDest = System.IO.File.Create(string.Concat(myarr), bytes.Length))
                        {
                            fsDest.Write(bytes, 0, bytes.Length);
                            fsDest.Close();
                        }
                    }
                }
                catch (System.Exception) { return string.Empty; }
                // The same path is rebuilt after the try block and returned only when the write
                // succeeded; a failed upload returns an empty string instead.
                string[] myarr1 = new string[] { };
                myarr1 = new string[5];
                myarr1[0] = newNetworkPath;
                myarr1[1] = ShareBusiness.Constants.FirstProfile.SubFolder;
                myarr1[2] = FileIdentify;
                myarr1[3] = ShareBusiness.Constants.FirstProfile.Software;
                myarr1[4] = System.IO.Path.GetExtension(_FileName);
                return (string.Concat(myarr1));
            }

            //Tải tập tin từ vị trí chỉ định về Local theo Byte []
            //Đầu vào: Tên của tập tin cần tạo tại máy tính Local
            //Đầu ra: 
            //      - True: xử lý thành công
            //      - False: xử lý thất bại
            public bool DownloadFileByte(string name)
            {
                byte[] buffer = { };
                // The connection opens before the read and is disposed in finally, whether the
                // copy succeeds or throws.
                ConnectToSharedFolder connect = new ConnectToSharedFolder(_NetworkPath, _credential);
                try
                {
                    // _FileName is the source here. Its whole content is read into memory and
                    // overwrites any existing file at name.
                    buffer = System.IO.File.ReadAllBytes(_FileName);
                    System.IO.File.WriteAllBytes(name, buffer);
                    return true;
                }
                catch (System.Exception ex)
                {
                    string temp = ex.Message.ToString();
                }
                finally
                {
                    connect?.Dispose();
                }
                // This is reached only after an exception, and its message is dropped.
                return false;
            }
            /// <summary>
            /// Tải tập tin về Local, trả về đường dẫn tập tin tại Local
            /// </summary>
            public string DownloadFileEx(string localFile)
            {
                byte[] buffer = { };
                // It does the same copy as DownloadFileByte, but reports success with the local
                // path and failure with an empty string.
                ConnectToSharedFolder connect = new ConnectToSharedFolder(_NetworkPath, _credential);
                try
                {
                    buffer = System.IO.File.ReadAllBytes(_FileName);
                    System.IO.File.WriteAllBytes(localFile, buffer);
                    return localFile;
                }
                catch (System.Exception ex)
                {
                    string temp = ex.Message.ToString();
                }
                finally
                {
                    connect?.Dispose();
                }
                return string.Empty;
            }
            /// <summary>
            /// Hàm host lấy file lên server dưới dạng chuỗi bit 
            /// </summary>
            public byte[] GetFileByte()
            {
                byte[] buffer = { };
                ConnectToSharedFolder connect = new ConnectToSharedFolder(_NetworkPath, _credential);
                try
                {
                    // On a failed read the empty initial array is returned, which looks the same
                    // as an empty file.
                    buffer = System.IO.File.ReadAllBytes(_FileName);
                }
                catch (System.Exception) { }
                finally
                {
                    connect?.Dispose();
                }
                return buffer;
            }
        }

        #endregion
    }
}
