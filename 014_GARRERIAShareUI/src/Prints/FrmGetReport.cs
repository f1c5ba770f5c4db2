/*
 * Lets the user pick an invoice template name and, optionally, XSL, logo and background files,
 * then stores them in the DM_INVOICE_FILE table. The constructor keeps the name, print id and
 * serie passed in, fills the name combo from PrintReportType.GetReportList and preselects the
 * passed name. The three browse buttons only fill their path boxes, and nothing is read from disk
 * until Save is clicked. btnOk_Click then hands the combo value and the three paths to SaveReport
 * and closes the dialog with Yes. Cancel clears the name and closes with No, so callers read
 * ReportName afterwards to learn the outcome.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.IO;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Prints
{
    public partial class FrmGetReport : FrmBaseForm
    {
        /// <summary>
        /// Holds the name passed in by the caller. It is replaced by the combo value on save,
        /// cleared on cancel, and exposed through ReportName.
        /// </summary>
        string mReportName = string.Empty;
        /// <summary>
        /// Print id and serie are set only by the constructor and serve as keys for the XSL row
        /// that SaveReport writes.
        /// </summary>
        string mPrintsId = string.Empty;
        string mPrintsSerie = string.Empty;
        DataSet mDataSet;

        /// <summary>
        /// Builds the controls only: no list is loaded and the name, id and serie stay empty.
        /// </summary>
        public FrmGetReport()
        {
            InitializeComponent();
        }

        public FrmGetReport(GARRERIAMain ftsmain, string reportname, string printsid, string printsserie)
            : base(ftsmain, true)
        {
            mReportName = reportname;
            mPrintsId = printsid;
            mPrintsSerie = printsserie;

            // InitializeComponent must run before LoadLayout and LoadData, because both work on
            // the controls it creates.
            InitializeComponent();
            LoadLayout(GARRERIAMain);

            LoadData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the name makes ReportName return an empty string. Setting DialogResult
            // closes a modal dialog with No.
            mReportName = string.Empty;
            DialogResult = DialogResult.No;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Nothing happens while the combo is empty, so the dialog stays open. DialogResult is
            // set only after SaveReport returns, so an exception from any write leaves the dialog
            // open.
            if (txtReport_Name.ComboBox.EditValue.ToString() != string.Empty)
            {
                mReportName = txtReport_Name.ComboBox.EditValue.ToString();
                // Paths are passed as typed; SaveReport skips each one that is empty.
                string pathxsl = txtFileXsl.Textbox.EditValue.ToString();
                string pathlogo = txtFileLogo.Textbox.EditValue.ToString();
                string pathbgr = txtFile_Bg.Textbox.EditValue.ToString();
                this.SaveReport(GARRERIAMain, pathxsl, pathlogo, pathbgr, mReportName, mPrintsId, mPrintsSerie);
                DialogResult = DialogResult.Yes;
            }
        }

        private void LoadData()
        {
            // The item list is set first, then the caller's name is chosen as the current value.
            txtReport_Name.Set(PrintReportType.GetReportList(GARRERIAMain));
            txtReport_Name.ComboBox.EditValue = mReportName;
           
        }

        /// <summary>
        /// Read by the caller after the dialog closes: it holds the saved name after Yes and an
        /// empty string after No.
        /// </summary>
        public string ReportName
        {
            set { mReportName = value; }
            get { return mReportName; }
        }

        private void cmdFileXsl_Click(object sender, EventArgs e)
        {
            var path  = new OpenFileDialog();
            path.Filter = "xsl files (*.xsl)|*.xsl|All files (*.*)|*.*";
            // Cancelling the file dialog leaves the existing path untouched. The filter only
            // suggests .xsl and still offers all files.
            if (path.ShowDialog() == DialogResult.OK)
            {
                txtFileXsl.Textbox.EditValue = path.FileName;
            }
        }

        private void cmdFileLogo_Click(object sender, EventArgs e)
        {
            var path = new OpenFileDialog();
            path.Filter = "image files (*.png)|*.png|All files (*.*)|*.*";
            // Same as the XSL picker, but with a .png filter; the background picker below works
            // the same way.
            if (path.ShowDialog() == DialogResult.OK)
            {
                txtFileLogo.Textbox.EditValue = path.FileName;
            }
        }

        private void cmdFileBg_Click(object sender, EventArgs e)
        {
            var path = new OpenFileDialog();
            path.Filter = "image files (*.png)|*.png|All files (*.*)|*.*";
            if (path.ShowDialog() == DialogResult.OK)
            {
                txtFile_Bg.Textbox.EditValue = path.FileName;
            }
        }

        #region save data file report
        /// <summary>
        /// Handles each path on its own, in the order XSL, logo, background. A path is skipped when
        /// it is empty, equals the running executable's path, or has an extension outside the ten
        /// in the switch. The XSL step replaces the row for this name, id and serie. The logo and
        /// background steps then update rows by name, so a row must already exist, from this call
        /// or an earlier one, for them to change anything.
        /// </summary>
        public void SaveReport(GARRERIAMain GARRERIAMain, string pathxsl, string pathlogo, string pathbgr, string Report_Name, string Prints_Id, string Prints_Serie)
        {
            if (pathxsl != Application.ExecutablePath && pathxsl != string.Empty)
            {
                using (FileStream fileStream = new FileStream(pathxsl, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is read into one byte array and sent as a single binary
                    // parameter.
                    byte[] bytes = new byte[fileStream.Length];
                    fileStream.Read(bytes, 0, bytes.Length);

                    // Strips the parent folder from the full name, removes ".zip", then takes the
                    // extension in upper case. Example: C:\Tmp\inv.xsl.zip gets C:\Tmp\ from
                    // GetDirectory, which leaves inv.xsl.zip, then inv.xsl, so the extension is
                    // .XSL.
                    string fileExtension = Path.GetExtension(fileStream.Name.Replace(GetDirectory(fileStream.Name, ""), "").Replace(".zip", "")).ToUpper();

                    string fileExtensionType = string.Empty;
                    // The mapped type string is only tested for being non-empty. It acts as a list
                    // of allowed extensions and is never stored.
                    switch (fileExtension)
                    {
                        case ".DOC":
                            fileExtensionType = "application/vnd.ms-word";
                            break;
                        case ".DOCX":
                            fileExtensionType = "application/vnd.ms-word";
                            break;
                        case ".XLS":
                            fileExtensionType = "application/vnd.ms-excel";
                            break;
                        case ".XLSX":
                            fileExtensionType = "application/vnd.ms-excel";
                            break;
                        case ".JPG":
                            fileExtensionType = "image/jpg";
                            break;
                        case ".PNG":
                            fileExtensionType = "image/png";
                            break;
                        case ".GIF":
                            fileExtensionType = "image/gif";
                            break;
                        case ".PDF":
                            fileExtensionType = "application/pdf";
                            break;
                        case ".XML":
                            fileExtensionType = "application/xml";
                            break;
                        case ".XSL":
                            fileExtensionType = "application/xsl";
                            break;
                    }

                    if (fileExtensionType != string.Empty)
                    {
                        // Delete and insert run in one batch, so saving the same name, id and
                        // serie twice leaves one row. ISNULL on the stored keys, together with ??
                        // on the parameters, makes a null id or serie match an empty one.
                        string strDeProc =  "DELETE FROM DM_INVOICE_FILE WHERE REPORT_NAME = @DEL_REPORT_NAME AND ISNULL(PRINTS_ID, '') = @DEL_PRINTS_ID AND ISNULL(PRINTS_SERIE, '') = @DEL_PRINTS_SERIE; "
                            + " INSERT INTO DM_INVOICE_FILE(PRINTS_ID, PRINTS_SERIE, REPORT_NAME, XSL_DATA,IS_DEFAULT) "
                            + " VALUES(@PRINTS_ID,@PRINTS_SERIE,@REPORT_NAME, CONVERT(VARBINARY(MAX),@XSL_DATA), @IS_DEFAULT)";
                        DbCommand cmProc = GARRERIAMain.DbMain.GetSqlStringCommand(strDeProc);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@DEL_REPORT_NAME", DbType.String, Report_Name ?? string.Empty);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@DEL_PRINTS_ID", DbType.String, Prints_Id ?? string.Empty);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@DEL_PRINTS_SERIE", DbType.String, Prints_Serie ?? string.Empty);
                        // Unlike the delete keys, these values are passed without the ??
                        // substitution.
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@PRINTS_ID", DbType.String, Prints_Id);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@PRINTS_SERIE", DbType.String, Prints_Serie);
                        // The inserted name comes from the combo rather than Report_Name. When
                        // called from btnOk_Click, the two hold the same value.
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@REPORT_NAME", DbType.String, txtReport_Name.ComboBox.EditValue.ToString());
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@XSL_DATA", DbType.Binary, bytes);
                        // The checkbox value is converted to a number for IS_DEFAULT: a true value
                        // becomes 1 and false becomes 0.
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@IS_DEFAULT", DbType.Int16, Convert.ToInt16(chkIs_Default.CheckBox.EditValue));
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmProc);
                    }
                }
            }

            // Uses the same skip rules, full read and extension check as the XSL step.
            if (pathlogo != Application.ExecutablePath && pathlogo != string.Empty)
            {
                using (FileStream fileStream = new FileStream(pathlogo, FileMode.Open, FileAccess.Read))
                {
                    byte[] bytes = new byte[fileStream.Length];
                    fileStream.Read(bytes, 0, bytes.Length);

                    string fileExtension = Path.GetExtension(fileStream.Name.Replace(GetDirectory(fileStream.Name, ""), "").Replace(".zip", "")).ToUpper();

                    string fileExtensionType = string.Empty;
                    switch (fileExtension)
                    {
                        case ".DOC":
                            fileExtensionType = "application/vnd.ms-word";
                            break;
                        case ".DOCX":
                            fileExtensionType = "application/vnd.ms-word";
                            break;
                        case ".XLS":
                            fileExtensionType = "application/vnd.ms-excel";
                            break;
                        case ".XLSX":
                            fileExtensionType = "application/vnd.ms-excel";
                            break;
                        case ".JPG":
                            fileExtensionType = "image/jpg";
                            break;
                        case ".PNG":
                            fileExtensionType = "image/png";
                            break;
                        case ".GIF":
                            fileExtensionType = "image/gif";
                            break;
                        case ".PDF":
                            fileExtensionType = "application/pdf";
                            break;
                        case ".XML":
                            fileExtensionType = "application/xml";
                            break;
                        case ".XSL":
                            fileExtensionType = "application/xsl";
                            break;
                    }

                    if (fileExtensionType != string.Empty)
                    {
                        // Matches on report name alone, so the logo is set on every row with that
                        // name, whatever its id or serie. With no matching row, nothing changes.
                        string strDeProc = " UPDATE DM_INVOICE_FILE SET LOGO_DATA = CONVERT(VARBINARY(MAX),@LOGO_DATA) WHERE REPORT_NAME = @REPORT_NAME ";
                        DbCommand cmProc = GARRERIAMain.DbMain.GetSqlStringCommand(strDeProc);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@LOGO_DATA", DbType.Binary, bytes);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@REPORT_NAME", DbType.String, Report_Name ?? string.Empty);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmProc);
                    }
                }
            }

            // Same steps as the logo, writing BGR_DATA on every row with the report name.
            if (pathbgr != Application.ExecutablePath && pathbgr != string.Empty)
            {
                using (FileStream fileStream = new FileStream(pathbgr, FileMode.Open, FileAccess.Read))
                {
                    byte[] bytes = new byte[fileStream.Length];
                    fileStream.Read(bytes, 0, bytes.Length);

                    string fileExtension = Path.GetExtension(fileStream.Name.Replace(GetDirectory(fileStream.Name, ""), "").Replace(".zip", "")).ToUpper();

                    string fileExtensionType = string.Empty;
                    switch (fileExtension)
                    {
                        case ".DOC":
                            fileExtensionType = "application/vnd.ms-word";
                            break;
                        case ".DOCX":
                            fileExtensionType = "application/vnd.ms-word";
                            break;
                        case ".XLS":
                            fileExtensionType = "application/vnd.ms-excel";
                            break;
                        case ".XLSX":
                            fileExtensionType = "application/vnd.ms-excel";
                            break;
                        case ".JPG":
                            fileExtensionType = "image/jpg";
                            break;
                        case ".PNG":
                            fileExtensionType = "image/png";
                            break;
                        case ".GIF":
                            fileExtensionType = "image/gif";
                            break;
                        case ".PDF":
                            fileExtensionType = "application/pdf";
                            break;
                        case ".XML":
                            fileExtensionType = "application/xml";
                            break;
                        case ".XSL":
                            fileExtensionType = "application/xsl";
                            break;
                    }

                    if (fileExtensionType != string.Empty)
                    {
                        string strDeProc = " UPDATE DM_INVOICE_FILE SET BGR_DATA = CONVERT(VARBINARY(MAX),@BGR_DATA) WHERE REPORT_NAME = @REPORT_NAME ";
                        DbCommand cmProc = GARRERIAMain.DbMain.GetSqlStringCommand(strDeProc);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@BGR_DATA", DbType.Binary, bytes);
                        GARRERIAMain.DbMain.AddInParameter(cmProc, "@REPORT_NAME", DbType.String, Report_Name ?? string.Empty);
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmProc);
                    }
                }
            }         
        }

        /// <summary>
        /// Returns the parent folder of CurDirectory joined by a backslash to DesDirectory, or an
        /// empty string when that folder does not exist. With the empty DesDirectory that
        /// SaveReport passes, C:\Tmp\inv.xsl yields C:\Tmp\ with a trailing backslash. That
        /// trailing backslash is what lets SaveReport's Replace leave just the file name.
        /// </summary>
        public static string GetDirectory(string CurDirectory, string DesDirectory)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(CurDirectory);
            DirectoryInfo dirInfo = directoryInfo.Parent;
            if (Directory.Exists(dirInfo.FullName + "\\" + DesDirectory))
            {
                return dirInfo.FullName + "\\" + DesDirectory;
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion      
    }
}
