using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Print dialog of a transaction: lists the templates stored for TranId in SYS_TRAN_OUTPUT;
	/// Preview and Print run the derived form's report on the chosen template; Copy, Delete,
	/// Import and Export manage the templates.
	/// </summary>
	public class FrmTranPrint : GARRERIAForm
	{
		/// <summary>Transaction ids of print dialogs that have no transaction of their own.</summary>
		public static class PrintId
		{
			public const string IDAPPRAISAL = "IDAPPRAISAL";
		}

		/// <summary>One print template of a transaction (a row of SYS_TRAN_OUTPUT), shown by its name.</summary>
		public class TransactionOutputObject
		{
			private readonly decimal _prKey;
			private readonly string _outputName;
			private readonly short _isCopy;

			public TransactionOutputObject(decimal pr_key, string output_name, short is_copy)
			{
				_prKey = pr_key;
				_outputName = output_name;
				_isCopy = is_copy;
			}

			public decimal Pr_Key
			{
				get { return _prKey; }
			}

			public string Output_Name
			{
				get { return _outputName; }
			}

			/// <summary>1 for a copy the user made (it may be deleted), 0 for a shipped template.</summary>
			public short Is_Copy
			{
				get { return _isCopy; }
			}

			public override string ToString()
			{
				return _outputName;
			}
		}

		protected GARRERIAGroupBox groupBox;
		protected GARRERIAShadowPanel groupCommand;
		protected ListBox listReport;
		protected GARRERIAUpDownCom txtNoCopy;
		protected GARRERIAButton cmdPreview;
		protected GARRERIAButton cmdPrint;
		protected GARRERIAButton cmdCopy;
		protected GARRERIAButton cmdDelete;
		protected GARRERIAButton cmdImport;
		protected GARRERIAButton cmdExport;

		private ObjectBase _dataObject;
		private ManagerBase _managerBase;
		private string _tranId = string.Empty;
		private bool _allowEditPermit;

		public FrmTranPrint()
		{
			InitializeComponent();
		}

		public FrmTranPrint(GARRERIAMain ftsmain, ObjectBase obj, string tranid, bool IsAlolowEditPermit)
			: base(ftsmain)
		{
			_dataObject = obj;
			_tranId = tranid;
			_allowEditPermit = IsAlolowEditPermit;
			InitializeComponent();
			LoadOutputList();
		}

		public FrmTranPrint(GARRERIAMain ftsmain, ManagerBase manager)
			: base(ftsmain)
		{
			_managerBase = manager;
			_tranId = manager.TranId;
			_allowEditPermit = true;
			InitializeComponent();
			LoadOutputList();
		}

		public string TranId
		{
			get { return _tranId; }
			set { _tranId = value; LoadOutputList(); }
		}

		public ManagerBase ManagerBase
		{
			get { return _managerBase; }
			set { _managerBase = value; }
		}

		public ObjectBase DataObject
		{
			get { return _dataObject; }
		}

		public virtual void PreviewTransaction()
		{
		}

		public virtual void PrintTransaction()
		{
		}

		/// <summary>Shows (preview) or prints the report copies times.</summary>
		public static void PrintOutput(GARRERIAMain ftsmain, XtraReport report, bool preview, int copies)
		{
			using (FrmTranPrintOutput output = new FrmTranPrintOutput(ftsmain, report, preview, copies))
			{
				if (preview)
				{
					output.ShowDialog();
				}
			}
		}

		#region Templates

		/// <summary>Fills listReport with the active templates of TranId and selects the first.</summary>
		protected void LoadOutputList()
		{
			if (this.GARRERIAMain == null)
			{
				return;
			}
			listReport.Items.Clear();
			string sql = "SELECT PR_KEY, OUTPUT_NAME, IS_COPY FROM SYS_TRAN_OUTPUT WHERE TRAN_ID = " + this.GARRERIAMain.BuildParameterName("TRAN_ID") + " AND ACTIVE = 1 ORDER BY PR_KEY";
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, _tranId);
			DataTable table = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "SYS_TRAN_OUTPUT");
			foreach (DataRow row in table.Rows)
			{
				listReport.Items.Add(new TransactionOutputObject(Convert.ToDecimal(row["PR_KEY"]), row["OUTPUT_NAME"].ToString(), Convert.ToInt16(row["IS_COPY"])));
			}
			if (listReport.Items.Count > 0)
			{
				listReport.SelectedIndex = 0;
			}
		}

		private byte[] ReadTemplate(decimal pr_key)
		{
			return ReadTemplate(this.GARRERIAMain, pr_key);
		}

		private static byte[] ReadTemplate(GARRERIAMain ftsmain, decimal pr_key)
		{
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT REPORT_FILE_DATA FROM SYS_TRAN_OUTPUT WHERE PR_KEY = " + ftsmain.BuildParameterName("PR_KEY"));
			ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Decimal, pr_key);
			object data = ftsmain.DbMain.ExecuteScalar(cmd);
			return data == null || data == DBNull.Value ? null : (byte[])data;
		}

		/// <summary>Writes the stored template to a new temporary .repx file; empty when none is stored.</summary>
		public string GetFile(decimal pr_key)
		{
			return GetFile(this.GARRERIAMain, pr_key);
		}

		/// <summary>GetFile(pr_key) for callers outside the form (the template of a SYS_TRAN_OUTPUT row).</summary>
		public static string GetFile(GARRERIAMain ftsmain, decimal pr_key)
		{
			byte[] data = ReadTemplate(ftsmain, pr_key);
			if (data == null)
			{
				return string.Empty;
			}
			string path = Functions.GetTempFilePathWithExtension(".repx");
			File.WriteAllBytes(path, data);
			return path;
		}

		/// <summary>Writes the stored template to filename.</summary>
		public void GetFile(decimal pr_key, string filename)
		{
			byte[] data = ReadTemplate(pr_key);
			if (data != null)
			{
				File.WriteAllBytes(filename, data);
			}
		}

		/// <summary>Stores the (edited) template file back into its row.</summary>
		public void StoreReportFile(decimal pr_key, string filename)
		{
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("UPDATE SYS_TRAN_OUTPUT SET REPORT_FILE_DATA = " + this.GARRERIAMain.BuildParameterName("REPORT_FILE_DATA")
				+ " WHERE PR_KEY = " + this.GARRERIAMain.BuildParameterName("PR_KEY"));
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_FILE_DATA", DbType.Binary, File.ReadAllBytes(filename));
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Decimal, pr_key);
			this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
		}

		private void InsertTemplate(string name, byte[] data, string filename)
		{
			DbCommand keyCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT MAX(PR_KEY) FROM SYS_TRAN_OUTPUT");
			object max = this.GARRERIAMain.DbMain.ExecuteScalar(keyCmd);
			decimal pr_key = (max == null || max == DBNull.Value ? 0 : Convert.ToDecimal(max)) + 1;
			string[] fields = { "PR_KEY", "TRAN_ID", "OUTPUT_NAME", "REPORT_FILE_DATA", "IS_COPY", "ACTIVE", "REPORT_FILE_NAME" };
			string sql = "INSERT INTO SYS_TRAN_OUTPUT(" + string.Join(",", fields) + ") VALUES(";
			for (int i = 0; i < fields.Length; i++)
			{
				sql += (i > 0 ? "," : string.Empty) + this.GARRERIAMain.BuildParameterName(fields[i]);
			}
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql + ")");
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Decimal, pr_key);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, _tranId);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "OUTPUT_NAME", DbType.String, name);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_FILE_DATA", DbType.Binary, data);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "IS_COPY", DbType.Int16, (short)1);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "ACTIVE", DbType.Int16, (short)1);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_FILE_NAME", DbType.String, filename);
			this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
		}

		private void CopyTemplate()
		{
			TransactionOutputObject item = listReport.SelectedItem as TransactionOutputObject;
			if (item == null)
			{
				return;
			}
			InsertTemplate(item.Output_Name + " (copy)", ReadTemplate(item.Pr_Key), item.Output_Name + ".repx");
			LoadOutputList();
		}

		private void DeleteTemplate()
		{
			TransactionOutputObject item = listReport.SelectedItem as TransactionOutputObject;
			if (item == null || item.Is_Copy == 0)
			{
				return;
			}
			if (GARRERIAMessageBox.ShowYesNoMessage(item.Output_Name) != DialogResult.Yes)
			{
				return;
			}
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("DELETE FROM SYS_TRAN_OUTPUT WHERE PR_KEY = " + this.GARRERIAMain.BuildParameterName("PR_KEY"));
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Decimal, item.Pr_Key);
			this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
			LoadOutputList();
		}

		private void ImportTemplate()
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Report template (*.repx)|*.repx";
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				InsertTemplate(Path.GetFileNameWithoutExtension(dlg.FileName), File.ReadAllBytes(dlg.FileName), Path.GetFileName(dlg.FileName));
			}
			LoadOutputList();
		}

		private void ExportTemplate()
		{
			TransactionOutputObject item = listReport.SelectedItem as TransactionOutputObject;
			if (item == null)
			{
				return;
			}
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "Report template (*.repx)|*.repx";
				dlg.FileName = item.Output_Name + ".repx";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					GetFile(item.Pr_Key, dlg.FileName);
				}
			}
		}

		public string ShowSaveFileDialog(string filter, string title, string fileName, string initialDirectory)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = filter;
				dlg.Title = title;
				dlg.FileName = fileName;
				if (!string.IsNullOrEmpty(initialDirectory))
				{
					dlg.InitialDirectory = initialDirectory;
				}
				return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : string.Empty;
			}
		}

		#endregion

		private void Command_Click(object sender, EventArgs e)
		{
			try
			{
				if (sender == cmdPreview)
				{
					PreviewTransaction();
				}
				else if (sender == cmdPrint)
				{
					PrintTransaction();
				}
				else if (sender == cmdCopy)
				{
					CopyTemplate();
				}
				else if (sender == cmdDelete)
				{
					DeleteTemplate();
				}
				else if (sender == cmdImport)
				{
					ImportTemplate();
				}
				else if (sender == cmdExport)
				{
					ExportTemplate();
				}
			}
			catch (GARRERIAException ex)
			{
				OnError(ex);
			}
			catch (Exception ex)
			{
				OnError(new GARRERIAException(ex));
			}
		}

		private void listReport_DoubleClick(object sender, EventArgs e)
		{
			Command_Click(cmdPreview, e);
		}

		private GARRERIAButton NewButton(string name, string text, int top)
		{
			GARRERIAButton button = new GARRERIAButton();
			button.Name = name;
			button.Text = text;
			button.Location = new Point(8, top);
			button.Size = new Size(100, 26);
			button.Click += new EventHandler(this.Command_Click);
			this.groupCommand.Controls.Add(button);
			return button;
		}

		private void InitializeComponent()
		{
			this.groupBox = new GARRERIAGroupBox();
			this.groupCommand = new GARRERIAShadowPanel();
			this.listReport = new ListBox();
			this.txtNoCopy = new GARRERIAUpDownCom();
			((ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((ISupportInitialize)(this.groupCommand)).BeginInit();
			this.groupCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// listReport
			// 
			this.listReport.Dock = DockStyle.Fill;
			this.listReport.Name = "listReport";
			this.listReport.DoubleClick += new EventHandler(this.listReport_DoubleClick);
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.listReport);
			this.groupBox.Dock = DockStyle.Fill;
			this.groupBox.Name = "groupBox";
			// 
			// groupCommand
			// 
			this.groupCommand.Dock = DockStyle.Right;
			this.groupCommand.Width = 116;
			this.groupCommand.Name = "groupCommand";
			this.cmdPreview = NewButton("cmdPreview", "Preview", 8);
			this.cmdPrint = NewButton("cmdPrint", "Print", 38);
			this.cmdCopy = NewButton("cmdCopy", "Copy", 76);
			this.cmdDelete = NewButton("cmdDelete", "Delete", 106);
			this.cmdImport = NewButton("cmdImport", "Import", 136);
			this.cmdExport = NewButton("cmdExport", "Export", 166);
			this.txtNoCopy.Location = new Point(8, 204);
			this.txtNoCopy.Name = "txtNoCopy";
			this.txtNoCopy.Size = new Size(100, 20);
			this.txtNoCopy.UpDown.EditValue = 1;
			this.groupCommand.Controls.Add(this.txtNoCopy);
			// 
			// FrmTranPrint
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(420, 240);
			this.Controls.Add(this.groupBox);
			this.Controls.Add(this.groupCommand);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.Name = "FrmTranPrint";
			((ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			((ISupportInitialize)(this.groupCommand)).EndInit();
			this.groupCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Output of a transaction report: ShowDialog shows it in a preview window; closed (or disposed)
	/// without being shown, it prints copies times. Callers pass either value of the flag on
	/// either path, so the path, not the flag, decides.
	/// </summary>
	public class FrmTranPrintOutput : Form
	{
		private readonly XtraReport _report;
		private readonly int _copies;
		private bool _done;

		public FrmTranPrintOutput(GARRERIAMain ftsmain, XtraReport report, bool CheckPreview, int copies)
		{
			_report = report;
			_copies = copies;
			this.Text = report.DisplayName;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.WindowState = FormWindowState.Maximized;
			report.CreateDocument();
		}

		/// <summary>Preview of the report (shown by ShowDialog).</summary>
		public FrmTranPrintOutput(GARRERIAMain ftsmain, XtraReport report)
			: this(ftsmain, report, true, 1)
		{
		}

		/// <summary>Reports that need an approval before printing are always shown first.</summary>
		public FrmTranPrintOutput(GARRERIAMain ftsmain, XtraReport report, bool IsNeedApprove, int copies, object approval = null)
			: this(ftsmain, report, true, copies)
		{
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			_done = true;
			this.Hide();
			_report.ShowPreviewDialog();
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !_done)
			{
				_done = true;
				for (int i = 0; i < Math.Max(1, _copies); i++)
				{
					_report.Print();
				}
			}
			base.Dispose(disposing);
		}
	}
}
