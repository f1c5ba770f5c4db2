/*
 * Previews or prints an emergency-contact report from the template chosen in the report list. Both
 * paths save any pending changes to the contact record, then fetch the template to a local file
 * and build the report from the record's table name, data table and the stored key. Preview shows
 * the output dialog and, if the file was rewritten meanwhile, stores it back. Both paths delete
 * the local file afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using System.IO;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
namespace GARRERIA.HRMUI.HR
{
	public class FrmHr_Contact_Family_Print : FrmTranPrint
	{
		/// <summary>
		/// Supplies the table name and data for each report, and is saved first when it has unsaved
		/// changes.
		/// </summary>
		private Hr_Employee_Emergency_Contact objHr_Emergency_Contact;
		/// <summary>
		/// Passed to the report as is, and stays null when the two-argument constructor is used.
		/// </summary>
		private object objPr_key;
		private IContainer components;

		public FrmHr_Contact_Family_Print()
		{
			InitializeComponent();
		}

		public FrmHr_Contact_Family_Print(GARRERIAMain ftsmain, Hr_Employee_Emergency_Contact pHr_Emergency_Contact)
			: base(ftsmain, null, "HRM6", ftsmain.AppVersion.oInterface.TestStatus != 0)
		{
			InitializeComponent();
			base.LoadLayout();
			this.objHr_Emergency_Contact = pHr_Emergency_Contact;
		}
		public FrmHr_Contact_Family_Print(GARRERIAMain ftsmain, Hr_Employee_Emergency_Contact pHr_Emergency_Contact, object pr_key)
			: base(ftsmain, null, "HRM6", ftsmain.AppVersion.oInterface.TestStatus != 0)
		{
			objPr_key = pr_key;

			InitializeComponent();
			base.LoadLayout(); 
			this.objHr_Emergency_Contact = pHr_Emergency_Contact;
		
		}


		public override void PreviewTransaction()
		{
			TransactionOutputObject output = listReport.SelectedItem as TransactionOutputObject;
			if (output != null)
			{

				// Saving first makes the report read the current data rather than the last stored
				// state.
				if (this.objHr_Emergency_Contact.HasChanged())
				{
					this.objHr_Emergency_Contact.UpdateData();
				}

				String file = base.GetFile(output.Pr_Key);
				// The timestamp is taken before the dialog opens, so an edit to the template
				// during preview can be detected afterwards.
				DateTime date = File.GetLastWriteTimeUtc(file);
				XtraReport report = GARRERIAMain.ReportTemplate;
				report = new Rpt_Hr_Emergency_Contact(this.GARRERIAMain, this.objHr_Emergency_Contact.TableName, file, objPr_key, this.objHr_Emergency_Contact.DataTable);
				// Copies come from the spinner, and a null value converts to 0.
				FrmTranPrintOutput Fpt = new FrmTranPrintOutput(base.GARRERIAMain, report, this.GARRERIAMain.AppVersion.oInterface.ssp == 1, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
				DialogResult result = Fpt.ShowDialog();

				// Any change in write time, earlier or later, counts as an edit and is stored
				// under the same template key.
				if (DateTime.Compare(date, File.GetLastWriteTimeUtc(file)) != 0)
				{
					this.StoreReportFile(output.Pr_Key, file);
				}
				// Runs whether or not the template was stored back.
				Functions.FileDelete(file);
			}


		}
		public override void PrintTransaction()
		{
			TransactionOutputObject output = listReport.SelectedItem as TransactionOutputObject;
			if (output != null)
			{

				if (this.objHr_Emergency_Contact.HasChanged())
				{
					this.objHr_Emergency_Contact.UpdateData();
				}

				String file = base.GetFile(output.Pr_Key);
				XtraReport report = GARRERIAMain.ReportTemplate;
				report = new Rpt_Hr_Emergency_Contact(this.GARRERIAMain, this.objHr_Emergency_Contact.TableName, file, objPr_key, this.objHr_Emergency_Contact.DataTable);
				FrmTranPrintOutput Fpt = new FrmTranPrintOutput(base.GARRERIAMain, report, this.GARRERIAMain.AppVersion.oInterface.ssp == 1, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
				// The output form is closed without being shown, and no timestamp is compared, so
				// template edits are never stored back here.
				Fpt.Close();

				Functions.FileDelete(file);
			}


		}


		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((ISupportInitialize)(this.groupCommand)).BeginInit();
			this.groupCommand.SuspendLayout();
			((ISupportInitialize)(this.groupBox)).BeginInit();
			base.SuspendLayout();
			// 
			// listReport
			// 
			this.listReport.Size = new Size(0xfe, 0xe1);
			// 
			// txtNoCopy
			// 
			this.txtNoCopy.Location = new Point(13, 0xdc);
			// 
			// groupCommand
			// 
			this.groupCommand.Appearance.BackColor = SystemColors.Control;
			this.groupCommand.Appearance.Options.UseBackColor = true;
			this.groupCommand.Location = new Point(8, 11);
			this.groupCommand.Size = new Size(0xd3, 0xe5);
			// 
			// cmdPrint
			// 
			this.cmdPrint.Appearance.BackColor = Color.FloralWhite;
			this.cmdPrint.Appearance.BackColor2 = Color.OldLace;
			this.cmdPrint.Appearance.Font = new Font("Tahoma", 8.25f);
			this.cmdPrint.Appearance.ForeColor = Color.Black;
			this.cmdPrint.Appearance.Options.UseBackColor = true;
			this.cmdPrint.Appearance.Options.UseFont = true;
			this.cmdPrint.Appearance.Options.UseForeColor = true;
			// 
			// cmdPreview
			// 
			this.cmdPreview.Appearance.BackColor = Color.FloralWhite;
			this.cmdPreview.Appearance.BackColor2 = Color.OldLace;
			this.cmdPreview.Appearance.Font = new Font("Tahoma", 8.25f);
			this.cmdPreview.Appearance.ForeColor = Color.Black;
			this.cmdPreview.Appearance.Options.UseBackColor = true;
			this.cmdPreview.Appearance.Options.UseFont = true;
			this.cmdPreview.Appearance.Options.UseForeColor = true;
			// 
			// cmdCopy
			// 
			this.cmdCopy.Appearance.BackColor = Color.FloralWhite;
			this.cmdCopy.Appearance.BackColor2 = Color.OldLace;
			this.cmdCopy.Appearance.Font = new Font("Tahoma", 8.25f);
			this.cmdCopy.Appearance.ForeColor = Color.Black;
			this.cmdCopy.Appearance.Options.UseBackColor = true;
			this.cmdCopy.Appearance.Options.UseFont = true;
			this.cmdCopy.Appearance.Options.UseForeColor = true;
			// 
			// cmdDelete
			// 
			this.cmdDelete.Appearance.BackColor = Color.FloralWhite;
			this.cmdDelete.Appearance.BackColor2 = Color.OldLace;
			this.cmdDelete.Appearance.Font = new Font("Tahoma", 8.25f);
			this.cmdDelete.Appearance.ForeColor = Color.Black;
			this.cmdDelete.Appearance.Options.UseBackColor = true;
			this.cmdDelete.Appearance.Options.UseFont = true;
			this.cmdDelete.Appearance.Options.UseForeColor = true;
			// 
			// cmdImport
			// 
			this.cmdImport.Appearance.BackColor = Color.FloralWhite;
			this.cmdImport.Appearance.BackColor2 = Color.OldLace;
			this.cmdImport.Appearance.Font = new Font("Tahoma", 8.25f);
			this.cmdImport.Appearance.ForeColor = Color.Black;
			this.cmdImport.Appearance.Options.UseBackColor = true;
			this.cmdImport.Appearance.Options.UseFont = true;
			this.cmdImport.Appearance.Options.UseForeColor = true;
			// 
			// cmdExport
			// 
			this.cmdExport.Appearance.BackColor = Color.FloralWhite;
			this.cmdExport.Appearance.BackColor2 = Color.OldLace;
			this.cmdExport.Appearance.Font = new Font("Tahoma", 8.25f);
			this.cmdExport.Appearance.ForeColor = Color.Black;
			this.cmdExport.Appearance.Options.UseBackColor = true;
			this.cmdExport.Appearance.Options.UseFont = true;
			this.cmdExport.Appearance.Options.UseForeColor = true;
			// 
			// groupBox
			// 
			this.groupBox.Location = new Point(0xe8, 11);
			this.groupBox.LookAndFeel.SkinName = "%Blue%";
			this.groupBox.Size = new Size(0xd3, 0xe5);

			// 
			// FrmHr_Contact_Family_Print
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(0x146, 250);
			this.Name = "hr/FrmHr_Contact_Family_Print";
			this.Text = "hr/FrmHr_Contact_Family_Print";
			((ISupportInitialize)(this.groupCommand)).EndInit();
			this.groupCommand.ResumeLayout(false);
			((ISupportInitialize)(this.groupBox)).EndInit();
			base.ResumeLayout(false);

		}
		#endregion

	}
}
