/*
 * Previews or prints a position report built from a stored template file. Each action first saves
 * pending changes in the business object, then fetches the template for the selected list entry
 * through GetFile. It builds an Rpt_HrPosition_tbl over the whole data table when no key was
 * given, or over the single key otherwise, and shows the output dialog with the chosen copy count.
 * Preview also compares the template's write time before and after the dialog and passes the file
 * to StoreReportFile if it changed. Both actions delete the local template file at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;
using GARRERIA.HRMUI;

namespace GARRERIA.HRMUI.HR
{
	public class FrmHr_Position_tbl_Print : FrmTranPrint
	{
		/// <summary>
		/// Business object whose pending changes are saved before each report and whose table feeds
		/// the report when no key is set.
		/// </summary>
		private Hr_Employee_Position hr_Employee_Position;

		/// <summary>
		/// Chooses the report source: null passes the full DataTable, any other value passes this
		/// key instead. Only the three-argument constructor sets it.
		/// </summary>
		private object _pr_key;

		/// <summary>
		/// Disposed together with the form in Dispose, but only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only lays out the controls: no business object or key is set and LoadLayout is not
		/// called.
		/// </summary>
		public FrmHr_Position_tbl_Print()
		{
			Init();
		}

		/// <summary>
		/// The base gets a null object, a title from the string table and a flag that is true when
		/// the integer constant is non-zero.
		/// </summary>
		public FrmHr_Position_tbl_Print(GARRERIAMain ftsmain, Hr_Employee_Position pHr_Position)
			: base(ftsmain, (ObjectBase)null, Resources.StringTable.Get(1743979), Resources.IntConstants.Get(685900) != 0)
		{
			Init();
			LoadLayout();
			hr_Employee_Position = pHr_Position;
		}

		public FrmHr_Position_tbl_Print(GARRERIAMain ftsmain, Hr_Employee_Position pHr_Position, object pr_key)
			: base(ftsmain, (ObjectBase)null, Resources.StringTable.Get(1743979), Resources.IntConstants.Get(685904) != 0)
		{
			// Differs from the two-argument constructor only by storing the key and by reading a
			// different constant for the base flag.
			_pr_key = pr_key;
			Init();
			LoadLayout();
			hr_Employee_Position = pHr_Position;
		}

		public override void PreviewTransaction()
		{
			// When nothing is selected, or the selection is not a TransactionOutputObject, the
			// method does nothing.
			TransactionOutputObject transactionOutputObject = listReport.SelectedItem as TransactionOutputObject;
			if (transactionOutputObject != null)
			{
				// Saving first means the report reads the current data, not the last stored state.
				if (hr_Employee_Position.HasChanged())
				{
					hr_Employee_Position.UpdateData();
				}
				string templatePath = GetFile(transactionOutputObject.Pr_Key);
				// The write time is captured before the dialog opens so that template edits made
				// while previewing can be detected afterwards.
				DateTime lastWriteTimeUtc = File.GetLastWriteTimeUtc(templatePath);
				// This initial value is always replaced, because both branches below assign a new
				// report.
				XtraReport xtraReport = base.GARRERIAMain.ReportTemplate;
				if (_pr_key == null)
				{
					xtraReport = new Rpt_HrPosition_tbl(base.GARRERIAMain, hr_Employee_Position.TableName, templatePath, "hr_Employee_Position", hr_Employee_Position.DataTable);
				}
				else
				{
					xtraReport = new Rpt_HrPosition_tbl(base.GARRERIAMain, hr_Employee_Position.TableName, templatePath, "hr_Employee_Position", _pr_key);
				}
				// The copy count comes from the spin editor through Convert.ToInt32, and approval
				// is always requested.
				FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(base.GARRERIAMain, xtraReport, IsNeedApprove: true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
				frmTranPrintOutput.ShowDialog();
				// Example: with a write time of T before the dialog and T after it, Compare
				// returns 0 and nothing is stored. Any other time after the dialog makes it store
				// the file under the same key.
				if (DateTime.Compare(lastWriteTimeUtc, File.GetLastWriteTimeUtc(templatePath)) != 0)
				{
					StoreReportFile(transactionOutputObject.Pr_Key, templatePath);
				}
				// The local copy is removed whether or not it was stored back.
				Functions.FileDelete(templatePath);
			}
		}

		public override void PrintTransaction()
		{
			TransactionOutputObject transactionOutputObject = listReport.SelectedItem as TransactionOutputObject;
			if (transactionOutputObject != null)
			{
				// As in preview, changes are saved before the report reads the data.
				if (hr_Employee_Position.HasChanged())
				{
					hr_Employee_Position.UpdateData();
				}
				string templatePath = GetFile(transactionOutputObject.Pr_Key);
				XtraReport xtraReport = base.GARRERIAMain.ReportTemplate;
				if (_pr_key == null)
				{
					xtraReport = new Rpt_HrPosition_tbl(base.GARRERIAMain, hr_Employee_Position.TableName, templatePath, "hr_Employee_Position", hr_Employee_Position.DataTable);
				}
				else
				{
					xtraReport = new Rpt_HrPosition_tbl(base.GARRERIAMain, hr_Employee_Position.TableName, templatePath, "hr_Employee_Position", _pr_key);
				}
				// The output form is shown modally and closed afterwards; unlike preview, no edited
				// template is stored back.
				FrmTranPrintOutput frmTranPrintOutput = new FrmTranPrintOutput(base.GARRERIAMain, xtraReport, IsNeedApprove: true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
				frmTranPrintOutput.ShowDialog();
				((Form)frmTranPrintOutput).Close();
				// The template is deleted only after the output form has been closed.
				Functions.FileDelete(templatePath);
			}
		}

		/// <summary>
		/// Releases the designer container first, then lets the base form dispose its own controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				((IDisposable)components).Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies this form's layout on top of the inherited controls: it sets sizes and
		/// positions, gives every command button the same colours and font, and sets the group box
		/// skin.
		/// </summary>
		private void Init()
		{
			((System.ComponentModel.ISupportInitialize)groupCommand).BeginInit();
			((Control)groupCommand).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
			// Layout is suspended until every property is set, so the form does not recalculate
			// its layout after each change.
			SuspendLayout();
			((Control)listReport).Size = new Size(323, 133);
			((Control)txtNoCopy).Location = new Point(209, 184);
			((XtraScrollableControl)groupCommand).Appearance.BackColor = SystemColors.Control;
			((XtraScrollableControl)groupCommand).Appearance.Options.UseBackColor = true;
			((Control)groupCommand).Location = new Point(459, 186);
			((Control)groupCommand).Size = new Size(100, 14);
			((BaseStyleControl)cmdPrint).Appearance.BackColor = Color.FloralWhite;
			((BaseStyleControl)cmdPrint).Appearance.BackColor2 = Color.OldLace;
			((BaseStyleControl)cmdPrint).Appearance.Font = new Font("Arial", 8.25f);
			((BaseStyleControl)cmdPrint).Appearance.ForeColor = Color.Black;
			((BaseStyleControl)cmdPrint).Appearance.Options.UseBackColor = true;
			((BaseStyleControl)cmdPrint).Appearance.Options.UseFont = true;
			((BaseStyleControl)cmdPrint).Appearance.Options.UseForeColor = true;
			((BaseStyleControl)cmdPreview).Appearance.BackColor = Color.FloralWhite;
			((BaseStyleControl)cmdPreview).Appearance.BackColor2 = Color.OldLace;
			((BaseStyleControl)cmdPreview).Appearance.Font = new Font("Arial", 8.25f);
			((BaseStyleControl)cmdPreview).Appearance.ForeColor = Color.Black;
			((BaseStyleControl)cmdPreview).Appearance.Options.UseBackColor = true;
			((BaseStyleControl)cmdPreview).Appearance.Options.UseFont = true;
			((BaseStyleControl)cmdPreview).Appearance.Options.UseForeColor = true;
			((BaseStyleControl)cmdCopy).Appearance.BackColor = Color.FloralWhite;
			((BaseStyleControl)cmdCopy).Appearance.BackColor2 = Color.OldLace;
			((BaseStyleControl)cmdCopy).Appearance.Font = new Font("Arial", 8.25f);
			((BaseStyleControl)cmdCopy).Appearance.ForeColor = Color.Black;
			((BaseStyleControl)cmdCopy).Appearance.Options.UseBackColor = true;
			((BaseStyleControl)cmdCopy).Appearance.Options.UseFont = true;
			((BaseStyleControl)cmdCopy).Appearance.Options.UseForeColor = true;
			((BaseStyleControl)cmdDelete).Appearance.BackColor = Color.FloralWhite;
			((BaseStyleControl)cmdDelete).Appearance.BackColor2 = Color.OldLace;
			((BaseStyleControl)cmdDelete).Appearance.Font = new Font("Arial", 8.25f);
			((BaseStyleControl)cmdDelete).Appearance.ForeColor = Color.Black;
			((BaseStyleControl)cmdDelete).Appearance.Options.UseBackColor = true;
			((BaseStyleControl)cmdDelete).Appearance.Options.UseFont = true;
			((BaseStyleControl)cmdDelete).Appearance.Options.UseForeColor = true;
			((BaseStyleControl)cmdImport).Appearance.BackColor = Color.FloralWhite;
			((BaseStyleControl)cmdImport).Appearance.BackColor2 = Color.OldLace;
			((BaseStyleControl)cmdImport).Appearance.Font = new Font("Arial", 8.25f);
			((BaseStyleControl)cmdImport).Appearance.ForeColor = Color.Black;
			((BaseStyleControl)cmdImport).Appearance.Options.UseBackColor = true;
			((BaseStyleControl)cmdImport).Appearance.Options.UseFont = true;
			((BaseStyleControl)cmdImport).Appearance.Options.UseForeColor = true;
			((BaseStyleControl)cmdExport).Appearance.BackColor = Color.FloralWhite;
			((BaseStyleControl)cmdExport).Appearance.BackColor2 = Color.OldLace;
			((BaseStyleControl)cmdExport).Appearance.Font = new Font("Arial", 8.25f);
			((BaseStyleControl)cmdExport).Appearance.ForeColor = Color.Black;
			((BaseStyleControl)cmdExport).Appearance.Options.UseBackColor = true;
			((BaseStyleControl)cmdExport).Appearance.Options.UseFont = true;
			((BaseStyleControl)cmdExport).Appearance.Options.UseForeColor = true;
			((Control)groupBox).Location = new Point(112, 97);
			((UserLookAndFeel)((XtraScrollableControl)groupBox).LookAndFeel).SkinName = "Office 2010 Blue";
			((Control)groupBox).Size = new Size(430, 191);
			((ContainerControl)this).AutoScaleDimensions = new SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Form)this).ClientSize = new Size(549, 285);
			// Name and caption are both set to the class name.
			base.Name = "FrmHr_Position_tbl_Print";
			this.Text = "FrmHr_Position_tbl_Print";
			((System.ComponentModel.ISupportInitialize)groupCommand).EndInit();
			((Control)groupCommand).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
			// Passing false resumes layout without forcing an immediate layout pass.
			ResumeLayout(false);
		}
	}
}
