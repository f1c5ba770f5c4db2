/*
 * Shows a list of employee contract appendix rows for a date range and prints appendices for the
 * rows the user picks. The constructor sets toolbar options from IntConstants, fills the
 * report-period combo, configures the grid, loads the layout and then calls LoadData. mDay_Start
 * and mDay_End hold the current range. The period combo and the date pickers feed that range, and
 * the data object reloads with it. Both print paths join the chosen Contract_code values with "?"
 * and hand the result to FrmHr_Contract_Appendix_Print.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.HR
{
	public class FrmHr_Employee_Contract_Appendix_New_List : FrmDataEditList
	{
		/// <summary>
		/// The same object as base.DataObject, held under its concrete type; it stays null until
		/// the first LoadData call creates it.
		/// </summary>
		private Hr_Employee_Contract_Appendix_V2 mObjectList;

		private IContainer components;

		private GARRERIASingleComboCom cbbReportPeriod;

		private GARRERIADateCom dtTo;

		private GARRERIADateCom dtFrom;

		private GARRERIAButton btnDisplay;

		private GARRERIAButton btnPrint;

		/// <summary>
		/// Start of the range used for reloads; the period combo and the Display button both
		/// overwrite it.
		/// </summary>
		public DateTime mDay_Start = DateTime.Today;

		public DateTime mDay_End = DateTime.Today;

		public FrmHr_Employee_Contract_Appendix_New_List()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The order of calls matters: the combo is filled before the grid is configured, and
		/// LoadData runs last, once the grid and layout exist.
		/// </summary>
		public FrmHr_Employee_Contract_Appendix_New_List(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			mDay_Start = DateTime.Today;
			mDay_End = DateTime.Today;
			InitializeComponent();
			base.ShowTextFooter = IntConstants.Get(536896) != 0;
			base.ShowGroupPanel = IntConstants.Get(536900) != 0;
			base.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(536904);
			base.ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(536908);
			base.ToolBar.FilterVisible = (BarItemVisibility)IntConstants.Get(536912);
			base.ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.Get(536916);
			base.ToolBar.NextVisible = (BarItemVisibility)IntConstants.Get(536920);
			base.ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(536924);
			base.ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(536928);
			base.ToolBar.HelpVisible = (BarItemVisibility)IntConstants.Get(536932);
			base.ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(536936);
			base.ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(536940);
			base.ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(536944);
			base.ToolBar.SaveEnable = IntConstants.Get(536948) != 0;
			base.ToolBar.PrintVisible = (BarItemVisibility)IntConstants.Get(536952);
			base.ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(536956);
			base.ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(536960);
			base.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(536964);
			LoadSlshReportPeriod(mDay_Start, mDay_End);
			ConfigGrid();
			LoadLayout();
			LoadData();
		}

		/// <summary>
		/// The first call only creates the data object and assigns it to both fields. Every later
		/// call writes the stored range into the date pickers and the data object, then reloads it.
		/// </summary>
		public override void LoadData()
		{
			if (mObjectList == null)
			{
				base.DataObject = new Hr_Employee_Contract_Appendix_V2(base.GARRERIAMain, IntConstants.Get(536380) != 0);
				mObjectList = (Hr_Employee_Contract_Appendix_V2)base.DataObject;
			}
			else
			{
				dtFrom.DateTime.EditValue = mDay_Start;
				dtTo.DateTime.EditValue = mDay_End;
				mObjectList.Start_day = mDay_Start;
				mObjectList.End_day = mDay_End;
				mObjectList.LoadData();
			}
		}

		/// <summary>
		/// Builds the grid from the data object's table. For each text column, the two flags come
		/// from IntConstants entries.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("Contract_code"), IntConstants.Get(536384) != 0, IntConstants.Get(536388) != 0);
			// PrintRecord filters on this checkbox column.
			grid.SetCheckHeaderColumn(base.DataObject.GetFieldInfo("IsSelect"));
			grid.SetTextColumn(base.DataObject.GetFieldInfo("EmployeeFullName"), IntConstants.Get(536392) != 0, IntConstants.Get(536396) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("DepartmentName"), IntConstants.Get(536400) != 0, IntConstants.Get(536404) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("PositionNameEnglish"), IntConstants.Get(536408) != 0, IntConstants.Get(536412) != 0);
			grid.SetDateColumn(base.DataObject.GetFieldInfo("Day_Start"), "", "");
			grid.SetDateColumn(base.DataObject.GetFieldInfo("End_day"), "", "");
			grid.SetTextColumn(base.DataObject.GetFieldInfo("Contract_TypeName"), IntConstants.Get(536416) != 0, IntConstants.Get(536420) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("ContractType_Description"), IntConstants.Get(536424) != 0, IntConstants.Get(536428) != 0);
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("IsForeign"));
			grid.SetTextColumn(base.DataObject.GetFieldInfo("EthnicName"), IntConstants.Get(536432) != 0, IntConstants.Get(536436) != 0);
			grid.SetDateColumn(base.DataObject.GetFieldInfo("Recruitment_date"), "", "");
			grid.SetDateColumn(base.DataObject.GetFieldInfo("Start_DayOfficalization"), "", "");
			grid.SetTextColumn(base.DataObject.GetFieldInfo("BankAccount"), IntConstants.Get(536440) != 0, IntConstants.Get(536444) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("BankName"), IntConstants.Get(536448) != 0, IntConstants.Get(536452) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("Code"), IntConstants.Get(536456) != 0, IntConstants.Get(536460) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("IdentifyNumber"), IntConstants.Get(536464) != 0, IntConstants.Get(536468) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("PermanentAddress"), IntConstants.Get(536472) != 0, IntConstants.Get(536476) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("PlaceProvide"), IntConstants.Get(536480) != 0, IntConstants.Get(536484) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("Status_marriage"), IntConstants.Get(536488) != 0, IntConstants.Get(536492) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("BirthDay"), IntConstants.Get(536496) != 0, IntConstants.Get(536500) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("SexName"), IntConstants.Get(536504) != 0, IntConstants.Get(536508) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("DepartmentEnglishName"), IntConstants.Get(536512) != 0, IntConstants.Get(536516) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("PositionName"), IntConstants.Get(536520) != 0, IntConstants.Get(536524) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("L2"), IntConstants.Get(536528) != 0, IntConstants.Get(536532) != 0);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("SalaryText1"), IntConstants.Get(536536) != 0, IntConstants.Get(536540) != 0);
			grid.BindData();
		}

		/// <summary>
		/// Prints appendices for the rows whose IsSelect checkbox is ticked, not for the grid's
		/// highlighted rows.
		/// </summary>
		public override void PrintRecord()
		{
			// Focus moves off the grid before the table is read.
			base.ToolBar.Focus();
			string cSql = string.Empty;
			DataView selectedView = new DataView(base.DataObject.DataTable);
			selectedView.RowFilter = "IsSelect = 1";
			string contractCode = string.Empty;
			// Codes are joined with no trailing separator. For example, ticked rows A1 and B2 give
			// "A1?B2".
			foreach (DataRowView item in selectedView)
			{
				contractCode = item.Row["Contract_code"].ToString().Trim();
				if (cSql.Length == 0)
				{
					cSql = contractCode;
				}
				else
				{
					cSql = cSql + "?" + contractCode;
				}
			}
			// If no row is ticked, cSql stays empty and no dialog opens.
			if (cSql.Length <= 1)
			{
				return;
			}
			// No appendix object is passed; the print form gets only the "?"-joined code list and
			// an empty string.
			new FrmHr_Contract_Appendix_Print(base.GARRERIAMain, (Hr_Employee_Contract_Appendix)null, cSql, string.Empty).ShowDialog();
		}

		/// <summary>
		/// After the base layout is applied, each column's edit permission is reset. The IsSelect
		/// column gets one flag and every other column gets a separate one.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Walks the columns by hand with an enumerator and disposes it in finally, the same
			// pattern a foreach loop produces.
			IEnumerator columnEnumerator = ((CollectionBase)((ColumnView)grid.ViewGrid).Columns).GetEnumerator();
			try
			{
				while (columnEnumerator.MoveNext())
				{
					GridColumn gridColumn = (GridColumn)columnEnumerator.Current;
					if (gridColumn.FieldName.Equals("IsSelect"))
					{
						gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(536548) != 0;
					}
					else
					{
						gridColumn.OptionsColumn.AllowEdit = IntConstants.Get(536552) != 0;
					}
				}
			}
			finally
			{
				IDisposable disposable = columnEnumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Fills the combo with the periods from ReportPeriod.LoadReportPeriod and preselects the
		/// index stored in IntConstants.
		/// </summary>
		private void LoadSlshReportPeriod(DateTime Day_Start, DateTime Day_End)
		{
			ArrayList arrayList = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
			cbbReportPeriod.Set(arrayList);
			cbbReportPeriod.ComboBox.SelectedIndex = IntConstants.Get(536556);
		}

		/// <summary>
		/// Copies the chosen period's DayStart and DayEnd into the fields and the pickers. It does
		/// not reload data; the Display button does that. Only GARRERIAException is caught here.
		/// </summary>
		private void HandleMonthChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				ReportPeriod reportPeriod = (ReportPeriod)cbbReportPeriod.ComboBox.SelectedItem;
				mDay_Start = reportPeriod.DayStart;
				mDay_End = reportPeriod.DayEnd;
				dtFrom.DateTime.EditValue = mDay_Start;
				dtTo.DateTime.EditValue = mDay_End;
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Reloads the data object from the picker values. Convert.ToDateTime turns a null
		/// EditValue into DateTime.MinValue. Any exception is routed to BackgroundProcessException
		/// instead of propagating.
		/// </summary>
		private void showData()
		{
			try
			{
				mObjectList.Start_day = Convert.ToDateTime(dtFrom.DateTime.EditValue);
				mObjectList.End_day = Convert.ToDateTime(dtTo.DateTime.EditValue);
				mObjectList.LoadData();
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}

		/// <summary>
		/// Saves the picker values into the fields first, so a later LoadData call uses the same
		/// range the user just displayed.
		/// </summary>
		private void btnDisplay_Click(object sender, EventArgs e)
		{
			mDay_Start = Convert.ToDateTime(dtFrom.DateTime.EditValue);
			mDay_End = Convert.ToDateTime(dtTo.DateTime.EditValue);
			showData();
		}

		/// <summary>
		/// Prints from the grid's row selection, not from the IsSelect checkboxes. The focused row
		/// is used alone unless rows are selected.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			int[] selectedRows = ((ColumnView)grid.ViewGrid).GetSelectedRows();
			string cSql = string.Empty;
			if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
			{
				// The focused code gets a trailing "?" here, which the step at 252 trims.
				cSql = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("Contract_code").ToString() + "?";
			}
			// A selection replaces the focused-row value completely. For example, selected rows A1
			// and B2 build "A1?B2?".
			if (selectedRows.Length > 0)
			{
				cSql = string.Empty;
				int selectedIndex = 0;
				while (selectedIndex < ((ColumnView)grid.ViewGrid).SelectedRowsCount)
				{
					DataRow selectedRow = ((ColumnView)grid.ViewGrid).GetDataRow(selectedRows[selectedIndex]);
					// Handles with no data row behind them, such as group rows, return null and
					// are skipped.
					if (selectedRow != null)
					{
						cSql = cSql + selectedRow["Contract_code"].ToString() + "?";
					}
					selectedIndex++;
				}
			}
			// Drops the trailing separator, so "A1?B2?" becomes "A1?B2". An empty result opens
			// nothing.
			if (cSql.Length > 1)
			{
				cSql = cSql.Remove(cSql.Length - 1);
				new FrmHr_Contract_Appendix_Print(base.GARRERIAMain, (Hr_Employee_Contract_Appendix)null, cSql, string.Empty).ShowDialog();
			}
		}

		/// <summary>
		/// Disposes the designer component container, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the top panel with the period combo, the from/to pickers and the two buttons.
		/// It wires the combo's ComboChange event to HandleMonthChange and the buttons' Click
		/// events to their handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contract_Appendix_New_List));
			this.cbbReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.dtTo = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.dtFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.btnDisplay = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.groupTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Location = new System.Drawing.Point(9, 161);
			this.groupGrid.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.groupGrid.Size = new System.Drawing.Size(2677, 1152);
			// 
			// groupBox
			// 
			this.groupBox.Location = new System.Drawing.Point(2690, 161);
			this.groupBox.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.groupBox.Size = new System.Drawing.Size(9, 1152);
			// 
			// split
			// 
			this.split.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.split.Size = new System.Drawing.Size(2729, 10);
			// 
			// groupTop
			// 
			this.groupTop.Controls.Add(this.btnPrint);
			this.groupTop.Controls.Add(this.btnDisplay);
			this.groupTop.Controls.Add(this.cbbReportPeriod);
			this.groupTop.Controls.Add(this.dtTo);
			this.groupTop.Controls.Add(this.dtFrom);
			this.groupTop.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.groupTop.Size = new System.Drawing.Size(2648, 139);
			// 
			// cbbReportPeriod
			// 
			this.cbbReportPeriod.BackColor = System.Drawing.Color.Transparent;
			this.cbbReportPeriod.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 163);
			this.cbbReportPeriod.HelpText = "";
			this.cbbReportPeriod.LabelLength = 150;
			this.cbbReportPeriod.LabelText = "Kì báo cáo";
			this.cbbReportPeriod.Location = new System.Drawing.Point(21, 41);
			this.cbbReportPeriod.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.cbbReportPeriod.Name = "cbbReportPeriod";
			this.cbbReportPeriod.Size = new System.Drawing.Size(816, 57);
			this.cbbReportPeriod.TabIndex = 0;
			this.cbbReportPeriod.Text = "Kì báo cáo";
			this.cbbReportPeriod.ComboChange += new ComboChangedEventHandler(this.HandleMonthChange);
			// 
			// dtTo
			// 
			this.dtTo.BackColor = System.Drawing.Color.Transparent;
			this.dtTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtTo.HelpText = "";
			this.dtTo.IsChanged = true;
			this.dtTo.LabelLength = 143;
			this.dtTo.LabelText = "Đến ngày";
			this.dtTo.Location = new System.Drawing.Point(372, 106);
			this.dtTo.Name = "dtTo";
			this.dtTo.Size = new System.Drawing.Size(465, 58);
			this.dtTo.TabIndex = 2;
			this.dtTo.Text = "Đến ngày";
			// 
			// dtFrom
			// 
			this.dtFrom.BackColor = System.Drawing.Color.Transparent;
			this.dtFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dtFrom.HelpText = "";
			this.dtFrom.IsChanged = true;
			this.dtFrom.LabelLength = 150;
			this.dtFrom.LabelText = "Từ ngày";
			this.dtFrom.Location = new System.Drawing.Point(21, 106);
			this.dtFrom.Name = "dtFrom";
			this.dtFrom.Size = new System.Drawing.Size(426, 58);
			this.dtFrom.TabIndex = 1;
			this.dtFrom.Text = "Từ ngày";
			// 
			// btnDisplay
			// 
			this.btnDisplay.HelpText = "";
			this.btnDisplay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(32917))));
			this.btnDisplay.Location = new System.Drawing.Point(863, 51);
			this.btnDisplay.Name = "btnDisplay";
			this.btnDisplay.ShowToolTips = false;
			this.btnDisplay.Size = new System.Drawing.Size(268, 95);
			this.btnDisplay.TabIndex = 3;
			this.btnDisplay.Text = "Chọn phụ lục";
			this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.HelpText = "";
			this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(727065))));
			this.btnPrint.Location = new System.Drawing.Point(1191, 51);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(365, 95);
			this.btnPrint.TabIndex = 4;
			this.btnPrint.Text = "Xuất phụ lục";
			this.btnPrint.ToolTip = "Xuất phụ lục HĐLĐ";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// FrmHr_Employee_Contract_Appendix_New_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(2716, 1335);
			this.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
			this.Name = "FrmHr_Employee_Contract_Appendix_New_List";
			this.Text = "Phụ lục hợp đồng lao động";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.groupTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
