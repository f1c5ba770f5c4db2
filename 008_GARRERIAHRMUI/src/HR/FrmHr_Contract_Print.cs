/*
 * Prints, previews and prepares for electronic signing an employee contract chosen from the base
 * print form's report list. Each action reads the selected TransactionOutputObject, saves unsaved
 * changes on hrContract first, fetches the template to a local file through GetFile and builds an
 * Rpt_HrContract report. The report is built from the in-memory contract table when the form was
 * given a contract but no key, and otherwise from _Pr_Key with the employee id, start date and
 * newest flag set by the constructor. The selected item's key is kept in PR_KEY_TRAN_NO_TEMP so it
 * can be read after the form closes with OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Contract_Print : FrmTranPrint
    {
        /// <summary>
        /// Contract passed in by the caller. It is null for the key-only constructors, which sends
        /// every report build to the by-key branch and skips the save step.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_Contract hrContract;

        /// <summary>
        /// Contract record key. When it is null and hrContract is set, reports are built from the
        /// in-memory table instead of being loaded by key.
        /// </summary>
        private string _Pr_Key;

        /// <summary>
        /// Local path of the template file that GetFile returns for the current action. It differs
        /// from _Reportfilename only by case, and that field holds a table name.
        /// </summary>
        private string _reportfilename = string.Empty;

        /// <summary>
        /// Passed to the report as its newest-record flag. The minimal key-only constructor sets it
        /// to false.
        /// </summary>
        private bool _is_record_newest;

        /// <summary>
        /// Key of the last selected output template, exposed through PR_KEY_TRAN_NO_TEMP.
        /// </summary>
        private decimal _Pr_Key_Tran_No_Temp;

        /// <summary>
        /// Wait dialog shown during PDF export in btnSignHr_Click. Its finally block closes it and
        /// resets it to null.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm _threadloading;

        private System.ComponentModel.IContainer components;

        private GARRERIAButton btnSignElectronic;

        private System.Windows.Forms.ImageList ImageList1;

        private GARRERIAButton btnSignElectronicHR;

        /// <summary>
        /// Contract start date passed to the report. It stays at today when a constructor does not
        /// set it.
        /// </summary>
        private DateTime _start_date_contract = DateTime.Today;

        /// <summary>
        /// Despite its name, it holds the employee id argument. PrintTransaction skips printing
        /// when it is null, which can only happen if a caller passes null.
        /// </summary>
        private string _Company_ID = string.Empty;

        /// <summary>
        /// Table name passed to the report on the by-key path of preview and signing. Printing
        /// passes the same constant directly.
        /// </summary>
        private string _Reportfilename = HRMTables.TABLE_HR_EMPLOYEE_CONTRACT;

        /// <summary>
        /// Despite its name, btnSignHr_Click stores the localized wait dialog text here.
        /// </summary>
        private string _Branch_ID = string.Empty;

        /// <summary>
        /// Localized cancel caption. It is loaded in LoadLayout and reloaded before the wait dialog
        /// is created.
        /// </summary>
        private string _caption_cancel = string.Empty;

        public string Reportfilename
        {
            get
            {
                return _reportfilename;
            }
            set
            {
                _reportfilename = value;
            }
        }

        /// <summary>
        /// Exposes the key recorded by each action, so it is still available after
        /// btnSignElectronic_Click closes the form with OK.
        /// </summary>
        public decimal PR_KEY_TRAN_NO_TEMP
        {
            get
            {
                return _Pr_Key_Tran_No_Temp;
            }
            set
            {
                _Pr_Key_Tran_No_Temp = value;
            }
        }

        public FrmHr_Contract_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Contract-only constructor. _Pr_Key stays null and _Company_ID stays empty, so reports
        /// come from hrContract.DataTable, and the base edit permission follows whether the
        /// contract is new.
        /// </summary>
        public FrmHr_Contract_Print(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.HR.Hr_Employee_Contract pHrContract)
            : base(ftsmain, null, ConstantManager.FUNCTION_PRINT, pHrContract.IsNew)
        {
            InitializeComponent();
            LoadLayout();
            hrContract = pHrContract;
        }

        /// <summary>
        /// Takes both a contract and a key. With a non-null key, reports are loaded by key and
        /// hrContract is only used to save pending changes.
        /// </summary>
        public FrmHr_Contract_Print(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.HR.Hr_Employee_Contract pHrContract, string _Pr_key, string _employee_id, DateTime _start_date_contract, bool _is_newest)
            : base(ftsmain, null, ConstantManager.FUNCTION_PRINT, pHrContract.IsNew)
        {
            _Pr_Key = _Pr_key;
            _Company_ID = _employee_id;
            this._start_date_contract = _start_date_contract;
            _is_record_newest = _is_newest;
            InitializeComponent();
            LoadLayout();
            hrContract = pHrContract;
        }

        /// <summary>
        /// Key-only constructor with edit permission off. Because hrContract stays null, no save is
        /// ever attempted.
        /// </summary>
        public FrmHr_Contract_Print(GARRERIAMain ftsmain, string _Pr_key, string _employee_id, DateTime _start_date_contract, bool _is_newest)
            : base(ftsmain, null, ConstantManager.FUNCTION_PRINT, IsAlolowEditPermit: false)
        {
            _Pr_Key = _Pr_key;
            _Company_ID = _employee_id;
            this._start_date_contract = _start_date_contract;
            _is_record_newest = _is_newest;
            InitializeComponent();
            LoadLayout();
        }

        /// <summary>
        /// Minimal key-only constructor: no employee id, the start date defaults to today and the
        /// newest flag is false.
        /// </summary>
        public FrmHr_Contract_Print(GARRERIAMain ftsmain, string _Pr_key)
            : base(ftsmain, null, ConstantManager.FUNCTION_PRINT, IsAlolowEditPermit: false)
        {
            _Pr_Key = _Pr_key;
            _Company_ID = string.Empty;
            _is_record_newest = false;
            InitializeComponent();
            LoadLayout();
        }

        /// <summary>
        /// Loads the cancel caption from the contract table's resources after the base layout is
        /// loaded.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            _caption_cancel = base.GARRERIAMain.ResourceManager.GetLocalizedText(ConstantManager.ObjectResourceName + "." + HRMTables.TABLE_HR_EMPLOYEE_CONTRACT,
                                              LabelConstants.CAPTION_CANCEL);
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject selectedItem = listReport.SelectedItem as TransactionOutputObject;
            if (selectedItem == null)
            {
                return;
            }
            // Unsaved edits are written before the report is built so the stored record matches
            // the form.
            if (hrContract != null && hrContract.HasChanged())
            {
                hrContract.UpdateData();
            }
            Reportfilename = GetFile(selectedItem.Pr_Key);
            _Pr_Key_Tran_No_Temp = selectedItem.Pr_Key;
            // The template's write time is captured before the dialog opens, so a change to the
            // file while the dialog is open can be detected afterwards.
            DateTime lastWriteTimeUtc = System.IO.File.GetLastWriteTimeUtc(Reportfilename);
            XtraReport xrc = base.GARRERIAMain.ReportTemplate;
            // For example, a form built with the contract-only constructor takes this branch,
            // while one built with a key takes the else branch.
            if (_Pr_Key == null && hrContract != null)
            {
                xrc = new Rpt_HrContract(base.GARRERIAMain, hrContract.TableName, Reportfilename, File.SaveReport.CheckSaveOffline, hrContract.DataTable);
            }
            else
            {
                xrc = new Rpt_HrContract(base.GARRERIAMain, _Reportfilename, Reportfilename, File.SaveReport.CheckSaveOffline, _Pr_Key,
                    _Company_ID,
                    _start_date_contract,
                    _is_record_newest,
                    Exp.CheckPrintTemplateFileExist, Exp.CheckPrintHTTPChangeTemplate);
            }
            // The copy count comes from the txtNoCopy spinner, and ShowDialog blocks until the
            // output form is closed.
            FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(base.GARRERIAMain, xrc, CheckPreview: true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
            DialogResult dialogResult = frmTranPrintOutput.ShowDialog();
            // Any difference in write time, earlier or later, sends the file back through
            // StoreReportFile. The local copy is deleted in both cases.
            if (DateTime.Compare(lastWriteTimeUtc, System.IO.File.GetLastWriteTimeUtc(Reportfilename)) != 0)
            {
                base.StoreReportFile(selectedItem.Pr_Key, Reportfilename);
            }
            Functions.FileDelete(Reportfilename);
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject selectedItem = listReport.SelectedItem as TransactionOutputObject;
            if (selectedItem == null)
            {
                return;
            }
            if (hrContract != null && hrContract.HasChanged())
            {
                hrContract.UpdateData();
            }
            Reportfilename = GetFile(selectedItem.Pr_Key);
            _Pr_Key_Tran_No_Temp = selectedItem.Pr_Key;
            XtraReport xrc = base.GARRERIAMain.ReportTemplate;
            // A null employee id closes the form with OK without building a report.
            if (_Company_ID == null)
            {
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                // Printing builds the report with NoAllow saving, unlike the CheckSaveOffline used
                // for preview and signing.
                if (hrContract != null && _Pr_Key == null)
                {
                    xrc = new Rpt_HrContract(base.GARRERIAMain, hrContract.TableName, Reportfilename, File.SaveReport.NoAllow, hrContract.DataTable);
                }
                else
                {
                    xrc = new Rpt_HrContract(base.GARRERIAMain, HRMTables.TABLE_HR_EMPLOYEE_CONTRACT, Reportfilename, File.SaveReport.NoAllow, _Pr_Key,
                    _Company_ID,
                     _start_date_contract,
                    _is_record_newest,
                    Exp.CheckPrintTemplateFileExist, Exp.CheckPrintHTTPChangeTemplate);
                }
                // The output form is created with preview off and closed right away without
                // ShowDialog. No write-time check is done here before the template file is
                // deleted.
                FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(base.GARRERIAMain, xrc, CheckPreview: false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmTranPrintOutput.Close();
                Functions.FileDelete(Reportfilename);
            }
        }

        /// <summary>
        /// Saves pending edits, records the selected template key and closes the form with OK.
        /// Nothing is exported or printed here, and nothing happens when no template is selected.
        /// </summary>
        private void btnSignElectronic_Click(object sender, EventArgs e)
        {
            TransactionOutputObject selectedItem = listReport.SelectedItem as TransactionOutputObject;
            if (selectedItem != null)
            {
                if (hrContract != null && hrContract.HasChanged())
                {
                    hrContract.UpdateData();
                }
                _Pr_Key_Tran_No_Temp = selectedItem.Pr_Key;
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Releases designer components such as ImageList1 before the base form is disposed.
        /// </summary>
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

        /// <summary>
        /// Exports the contract to PDF and opens the form that places signature fields on it. Any
        /// failure hides the wait dialog, and the dialog is closed when the method ends.
        /// </summary>
        private void btnSignHr_Click(object sender, EventArgs e)
        {
            _Branch_ID = base.GARRERIAMain.ResourceManager.GetLocalizedText(ConstantManager.ObjectResourceName + ".WaitDialog",
                                              LabelConstants.CAPTION);
            _caption_cancel = base.GARRERIAMain.ResourceManager.GetLocalizedText(ConstantManager.ObjectResourceName + "." + HRMTables.TABLE_HR_EMPLOYEE_CONTRACT,
                                          LabelConstants.CAPTION_CANCEL);
            // The dialog is created before the try block, so the finally block closes it even when
            // no template is selected.
            _threadloading = new DevExpress.Utils.WaitDialogForm(_caption_cancel, _Branch_ID, new Size(450, 66));

            if (_threadloading != null)
            {
                _threadloading.SetCaption(_caption_cancel);
            }

            try
            {
                TransactionOutputObject selectedItem = listReport.SelectedItem as TransactionOutputObject;
                if (selectedItem != null)
                {
                    if (hrContract != null && hrContract.HasChanged())
                    {
                        hrContract.UpdateData();
                    }

                    // Follows the same report-building path as PreviewTransaction, including the
                    // choice between the in-memory table and loading by key.
                    Reportfilename = GetFile(selectedItem.Pr_Key);
                    _Pr_Key_Tran_No_Temp = selectedItem.Pr_Key;

                    DateTime lastWriteTimeUtc = System.IO.File.GetLastWriteTimeUtc(Reportfilename);
                    XtraReport xrc = GARRERIAMain.ReportTemplate;
                    if (_Pr_Key == null && hrContract != null)
                    {
                        xrc = new Rpt_HrContract(base.GARRERIAMain, hrContract.TableName, Reportfilename, File.SaveReport.CheckSaveOffline, hrContract.DataTable);
                    }
                    else
                    {
                        xrc = new Rpt_HrContract(base.GARRERIAMain, _Reportfilename, Reportfilename, File.SaveReport.CheckSaveOffline, _Pr_Key,
                            _Company_ID,
                            _start_date_contract,
                            _is_record_newest,
                            Exp.CheckPrintTemplateFileExist, Exp.CheckPrintHTTPChangeTemplate);
                    }

                    byte[] data = new byte[0];
                    // A fresh GUID name keeps repeated exports from colliding in the shared temp
                    // folder.
                    string filename = Guid.NewGuid().ToString();
                    string fileResult = getForderTemp() + ConstantManager.TEMP_FILE_SIGN_PDF + filename + ".pdf";
                    xrc.ExportToPdf(fileResult, new DevExpress.XtraPrinting.PdfExportOptions());
                    // The whole PDF is read into memory and the file is deleted, so only the byte
                    // array reaches the signing form.
                    System.IO.FileStream inStream = new System.IO.FileStream(fileResult, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    data = new byte[(int)inStream.Length];
                    var noBytesRead = inStream.Read(data, 0, (int)inStream.Length);
                    inStream.Close();
                    Functions.FileDelete(fileResult);
                    // The wait dialog is hidden before the modal signing form opens so it does not
                    // stay on top of it.
                    if (_threadloading != null)
                    {
                        _threadloading.Hide();
                    }

                    // The signing form receives the contract table name, the selected template key
                    // as text and the PDF bytes.
                    FrmSetSignFieldPdf frm = new FrmSetSignFieldPdf(this.GARRERIAMain, HRMTables.TABLE_HR_EMPLOYEE_CONTRACT, _Pr_Key_Tran_No_Temp.ToString(), data);
                    var dialogResult = frm.ShowDialog();
                }
            }
            catch
            {
                // Any exception is swallowed after the dialog is hidden, and this method shows the
                // user no message.
                if (_threadloading != null)
                {
                    _threadloading.Hide();
                }

            }
            finally
            {
                if (_threadloading != null)
                {
                    _threadloading.Close();
                    _threadloading = null;
                }
            }
        }

        /// <summary>
        /// Returns the application base directory joined with TEMP_FOLDER and creates the folder on
        /// first use. Callers append file names directly to the result, so it acts as a path
        /// prefix.
        /// </summary>
        public string getForderTemp()
        {
            string newPath = AppDomain.CurrentDomain.BaseDirectory + ConstantManager.TEMP_FOLDER;
            if (!System.IO.Directory.Exists(newPath))
            {
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(newPath);
            }
            return newPath;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Contract_Print));
            btnSignElectronic = new GARRERIA.Base.Controls.GARRERIAButton();
            ImageList1 = new System.Windows.Forms.ImageList(components);
            btnSignElectronicHR = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(groupCommand)).BeginInit();
            groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // listReport
            // 
            listReport.ItemHeight = 16;
            listReport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            listReport.Size = new System.Drawing.Size(289, 1120);
            // 
            // txtNoCopy
            // 
            txtNoCopy.Location = new System.Drawing.Point(188, 12);
            txtNoCopy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // groupCommand
            // 
            groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupCommand.Appearance.Options.UseBackColor = true;
            groupCommand.Location = new System.Drawing.Point(893, 3);
            groupCommand.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            groupCommand.Size = new System.Drawing.Size(53, 1129);
            // 
            // cmdPrint
            // 
            cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdPrint.Appearance.Font = new System.Drawing.Font(LabelConstants.FONTNAME, 8.25F);
            cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdPrint.Appearance.Options.UseBackColor = true;
            cmdPrint.Appearance.Options.UseFont = true;
            cmdPrint.Appearance.Options.UseForeColor = true;
            cmdPrint.Appearance.Options.UseTextOptions = true;
            cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            cmdPrint.ImageOptions.ImageList = ImageList1;
            cmdPrint.Location = new System.Drawing.Point(893, 87);
            cmdPrint.Size = new System.Drawing.Size(53, 79);
            // 
            // cmdPreview
            // 
            cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdPreview.Appearance.Font = new System.Drawing.Font(LabelConstants.FONTNAME, 8.25F);
            cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdPreview.Appearance.Options.UseBackColor = true;
            cmdPreview.Appearance.Options.UseFont = true;
            cmdPreview.Appearance.Options.UseForeColor = true;
            cmdPreview.Appearance.Options.UseTextOptions = true;
            cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            cmdPreview.ImageOptions.ImageList = ImageList1;
            cmdPreview.Location = new System.Drawing.Point(893, 174);
            cmdPreview.Size = new System.Drawing.Size(53, 94);
            // 
            // cmdCopy
            // 
            cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdCopy.Appearance.Font = new System.Drawing.Font(LabelConstants.FONTNAME, 8.25F);
            cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdCopy.Appearance.Options.UseBackColor = true;
            cmdCopy.Appearance.Options.UseFont = true;
            cmdCopy.Appearance.Options.UseForeColor = true;
            cmdCopy.Appearance.Options.UseTextOptions = true;
            cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            cmdCopy.ImageOptions.ImageList = ImageList1;
            cmdCopy.Location = new System.Drawing.Point(893, 274);
            cmdCopy.Size = new System.Drawing.Size(53, 94);
            // 
            // cmdDelete
            // 
            cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdDelete.Appearance.Font = new System.Drawing.Font(LabelConstants.FONTNAME, 8.25F);
            cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdDelete.Appearance.Options.UseBackColor = true;
            cmdDelete.Appearance.Options.UseFont = true;
            cmdDelete.Appearance.Options.UseForeColor = true;
            cmdDelete.Appearance.Options.UseTextOptions = true;
            cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            cmdDelete.ImageOptions.ImageList = ImageList1;
            cmdDelete.Location = new System.Drawing.Point(893, 373);
            cmdDelete.Size = new System.Drawing.Size(53, 94);
            // 
            // cmdImport
            // 
            cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdImport.Appearance.Font = new System.Drawing.Font(LabelConstants.FONTNAME, 8.25F);
            cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdImport.Appearance.Options.UseBackColor = true;
            cmdImport.Appearance.Options.UseFont = true;
            cmdImport.Appearance.Options.UseForeColor = true;
            cmdImport.Appearance.Options.UseTextOptions = true;
            cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            cmdImport.ImageOptions.ImageList = ImageList1;
            cmdImport.Location = new System.Drawing.Point(893, 464);
            cmdImport.Size = new System.Drawing.Size(53, 94);
            // 
            // cmdExport
            // 
            cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdExport.Appearance.Font = new System.Drawing.Font(LabelConstants.FONTNAME, 8.25F);
            cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdExport.Appearance.Options.UseBackColor = true;
            cmdExport.Appearance.Options.UseFont = true;
            cmdExport.Appearance.Options.UseForeColor = true;
            cmdExport.Appearance.Options.UseTextOptions = true;
            cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            cmdExport.ImageOptions.ImageList = ImageList1;
            cmdExport.Location = new System.Drawing.Point(893, 565);
            cmdExport.Size = new System.Drawing.Size(53, 94);
            // 
            // groupBox
            // 
            groupBox.Controls.Add(btnSignElectronicHR);
            groupBox.Controls.Add(btnSignElectronic);
            groupBox.Location = new System.Drawing.Point(893, 668);
            groupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            groupBox.Size = new System.Drawing.Size(53, 220);
            groupBox.Visible = false;
            // 
            // btnSignElectronic
            // 
            btnSignElectronic.Appearance.Options.UseTextOptions = true;
            btnSignElectronic.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnSignElectronic.HelpText = "";
            btnSignElectronic.ImageOptions.ImageList = ImageList1;
            btnSignElectronic.Location = new System.Drawing.Point(4, 13);
            btnSignElectronic.Name = "btnSignElectronic";
            btnSignElectronic.Size = new System.Drawing.Size(45, 90);
            btnSignElectronic.TabIndex = 53;
            btnSignElectronic.Text = "Ký và gửi email";
            btnSignElectronic.Click += new System.EventHandler(btnSignElectronic_Click);
            // 
            // ImageList1
            // 
            ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            ImageList1.Images.SetKeyName(0, "");
            ImageList1.Images.SetKeyName(1, "");
            ImageList1.Images.SetKeyName(2, "");
            ImageList1.Images.SetKeyName(3, "");
            ImageList1.Images.SetKeyName(4, "");
            ImageList1.Images.SetKeyName(5, "");
            ImageList1.Images.SetKeyName(6, "");
            ImageList1.Images.SetKeyName(7, "");
            ImageList1.Images.SetKeyName(8, "");
            ImageList1.Images.SetKeyName(9, "");
            ImageList1.Images.SetKeyName(10, "");
            ImageList1.Images.SetKeyName(11, "");
            ImageList1.Images.SetKeyName(12, "");
            ImageList1.Images.SetKeyName(13, "");
            ImageList1.Images.SetKeyName(14, "");
            ImageList1.Images.SetKeyName(15, "");
            ImageList1.Images.SetKeyName(16, "");
            ImageList1.Images.SetKeyName(17, "");
            ImageList1.Images.SetKeyName(18, "download.png");
            ImageList1.Images.SetKeyName(19, "refresh.png");
            ImageList1.Images.SetKeyName(20, "");
            ImageList1.Images.SetKeyName(21, "");
            ImageList1.Images.SetKeyName(22, "");
            ImageList1.Images.SetKeyName(23, "");
            ImageList1.Images.SetKeyName(24, "");
            ImageList1.Images.SetKeyName(25, "");
            ImageList1.Images.SetKeyName(26, "");
            ImageList1.Images.SetKeyName(27, "");
            ImageList1.Images.SetKeyName(28, "");
            ImageList1.Images.SetKeyName(29, "");
            ImageList1.Images.SetKeyName(30, "");
            ImageList1.Images.SetKeyName(31, "SignPad72_4091.png");
            ImageList1.Images.SetKeyName(32, "sendhrmail72_3977.png");
            // 
            // btnSignElectronicHR
            // 
            btnSignElectronicHR.Appearance.Options.UseTextOptions = true;
            btnSignElectronicHR.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnSignElectronicHR.HelpText = "";
            btnSignElectronicHR.ImageOptions.ImageIndex = 32;
            btnSignElectronicHR.ImageOptions.ImageList = ImageList1;
            btnSignElectronicHR.Location = new System.Drawing.Point(4, 110);
            btnSignElectronicHR.Name = "btnSignElectronicHR";
            btnSignElectronicHR.Size = new System.Drawing.Size(45, 90);
            btnSignElectronicHR.TabIndex = 52;
            btnSignElectronicHR.Text = "Kiểm tra";
            btnSignElectronicHR.Click += new System.EventHandler(btnSignHr_Click);
            // 
            // FrmHr_Contract_Print
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(951, 1134);
            Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            Name = "FrmHr_Contract_Print";
            Text = "FrmHr_Contract_Print";
            ((System.ComponentModel.ISupportInitialize)(groupCommand)).EndInit();
            groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            groupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
