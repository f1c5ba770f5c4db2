using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Linq;
using System.Data.SqlClient;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Tools;
using System.Net.Http.Headers;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net;
using Newtonsoft.Json.Linq;

namespace GARRERIA.Base.Business
{
    public class Sys_Server_File : GARRERIA.Base.Classes.ObjectBase
    {

        //==== Fields Definition ====
        static HttpClient client = new HttpClient();
        public bool Is_Load_File = false;

        private string _URL = string.Empty;
        private string _userName = string.Empty;
        private string _passWord = string.Empty;
        private string _access_Key_ID = string.Empty;

        public string CurrentFolder = string.Empty;

        public Sys_Server_File(GARRERIA.Base.Systems.GARRERIAMain ftsmain) :
            base(ftsmain,
            Sys_Server_File_Constant.TABLE_NAME)
        {
            // Login must come first so the client has its base address and bearer token before
            // LoadData sends its request.
            Login();
            LoadData();
            LoadFields();
        }

        public Sys_Server_File(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain,
            Sys_Server_File_Constant.TABLE_NAME)
        {
            Login();
            // With isempty set, only the login runs and the table stays unloaded until LoadData is
            // called.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        //==== Force table field definition to load to fieldcollection ==
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                      Sys_Server_File_Constant.ID, DbType.String, Sys_Server_File_Constant.IS_KEY > 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                      Sys_Server_File_Constant.TYPE, DbType.String, Sys_Server_File_Constant.IS_KEY > 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                      Sys_Server_File_Constant.FILENAME, DbType.String, Sys_Server_File_Constant.IS_KEY > 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                      Sys_Server_File_Constant.NAME, DbType.String, Sys_Server_File_Constant.IS_KEY > 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                      Sys_Server_File_Constant.PARENT_FOLDER, DbType.String, Sys_Server_File_Constant.IS_KEY > 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                      Sys_Server_File_Constant.EXT_NAME, DbType.String, Sys_Server_File_Constant.IS_KEY > 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                      Sys_Server_File_Constant.IS_FOLDER, DbType.String, Sys_Server_File_Constant.IS_KEY > 0));

        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_SYS_FILE_ROLE_PERMISSION;
            }
        }
        async void Login()
        {
            // A missing setting gives "/" here, and new Uri then throws because the address is not
            // absolute; a value with trailing slashes is reduced to exactly one.
            _URL = GARRERIAMain.SystemVars.GetSystemVar("SERVER_FILE_UPLOAD_V3")?.ToString().TrimEnd('/') + "/";
            _userName = GARRERIAMain.UserInfo.UserID;

            string sSql = @"Select [FILESERVICE_PASSWORD] from [dbo].[##PREFIX##SYS_USERS] where userid = @userid";
            DbCommand oCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(oCommand, "@userid", DbType.String, _userName);
            object encryptedPassword = GARRERIAMain.DbMain.ExecuteScalar(oCommand);
            // With no matching user row the password stays empty and the login is still attempted.
            if (encryptedPassword != null) _passWord = GARRERIA.Base.Utilities.Functions.Decrypt(encryptedPassword.ToString());
            // The client is static and shared by every instance, so the base address from the
            // first login stays fixed even if the setting changes later; the Authorization header
            // is likewise overwritten by whichever instance logs in last.
            if (Sys_Server_File.client.BaseAddress == null) Sys_Server_File.client.BaseAddress = new Uri(_URL);

            // Wait blocks the constructor until the token exists, so LoadData can send the bearer
            // header; because the method is async void, an exception here is not seen by the
            // caller.
            createToken().Wait();
        }
        async Task createToken()
        {
            try
            {
                Dictionary<string, string> data = new Dictionary<string, string>() {
                { "username", _userName },
                { "password", _passWord },
                { "grant_type", "password" },
                { "client_id", "YOUR_CLIENT_ID" }
                };
                var request = new HttpRequestMessage(HttpMethod.Post, @"/file/api/users/login")
                {
                    Content = new FormUrlEncodedContent(data)
                };

                // Wait on SendAsync blocks the calling thread; a non-success status is not
                // checked, so an error body reaches JObject.Parse and can throw there.
                var response = client.SendAsync(request);
                response.Wait();
                HttpContent hContent = response.Result.Content;

                var responseTask = hContent.ReadAsStringAsync();
                var responseContent = await responseTask;
                JObject o = JObject.Parse(responseContent);
                // A reply without a token leaves an empty key, which triggers the retry in
                // LoadDataAsync.
                string jwt = o["token"]?.ToString() ?? string.Empty;
                // A missing uid becomes 0; a non-numeric uid throws FormatException.
                int uid = Convert.ToInt32(o["uid"]?.ToString() ?? "0");
                _access_Key_ID = jwt;
                Sys_Server_File.client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _access_Key_ID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public override void LoadEmptyData()
        {
        }

        public override void UpdateData()
        {
        }


        public override void LoadData()
        {
            LoadDataAsync();
        }
        async void LoadDataAsync()
        {
            string sString = @"Select * from sys_server_file";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sString);
            LoadDataByCommand(cmd);
            // When the query did not produce the table, an empty one with the stored structure is
            // built from a condition that is never true, so the rows below have columns to fill.
            if (DataSet.Tables.IndexOf(Sys_Server_File_Constant.TABLE_NAME) < 0)
            {
                string sWhere = @" 1 = 2 ";
                DataTable tb1 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Sys_Server_File_Constant.TABLE_NAME, "", string.Empty, sWhere);
            }
            List<DirInfo> listdirInfo = new List<DirInfo>();
            // A token empty after Login is requested again here; if the server still returns no
            // token, the request below goes out without a valid bearer value and fails.
            if (_access_Key_ID == string.Empty)
            {
                createToken().Wait();
            }
            // Only the first page of folders is requested, with empty parent and folder names;
            // folders the server puts on later pages do not appear.
            var requestData = client.GetStringAsync("/file/api/document/document?pageIndex=1&parentFolder=&folderName=");
            requestData.Wait();

            string contentString = requestData.Result;

            listdirInfo = JsonConvert.DeserializeObject<List<DirInfo>>(contentString);
            // DataTable and the named table are cleared separately; rows are added to both, and
            // AcceptChanges below marks everything as unchanged, so UpdateData has nothing to
            // write.
            DataTable.Clear();
            DataSet.Tables[Sys_Server_File_Constant.TABLE_NAME].Clear();

            // The synthetic root row has no ID and an empty parent; every top-level folder whose
            // Parent_Dir is empty hangs under it.
            DataRow row = DataSet.Tables[Sys_Server_File_Constant.TABLE_NAME].NewRow();
            row[Sys_Server_File_Constant.IS_FOLDER] = 1;
            row[Sys_Server_File_Constant.NAME] = "DOCUMENTS";
            row[Sys_Server_File_Constant.EXT_NAME] = "DOCUMENTS";
            row[Sys_Server_File_Constant.PARENT_FOLDER] = "";
            DataSet.Tables[Sys_Server_File_Constant.TABLE_NAME].Rows.Add(row);
            foreach (DirInfo rInfo in listdirInfo)
            {
                row = DataSet.Tables[Sys_Server_File_Constant.TABLE_NAME].NewRow();
                row[Sys_Server_File_Constant.IS_FOLDER] = 1;
                row[Sys_Server_File_Constant.NAME] = rInfo.Name_Dir;
                row[Sys_Server_File_Constant.EXT_NAME] = rInfo.Name_Dir;
                row[Sys_Server_File_Constant.PARENT_FOLDER] = rInfo.Parent_Dir;
                DataSet.Tables[Sys_Server_File_Constant.TABLE_NAME].Rows.Add(row);
            }

            foreach (DirInfo rInfo in listdirInfo)
            {
                foreach (string subfolder in rInfo.Sub_Directory)
                {
                    row = DataTable.NewRow();
                    row[Sys_Server_File_Constant.ID] = subfolder;
                    row[Sys_Server_File_Constant.TYPE] = "0";
                    row[Sys_Server_File_Constant.FILENAME] = "";
                    row[Sys_Server_File_Constant.NAME] = rInfo.Name_Dir;
                    row[Sys_Server_File_Constant.PARENT_FOLDER] = rInfo.Parent_Dir;
                    DataTable.Rows.Add(row);
                }
                foreach (string filename in rInfo.ContainFilesName)
                {
                    row = DataTable.NewRow();
                    row[Sys_Server_File_Constant.ID] = filename;
                    row[Sys_Server_File_Constant.TYPE] = "application/pdf";
                    // First() throws InvalidOperationException when no URL in this folder contains
                    // the file name; when several contain it, the first in the server's order
                    // wins, so a name that is a substring of another can pick the wrong link.
                    row[Sys_Server_File_Constant.FILENAME] = rInfo.URL.Where(p => p.Contains(filename)).First();
                    row[Sys_Server_File_Constant.NAME] = rInfo.Name_Dir;
                    // File rows take the folder's own name as their parent, while subfolder rows
                    // keep the folder's parent, so a file sits one level below the subfolder rows
                    // of the same folder.
                    row[Sys_Server_File_Constant.PARENT_FOLDER] = rInfo.Name_Dir;
                    DataTable.Rows.Add(row);
                }

            }
            DataSet.AcceptChanges();

        }
        public override void CheckBusinessRules()
        { }


    }

}
