/*
 * Windows form that lists output templates for an HR contract appendix and lets the user preview,
 * print or send the selected one to a digital-signing screen. Each action reads the selected
 * TransactionOutputObject and saves pending changes to the appendix object if it has any. It then
 * gets a template file path from GetFile for the item's key and builds a
 * Rpt_HrContract_Appendix_New from either the appendix DataTable or the key list and employee id.
 * PR_KEY_TRAN_NO holds the last selected key and is exposed through PR_KEY_TRAN_NO_TEMP. This lets
 * a caller read it after the delete button closes the form with DialogResult.Retry.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Contract_Appendix_Print : FrmTranPrint
    {
        /// <summary>
        /// Appendix being edited; may be null, and when present with changes it is saved before
        /// every preview, print, sign or delete.
        /// </summary>
        Hr_Employee_Contract_Appendix mHr_Employee_Contract_Appendix;
        /// <summary>
        /// Set only by the four-argument constructor; null otherwise, which together with an empty
        /// employee_id selects the DataTable report source.
        /// </summary>
        string list_pr_key;
        /// <summary>
        /// Key of the template last chosen; overwritten by preview, print, sign and delete.
        /// </summary>
        decimal PR_KEY_TRAN_NO = 0;
        /// <summary>
        /// Created afresh on each sign click and reset to null once that click is handled.
        /// </summary>
        WaitDialogForm wait_dialog_loading_data;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton cmdSign;
        private GARRERIAButton cmdDeleteSign;
        private ImageList imageList1;
        string employee_id = string.Empty;
        string msg_loading = string.Empty;
        string caption_loading = string.Empty;
        /// <summary>
        /// Used only by cmdCopy_Click; preview and print declare a local strFile that hides this
        /// field.
        /// </summary>
        string strFile = string.Empty;

        /// <summary>
        /// Lets the caller read the chosen key after the form closes, or set it beforehand.
        /// </summary>
        public decimal PR_KEY_TRAN_NO_TEMP
        {
            get
            {
                return PR_KEY_TRAN_NO;
            }
            set
            {
                PR_KEY_TRAN_NO = value;
            }
            
        }
        /// <summary>
        /// Leaves the appendix null and skips LoadLayout.
        /// </summary>
        public FrmHr_Contract_Appendix_Print()
        {
            InitializeComponent();
        }
        public FrmHr_Contract_Appendix_Print(GARRERIAMain ftsmain, Hr_Employee_Contract_Appendix mHr_Employee_Contract_Appendix)
            : base(ftsmain, null, "HR_CONTRACT_APPENDIX", false)
        {
            InitializeComponent();
            LoadLayout();
            this.mHr_Employee_Contract_Appendix = mHr_Employee_Contract_Appendix;
        }
        /// <summary>
        /// Fields are assigned before InitializeComponent, so they are already set when the layout
        /// loads.
        /// </summary>
        public FrmHr_Contract_Appendix_Print(GARRERIAMain ftsmain, Hr_Employee_Contract_Appendix mHr_Employee_Contract_Appendix, string list_pr_key, string _employee_id)
            : base(ftsmain, null, "HR_CONTRACT_APPENDIX", false)
        {
            this.list_pr_key = list_pr_key;
            employee_id = _employee_id;
            InitializeComponent();
            LoadLayout();
            this.mHr_Employee_Contract_Appendix = mHr_Employee_Contract_Appendix;
        }
        /// <summary>
        /// Uses report mode 0 and shows the output form modally.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject selobj = listReport.SelectedItem as TransactionOutputObject;
            if (null != selobj)
            {

                if (null != mHr_Employee_Contract_Appendix)
                    if (mHr_Employee_Contract_Appendix.HasChanged())
                        mHr_Employee_Contract_Appendix.UpdateData();

                string strFile = GetFile(selobj.Pr_Key);
                PR_KEY_TRAN_NO = selobj.Pr_Key;
                // The template's UTC write time is taken before the dialog opens. If it differs
                // after the dialog closes, the file was changed meanwhile and is stored back under
                // the same key before the local copy is deleted.
                DateTime dtm = System.IO.File.GetLastWriteTimeUtc(strFile);

                // This initial value is always replaced by one of the two branches below.
                DevExpress.XtraReports.UI.XtraReport rpt = GARRERIAMain.ReportTemplate;
                if (this.list_pr_key == null && employee_id == string.Empty && this.mHr_Employee_Contract_Appendix != null)
                {
                    rpt = new Rpt_HrContract_Appendix_New(GARRERIAMain, "HR_CONTRACT_APPENDIX", strFile, 0, mHr_Employee_Contract_Appendix.DataTable);
                }
                else
                {
                    rpt = new Rpt_HrContract_Appendix_New(GARRERIAMain, "HR_CONTRACT_APPENDIX", strFile, 0, this.list_pr_key, employee_id);
                }

                // The copy count comes from the spin editor's current value.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, rpt, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult result = frm.ShowDialog();



                if (DateTime.Compare(dtm, System.IO.File.GetLastWriteTimeUtc(strFile)) != 0)
                {
                    this.StoreReportFile(selobj.Pr_Key, strFile);
                }
                Functions.FileDelete(strFile);
                
                
            }
        }

        /// <summary>
        /// Same steps as preview but with report mode 1 and no write-time check, since no dialog is
        /// shown.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject selobj = listReport.SelectedItem as TransactionOutputObject;
            if (null != selobj)
            {

                if (null != mHr_Employee_Contract_Appendix)
                    if (mHr_Employee_Contract_Appendix.HasChanged())
                        mHr_Employee_Contract_Appendix.UpdateData();

                string strFile = GetFile(selobj.Pr_Key);
                PR_KEY_TRAN_NO = selobj.Pr_Key;

                DevExpress.XtraReports.UI.XtraReport rpt = GARRERIAMain.ReportTemplate;
                if (this.list_pr_key == null && employee_id == string.Empty && this.mHr_Employee_Contract_Appendix != null)
                {
                    rpt = new Rpt_HrContract_Appendix_New(GARRERIAMain, "HR_CONTRACT_APPENDIX", strFile, 1, mHr_Employee_Contract_Appendix.DataTable);
                }
                else
                {
                    rpt = new Rpt_HrContract_Appendix_New(GARRERIAMain, "HR_CONTRACT_APPENDIX", strFile, 1, this.list_pr_key, employee_id);
                }

                // The output form is created with the flag true and closed at once without
                // ShowDialog being called.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, rpt, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(strFile);
                
            }
        }

        /// <summary>
        /// Wired to the Delete button; it removes nothing itself. It saves pending changes, records
        /// the selected key and sets DialogResult to Retry, which closes the form when it is shown
        /// modally so the caller can act on PR_KEY_TRAN_NO_TEMP.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            TransactionOutputObject selobj = listReport.SelectedItem as TransactionOutputObject;
            if (null != selobj)
            {
                if (null != mHr_Employee_Contract_Appendix)
                    if (mHr_Employee_Contract_Appendix.HasChanged())
                        mHr_Employee_Contract_Appendix.UpdateData();
                PR_KEY_TRAN_NO = selobj.Pr_Key;
                this.DialogResult = DialogResult.Retry;
            }

        }

        /// <summary>
        /// Returns the temp folder under the application base directory, creating it on first use.
        /// </summary>
        public string getForderTemp()
        {
            string forderTemp = string.Concat(AppDomain.CurrentDomain.BaseDirectory, "Application/TempFile");
            if (!Directory.Exists(forderTemp))
            {
                var dir = Directory.CreateDirectory(forderTemp);
            }
            return forderTemp;
        }
        /// <summary>
        /// Wired to the Sign button. It exports the selected template to a PDF, loads it into
        /// memory and opens FrmSetSignFieldPdf with those bytes.
        /// </summary>
        private void cmdCopy_Click(object sender, EventArgs e)
        {
            msg_loading = this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_LOADING", "ExpenseRequestDetail");
            caption_loading = this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_LOADING_CAPTION", "ExpenseRequestDetail");
            // The wait dialog is hidden on every path, including failures, before the signing form
            // opens, and closed when the method ends; any exception is caught and the user gets no
            // message.
            wait_dialog_loading_data = new WaitDialogForm(caption_loading, msg_loading, new System.Drawing.Size(246, 75));
            if (wait_dialog_loading_data != null)
            {
                wait_dialog_loading_data.SetCaption(caption_loading);
            }
            try
            {
                TransactionOutputObject selobj = listReport.SelectedItem as TransactionOutputObject;
                if (null != selobj)
                {

                    if (null != mHr_Employee_Contract_Appendix)
                        if (mHr_Employee_Contract_Appendix.HasChanged())
                            mHr_Employee_Contract_Appendix.UpdateData();

                    //Lấy file mẫu
                    strFile = GetFile(selobj.Pr_Key);
                    PR_KEY_TRAN_NO = selobj.Pr_Key;
                    DevExpress.XtraReports.UI.XtraReport rpt = GARRERIAMain.ReportTemplate;

                    // As in preview and print, the edited appendix's DataTable is used when only
                    // the short constructor was used; otherwise the key list and employee id.
                    Rpt_HrContract_Appendix_New ctu19;
                    if (this.list_pr_key == null && employee_id == string.Empty && this.mHr_Employee_Contract_Appendix != null)
                    {
                        ctu19 = new Rpt_HrContract_Appendix_New(GARRERIAMain, "HR_CONTRACT_APPENDIX", strFile, 0, mHr_Employee_Contract_Appendix.DataTable);
                    }
                    else
                    {
                        ctu19 = new Rpt_HrContract_Appendix_New(GARRERIAMain, "HR_CONTRACT_APPENDIX", strFile, 0, this.list_pr_key, employee_id);
                    }
                    byte[] bytes = new byte[0];
                    // Lưu thành file pdf

                    string fileName = Guid.NewGuid().ToString();
                    string outputFilePath = string.Concat(getForderTemp(), "/", fileName, ".pdf");
                    ctu19.ExportToPdf(outputFilePath);
                    // The whole PDF is read into bytes, and the file is then deleted, so only the
                    // byte array reaches the signing form.
                    using (FileStream fs = new FileStream(outputFilePath, FileMode.Open, FileAccess.Read))
                    {
                        bytes = new byte[(int)fs.Length];
                        int numBytesToRead = (int)fs.Length;
                        int numBytesRead = fs.Read(bytes, 0, numBytesToRead);
                        fs.Close();
                    }
                    Functions.FileDelete(outputFilePath);

                    //show màn hình ký số
                    if (wait_dialog_loading_data != null)
                    {
                        wait_dialog_loading_data.Hide();
                    }
                    // The key is passed as its decimal string form, for example 125 becomes "125".
                    FrmSetSignFieldPdf frmSetSign = new FrmSetSignFieldPdf(GARRERIAMain, "HR_CONTRACT_APPENDIX", PR_KEY_TRAN_NO.ToString(), bytes);
                    var res = frmSetSign.ShowDialog();
                }
                else if (wait_dialog_loading_data != null)
                {
                    wait_dialog_loading_data.Hide();
                }
            }
            catch
            {
                if (wait_dialog_loading_data != null)
                {
                    wait_dialog_loading_data.Hide();
                }
            }
            finally
            {
                if (wait_dialog_loading_data != null)
                {
                    wait_dialog_loading_data.Close();
                    wait_dialog_loading_data = null;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the Sign and Delete buttons to groupBox and makes it visible. It wires Sign to
        /// cmdCopy_Click and Delete to cmdDelete_Click. The image list is loaded from the form's
        /// resources, and the buttons use images 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Contract_Appendix_Print));
            this.cmdSign = new GARRERIAButton();
            this.cmdDeleteSign = new GARRERIAButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 16;
            this.listReport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listReport.Size = new System.Drawing.Size(337, 244);
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(373, 3);
            this.txtNoCopy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(0, 260);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupCommand.Size = new System.Drawing.Size(520, 40);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cmdSign);
            this.groupBox.Controls.Add(this.cmdDeleteSign);
            this.groupBox.Location = new System.Drawing.Point(346, 40);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(174, 90);
            this.groupBox.Visible = true;
            // 
            // cmdSign
            // 
            this.cmdSign.Appearance.Options.UseTextOptions = true;
            this.cmdSign.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdSign.HelpText = "";
            this.cmdSign.ImageOptions.ImageIndex = 0;
            this.cmdSign.ImageOptions.ImageList = this.imageList1;
            this.cmdSign.Location = new System.Drawing.Point(8, 8);
            this.cmdSign.Name = "cmdSign";
            this.cmdSign.Size = new System.Drawing.Size(158, 30);
            this.cmdSign.TabIndex = 0;
            this.cmdSign.Text = "Sign";
            this.cmdSign.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdDeleteSign
            // 
            this.cmdDeleteSign.Appearance.Options.UseTextOptions = true;
            this.cmdDeleteSign.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdDeleteSign.HelpText = "";
            this.cmdDeleteSign.ImageOptions.ImageIndex = 1;
            this.cmdDeleteSign.ImageOptions.ImageList = this.imageList1;
            this.cmdDeleteSign.Location = new System.Drawing.Point(8, 46);
            this.cmdDeleteSign.Name = "cmdDeleteSign";
            this.cmdDeleteSign.Size = new System.Drawing.Size(158, 30);
            this.cmdDeleteSign.TabIndex = 1;
            this.cmdDeleteSign.Text = "Delete";
            this.cmdDeleteSign.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image_00.png");
            this.imageList1.Images.SetKeyName(1, "image_01.png");
            this.imageList1.Images.SetKeyName(2, "image_02.png");
            this.imageList1.Images.SetKeyName(3, "image_03.png");
            this.imageList1.Images.SetKeyName(4, "image_04.png");
            this.imageList1.Images.SetKeyName(5, "image_05.png");
            this.imageList1.Images.SetKeyName(6, "image_06.png");
            this.imageList1.Images.SetKeyName(7, "image_07.png");
            this.imageList1.Images.SetKeyName(8, "image_08.png");
            this.imageList1.Images.SetKeyName(9, "image_09.png");
            this.imageList1.Images.SetKeyName(10, "image_10.png");
            this.imageList1.Images.SetKeyName(11, "image_11.png");
            this.imageList1.Images.SetKeyName(12, "image_12.png");
            this.imageList1.Images.SetKeyName(13, "image_13.png");
            this.imageList1.Images.SetKeyName(14, "image_14.png");
            this.imageList1.Images.SetKeyName(15, "image_15.png");
            this.imageList1.Images.SetKeyName(16, "image_16.png");
            this.imageList1.Images.SetKeyName(17, "image_17.png");
            this.imageList1.Images.SetKeyName(18, "image_18.png");
            this.imageList1.Images.SetKeyName(19, "image_19.png");
            this.imageList1.Images.SetKeyName(20, "image_20.png");
            this.imageList1.Images.SetKeyName(21, "image_21.png");
            this.imageList1.Images.SetKeyName(22, "image_22.png");
            this.imageList1.Images.SetKeyName(23, "image_23.png");
            this.imageList1.Images.SetKeyName(24, "image_24.png");
            this.imageList1.Images.SetKeyName(25, "image_25.png");
            this.imageList1.Images.SetKeyName(26, "image_26.png");
            this.imageList1.Images.SetKeyName(27, "image_27.png");
            this.imageList1.Images.SetKeyName(28, "image_28.png");
            this.imageList1.Images.SetKeyName(29, "image_29.png");
            this.imageList1.Images.SetKeyName(30, "image_30.png");
            this.imageList1.Images.SetKeyName(31, "image_31.png");
            this.imageList1.Images.SetKeyName(32, "image_32.png");
            // 
            // FrmHr_Contract_Appendix_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Contract_Appendix_Print";
            this.Text = "FrmHr_Contract_Appendix_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
