/*
 * A print dialog for yearly evaluation detail reports, built on FrmTranPrint. One constructor
 * takes a check-point object, and PrintTransaction saves its pending changes first. The other
 * takes a record key and a date range. Preview and print both build Rpt_Evaluation_Detail_On_Year
 * over a file that GetFile returns for the selected list item, passing the key when one was given.
 * Three buttons in groupBox open FrmRpt_Evaluation_Print with different form names for the same
 * key and dates.
 */
using DevExpress.XtraReports.UI;
using System;
using GARRERIA.Base.Forms;
using System.Windows.Forms;
using System.Drawing;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.EVALUATION;
using System.IO;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmHr_Evaluation_Detail_On_Year_Print : FrmTranPrint
    {
        /// <summary>
        /// Set only by the check-point constructor. It stays null when the key constructor is used,
        /// so the save step in PrintTransaction is skipped then.
        /// </summary>
        private Hr_Employee_Check_Point p_Hr_Point;
        /// <summary>
        /// Null selects the report mode with a false flag and no key. The key constructor can make
        /// it non-null.
        /// </summary>
        private object pr_key = null;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton cmdEvaluation_Detail_History;
        private GARRERIAButton cmdEvaluation_Detail_FN;
        private GARRERIAButton cmdEvaluation_Detail;
        /// <summary>
        /// Both dates default to today. Equal dates make the three button handlers do nothing, so
        /// the buttons only act when the key constructor passed different start and end dates.
        /// </summary>
        private DateTime DT_START = DateTime.Today;
        private DateTime DT_END = DateTime.Today;

        public FrmHr_Evaluation_Detail_On_Year_Print()
        {
            InitializeComponent();
        }
        public FrmHr_Evaluation_Detail_On_Year_Print(GARRERIAMain ftsmain, Hr_Employee_Check_Point pHr_Point)
            : base(ftsmain, null, FrmTranPrint.PrintId.IDAPPRAISAL, ApplicationManager.IsPrintLanguageOption == 0)
        {
            InitializeComponent();
            base.LoadLayout();
            p_Hr_Point = pHr_Point;
        }
        public FrmHr_Evaluation_Detail_On_Year_Print(GARRERIAMain ftsmain, object pr_key, DateTime START_DATE, DateTime END_DATE) : base(ftsmain, null, FrmTranPrint.PrintId.IDAPPRAISAL, ApplicationManager.IsPrintLanguageOption == 1)
        {
            this.pr_key = pr_key;
            this.DT_START = START_DATE;
            this.DT_END = END_DATE;
            InitializeComponent();
            base.LoadLayout();
            // The three-button group is shown only when the print-language option equals 1. The
            // base constructor call also receives that same comparison as its flag.
            groupBox.Visible = ApplicationManager.IsPrintLanguageOption == 1;
        }

        public override void PreviewTransaction()
        {
            FrmTranPrint.TransactionOutputObject row = this.listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (row != null)
            {
                string outputFile = GetFile(row.Pr_Key);
                // The write time is taken before the dialog opens, so that a change made while
                // previewing can be detected afterwards.
                DateTime oldDate = File.GetLastWriteTimeUtc(outputFile);
                XtraReport rpt = null;
                // With no key the report gets false and null. Otherwise it gets true and the
                // stored key. PrintTransaction repeats the same choice.
                if (pr_key == null)
                {
                    rpt = new Rpt_Evaluation_Detail_On_Year(this.GARRERIAMain, PrintId.IDAPPRAISAL, outputFile, false, null);
                }
                else
                {
                    rpt = new Rpt_Evaluation_Detail_On_Year(this.GARRERIAMain, PrintId.IDAPPRAISAL, outputFile, true, pr_key);
                }
                FrmTranPrintOutput frmPrint = new FrmTranPrintOutput(this.GARRERIAMain, rpt, true, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                DialogResult result = frmPrint.ShowDialog();
                // The file goes back through StoreReportFile only when its UTC write time moved.
                // In either case the temporary file is deleted next.
                if (DateTime.Compare(oldDate, File.GetLastWriteTimeUtc(outputFile)) != 0)
                    base.StoreReportFile(row.Pr_Key, outputFile);
                Functions.FileDelete(outputFile);
            }
        }
        public override void PrintTransaction()
        {
            FrmTranPrint.TransactionOutputObject row = this.listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (row != null)
            {
                // Pending check-point edits are written with UpdateData before the report is
                // constructed.
                if (this.p_Hr_Point != null && this.p_Hr_Point.HasChanged())
                {
                    this.p_Hr_Point.UpdateData();
                }
                string outputFile = GetFile(row.Pr_Key);
                XtraReport rpt = null;
                if (pr_key == null)
                {
                    rpt = new Rpt_Evaluation_Detail_On_Year(this.GARRERIAMain, PrintId.IDAPPRAISAL, outputFile, false, null);
                }
                else
                {
                    rpt = new Rpt_Evaluation_Detail_On_Year(this.GARRERIAMain, PrintId.IDAPPRAISAL, outputFile, true, pr_key);
                }
                FrmTranPrintOutput frmPrint = new FrmTranPrintOutput(this.GARRERIAMain, rpt, true, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                // Unlike preview, the output form is closed without being shown. The file is
                // deleted without any timestamp check or StoreReportFile call.
                frmPrint.Close();
                Functions.FileDelete(outputFile);
            }
        }

        /// <summary>
        /// Click handler for cmdEvaluation_Detail. It opens the statement form only when the key is
        /// non-null, its ToString is not empty, and the dates differ. For example, a key with dates
        /// both equal to today opens nothing.
        /// </summary>
        void label_MouseClick(object sender, EventArgs e)
        {
            if (pr_key != null)
            {
                if (pr_key.ToString() != string.Empty)
                {
                    if (DT_START.CompareTo(DT_END) != 0)
                        new FrmRpt_Evaluation_Print(GARRERIAMain, "Hr_Evaluation_Statement_Form", pr_key, string.Empty, DT_START, DT_END).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same guards as label_MouseClick, for cmdEvaluation_Detail_FN, opening the "_EN" form
        /// name.
        /// </summary>
        void label_MouseClick1(object sender, EventArgs e)
        {
            if (pr_key != null)
            {
                if (pr_key.ToString() != string.Empty)
                {
                    if (DT_START.CompareTo(DT_END) != 0)
                        new FrmRpt_Evaluation_Print(GARRERIAMain, "Hr_Evaluation_Statement_Form_EN", pr_key, string.Empty, DT_START, DT_END).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same guards again, for cmdEvaluation_Detail_History, opening the "_History" form name.
        /// </summary>
        void label_MouseClick2(object sender, EventArgs e)
        {
            if (pr_key != null)
            {
                if (pr_key.ToString() != string.Empty)
                {
                    if (DT_START.CompareTo(DT_END) != 0)
                        new FrmRpt_Evaluation_Print(GARRERIAMain, "Hr_Evaluation_Statement_Form_History", pr_key, string.Empty, DT_START, DT_END).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer Support

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cmdEvaluation_Detail = new GARRERIAButton();
            cmdEvaluation_Detail_FN = new GARRERIAButton();
            cmdEvaluation_Detail_History = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)groupCommand).BeginInit();
            groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // listReport
            // 
            listReport.Size = new System.Drawing.Size(567, 103);
            // 
            // txtNoCopy
            // 
            txtNoCopy.Location = new System.Drawing.Point(98, 21);
            // 
            // groupCommand
            // 
            groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupCommand.Appearance.Options.UseBackColor = true;
            groupCommand.Location = new System.Drawing.Point(383, 126);
            groupCommand.Size = new System.Drawing.Size(197, 109);
            // 
            // cmdPrint
            // 
            cmdPrint.Appearance.BackColor = Color.FloralWhite;
            cmdPrint.Appearance.BackColor2 = Color.OldLace;
            cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdPrint.Appearance.ForeColor = Color.Black;
            cmdPrint.Appearance.Options.UseBackColor = true;
            cmdPrint.Appearance.Options.UseFont = true;
            cmdPrint.Appearance.Options.UseForeColor = true;
            // 
            // cmdPreview
            // 
            cmdPreview.Appearance.BackColor = Color.FloralWhite;
            cmdPreview.Appearance.BackColor2 = Color.OldLace;
            cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdPreview.Appearance.ForeColor = Color.Black;
            cmdPreview.Appearance.Options.UseBackColor = true;
            cmdPreview.Appearance.Options.UseFont = true;
            cmdPreview.Appearance.Options.UseForeColor = true;
            // 
            // cmdCopy
            // 
            cmdCopy.Appearance.BackColor = Color.FloralWhite;
            cmdCopy.Appearance.BackColor2 = Color.OldLace;
            cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdCopy.Appearance.ForeColor = Color.Black;
            cmdCopy.Appearance.Options.UseBackColor = true;
            cmdCopy.Appearance.Options.UseFont = true;
            cmdCopy.Appearance.Options.UseForeColor = true;
            // 
            // cmdDelete
            // 
            cmdDelete.Appearance.BackColor = Color.FloralWhite;
            cmdDelete.Appearance.BackColor2 = Color.OldLace;
            cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdDelete.Appearance.ForeColor = Color.Black;
            cmdDelete.Appearance.Options.UseBackColor = true;
            cmdDelete.Appearance.Options.UseFont = true;
            cmdDelete.Appearance.Options.UseForeColor = true;
            // 
            // cmdImport
            // 
            cmdImport.Appearance.BackColor = Color.FloralWhite;
            cmdImport.Appearance.BackColor2 = Color.OldLace;
            cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdImport.Appearance.ForeColor = Color.Black;
            cmdImport.Appearance.Options.UseBackColor = true;
            cmdImport.Appearance.Options.UseFont = true;
            cmdImport.Appearance.Options.UseForeColor = true;
            // 
            // cmdExport
            // 
            cmdExport.Appearance.BackColor = Color.FloralWhite;
            cmdExport.Appearance.BackColor2 = Color.OldLace;
            cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdExport.Appearance.ForeColor = Color.Black;
            cmdExport.Appearance.Options.UseBackColor = true;
            cmdExport.Appearance.Options.UseFont = true;
            cmdExport.Appearance.Options.UseForeColor = true;
            // 
            // groupBox
            // 
            groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupBox.Appearance.Options.UseBackColor = true;
            groupBox.Controls.Add(cmdEvaluation_Detail_History);
            groupBox.Controls.Add(cmdEvaluation_Detail_FN);
            groupBox.Controls.Add(cmdEvaluation_Detail);
            groupBox.Location = new System.Drawing.Point(-2, 125);
            groupBox.LookAndFeel.SkinName = "DevExpress Style";
            groupBox.Size = new System.Drawing.Size(388, 110);
            // 
            // cmdEvaluation_Detail
            // 
            cmdEvaluation_Detail.HelpText = "";
            cmdEvaluation_Detail.Location = new System.Drawing.Point(12, 8);
            cmdEvaluation_Detail.Name = "cmdEvaluation_Detail";
            cmdEvaluation_Detail.Size = new System.Drawing.Size(369, 27);
            cmdEvaluation_Detail.TabIndex = 1;
            cmdEvaluation_Detail.Text = "Mẫu chi tiết VN";
            cmdEvaluation_Detail.Click += new System.EventHandler(this.label_MouseClick);
            // 
            // cmdEvaluation_Detail_FN
            // 
            cmdEvaluation_Detail_FN.HelpText = "";
            cmdEvaluation_Detail_FN.Location = new System.Drawing.Point(12, 41);
            cmdEvaluation_Detail_FN.Name = "cmdEvaluation_Detail_FN";
            cmdEvaluation_Detail_FN.Size = new System.Drawing.Size(369, 27);
            cmdEvaluation_Detail_FN.TabIndex = 2;
            cmdEvaluation_Detail_FN.Text = "Mẫu chi tiết EN";
            cmdEvaluation_Detail_FN.Click += new System.EventHandler(this.label_MouseClick1);
            // 
            // cmdEvaluation_Detail_History
            // 
            cmdEvaluation_Detail_History.HelpText = "";
            cmdEvaluation_Detail_History.Location = new System.Drawing.Point(12, 74);
            cmdEvaluation_Detail_History.Name = "cmdEvaluation_Detail_History";
            cmdEvaluation_Detail_History.Size = new System.Drawing.Size(369, 27);
            cmdEvaluation_Detail_History.TabIndex = 3;
            cmdEvaluation_Detail_History.Text = "Mẫu chi tiết VN - Lịch sử";
            cmdEvaluation_Detail_History.Click += new System.EventHandler(this.label_MouseClick2);
            // 
            // FrmHr_Evaluation_Detail_On_Year_Print
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 235);
            Name = "FrmHr_Evaluation_Detail_On_Year_Print";
            Text = "Biểu mẫu kết quả đánh giá";
            ((System.ComponentModel.ISupportInitialize)groupCommand).EndInit();
            groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            groupBox.ResumeLayout(false);
            ResumeLayout(false);
        }


        #endregion
    }
}
