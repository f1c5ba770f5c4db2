/*
 * Lets the user pick a receipt report template from listReport and then preview or print it as an
 * Rpt_Receipt report. Both paths first save any pending changes in the manager. They then get a
 * local copy of the template's file through GetFile, keyed by the selected item's Pr_Key, and
 * build the report from that copy. Preview records the file's last write time before showing the
 * dialog and stores the file back with StoreReportFile only if that time has changed afterwards.
 * Both paths delete the local copy at the end.
 */
using System;
using System.IO;
using DevExpress.XtraBars;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Prints;

namespace GARRERIA.POSUI.Prints
{
    public class FrmPrints_Receipt_Prints : FrmTranPrint
    {
        #region Member Variables
        /// <summary>
        /// Typed reference to the receipt manager, set only by the parameterized constructor; the
        /// parameterless constructor leaves it null, and both transaction methods use it.
        /// </summary>
        Prints_ReceiptManager printsmanager;
        #endregion


        public FrmPrints_Receipt_Prints()
        {
            InitializeComponent();
        }

        public FrmPrints_Receipt_Prints(GARRERIAMain ftsmain, Prints_ReceiptManager printsmanager)
            : base(ftsmain, printsmanager)
        {
            InitializeComponent();
            this.LoadLayout();
            // Reads the manager back from the base class's ManagerBase instead of the parameter,
            // so this field and the base class refer to what the base stored.
            this.printsmanager = (Prints_ReceiptManager)this.ManagerBase;
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject transactionOutputObject = listReport.SelectedItem as TransactionOutputObject;
            if (transactionOutputObject != null)
            {
                // Saves unsaved edits before the report reads the manager, so the output matches
                // what is on screen.
                if (printsmanager.HasChanged())
                {
                    printsmanager.UpdateData();
                }

                string myFile = GetFile(transactionOutputObject.Pr_Key);
                // UTC last write time of the copy, taken before the dialog opens, so it can be
                // compared after the dialog closes.
                DateTime mydate = File.GetLastWriteTimeUtc(myFile);
                DevExpress.XtraReports.UI.XtraReport report = new Rpt_Receipt(this.GARRERIAMain, printsmanager, myFile, 0);
                // The false flag here and true in PrintTransaction select the two behaviours; a
                // null EditValue converts to 0 copies.
                FrmTranPrintOutput view = new FrmTranPrintOutput(this.GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                view.ShowDialog();
                // Any difference in write time, earlier or later, counts as a change and sends the
                // file back for storage.
                if (DateTime.Compare(mydate, File.GetLastWriteTimeUtc(myFile)) != 0)
                {
                    StoreReportFile(transactionOutputObject.Pr_Key, myFile);
                }
                // The local copy is removed whether or not it was stored back.
                Functions.FileDelete(myFile);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject transactionOutputObject = listReport.SelectedItem as TransactionOutputObject;
            if (transactionOutputObject != null)
            {
                if (printsmanager.HasChanged())
                {
                    printsmanager.UpdateData();
                }

                string myFile = GetFile(transactionOutputObject.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport report = new Rpt_Receipt(this.GARRERIAMain, printsmanager, myFile, 0);
                FrmTranPrintOutput view = new FrmTranPrintOutput(this.GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                // The output form is never shown here; it is created with the flag set to true and
                // closed at once, and no write-time check is made, so template changes are never
                // stored from this path.
                view.Close();
                Functions.FileDelete(myFile);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(242, 171);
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
            // FrmPrints_Receipt_Prints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 221);
            this.Name = "FrmPrints_Receipt_Prints";
            this.Text = "FrmPrints_Receipt_Prints";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
    }
}
