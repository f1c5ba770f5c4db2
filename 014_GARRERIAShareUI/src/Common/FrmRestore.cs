using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.OleDb;
using System.IO.Compression;
using System.IO;

namespace GARRERIA.ShareUI.Common
{
    public class FrmRestore : FrmBaseForm
    {
        #region Control Variables
        private GARRERIAButton btn_Ok;
        private GARRERIAButton btn_Cancel;
        private GARRERIATextCom tb_File;
        private GARRERIAButton btn_SOpenFile;
        private ProgressBar prgrsbrMain;
        #endregion

        #region Member Variables
        private IContainer components = null;//Required designer variables.
        private WorkingMode _SQLConnectMode;

        #endregion

        #region Constructors
        public FrmRestore()
        {
            InitializeComponent();
        }

        public FrmRestore(GARRERIAMain ftsmain)
            : base(ftsmain, ftsmain.User_is_Administrator)
        {
            InitializeComponent();

            base.LoadLayout();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            tb_File.Textbox.Enabled = ftsmain.User_is_Administrator;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Designer Generated Activities Evens

        private void InitializeComponent()
        {
            btn_Ok = new GARRERIAButton();
            btn_Cancel = new GARRERIAButton();
            tb_File = new GARRERIATextCom();
            btn_SOpenFile = new GARRERIAButton();
            prgrsbrMain = new ProgressBar();
            groupBox.BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.LookAndFeel.SkinName = "Metropolis";
            groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupBox.Appearance.Options.UseBackColor = true;
            groupBox.Controls.Add(prgrsbrMain);
            groupBox.Controls.Add(btn_SOpenFile);
            groupBox.Controls.Add(tb_File);
            groupBox.Controls.Add(btn_Ok);
            groupBox.Controls.Add(btn_Cancel);
            groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Size = new System.Drawing.Size(421, 87);
            // 
            // btn_Ok
            // 
            btn_Ok.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(195)))), ((int)(((byte)(191)))), ((int)(((byte)(255)))));
            btn_Ok.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            btn_Ok.Appearance.ForeColor = System.Drawing.Color.Black;
            btn_Ok.Appearance.Options.UseBackColor = true;
            btn_Ok.Appearance.Options.UseFont = true;
            btn_Ok.Appearance.Options.UseForeColor = true;
            btn_Ok.HelpText = "";
            btn_Ok.Location = new System.Drawing.Point(261, 30);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new System.Drawing.Size(69, 23);
            btn_Ok.TabIndex = 1;
            btn_Ok.Text = "&Restore";
            btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            btn_Cancel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(195)))), ((int)(((byte)(191)))), ((int)(((byte)(255)))));
            btn_Cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            btn_Cancel.Appearance.ForeColor = System.Drawing.Color.Black;
            btn_Cancel.Appearance.Options.UseBackColor = true;
            btn_Cancel.Appearance.Options.UseFont = true;
            btn_Cancel.Appearance.Options.UseForeColor = true;
            btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btn_Cancel.HelpText = "";
            btn_Cancel.Location = new System.Drawing.Point(339, 30);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new System.Drawing.Size(70, 23);
            btn_Cancel.TabIndex = 2;
            btn_Cancel.Text = "&Cancel";
            btn_Cancel.Click += new System.EventHandler(btn_Cancel_Click);
            // 
            // tb_File
            // 
            tb_File.BackColor = System.Drawing.Color.Transparent;
            tb_File.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_File.HelpText = "";
            tb_File.LabelLength = 90;
            tb_File.LabelText = "File Name";
            tb_File.Location = new System.Drawing.Point(3, 4);
            tb_File.Name = "tb_File";
            tb_File.Size = new System.Drawing.Size(413, 25);
            tb_File.TabIndex = 3;
            tb_File.Text = "File Name";
            // 
            // btn_SOpenFile
            // 
            btn_SOpenFile.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(195)))), ((int)(((byte)(191)))), ((int)(((byte)(255)))));
            btn_SOpenFile.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            btn_SOpenFile.Appearance.ForeColor = System.Drawing.Color.Black;
            btn_SOpenFile.Appearance.Options.UseBackColor = true;
            btn_SOpenFile.Appearance.Options.UseFont = true;
            btn_SOpenFile.Appearance.Options.UseForeColor = true;
            btn_SOpenFile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btn_SOpenFile.HelpText = "";
            btn_SOpenFile.Location = new System.Drawing.Point(422, 4);
            btn_SOpenFile.Name = "btn_SOpenFile";
            btn_SOpenFile.Size = new System.Drawing.Size(29, 23);
            btn_SOpenFile.TabIndex = 29;
            btn_SOpenFile.Text = "....";
            btn_SOpenFile.Click += new System.EventHandler(btn_SOpenFile_Click);
            // 
            // prgrsbrMain
            // 
            prgrsbrMain.Dock = DockStyle.Bottom;
            prgrsbrMain.Location = new System.Drawing.Point(0, 55);
            prgrsbrMain.Name = "prgrsbrMain";
            prgrsbrMain.Size = new System.Drawing.Size(422, 10);
            prgrsbrMain.Step = 1;
            prgrsbrMain.Style = ProgressBarStyle.Continuous;
            prgrsbrMain.TabIndex = 30;
            // 
            // FrmRestore
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(421, 87);
            ControlBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "FrmRestore";
            Text = "Restore Data";
            groupBox.EndInit();
            groupBox.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        #region Event Handlers

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            tb_File.Textbox.Text = string.Empty;

            Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // The restart message and the main window close run only if RestoreOK returns
                // without throwing. Closing the main window shuts down the application.
                RestoreOK();
                GARRERIAMessageBox.ShowInfoMessage("Backstage ซอฟต์แวร์กําลังเปิดระบบ กรุณารอประมาณ 10 วินาที");
                GARRERIAMainForm.ApplicationMainWindow.Close();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Runs a query against DatabaseName and returns only the first result table. A statement
        /// that returns no result set makes Tables[0] throw.
        /// </summary>
        public DataTable SelectDB(string strSQL)
        {
            DataSet ds = new DataSet();

            string server = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseServer"].Value;
            string dbuser = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseUser"].Value;
            string dbpass = Functions.Decrypt(GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabasePassword"].Value);

            // The connection string is assembled by slot position. The StringDatabasePath enum
            // values fix the order, and string.Concat joins the slots with no separator. For
            // example, server "S" and catalog "D" give "Data Source=S; Initial Catalog=D; User
            // ID=...".
            string[] optionPath = new string[Enum.GetNames(typeof(StringDatabasePath)).Length];

            optionPath[(int)StringDatabasePath.dataSource] = "Data Source=";
            optionPath[(int)StringDatabasePath.setDataSource] = server;
            optionPath[(int)StringDatabasePath.initialCatalog] = "; Initial Catalog=";
            optionPath[(int)StringDatabasePath.setInitialCatalog] = GARRERIAMain.DatabaseName;
            optionPath[(int)StringDatabasePath.userID] = "; User ID=";
            optionPath[(int)StringDatabasePath.setUserID] = dbuser;
            optionPath[(int)StringDatabasePath.password] = "; Password=";
            optionPath[(int)StringDatabasePath.setPassword] = dbpass;

            using (SqlConnection conn = new SqlConnection(string.Concat(optionPath)))
            using (SqlCommand command = new SqlCommand(strSQL, conn))
            using (SqlDataAdapter adapt = new SqlDataAdapter())//will auto open and close
            {
                // The command timeout is in seconds, so 6000 allows about 100 minutes for long
                // backup statements.
                command.CommandTimeout = 6000;
                adapt.SelectCommand = command;

                adapt.Fill(ds);
                return ds.Tables[0];
            }
            
        }

        public void ExecuteData(string statement)
        {
            try
            {
                // "DT" in any case, after trimming, selects DataBase mode. Every other value
                // selects Network mode, which is the only mode that runs the statement.
                _SQLConnectMode = (GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseAuthentication"].Value.Trim().Equals("DT", StringComparison.OrdinalIgnoreCase)) ? _SQLConnectMode = WorkingMode.DataBase : _SQLConnectMode = WorkingMode.Network;

                string server = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseServer"].Value;
                string dbuser = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseUser"].Value;
                string dbpass = Functions.Decrypt(GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabasePassword"].Value);

                if (_SQLConnectMode == WorkingMode.Network)
                {
                    string[] optionPath = new string[Enum.GetNames(typeof(StringDatabasePath)).Length];

                    optionPath[(int)StringDatabasePath.dataSource] = "Data Source=";
                    optionPath[(int)StringDatabasePath.setDataSource] = server;
                    optionPath[(int)StringDatabasePath.initialCatalog] = "; Initial Catalog=";
                    // This uses DatabaseFile as the catalog, while SelectDB uses DatabaseName.
                    optionPath[(int)StringDatabasePath.setInitialCatalog] = GARRERIAMain.DatabaseFile;
                    optionPath[(int)StringDatabasePath.userID] = "; User ID=";
                    optionPath[(int)StringDatabasePath.setUserID] = dbuser;
                    optionPath[(int)StringDatabasePath.password] = "; Password=";
                    optionPath[(int)StringDatabasePath.setPassword] = dbpass;

                    using (SqlConnection conn = new SqlConnection(string.Concat(optionPath)))
                    using (SqlCommand command = new SqlCommand(statement, conn))
                    {
                        command.CommandTimeout = 6000;
                        command.Connection.Open();
                        int affectedrows = command.ExecuteNonQuery();
                        conn.Dispose();
                    }
                    
                }
                else
                   
                    GARRERIAMessageBox.ShowInfoMessage("การสำรองข้อมูลสามารถใช้ได้เฉพาะเครือข่าย Network SQL Server");
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so callers never see a failure from this method.
                DialogResult result = System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        public byte[] Compress(byte[] uncompressed)
        {
            using (var outputStream = new MemoryStream())
            {
                // The leaveOpen flag keeps outputStream usable after the GZip stream is disposed.
                // Disposing it flushes the gzip footer, so ToArray must come after the inner
                // using.
                using (var zip = new GZipStream(outputStream, CompressionMode.Compress, true))
                    zip.Write(uncompressed, 0, uncompressed.Length);

                return outputStream.ToArray();
            }
        }

        public static byte[] Decompress(byte[] gzBuffer)
        {
            using (var outputStream = new MemoryStream())
            {
                using (var inputStream = new MemoryStream(gzBuffer))
                using (var zip = new GZipStream(inputStream, CompressionMode.Decompress))
                    zip.CopyTo(outputStream);

                return outputStream.ToArray();
            }
        }

        public void ExecuteData(string statement, byte[] values)
        {
            try
            {
                _SQLConnectMode = (GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseAuthentication"].Value.Trim().Equals("DT", StringComparison.OrdinalIgnoreCase)) ? _SQLConnectMode = WorkingMode.DataBase : _SQLConnectMode = WorkingMode.Network;

                string server = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseServer"].Value;
                string dbuser = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseUser"].Value;
                string dbpass = Functions.Decrypt(GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabasePassword"].Value);

                if (_SQLConnectMode == WorkingMode.Network)
                {
                    string[] optionPath = new string[Enum.GetNames(typeof(StringDatabasePath)).Length];

                    optionPath[(int)StringDatabasePath.dataSource] = "Data Source=";
                    optionPath[(int)StringDatabasePath.setDataSource] = server;
                    optionPath[(int)StringDatabasePath.initialCatalog] = "; Initial Catalog=";
                    optionPath[(int)StringDatabasePath.setInitialCatalog] = GARRERIAMain.DatabaseFile;
                    optionPath[(int)StringDatabasePath.userID] = "; User ID=";
                    optionPath[(int)StringDatabasePath.setUserID] = dbuser;
                    optionPath[(int)StringDatabasePath.password] = "; Password=";
                    optionPath[(int)StringDatabasePath.setPassword] = dbpass;

                    using (SqlConnection conn = new SqlConnection(string.Concat(optionPath)))
                    using (SqlCommand command = new SqlCommand(statement, conn))
                    {
                        command.CommandTimeout = 6000;
                        command.Connection.Open();

                        // The statement must reference @reportfile, which is bound to the given
                        // bytes.
                        SqlParameter param = command.Parameters.Add("@reportfile", values);
                        int affectedrows = command.ExecuteNonQuery();
                    }

                }
                else

                    GARRERIAMessageBox.ShowInfoMessage("การสำรองข้อมูลสามารถใช้ได้เฉพาะเครือข่าย Network SQL Server");
            }
            catch (Exception ex)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public bool checksharing(string pathfile)
        {
            // Treats the path as a network share only when it starts with two backslashes and,
            // past index 0, does not contain this machine's host name. A UNC path naming the local
            // host is handled like a local file. Paths shorter than two characters throw
            // IndexOutOfRangeException.
            if(String.Concat(pathfile[0].ToString(), pathfile[1].ToString()) != "\\\\" || pathfile.IndexOf(System.Net.Dns.GetHostName()) > 0)
                return false;
            return true;
        }

        private void RestoreOK()
        {
            prgrsbrMain.Minimum = 0;
            prgrsbrMain.Maximum = 100;
            prgrsbrMain.Value = 0;

            bool folderfile = false;

            string filename = tb_File.Textbox.Text.Trim();
            string databaseoldfile = filename;
            string[] arr = filename.Split('\\');


            // Shared files are copied into a relative FTSDB folder under the current working
            // directory, so later steps read a local copy. The copy overwrites any earlier file
            // with the same name.
            if (checksharing(filename))
            {
                folderfile = true;
                if (!Directory.Exists("FTSDB"))
                {
                    DirectoryInfo di = Directory.CreateDirectory("FTSDB");
                }

                File.Copy(filename, "FTSDB\\" + arr[arr.Length - 1], true);

                // From here on, filename is the relative local copy, while databaseoldfile still
                // holds the original path typed or picked by the user.
                filename = "FTSDB\\" + arr[arr.Length - 1];
            }

            // An empty text box skips all database work, so the dialog stays open and the caller
            // still shows the restart message and closes the main window.
            if (filename != string.Empty)
            {
                var server = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseServer"].Value;
                var dbuser = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseUser"].Value;
                var dbpass = Functions.Decrypt(GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabasePassword"].Value);

                string[] optionPath1 = new string[Enum.GetNames(typeof(StringDatabasePath)).Length];

                optionPath1[(int)StringDatabasePath.dataSource] = "Data Source=";
                optionPath1[(int)StringDatabasePath.setDataSource] = GARRERIAMain.AppConfiguration.AppSettings.Settings["DatabaseServer"].Value;
                optionPath1[(int)StringDatabasePath.initialCatalog] = "; Initial Catalog=";
                optionPath1[(int)StringDatabasePath.setInitialCatalog] = "GARRERIAMasterDB";
                optionPath1[(int)StringDatabasePath.userID] = "; User ID=";
                optionPath1[(int)StringDatabasePath.setUserID] = dbuser;
                optionPath1[(int)StringDatabasePath.password] = "; Password=";
                optionPath1[(int)StringDatabasePath.setPassword] = dbpass;

                var sqlConnectString = string.Concat(optionPath1);
                using (SqlConnection connectionmasterdb = new SqlConnection(sqlConnectString))
                {
                    connectionmasterdb.Open();

                    // Each nickname is built as personnel + '$' + locatename from dbproduct rows
                    // whose dbname matches DatabaseFile. For example, personnel "A" and locatename
                    // "B" give "A$B".
                    string sqlCmd = "SELECT personnel + '$' + locatename as Nickname from dbproduct where dbname = @dbname";

                    DataTable dtmasterdb = new DataTable();
                    SqlDataAdapter adaptmasterdb = new SqlDataAdapter(sqlCmd, connectionmasterdb);
                    adaptmasterdb.SelectCommand.Parameters.AddWithValue("@dbname", GARRERIAMain.DatabaseFile);
                    int rowsAffected = adaptmasterdb.Fill(dtmasterdb);

                    // Removes every UGV_DBUSER entry whose nickname matches a dbproduct row. Each
                    // delete is tried on its own, so one failed delete does not stop the others.
                    foreach (DataRow dr in dtmasterdb.Rows)
                    {
                        sqlCmd = "Delete from UGV_DBUSER where Nickname= @nickname";
                        try
                        {
                            SqlCommand cmdmasterdb = new SqlCommand(sqlCmd, connectionmasterdb);
                            cmdmasterdb.Parameters.AddWithValue("@nickname", dr["Nickname"] == null ? string.Empty : dr["Nickname"].ToString());
                            int insRows = cmdmasterdb.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                        }
                    }

                    // This second pass filters by DatabaseName, not DatabaseFile, so entries
                    // stored under either name are removed before the new row is inserted.
                    sqlCmd = "SELECT [Nickname] from UGV_DBUSER where dbname = @dbname";
                    dtmasterdb = new DataTable();
                    adaptmasterdb = new SqlDataAdapter(sqlCmd, connectionmasterdb);
                    adaptmasterdb.SelectCommand.Parameters.AddWithValue("@dbname", GARRERIAMain.DatabaseName);
                    rowsAffected = adaptmasterdb.Fill(dtmasterdb);
                    foreach (DataRow dr in dtmasterdb.Rows)
                    {
                        sqlCmd = "Delete from UGV_DBUSER where Nickname= @nickname";
                        try
                        {
                            SqlCommand cmdmasterdb = new SqlCommand(sqlCmd, connectionmasterdb);
                            cmdmasterdb.Parameters.AddWithValue("@nickname", dr["Nickname"] == null ? string.Empty : dr["Nickname"].ToString());
                            int insRows = cmdmasterdb.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                        }
                    }

                    prgrsbrMain.Value = 25;

                    // These defaults apply when tblSystem has no matching 'systemtools' rows. If
                    // the query itself throws, the catch sets the name to "GARRERIAMasterDB"
                    // instead.
                    string systemtoolsname = "SystemTools";
                    string systemtoolspassword = "policy";
                    try
                    {
                        sqlCmd = string.Concat("SELECT [datavalue],[dbname] from tblSystem where alphasystem = 'systemtools'");
                        dtmasterdb = new DataTable();
                        rowsAffected = new SqlDataAdapter(sqlCmd, connectionmasterdb).Fill(dtmasterdb);
                        foreach (DataRow dr in dtmasterdb.Rows)
                        {
                            // The dbname column picks which value is read: a row whose dbname is
                            // "GARRERIAMasterDB" supplies the name, and a row whose dbname is
                            // "policy" supplies the password. If several rows match, the last one
                            // wins.
                            if (dr["dbname"].ToString().Trim().Equals("GARRERIAMasterDB"))
                            {
                                systemtoolsname = dr["datavalue"].ToString().Trim();
                            }
                            if (dr["dbname"].ToString().Trim().Equals("policy"))
                            {
                                systemtoolspassword = dr["datavalue"].ToString().Trim();
                            }
                        }

                        dtmasterdb.Clear();
                    }
                    catch
                    {
                        systemtoolsname = "GARRERIAMasterDB";
                        systemtoolspassword = "policy";
                    }

                    prgrsbrMain.Value = 50;

                    // The OLE DB string uses its own enum for slot order; the provider segment
                    // must come first, so its parts are joined by position in
                    // StringOfAdvanceConnection.
                    string[] optionPath2 = new string[Enum.GetNames(typeof(StringOfAdvanceConnection)).Length];

                    optionPath2[(int)StringOfAdvanceConnection.sourceOfProvider] = "Provider=SQLOLEDB.1";
                    optionPath2[(int)StringOfAdvanceConnection.dataSource] = "; Data Source=";
                    optionPath2[(int)StringOfAdvanceConnection.setDataSource] = server;
                    optionPath2[(int)StringOfAdvanceConnection.initialCatalog] = "; Initial Catalog=";
                    optionPath2[(int)StringOfAdvanceConnection.setInitialCatalog] = GARRERIAMain.DatabaseName;
                    optionPath2[(int)StringOfAdvanceConnection.persistSecure] = "; Persist Security Info=True;User ID=";
                    optionPath2[(int)StringOfAdvanceConnection.setUserID] = dbuser;
                    optionPath2[(int)StringOfAdvanceConnection.password] = "; Password=";
                    optionPath2[(int)StringOfAdvanceConnection.setPassword] = dbpass;

                    var sqlConnectString1 = string.Concat(optionPath2);

                    // The whole file is read into memory, and its length is cast to int, so a file
                    // larger than int.MaxValue bytes cannot be read this way. The bytes are not
                    // used again in this method.
                    FileStream fstream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fstream);

                    byte[] values = br.ReadBytes((int)fstream.Length);

                    br.Close();
                    fstream.Close();

                    prgrsbrMain.Value = 75;

                    // This OLE DB connection stays open until the end of the method. It is closed
                    // only on the success path, because a thrown GARRERIAException skips the Close
                    // calls below.
                    OleDbConnection conn = new OleDbConnection(sqlConnectString1);
                    conn.Open();

                    // The database name is wrapped in brackets, with "]" doubled, so names
                    // containing a bracket still form a valid three-part name.
                    string sSQL1 = "Select * from [" + GARRERIAMain.DatabaseName.Replace("]", "]]") + "]..ADM_MsgFile where messagetype = 'H'";
                    // The text box is overwritten with the local path so that the backup statement
                    // below writes to the same file the restore read from. After a share copy, the
                    // backup targets the FTSDB copy.
                    tb_File.Textbox.Text = filename;
                    // ExecuteData reports its own errors in a message box and does not rethrow, so
                    // a failed backup does not stop the restore. In the literal, single quotes are
                    // doubled and the name is bracket-escaped.
                    ExecuteData("Backup DATABASE [" + GARRERIAMain.DatabaseName.Replace("]", "]]") + "] TO DISK = '" + tb_File.Textbox.Text.Trim().Replace("'", "''") + "' WITH FORMAT, MEDIANAME = 'SQLServerBackups', NAME = 'Full Backup of " + GARRERIAMain.DatabaseName.Replace("'", "''") + "';");
                    DataTable dt = new DataTable();
                    int rowsAffected1 = new SqlDataAdapter(sSQL1, connectionmasterdb).Fill(dt);

                    // With no 'H' row in ADM_MsgFile, the UGV_DBUSER row cannot be rebuilt, so the
                    // method throws and the caller's exception handler runs instead of the
                    // restart.
                    if (dt.Rows.Count > 0)
                    {
                        // Reads the second column by position, which relies on the column order of
                        // SELECT * on ADM_MsgFile.
                        string nicknamePrefix = dt.Rows[0][1].ToString().Trim();

                        // Keeps the text up to and including the last "--". For example,
                        // "abc--123" becomes "abc--". Text without "--" is kept whole.
                        int fileCreateTime = nicknamePrefix.LastIndexOf("--");

                        if (fileCreateTime >= 0)
                        {
                            nicknamePrefix = nicknamePrefix.Substring(0, fileCreateTime + 2);
                        }

                        // Switches to the systemtools database on the master connection before
                        // inserting, so the insert lands in that catalog's UGV_DBUSER rather than
                        // GARRERIAMasterDB.
                        string useString = string.Concat("Use [", systemtoolsname.Replace("]", "]]"), "];insert [UGV_DBUSER]([Nickname]	,[uuid]	,[backstage]	,[dbname]	,[product],[locatecode],[productdb]	,[productsn],[timekep]) values(@nickname, @uuid, @backstage, @dbname, @product, @locatecode, @productdb, @productsn, getdate())");
                        SqlCommand cmdinsert = new SqlCommand(useString, connectionmasterdb);
                        // The nickname is the trimmed text, then "$", then the password. Any
                        // "$GARRERIAMasterDB" inside it is replaced by the current database name.
                        cmdinsert.Parameters.AddWithValue("@nickname", string.Concat(nicknamePrefix, "$", dbpass).Replace("$GARRERIAMasterDB", GARRERIAMain.DatabaseName));
                        cmdinsert.Parameters.AddWithValue("@uuid", systemtoolsname);
                        cmdinsert.Parameters.AddWithValue("@backstage", systemtoolspassword);
                        cmdinsert.Parameters.AddWithValue("@dbname", GARRERIAMain.DatabaseName);
                        cmdinsert.Parameters.AddWithValue("@product", Convert.ToString((object)GARRERIAMain.Product));
                        cmdinsert.Parameters.AddWithValue("@locatecode", GARRERIAMain.AppConfiguration.AppSettings.Settings["CompanyCode"].Value);
                        cmdinsert.Parameters.AddWithValue("@productdb", GARRERIAMain.AppConfiguration.AppSettings.Settings["ProductDB"].Value);
                        cmdinsert.Parameters.AddWithValue("@productsn", GARRERIAMain.AppConfiguration.AppSettings.Settings["ProductSN"].Value);

                        try
                        {
                            int insMasterDB = cmdinsert.ExecuteNonQuery();
                            prgrsbrMain.Value = 90;

                            // For a share, the whole FTSDB folder is removed. The second check
                            // looks for the file name appended to the full original path as if
                            // that path were a folder.
                            if (folderfile)
                            {
                                if (Directory.Exists("FTSDB"))
                                {
                                    Directory.Delete("FTSDB",true);
                                }
                                if (File.Exists(String.Concat(databaseoldfile, "\\", arr[arr.Length - 1])))
                                {
                                    File.Delete(String.Concat(databaseoldfile, "\\", arr[arr.Length - 1]));
                                }
                            }
                            else
                            {
                                // For a local file, this deletes sibling files named after the
                                // .bak: first name_log.bak, then name.ldf. Replace changes every
                                // ".bak" in the path, not only the extension.
                                databaseoldfile = databaseoldfile.Replace(@".bak", @"_log.bak");

                                if (File.Exists(databaseoldfile))
                                {
                                    File.Delete(databaseoldfile);
                                }

                                databaseoldfile = databaseoldfile.Replace(@"_log.bak", @".ldf");

                                if (File.Exists(databaseoldfile))
                                {
                                    File.Delete(databaseoldfile);
                                }

                            }
                        }
                        catch (Exception exd)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(exd.Message);
                            // Any failure in the insert or the cleanup is shown to the user and
                            // then rethrown as a generic GARRERIAException, so the restart message
                            // in the caller is skipped.
                            throw new GARRERIAException("Cannot update data.");
                        }
                    }
                    else
                    {
                        throw new GARRERIAException("Cannot update data.");
                    }

                    prgrsbrMain.Value = 100;

                    conn.Close();
                    conn.Dispose();
                    connectionmasterdb.Close();
                    connectionmasterdb.Dispose();

                    // Closing the dialog happens only after the progress bar reaches 100.
                    Close();
                }
            }
        }



        private void btn_SOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            // The suggested name is DatabaseName followed by day, month and year with no padding.
            // For example, 5 March 2024 gives "DB532024", which can collide with other dates such
            // as 25 March.
            openfile.FileName = string.Concat(GARRERIAMain.DatabaseName, DateTime.Today.Day.ToString(), DateTime.Today.Month.ToString(), DateTime.Today.Year.ToString());
            openfile.Filter = "Backup files (*.bak)|*.bak";
            openfile.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog1_FileOk);
            DialogResult result = openfile.ShowDialog();
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            OpenFileDialog openfile = (OpenFileDialog)sender;
            System.IO.Stream stream;
            // Opening the file checks that it is readable before its path is accepted into the
            // text box.
            if ((stream = openfile.OpenFile()) != null)
            {
                tb_File.Textbox.Text = openfile.FileName;
                stream.Close();
            }
        }
    }
}
