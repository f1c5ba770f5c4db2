/*
 * Prints or previews a shift voucher from the templates listed in listReport. Both actions first
 * save pending changes in the shift manager so that the report reads the stored data. They then
 * copy the selected template to a file through GetFile, build an Rpt_Pos_Shift over it with the
 * copy count from txtNoCopy, and delete the file afterwards. Preview also writes the template back
 * when the file changed while its dialog was open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.POSUI.Shift
{
    public class FrmPos_Shift_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        #region Private
        private GARRERIA.POSBusiness.Shift.Pos_ShiftManager mPosShiftManager;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        public FrmPos_Shift_Print()
        {
            InitializeComponent();
        }

        public FrmPos_Shift_Print(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.POSBusiness.Shift.Pos_ShiftManager vouchermanager)
            : base(ftsmain, vouchermanager)
        {
            InitializeComponent();
            this.LoadLayout();
            // Takes the manager from the base class's ManagerBase, which the base constructor
            // received, so the field refers to the manager that the base form uses.
            mPosShiftManager = (GARRERIA.POSBusiness.Shift.Pos_ShiftManager)this.ManagerBase;
        }
        #endregion

        #region Override method
        public override void PreviewTransaction()
        {
            TransactionOutputObject _toj = listReport.SelectedItem as TransactionOutputObject;
            if (_toj != null)
            {
                if (mPosShiftManager.HasChanged())
                {
                    mPosShiftManager.UpdateData();
                }
                string _filename = base.GetFile(_toj.Pr_Key);
                // The UTC write time is taken before the modal preview so that any save to the
                // file during the preview can be detected.
                DateTime _modifySource = System.IO.File.GetLastWriteTimeUtc(_filename);
                DevExpress.XtraReports.UI.XtraReport _report = new Rpt_Pos_Shift(this.GARRERIAMain, mPosShiftManager, _filename, 0);
                FrmTranPrintOutput _frm = new FrmTranPrintOutput(this.GARRERIAMain, _report, false, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                _frm.ShowDialog();
                // Any difference in write time, earlier or later, counts as a change, and the file
                // is stored back under the same template key before it is deleted.
                if (DateTime.Compare(_modifySource, System.IO.File.GetLastWriteTimeUtc(_filename)) != 0)
                {
                    StoreReportFile(_toj.Pr_Key, _filename);
                }
                Functions.FileDelete(_filename);
            }
        }

        /// <summary>
        /// Unlike preview, this never shows the output form. It builds the form with true, closes
        /// it at once, and never stores the template back.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject _toj = listReport.SelectedItem as TransactionOutputObject;
            if (_toj != null)
            {
                if (mPosShiftManager.HasChanged())
                {
                    mPosShiftManager.UpdateData();
                }
                string _filename = base.GetFile(_toj.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport _report = new Rpt_Pos_Shift(this.GARRERIAMain, mPosShiftManager, _filename, 0);
                FrmTranPrintOutput _frm = new FrmTranPrintOutput(this.GARRERIAMain, _report, true, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                _frm.Close();
                Functions.FileDelete(_filename);
            }
        }
        #endregion

        #region Windows Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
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

        private void InitializeComponent()
        {
            this.groupCommand.BeginInit();
            this.groupCommand.SuspendLayout();
            this.groupBox.BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(242, 171);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            // 
            // groupBox
            // 
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            // 
            // FrmPos_Shift_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 221);
            this.Name = "FrmPos_Shift_Print";
            this.Text = "FrmPos_Shift_Print";
            this.groupCommand.EndInit();
            this.groupCommand.ResumeLayout(false);
            this.groupBox.EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
