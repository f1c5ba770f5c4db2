/*
 * Builds, previews and prints the rotation assets report for the form that owns a
 * Hr_Rotation_Assets_Manager, on top of the FrmTranPrint print dialog. The constructors lay out
 * the inherited controls and keep the manager, plus an optional key list. PreviewTransaction and
 * PrintTransaction share one path: take the selected listReport entry, save pending manager
 * changes, get a report file for that entry, build Rpt_Hr_Rotation_Assets, hand it to
 * FrmTranPrintOutput, then delete the file. The key list chooses the report source: the manager's
 * DataSet when the list is null, the key string otherwise.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASM;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    public class FrmHr_Rotation_Assets_Print : FrmTranPrint
    {

        #region "Private variables"

        /// <summary>
        /// Shared by both output methods for its pending-change check, its table name and its
        /// DataSet; it stays null under the parameterless constructor, so the output methods need
        /// one of the other two constructors.
        /// </summary>
        Hr_Rotation_Assets_Manager mHr_Rotation_Assets_Manager;
        /// <summary>
        /// Null means the report uses the manager's DataSet with the summary resource; any non-null
        /// value, even an empty string, selects the _KEY resource and is passed in place of the
        /// DataSet.
        /// </summary>
        string mList_Pr_Key;
        private System.ComponentModel.IContainer components;
        #endregion

        #region "Constructors"


        public FrmHr_Rotation_Assets_Print()
            : base()
        {
            Initialize();
        }


        /// <summary>
        /// Passes null and "A" to the base constructor and leaves the key list null, so reports
        /// built from this form read the manager's DataSet.
        /// </summary>
        public FrmHr_Rotation_Assets_Print(GARRERIAMain ftsmain, Hr_Rotation_Assets_Manager pHr_Rotation_Assets_Manager)
            : base(ftsmain, null, "A", true)
        {

            Initialize();

            LoadLayout();

            // The manager is assigned only after Initialize and LoadLayout, so it is still null
            // while those two run.
            mHr_Rotation_Assets_Manager = pHr_Rotation_Assets_Manager;

        }

        public FrmHr_Rotation_Assets_Print(GARRERIAMain ftsmain, Hr_Rotation_Assets_Manager pHr_Rotation_Assets_Manager, string list_pr_key)
            : base(ftsmain, null, "A", true)
        {
            // Stored before layout so the key list is set for the form's whole life; it is the
            // only difference from the two-argument constructor.
            this.mList_Pr_Key = list_pr_key;
            Initialize();

            LoadLayout();

            mHr_Rotation_Assets_Manager = pHr_Rotation_Assets_Manager;

        }
        #endregion



        #region "Override methods"

        /// <summary>
        /// Shows the report in a modal output window and keeps any layout edits made there by
        /// saving the report file again when its write time has changed. It does nothing when no
        /// TransactionOutputObject is selected.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject list = listReport.SelectedItem as TransactionOutputObject;
            if (list != null)
            {
                // Pending edits are written through UpdateData before the report is built, so the
                // report is created only after the manager's data has been updated.
                if (mHr_Rotation_Assets_Manager.HasChanged())
                {
                    mHr_Rotation_Assets_Manager.UpdateData();
                }
                string report_file = GetFile(list.Pr_Key);
                // The UTC write time is taken before the dialog opens; it is the baseline for
                // deciding whether the file was changed while the dialog was up.
                DateTime modified_time = File.GetLastWriteTimeUtc(report_file);

                DevExpress.XtraReports.UI.XtraReport report = null;
                // Example: with the two-argument constructor mList_Pr_Key is null, so the report
                // gets mHr_Rotation_Assets_Manager.DataSet; with list_pr_key set, it gets that
                // string and the PERSONALROTATIONSUMMARY_KEY resource.
                if (this.mList_Pr_Key == null)
                {
                    report = new Rpt_Hr_Rotation_Assets(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.TableName, report_file, GARRERIA.Base.Resource.R_HRM_Report.PERSONALROTATIONSUMMARY, mHr_Rotation_Assets_Manager.DataSet);

                }
                else
                {
                    report = new Rpt_Hr_Rotation_Assets(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.TableName, report_file, GARRERIA.Base.Resource.R_HRM_Report.PERSONALROTATIONSUMMARY_KEY, mList_Pr_Key);

                }
                // The true argument is the only difference from the construction in
                // PrintTransaction. The copy count comes from txtNoCopy's EditValue through
                // Convert.ToInt32, which gives 0 for null and throws for text that is not a
                // number.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult result = frm.ShowDialog();

                // Any difference, earlier or later, counts as a change; an unchanged time skips
                // StoreReportFile, so an unedited layout is not saved again.
                if (DateTime.Compare(modified_time, File.GetLastWriteTimeUtc(report_file)) != 0)
                {
                    StoreReportFile(list.Pr_Key, report_file);
                }
                // The report file is deleted after every preview, whether it was stored back or
                // not.
                Functions.FileDelete(report_file);

            }


        }

        /// <summary>
        /// Follows the same selection, save and report-building steps as PreviewTransaction, but no
        /// dialog is shown and the file's write time is neither read nor compared, so nothing is
        /// passed back to StoreReportFile.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject list = listReport.SelectedItem as TransactionOutputObject;

            if (list != null)
            {
                if (mHr_Rotation_Assets_Manager.HasChanged())
                {
                    mHr_Rotation_Assets_Manager.UpdateData();
                }
                string report_file = GetFile(list.Pr_Key);


                DevExpress.XtraReports.UI.XtraReport report = null;
                if (this.mList_Pr_Key == null)
                {
                    report = new Rpt_Hr_Rotation_Assets(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.TableName, report_file, GARRERIA.Base.Resource.R_HRM_Report.PERSONALROTATIONSUMMARY, mHr_Rotation_Assets_Manager.DataSet);

                }
                else
                {
                    report = new Rpt_Hr_Rotation_Assets(GARRERIAMain, mHr_Rotation_Assets_Manager.mHr_Rotation_Assets.TableName, report_file, GARRERIA.Base.Resource.R_HRM_Report.PERSONALROTATIONSUMMARY_KEY, mList_Pr_Key);

                }
                // The output form is built with false as its third argument and closed at once,
                // without ShowDialog; any output comes from constructing it with that flag.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                // The file is deleted right after Close, so it cannot be used again later; the
                // next call to GetFile supplies the file anew.
                Functions.FileDelete(report_file);


            }

        }
        #endregion

        #region "Diposing"
        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Layout"
        /// <summary>
        /// Sizes, places and styles the controls inherited from FrmTranPrint; every size, position,
        /// flag and text is read through IntConstants and StringTable rather than given inline.
        /// </summary>
        private void Initialize()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            // BeginInit and SuspendLayout here pair with the EndInit and ResumeLayout calls at the
            // end, so the layout is recalculated once after all properties are set.
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(IntConstants.Get(747212), IntConstants.Get(747216));
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(747220), IntConstants.Get(747224));
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            // Each Use... option and each ResumeLayout argument turns its integer setting into a
            // bool, where any non-zero value means true.
            this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(747228) != 0;
            this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(747232), IntConstants.Get(747236));
            this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(747240), IntConstants.Get(747244));
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(747248));
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(747252) != 0;
            this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(747256) != 0;
            this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(747260) != 0;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(747264));
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(747268) != 0;
            this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(747272) != 0;
            this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(747276) != 0;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(747280));
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(747284) != 0;
            this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(747288) != 0;
            this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(747292) != 0;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(747296));
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(747300) != 0;
            this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(747304) != 0;
            this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(747308) != 0;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(747312));
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(747316) != 0;
            this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(747320) != 0;
            this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(747324) != 0;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(747328));
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(747332) != 0;
            this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(747336) != 0;
            this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(747340) != 0;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(747344);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(747348), IntConstants.Get(747352));
            this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(747356), IntConstants.Get(747360));
            // 
            // FrmHr_Rotation_Assets_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(747364), IntConstants.FloatResources(747368));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(747372);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(747376), IntConstants.Get(747380));
            // Name and Text are read from the same StringTable entry, so the form's name and its
            // caption always match.
            this.Name = StringTable.Get(2322075);
            this.Text = StringTable.Get(2322075);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(IntConstants.Get(747384) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(747388) != 0);
        }
        #endregion
    }

}
