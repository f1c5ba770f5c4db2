/*
 * Keeps a table of encrypted PDF files, written either under the local storage folder or to an FTP
 * server, and reads them back as plain bytes. CreateFileWithSaveType encrypts a PDF with a
 * per-file password through EncryptFile or EncryptFileToBytes, writes it, and adds a row holding
 * the paths, the save type name and that password, itself encrypted by EncryptFilePass.
 * GetNewestFileWeb later finds the row by id, recovers the password with DecryptFilePass and
 * decrypts with DecryptFile or DecryptFileFromByte. Both sides must therefore agree on the salt,
 * IV and HMAC layout and on the iteration counts. EncryptFileAesPath and DecryptFileAes use a
 * separate compressed format that the other pair cannot read.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Hosting;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_File_Management : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Byte lengths of the header pieces written by EncryptFile and EncryptFileToBytes and read
        /// back by the decrypt methods in the same order. Salt, IV and HMAC together take 80 bytes
        /// ahead of the ciphertext. Changing any of these values makes existing files unreadable.
        /// </summary>
        private const int SaltSize = 32;
        private const int KeySize = 32;
        private const int IvSize = 16;
        private const int HmacSize = 32;
        /// <summary>
        /// PBKDF2 iteration count for file keys. Both directions must use the same value, or the
        /// derived keys differ and the HMAC check fails.
        /// </summary>
        private const int Iterations = 100000;
        /// <summary>
        /// Chooses the write branch in CreateFileWithSaveType. Only the three-argument constructor
        /// assigns it, so objects built with the first constructor keep 0 and use the local-folder
        /// branch.
        /// </summary>
        protected int saveFileType;
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;
        public Hr_File_Management(GARRERIAMain ftsmain) : base(ftsmain, ProviderData.XML_HR_FILE_MANAGEMENT)
        {
            LoadData();
            LoadFields();
        }
        public Hr_File_Management(GARRERIAMain ftsmain, bool isempty, bool mNodanhmuc) : base(ftsmain, ProviderData.XML_HR_FILE_MANAGEMENT, mNodanhmuc)
        {
            // The save type is read before any data loads, so CreateFileWithSaveType sees it even
            // when isempty skips LoadData.
            saveFileType = GetSaveFileType(ftsmain);
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Returns the SAVE_FILE_TYPE system variable as an int. If the conversion throws, the
        /// exception is swallowed and 0 is returned, which selects the local-folder branch.
        /// </summary>
        public static int GetSaveFileType(GARRERIAMain ftsmain)
        {
            var fvar = 0;
            try
            {
                fvar = Convert.ToInt32(ftsmain.SystemVars["SAVE_FILE_TYPE"]);
            }
            catch (System.Exception)
            {
            }
            return fvar;
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so calling it twice does not
        /// duplicate entries. Only FILE_SIGN is registered with the last flag set to true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.CODE, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.FILE_NAME, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.FILE_PATH, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.FILE_TYPE, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.SAVE_FILE_TYPE, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.KEY, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_SIGN", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.DESCRIPTION, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.CREATED_DATE, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SystemTableFieldName.JOB_TRAN_ID, DbType.String, false));
        }

        /// <summary>
        /// Loads every row, then keeps only those whose FILE_PATH, joined to the mapped storage
        /// folder, names a file that exists on local disk.
        /// </summary>
        public override void LoadData()
        {
            string sql = "SELECT * from HR_FILE_MANAGEMENT ";
            DbCommand sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            if (DataTable.Rows.Count > 0)
            {
                // Walks the rows from last to first so that RemoveAt(j) never shifts a row that
                // has not been checked yet.
                for (int j = DataTable.Rows.Count - 1; j >= 0; j -= 1)
                {
                    DataRow dr = DataTable.Rows[j];
                    var file_path = HostingEnvironment.MapPath(GARRERIA.Base.Systems.GARRERIAMainBase.STORAGE_FOLDER);
                    var file_name = dr[SystemTableFieldName.FILE_PATH].ToString();
                    var path = Path.Combine(file_path, file_name);
                    if (!string.IsNullOrEmpty(path))
                    {
                        if (File.Exists(path))
                        {
                            continue;
                        }
                    }
                    // Reached when the combined path is empty or the file is missing on disk; the
                    // row is dropped from the in-memory table only.
                    DataTable.Rows.RemoveAt(j);
                }
            }
            LoadOtherDm();
        }

        /// <summary>
        /// The where 1=0 condition returns the table schema with no rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "SELECT * from HR_FILE_MANAGEMENT with(nolock) where 1=0";
            DbCommand sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The existing table is cleared first, because loading into a DataSet table that
            // already exists adds rows to it rather than replacing them.
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Assigns the function constant this object uses for its role.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ECONTRACT;
        }

        /// <summary>
        /// Loads the file row by id through the stored procedure and returns the decrypted bytes.
        /// It returns null when there is no row, when hostPath is empty and FILE_TYPE is blank, or
        /// when the save type name matches neither case.
        /// </summary>
        public static byte[] GetNewestFileWeb(GARRERIAMain garreRiaMain, string PrKey, string hostPath = "")
        {
            var sql = "getHrFileManagementById @HrFileId,0,''";
            DbCommand mComm = garreRiaMain.DbMain.GetSqlStringCommand(sql);
            garreRiaMain.DbMain.AddInParameter(mComm, "@HrFileId", DbType.String, PrKey);
            var row = garreRiaMain.DbMain.LoadDataTable(mComm, "ExistsTest").AsEnumerable().FirstOrDefault();
            if (row == null)
            {
                return null;
            }
            var path = string.Empty;
            // Without hostPath, the FILE_TYPE column is used, since CreateFileWithSaveType stores
            // the full write path there. With hostPath, the relative FILE_PATH is joined to it
            // instead.
            if (string.IsNullOrEmpty(hostPath))
            {
                if (!string.IsNullOrEmpty(row[SystemTableFieldName.FILE_TYPE].ToString())) {
                    path = row[SystemTableFieldName.FILE_TYPE].ToString();
                }
                else
                {
                    return null;
                }                
            }
            else
            {
                path = Path.Combine(hostPath, row[SystemTableFieldName.FILE_PATH].ToString());
            }

            var saveFileType = row[SystemTableFieldName.SAVE_FILE_TYPE].ToString();
            switch (saveFileType)
            {
                case "FILE_FOLDER_ENCRYPT":
                    // The folder case passes KEY through DecryptFilePass, as the FTP case
                    // below does.
                    return DecryptFile(path, DecryptFilePass(row[SystemTableFieldName.KEY].ToString()));
                case "FILE_FTP":
                    // For FTP, JOB_TRAN_ID is passed as the FTP configuration name. If that
                    // connection is not live, GetFileFromFTP returns an empty array, and
                    // DecryptFileFromByte then throws on it.
                    return DecryptFileFromByte(GetFileFromFTP(garreRiaMain, path, row[SystemTableFieldName.JOB_TRAN_ID].ToString()), DecryptFilePass(row[SystemTableFieldName.KEY].ToString()));
            }

            return null;
        }

        /// <summary>
        /// Encrypts pdfbyte, writes it by the saveFileType branch, and on success adds and returns
        /// a new row. It returns null when the write fails, when the FTP connection is not live, or
        /// when saveFileType is neither 0 nor 2.
        /// </summary>
        public DataRow CreateFileWithSaveType(DataRow item, byte[] pdfbyte, string job_tran_id, string password = "")
        {
            DataRow Newrow = null;
            var dt = Functions.GetDateTimeServer(this.GARRERIAMain);
            var folder_name = dt.ToString("yyyyMM");
            // Names the file after the item's CODE and the server month. For example, CODE "E1"
            // gives "E1_<yyyyMM>.pdf", and ".fpdf" is appended when it is written.
            var filename_ = string.Format("{0}_{1}.pdf", item[SystemTableFieldName.CODE], folder_name);
            if (string.IsNullOrEmpty(password))
            {
                // With no caller password, 32 random bytes are Base64 encoded into a 44-character
                // password. Only its encrypted form is stored in KEY.
                password = Convert.ToBase64String(GenerateRandomBytes(KeySize));
            }
            var file_path = "";
            var path = "";
            var save_file_path = "";
            var save_file_path_edit = "";
            var isdone = false;

            switch (saveFileType)
            {
                case 0:
                    var allfilepath = @"ECONTRACT\".TrimStart('\\')
                        .Replace(@"\", "\\");
                    // The leading backslash is trimmed because Path.Combine drops the earlier
                    // parts when a later part is rooted. Without the trim, the file would leave
                    // the ECONTRACT folder.
                    var fileName = job_tran_id.TrimStart('\\')
                        .Replace(@"\", "\\");
                    file_path = Path.Combine(allfilepath, fileName);
                    // The file lands at <storage folder>\ECONTRACT\<job_tran_id>\<name>.fpdf. The
                    // same path without the storage folder is kept for FILE_PATH so that LoadData
                    // can rebuild it.
                    path = Path.Combine(HostingEnvironment.MapPath(FolderFile.STORAGE_FOLDER), file_path);
                    save_file_path = Path.Combine(path, filename_ + ".fpdf");
                    save_file_path_edit = Path.Combine(file_path, filename_ + ".fpdf");

                    if (!Directory.Exists(path))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(path);
                    }

                    // EncryptFile returns the file name, so a non-empty result counts as success.
                    // If it throws, the exception leaves this method and no row is added.
                    if (!string.IsNullOrEmpty(EncryptFile(pdfbyte, save_file_path, password)))
                    {
                        isdone = true;
                    }
                    break;
                case 2:
                    // FTP settings are looked up by job_tran_id. When isLive is false, nothing is
                    // written and isdone stays false.
                    var ftp = new ShareBusiness.FTPManager.FTPManagement(this.GARRERIAMain, job_tran_id);
                    if (ftp.isLive)
                    {
                        file_path = ftp.FtpPath;
                        path = ftp.FtpFolderEvo;
                        // FTP paths are built with forward slashes rather than Path.Combine,
                        // because they are remote paths and not local ones.
                        save_file_path = string.Format("{0}/{1}", path, filename_ + ".fpdf");
                        save_file_path_edit = string.Format("{0}/{1}", file_path, filename_ + ".fpdf");
                        if (!ShareBusiness.FTPManager.FTPManagement.ftpExistDirectory(path, ftp.FtpUserID, ftp.FtpPassword))
                        {
                            var folder_crate = ShareBusiness.FTPManager.FTPManagement.CreateDirectory(path, ftp.FtpUserID, ftp.FtpPassword);
                        }
                        // The whole encrypted file is built in memory first. The upload's boolean
                        // result alone decides whether a row is added.
                        isdone = ShareBusiness.FTPManager.FTPManagement.UploadBytesToFtp(EncryptFileToBytes(pdfbyte, password), save_file_path, ftp.FtpUserID, ftp.FtpPassword);
                    }
                    break;
            }

            if (isdone)
            {
                Newrow = AddNew();
                // FILE_PATH holds the relative or FTP path, and FILE_TYPE holds the full path
                // actually written. GetNewestFileWeb reads FILE_TYPE when no hostPath is given.
                Newrow[SystemTableFieldName.FILE_PATH] = save_file_path_edit;
                Newrow[SystemTableFieldName.FILE_NAME] = filename_ + ".fpdf";
                Newrow[SystemTableFieldName.FILE_TYPE] = save_file_path;
                Newrow["NAME"] = item[SystemTableFieldName.CODE];
                Newrow[SystemTableFieldName.KEY] = EncryptFilePass(password);
                // Stores the save type as a name rather than a number; GetNewestFileWeb switches
                // on that name to choose how to decrypt.
                Newrow[SystemTableFieldName.SAVE_FILE_TYPE] = SaveFileType.GetSaveFileTypeName(saveFileType);
                Newrow[SystemTableFieldName.CREATED_DATE] = dt;
                Newrow[SystemTableFieldName.JOB_TRAN_ID] = job_tran_id;
            }
            return Newrow;
        }

        /// <summary>
        /// Always writes to the local storage folder, whatever saveFileType is. The row is added
        /// before the write, so it stays in the table even if encryption throws.
        /// </summary>
        public DataRow CreateFileManagement(DataRow item, byte[] pdfbyte, string Job_Tran)
        {
            DataRow Newrow = this.AddNew();
            var filename_ = string.Format("{0}_201810.pdf", Newrow[SystemTableFieldName.CODE]);
            var password = Convert.ToBase64String(GenerateRandomBytes(KeySize));
            var allfilepath = @"ECONTRACT\".TrimStart('\\')
                .Replace(@"\", "\\");
            var fileName = Job_Tran.TrimStart('\\')
                .Replace(@"\", "\\");
            var file_path = Path.Combine(allfilepath, fileName);
            var path = Path.Combine(HostingEnvironment.MapPath(FolderFile.STORAGE_FOLDER), file_path);
            if (!Directory.Exists(path))
            {
                DirectoryInfo di = Directory.CreateDirectory(path);
            }
            var save_file_path = Path.Combine(path, filename_ + ".fpdf");
            var save_file_path_edit = EncryptFile(pdfbyte, save_file_path, password);

            Newrow[SystemTableFieldName.FILE_PATH] = Path.Combine(file_path, filename_ + ".fpdf");
            Newrow[SystemTableFieldName.FILE_NAME] = filename_ + ".fpdf";
            Newrow[SystemTableFieldName.FILE_TYPE] = save_file_path;
            Newrow["NAME"] = item[SystemTableFieldName.CODE];
            Newrow[SystemTableFieldName.KEY] = EncryptFilePass(password);
            Newrow[SystemTableFieldName.SAVE_FILE_TYPE] = SaveFileType.GetSaveFileTypeName(saveFileType);
            Newrow[SystemTableFieldName.CREATED_DATE] = Functions.GetDateTimeServer(this.GARRERIAMain);
            return Newrow;
        }

        /// <summary>
        /// Returns an empty array rather than null when the FTP connection named by FtpFile is not
        /// live.
        /// </summary>
        private static byte[] GetFileFromFTP(GARRERIAMain ftsmain, string path, string FtpFile = "FILE_OTHER")
        {
            byte[] fileBytes = { };
            var ftp = new ShareBusiness.FTPManager.FTPManagement(ftsmain, FtpFile);
            if (ftp.isLive)
            {
                fileBytes = ShareBusiness.FTPManager.FTPManagement.GetFileByPath(path, ftp.FtpUserID, ftp.FtpPassword);
            }

            return fileBytes;
        }

        /// <summary>
        /// Compresses the input, then AES-encrypts it straight to file_path. The key and IV are
        /// taken one after the other from a single PBKDF2 stream over a fixed salt. The output has
        /// no header or MAC, and only DecryptFileAes can read it.
        /// </summary>
        public static string EncryptFileAesPath(Byte[] inputFile, string file_path, string password)
        {
            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes("@ASD116!"));
                // Key bytes are drawn before IV bytes. DecryptFileAes must draw them in the same
                // order to get the same pair.
                aes.Key = key.GetBytes(aes.KeySize / 8);
                aes.IV = key.GetBytes(aes.BlockSize / 8);

                using (FileStream fsOutput = new FileStream(file_path, FileMode.Create, FileAccess.Write))
                using (var cryptoStream = new CryptoStream(fsOutput, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var comInput = Functions.CompressByte(inputFile);
                    cryptoStream.Write(comInput, 0, comInput.Length);
                }
            }
            return Path.GetFileName(file_path);
        }

        /// <summary>
        /// Reverses EncryptFileAesPath: it derives the same key and IV, decrypts the whole file,
        /// then decompresses. A wrong password shows up only as a padding or decompression failure,
        /// because this format carries no MAC.
        /// </summary>
        public static byte[] DecryptFileAes(string inputFile, string prkey)
        {
            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(prkey, Encoding.UTF8.GetBytes("@ASD116!"));
                aes.Key = key.GetBytes(aes.KeySize / 8);
                aes.IV = key.GetBytes(aes.BlockSize / 8);
                using (FileStream fsOutput = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
                using (MemoryStream outStreamDecrypted = new MemoryStream())
                using (var cryptoStream = new CryptoStream(fsOutput, aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    cryptoStream.CopyTo(outStreamDecrypted);
                    return Functions.DecompressByte(outStreamDecrypted.ToArray());
                }
            }
        }

        /// <summary>
        /// Mã hóa inputFile và lưu ra outputPath.  Trả về tên file mã hóa để lưu SQL.
        /// Dùng AES-256 CBC + HMAC SHA-256.
        /// </summary>
        public static string EncryptFile(byte[] inputFile, string outputPath, string password)
        {

            // A fresh salt and IV for each call means the same password and input never produce
            // the same file twice.
            byte[] salt = GenerateRandomBytes(SaltSize);
            byte[] iv = GenerateRandomBytes(IvSize);

            byte[] key = DeriveBytes(password, salt, Iterations, KeySize);
            // The HMAC key comes from the same password and salt with a suffix added. This keeps
            // it distinct from the AES key while needing only one stored salt.
            byte[] hmacKey = DeriveBytes(password + ";password-salt", salt, Iterations, HmacSize);

            byte[] plainBytes = inputFile;
            byte[] cipherBytes;

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                // With PKCS7 in CBC mode, the ciphertext is the input length rounded up to the
                // next multiple of 16, always adding at least one byte. A 100-byte PDF gives 112
                // bytes, and the file is 80 + 112 = 192 bytes.
                aes.Padding = PaddingMode.PKCS7;

                using (MemoryStream ms = new MemoryStream())
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(plainBytes, 0, plainBytes.Length);
                    cs.FlushFinalBlock();
                    cipherBytes = ms.ToArray();
                }
            }

            // Format: [salt][iv][hmac][cipherText]
            byte[] mac;
            using (HMACSHA256 hmac = new HMACSHA256(hmacKey))
            {
                // The MAC covers the salt and IV as well as the ciphertext, so changing any header
                // byte also fails verification in DecryptFile.
                byte[] macInput = Concat(salt, iv, cipherBytes);
                mac = hmac.ComputeHash(macInput);
            }

            using (FileStream fs = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                bw.Write(salt);
                bw.Write(iv);
                bw.Write(mac);
                bw.Write(cipherBytes);
            }

            // The derived keys are zeroed once they are no longer needed; the password string
            // itself cannot be cleared.
            Array.Clear(key, 0, key.Length);
            Array.Clear(hmacKey, 0, hmacKey.Length);
            return Path.GetFileName(outputPath);
        }

        /// <summary>
        /// Produces the same salt, IV, MAC and ciphertext layout as EncryptFile, but returns it as
        /// one array for upload instead of writing a file. DecryptFileFromByte reads it back.
        /// </summary>
        public static byte[] EncryptFileToBytes(Byte[] inputFile, string password)
        {


            byte[] salt = GenerateRandomBytes(SaltSize);
            byte[] iv = GenerateRandomBytes(IvSize);

            byte[] key = DeriveBytes(password, salt, Iterations, KeySize);
            byte[] hmacKey = DeriveBytes(password + ";password-salt", salt, Iterations, HmacSize);

            byte[] plainBytes = inputFile;
            byte[] cipherBytes;

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (MemoryStream ms = new MemoryStream())
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(plainBytes, 0, plainBytes.Length);
                    cs.FlushFinalBlock();
                    cipherBytes = ms.ToArray();
                }
            }

            // Format: [salt][iv][hmac][cipherText]
            byte[] mac;
            using (HMACSHA256 hmac = new HMACSHA256(hmacKey))
            {
                byte[] macInput = Concat(salt, iv, cipherBytes);
                mac = hmac.ComputeHash(macInput);
            }
            byte[] encryptedFile = Concat(salt, iv, mac, cipherBytes);

            Array.Clear(key, 0, key.Length);
            Array.Clear(hmacKey, 0, hmacKey.Length);
            return encryptedFile;
        }

        /// <summary>
        /// Giải mã file đã mã hóa và trả về nội dung gốc.
        /// </summary>
        public static byte[] DecryptFile(string inputPath, string password)
        {
            byte[] salt, iv, mac, cipherBytes;

            using (FileStream fs = new FileStream(inputPath, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                salt = br.ReadBytes(SaltSize);
                iv = br.ReadBytes(IvSize);
                mac = br.ReadBytes(HmacSize);
                // The ciphertext length is whatever remains after the fixed header. A file shorter
                // than 80 bytes makes it negative, and ReadBytes throws.
                int cipherLen = (int)(fs.Length - SaltSize - IvSize - HmacSize);
                cipherBytes = br.ReadBytes(cipherLen);
            }

            byte[] key = DeriveBytes(password, salt, Iterations, KeySize);
            byte[] hmacKey = DeriveBytes(password + ";password-salt", salt, Iterations, HmacSize);

            // Verify HMAC
            byte[] computedMac;
            using (HMACSHA256 hmac = new HMACSHA256(hmacKey))
            {
                byte[] macInput = Concat(salt, iv, cipherBytes);
                computedMac = hmac.ComputeHash(macInput);
            }

            // Decryption runs only after the MAC matches, so tampered or wrongly keyed data never
            // reaches the AES decryptor.
            if (!FixedTimeEquals(mac, computedMac))
            {
                Array.Clear(key, 0, key.Length);
                Array.Clear(hmacKey, 0, hmacKey.Length);
                throw new CryptographicException("File encrypted has problems.");
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (MemoryStream ms = new MemoryStream(cipherBytes))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (MemoryStream outStreamDecrypted = new MemoryStream())
                {
                    cs.CopyTo(outStreamDecrypted);
                    Array.Clear(key, 0, key.Length);
                    Array.Clear(hmacKey, 0, hmacKey.Length);
                    return outStreamDecrypted.ToArray();
                }
            }
        }

        /// <summary>
        /// The in-memory counterpart of DecryptFile, used for bytes fetched over FTP. An empty or
        /// short array gives a negative cipherLen, and ReadBytes throws before any key is derived.
        /// </summary>
        public static byte[] DecryptFileFromByte(byte[] encryptedData, string password)
        {
            byte[] salt, iv, mac, cipherBytes;

            using (MemoryStream ms = new MemoryStream(encryptedData))
            using (BinaryReader br = new BinaryReader(ms))
            {
                salt = br.ReadBytes(SaltSize);
                iv = br.ReadBytes(IvSize);
                mac = br.ReadBytes(HmacSize);
                int cipherLen = (int)(ms.Length - SaltSize - IvSize - HmacSize);
                cipherBytes = br.ReadBytes(cipherLen);
            }

            byte[] key = DeriveBytes(password, salt, Iterations, KeySize);
            byte[] hmacKey = DeriveBytes(password + ";password-salt", salt, Iterations, HmacSize);

            // Verify HMAC
            byte[] computedMac;
            using (HMACSHA256 hmac = new HMACSHA256(hmacKey))
            {
                byte[] macInput = Concat(salt, iv, cipherBytes);
                computedMac = hmac.ComputeHash(macInput);
            }

            if (!FixedTimeEquals(mac, computedMac))
            {
                Array.Clear(key, 0, key.Length);
                Array.Clear(hmacKey, 0, hmacKey.Length);
                throw new CryptographicException("File encrypted has problems.");
            }

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;

                using (MemoryStream ms = new MemoryStream(cipherBytes))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (MemoryStream outStreamDecrypted = new MemoryStream())
                {
                    cs.CopyTo(outStreamDecrypted);
                    Array.Clear(key, 0, key.Length);
                    Array.Clear(hmacKey, 0, hmacKey.Length);
                    return outStreamDecrypted.ToArray();
                }
            }
        }

        private static byte[] GenerateRandomBytes(int length)
        {
            byte[] b = new byte[length];
            // Uses the cryptographic random generator, because these bytes become salts, IVs and
            // passwords.
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) { rng.GetBytes(b); }
            return b;
        }

        /// <summary>
        /// PBKDF2 with the library's default hash, used for file keys. It is not interchangeable
        /// with the two-argument overload below, which uses SHA-256 and 10000 iterations for stored
        /// passwords.
        /// </summary>
        private static byte[] DeriveBytes(string password, byte[] salt, int iterations, int length)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, iterations))
            {
                return pbkdf2.GetBytes(length);
            }
        }

        /// <summary>
        /// Joins the parts in argument order into one array. The order matters, because the MAC
        /// input and the file layout both depend on it.
        /// </summary>
        private static byte[] Concat(params byte[][] parts)
        {
            int total = 0;
            foreach (var p in parts) total += p.Length;
            byte[] result = new byte[total];
            int offset = 0;
            foreach (var p in parts)
            {
                Buffer.BlockCopy(p, 0, result, offset, p.Length);
                offset += p.Length;
            }
            return result;
        }

        // so sánh hai mảng byte trong thời gian hằng số
        private static bool FixedTimeEquals(byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            int diff = 0;
            for (int i = 0; i < a.Length; i++)
            {
                diff |= a[i] ^ b[i];
            }
            return diff == 0;
        }

        /// <summary>
        /// Mã hóa mật khẩu file bằng khóa cố định
        /// </summary>
        public static string EncryptFilePass(string plainText)
        {
            string password = "<FILE_PASS_KEY>";
            byte[] salt = GenerateRandomBytes(16);
            byte[] key = DeriveBytes(password, salt);

            using (Aes aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                // A new IV on each call means encrypting the same password twice stores different
                // KEY values.
                aes.GenerateIV();

                using (var encryptor = aes.CreateEncryptor())
                using (var ms = new MemoryStream())
                {
                    // Lưu salt và IV vào đầu dữ liệu
                    ms.Write(salt, 0, salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);

                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(plainBytes, 0, plainBytes.Length);
                        cs.FlushFinalBlock();
                    }

                    // Convert sang Base64 để dễ lưu
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Giải mã mật khẩu file bằng khóa cố định
        /// </summary>
        public static string DecryptFilePass(string cipherText)
        {
            string password = "<FILE_PASS_KEY>";
            byte[] fullCipher = Convert.FromBase64String(cipherText);

            byte[] salt = new byte[16];
            byte[] iv = new byte[16];
            Buffer.BlockCopy(fullCipher, 0, salt, 0, salt.Length);
            Buffer.BlockCopy(fullCipher, salt.Length, iv, 0, iv.Length);

            // Input that decodes to fewer than 32 bytes gives a negative array size here, and the
            // allocation throws.
            byte[] cipherBytes = new byte[fullCipher.Length - salt.Length - iv.Length];
            Buffer.BlockCopy(fullCipher, salt.Length + iv.Length, cipherBytes, 0, cipherBytes.Length);

            byte[] key = DeriveBytes(password, salt);

            using (Aes aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                aes.IV = iv;

                using (var decryptor = aes.CreateDecryptor())
                using (var ms = new MemoryStream(cipherBytes))
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Derives the 32-byte AES key for EncryptFilePass and DecryptFilePass with PBKDF2-SHA256
        /// at 10000 iterations. It must stay in step across both methods, or stored KEY values stop
        /// decrypting.
        /// </summary>
        private static byte[] DeriveBytes(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256))
            {
                return pbkdf2.GetBytes(32); // 256-bit key
            }
        }
    }
}
