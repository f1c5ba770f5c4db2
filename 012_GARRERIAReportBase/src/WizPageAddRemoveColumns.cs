using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using Support;

namespace GARRERIA.ReportBase
{
	/// <summary>
	/// First page of the columns wizard: the report's fields, split into the columns the report
	/// shows (in their order) and the ones it leaves out. Written from FrmColumnsWizard, which reads
	/// SelectedColumnList on finish and hands it to the groups page.
	/// </summary>
	public class WizPageAddRemoveColumns : DevExpress.Utils.WizardPage, IWizPage
	{
		private GARRERIAMain _garreriaMain;
		private GARRERIAReport _report;
		private bool _loaded;
		private DevExpress.XtraEditors.ListBoxControl lstAvailable;
		private DevExpress.XtraEditors.ListBoxControl lstSelected;
		private GARRERIAButton btnAdd;
		private GARRERIAButton btnRemove;

		public WizPageAddRemoveColumns(GARRERIAReport report, GARRERIAMain garreriaMain)
		{
			_garreriaMain = garreriaMain;
			_report = report;
			InitializeComponent();
		}

		/// <summary>
		/// The chosen columns, in the order they are listed.
		/// </summary>
		internal ArrayList SelectedColumnList
		{
			get
			{
				LoadColumns();
				ArrayList selectedColumns = new ArrayList();
				foreach (object item in lstSelected.Items)
					selectedColumns.Add(item);
				return selectedColumns;
			}
		}

		/// <summary>
		/// Fills the lists once from the report's fields, in their sequence order: every field is
		/// a shown column to start with.
		/// </summary>
		private void LoadColumns()
		{
			if (_loaded)
				return;
			_loaded = true;
			DataTable fields = _report.sys_reportfield.DataTable;
			DataView view = new DataView(fields, string.Empty, fields.Columns.Contains("sequence") ? "sequence" : string.Empty, DataViewRowState.CurrentRows);
			foreach (DataRowView field in view)
			{
				lstSelected.Items.Add(new ResourceRecord(_garreriaMain, _report.Report_ID,
					FieldText(field, "name"), FieldText(field, "translate_id"), FieldText(field, "decimals"), (short)FieldNumber(field, "reportfield_type"),
					FieldNumber(field, "caption"), (short)FieldNumber(field, "display_format"), FieldText(field, "sorting"), (short)FieldNumber(field, "sys_format"),
					(short)FieldNumber(field, "summary_type"), FieldNumber(field, "width"), FieldNumber(field, "width_max"), FieldNumber(field, "width_min"),
					(short)FieldNumber(field, "row"), FieldText(field, "row_span"), FieldText(field, "col"), FieldText(field, "col_span")));
			}
		}

		private static string FieldText(DataRowView field, string column)
		{
			return field.Row.Table.Columns.Contains(column) ? field[column].ToString() : string.Empty;
		}

		private static int FieldNumber(DataRowView field, string column)
		{
			if (!field.Row.Table.Columns.Contains(column) || field[column] == DBNull.Value)
				return 0;
			int number;
			return int.TryParse(field[column].ToString(), out number) ? number : 0;
		}

		private void MoveSelected(DevExpress.XtraEditors.ListBoxControl from, DevExpress.XtraEditors.ListBoxControl to)
		{
			object item = from.SelectedItem;
			if (item == null)
				return;
			from.Items.Remove(item);
			to.Items.Add(item);
		}

		#region IWizPage
		public bool OnKillActive()
		{
			return true;
		}

		public bool OnSetActive()
		{
			LoadColumns();
			return true;
		}

		public string OnWizardBack()
		{
			return PageTextHandler.GetResourceString(PageTextHandler.Btn_Back);
		}

		public string OnWizardNext()
		{
			return PageTextHandler.GetResourceString(PageTextHandler.Btn_Next);
		}

		public bool OnWizardFinish()
		{
			// This page never finishes the wizard.
			return false;
		}
		#endregion

		private void InitializeComponent()
		{
			this.lstAvailable = new DevExpress.XtraEditors.ListBoxControl();
			this.lstSelected = new DevExpress.XtraEditors.ListBoxControl();
			this.btnAdd = new GARRERIAButton();
			this.btnRemove = new GARRERIAButton();
			this.lstAvailable.Location = new System.Drawing.Point(8, 32);
			this.lstAvailable.Name = "lstAvailable";
			this.lstAvailable.Size = new System.Drawing.Size(144, 168);
			this.btnAdd.Location = new System.Drawing.Point(160, 64);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(24, 22);
			this.btnAdd.Text = ">";
			this.btnAdd.Click += delegate { MoveSelected(lstAvailable, lstSelected); };
			this.btnRemove.Location = new System.Drawing.Point(160, 96);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(24, 22);
			this.btnRemove.Text = "<";
			this.btnRemove.Click += delegate { MoveSelected(lstSelected, lstAvailable); };
			this.lstSelected.Location = new System.Drawing.Point(192, 32);
			this.lstSelected.Name = "lstSelected";
			this.lstSelected.Size = new System.Drawing.Size(144, 168);
			this.Controls.Add(this.lstAvailable);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.lstSelected);
			this.Name = "WizPageAddRemoveColumns";
		}
	}
}
