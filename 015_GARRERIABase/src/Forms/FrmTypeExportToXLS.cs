using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Asks how a grid is exported to Excel: the file format (ExportType, "XLSX" or "XLS") and
	/// whether the cells are written as they are shown (Is_cellasDisplayText).
	/// </summary>
	public class FrmTypeExportToXLS : GARRERIAForm
	{
		private CheckBox chkDisplayText;
		private RadioButton optXlsx;
		private RadioButton optXls;
		private Button btnOk;
		private Button btnCancel;

		public FrmTypeExportToXLS()
		{
			InitializeComponent();
		}

		public FrmTypeExportToXLS(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			InitializeComponent();
		}

		public bool Is_cellasDisplayText
		{
			get { return chkDisplayText.Checked; }
		}

		public string ExportType
		{
			get { return optXls.Checked ? "XLS" : "XLSX"; }
		}

		private void InitializeComponent()
		{
			this.chkDisplayText = new CheckBox { Text = "Cell as display text", Checked = true, Left = 12, Top = 12, Width = 260 };
			this.optXlsx = new RadioButton { Text = "Excel (*.xlsx)", Checked = true, Left = 12, Top = 40, Width = 260 };
			this.optXls = new RadioButton { Text = "Excel 97-2003 (*.xls)", Left = 12, Top = 64, Width = 260 };
			this.btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 116, Top = 96, Width = 75 };
			this.btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 197, Top = 96, Width = 75 };
			this.Controls.AddRange(new Control[] { this.chkDisplayText, this.optXlsx, this.optXls, this.btnOk, this.btnCancel });
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 131);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FrmTypeExportToXLS";
			this.Text = "Excel";
		}
	}
}
