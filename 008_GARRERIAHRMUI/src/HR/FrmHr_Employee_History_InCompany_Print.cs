/*
 * Prints or previews a report of an employee's in-company history, from the history object passed
 * in at construction. Both the preview and print paths work the same way. They save pending
 * changes, fetch the report file for the item selected in the list, and build an
 * `Rpt_HrHistory_InCompany`. That report is built from the object's whole `DataTable` when no key
 * was given, or from the single stored key otherwise. The copy count comes from `txtNoCopy`, and
 * the fetched file is deleted afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.HR
{
	public class FrmHr_Employee_History_InCompany_Print : FrmTranPrint
	{
		private Hr_Employee_History_InCompany _Hr_Employee_History_InCompany;
		/// <summary>
		/// Stays null unless the three-argument constructor sets it, and null selects the
		/// whole-table report variant.
		/// </summary>
		private string _Pr_key = null;
		private System.ComponentModel.IContainer components;

        public FrmHr_Employee_History_InCompany_Print()
		{
			InitializeComponent();
		}
        /// <summary>
        /// This overload passes the update permission to the base form, while the three-argument
        /// overload passes the print permission.
        /// </summary>
        public FrmHr_Employee_History_InCompany_Print(GARRERIAMain ftsmain, Hr_Employee_History_InCompany _Hr_Employee_History_InCompany)
			: base(ftsmain, null, FrmLabel.FrmCode.Hr_Employee_History_InCompany_Print, Const.CanUpdate(Const.CrrentApp.ApplicationEN))
		{
			InitializeComponent();
			LoadLayout();
			this._Hr_Employee_History_InCompany = _Hr_Employee_History_InCompany;
		}
        public FrmHr_Employee_History_InCompany_Print(GARRERIAMain ftsmain, Hr_Employee_History_InCompany _Hr_Employee_History_InCompany, string _Pr_key)
			: base(ftsmain, null, FrmLabel.FrmCode.Hr_Employee_History_InCompany_Print, Const.CanPrint(Const.CrrentApp.ApplicationEN))
		{
			this._Pr_key = _Pr_key;
			InitializeComponent();
			LoadLayout();
			this._Hr_Employee_History_InCompany = _Hr_Employee_History_InCompany;
		}

		override public void PreviewTransaction()
		{
			TransactionOutputObject item = listReport.SelectedItem as TransactionOutputObject;
			if (item != null) {
				// Saving first means the report reads the data as currently edited rather than the
				// last stored state.
				if (_Hr_Employee_History_InCompany.HasChanged()) {
					_Hr_Employee_History_InCompany.UpdateData();
				}

				string outFile = GetFile(item.Pr_Key);
				// Captured before the dialog opens so that any rewrite of the file during preview
				// can be detected afterwards.
				DateTime reportFileTimestamp = System.IO.File.GetLastWriteTimeUtc(outFile);

				XtraReport reportHeader = GARRERIAMain.ReportTemplate;
				if(_Pr_key == null)
					reportHeader = new Rpt_HrHistory_InCompany(GARRERIAMain, _Hr_Employee_History_InCompany.TableName, outFile, IntConstants.Get(555888), _Hr_Employee_History_InCompany.DataTable);
				else
					reportHeader = new Rpt_HrHistory_InCompany(GARRERIAMain, _Hr_Employee_History_InCompany.TableName, outFile, IntConstants.Get(555892), this._Pr_key );
				FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(GARRERIAMain, reportHeader, Const.CanUpdate(Const.CrrentApp.ApplicationEN), Convert.ToInt32(txtNoCopy.UpDown.EditValue));
				DialogResult result = frmTranPrintOutput.ShowDialog();

				// The file is stored back only when its UTC write time differs from the one taken
				// before the dialog, so an untouched file is not stored again.
				if (DateTime.Compare(reportFileTimestamp, System.IO.File.GetLastWriteTimeUtc(outFile)) != 0) {
					StoreReportFile(item.Pr_Key, outFile);
				}

				// Runs whether or not the file was stored, so the fetched file never outlives the
				// call.
				Functions.FileDelete(outFile);
			}
		}

		override public void PrintTransaction()
		{
			TransactionOutputObject item = listReport.SelectedItem as TransactionOutputObject;
			if (item != null) {
				if (_Hr_Employee_History_InCompany.HasChanged()) {
					_Hr_Employee_History_InCompany.UpdateData();
				}

				string outFile = GetFile(item.Pr_Key);

				XtraReport reportHeader = GARRERIAMain.ReportTemplate;
				if(_Pr_key == null)
					reportHeader = new Rpt_HrHistory_InCompany(GARRERIAMain, _Hr_Employee_History_InCompany.TableName, outFile, IntConstants.Get(555900), _Hr_Employee_History_InCompany.DataTable);
				else
					reportHeader = new Rpt_HrHistory_InCompany(GARRERIAMain, _Hr_Employee_History_InCompany.TableName, outFile, IntConstants.Get(555904), this._Pr_key);
				// The output form is constructed and closed at once without being shown. Unlike
				// preview, no timestamp check or `StoreReportFile` call follows.
				new FrmTranPrintOutput(GARRERIAMain, reportHeader, Const.CanUpdate(Const.CrrentApp.ApplicationEN), Convert.ToInt32(txtNoCopy.UpDown.EditValue)).Close();

				Functions.FileDelete(outFile);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
			this.groupCommand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.SuspendLayout();
			this.listReport.Size = new System.Drawing.Size(IntConstants.Get(555912), IntConstants.Get(555916));
			this.txtNoCopy.Location = new System.Drawing.Point(IntConstants.Get(555920), IntConstants.Get(555924));
			this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupCommand.Appearance.Options.UseBackColor = IntConstants.Get(555928) != 0;
			this.groupCommand.Location = new System.Drawing.Point(IntConstants.Get(555932), IntConstants.Get(555936));
			this.groupCommand.Size = new System.Drawing.Size(IntConstants.Get(555940), IntConstants.Get(555944));
			this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(555948));
			this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdPrint.Appearance.Options.UseBackColor = IntConstants.Get(555952) != 0;
			this.cmdPrint.Appearance.Options.UseFont = IntConstants.Get(555956) != 0;
			this.cmdPrint.Appearance.Options.UseForeColor = IntConstants.Get(555960) != 0;
			this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdPreview.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(555964));
			this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdPreview.Appearance.Options.UseBackColor = IntConstants.Get(555968) != 0;
			this.cmdPreview.Appearance.Options.UseFont = IntConstants.Get(555972) != 0;
			this.cmdPreview.Appearance.Options.UseForeColor = IntConstants.Get(555976) != 0;
			this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdCopy.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(555980));
			this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdCopy.Appearance.Options.UseBackColor = IntConstants.Get(555984) != 0;
			this.cmdCopy.Appearance.Options.UseFont = IntConstants.Get(555988) != 0;
			this.cmdCopy.Appearance.Options.UseForeColor = IntConstants.Get(555992) != 0;
			this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdDelete.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(555996));
			this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdDelete.Appearance.Options.UseBackColor = IntConstants.Get(556000) != 0;
			this.cmdDelete.Appearance.Options.UseFont = IntConstants.Get(556004) != 0;
			this.cmdDelete.Appearance.Options.UseForeColor = IntConstants.Get(556008) != 0;
			this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdImport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(556012));
			this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdImport.Appearance.Options.UseBackColor = IntConstants.Get(556016) != 0;
			this.cmdImport.Appearance.Options.UseFont = IntConstants.Get(556020) != 0;
			this.cmdImport.Appearance.Options.UseForeColor = IntConstants.Get(556024) != 0;
			this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
			this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
			this.cmdExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(556028));
			this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
			this.cmdExport.Appearance.Options.UseBackColor = IntConstants.Get(556032) != 0;
			this.cmdExport.Appearance.Options.UseFont = IntConstants.Get(556036) != 0;
			this.cmdExport.Appearance.Options.UseForeColor = IntConstants.Get(556040) != 0;
			this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(556044), IntConstants.Get(556048));
			this.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
			this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(556052), IntConstants.Get(556056));
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(556060), IntConstants.FloatResources(556064));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(556068);
			this.ClientSize = new System.Drawing.Size(IntConstants.Get(556072), IntConstants.Get(556076));
			this.Name = StringTable.Get(1640235);
			this.Text = StringTable.Get(1640235);
			((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
			this.groupCommand.ResumeLayout(IntConstants.Get(556080) != 0);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.ResumeLayout(IntConstants.Get(556084) != 0);
		}
	}
}
