/*
 * Shows and edits a month of overtime plan rows per employee: one number column per day (DAY_1 to
 * DAY_31), a PLAN total and an APPROVED check. The constructors set the period and build the grid,
 * and LoadData hands the type and date range to the Hr_Plan_Overtime_Temp data object and reloads
 * it. The month combo fills the From/To editors and the data object's Start_day. The Update button
 * saves pending edits, then reloads from the editor dates and rebinds. Editing a day cell asks the
 * data object to recompute that row, and PLAN cells are coloured against two configured
 * thresholds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public class FrmHr_Plan_Overtime_Temp_EditList : FrmDataEditList
	{
		/// <summary>
		/// Null until the first LoadData call creates it. The combo, cell-edit and update handlers
		/// dereference it directly, so it must exist before they run.
		/// </summary>
		public Hr_Plan_Overtime_Temp mHr_Plan_Overtime_Temp;

		private IContainer components;

		private GARRERIASingleComboCom cboMonth;

		private GARRERIADateCom dtTo;

		private GARRERIADateCom dtFrom;

		private GARRERIAButton btnUpdate;

		private GARRERIAButton btnProgram;

		/// <summary>
		/// Filter values copied into the data object on each reload after the first. They default
		/// to an empty type and today's date.
		/// </summary>
		private string mTmp_type = string.Empty;

		private DateTime mTmp_From = DateTime.Today;

		private DateTime mTmp_To = DateTime.Today;

		/// <summary>
		/// Only builds the controls. It does not fill the month list, configure the grid or load
		/// data.
		/// </summary>
		public FrmHr_Plan_Overtime_Temp_EditList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Selects the current month in the combo and prepares the grid and layout, but loads no
		/// data until LoadData is called.
		/// </summary>
		public FrmHr_Plan_Overtime_Temp_EditList(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			mTmp_type = string.Empty;
			mTmp_From = DateTime.Today;
			mTmp_To = DateTime.Today;
			InitializeComponent();
			LoadCboMonth(DateTime.Today.Month);
			ShowTextFooter = true;
			ConfigGrid();
			LoadLayout();
		}

		/// <summary>
		/// Opens on the whole calendar month that contains date_start and loads data at once.
		/// </summary>
		public FrmHr_Plan_Overtime_Temp_EditList(GARRERIAMain ftsmain, string tmp_type, DateTime date_start)
			: base(ftsmain)
		{
			mTmp_type = string.Empty;
			mTmp_From = DateTime.Today;
			mTmp_To = DateTime.Today;
			InitializeComponent();
			mTmp_type = tmp_type;
			// A date in mid-February gives the 1st of February. Stepping to the next month's start
			// (1st of March) and back one day gives the last day of February, 28 or 29 as the year
			// requires.
			mTmp_From = new DateTime(date_start.Year, date_start.Month, 1);
			DateTime nextMonthStart = mTmp_From.AddMonths(1);
			mTmp_To = nextMonthStart.AddDays(-1.0);
			LoadCboMonth(mTmp_From.Month);
			ShowTextFooter = true;
			ConfigGrid();
			LoadLayout();
			LoadData();
		}

		/// <summary>
		/// Runs after the base layout is applied, so PLAN and APPROVED stay editable whatever the
		/// saved layout sets.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			grid.ViewGrid.Columns["PLAN"].OptionsColumn.AllowEdit = true;
			grid.ViewGrid.Columns["APPROVED"].OptionsColumn.AllowEdit = true;
		}

		public override void LoadData()
		{
			// The first call only creates the data object and registers it as the form's
			// DataObject. Later calls copy the type and date range into it and reload.
			if (mHr_Plan_Overtime_Temp == null)
			{
				base.DataObject = new Hr_Plan_Overtime_Temp(GARRERIAMain);
				mHr_Plan_Overtime_Temp = (Hr_Plan_Overtime_Temp)base.DataObject;
			}
			else
			{
				mHr_Plan_Overtime_Temp.mTmp_type = mTmp_type;
				mHr_Plan_Overtime_Temp.Start_day = mTmp_From;
				mHr_Plan_Overtime_Temp.End_day = mTmp_To;
				mHr_Plan_Overtime_Temp.LoadData();
			}
		}

		public override void BindGrid()
		{
			grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("HR_EMP_CODE"), false, true);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("HR_EMP_ID"), true, true);
			grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("PARENT_ORG"), true);
			grid.SetTextColumn(base.DataObject.GetFieldInfo("ORG_NAME"), false, true);
			// The status column is a combo backed by the Tmp_Status table in the same DataSet. It
			// shows STATUS_NAME and stores HR_STATUS_ID.
			grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("HR_STATUS_ID"), base.DataObject.DataSet.Tables["Tmp_Status"], "STATUS_NAME", "HR_STATUS_ID", ComboComType.NameOnly, true);
			grid.SetDateTimeColumn(base.DataObject.GetFieldInfo("DATE_START"), "Date");
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_1"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_2"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_3"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_4"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_5"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_6"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_7"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_8"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_9"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_10"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_11"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_12"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_13"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_14"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_15"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_16"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_17"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_18"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_19"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_20"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_21"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_22"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_23"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_24"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_25"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_26"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_27"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_28"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_29"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_30"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("DAY_31"), 6);
			grid.SetNumberColumn(base.DataObject.GetFieldInfo("PLAN"), 6);
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("APPROVED"));
			grid.SetTextColumn(base.DataObject.GetFieldInfo("DATE_TO"), false, true);
			// Hooks up cell colouring and day-edit recalculation before the data is bound.
			grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
			grid.ViewGrid.CellValueChanged += ViewGrid_CellValueChanged;
			grid.BindData();
		}

		private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				// Negative row handles are group or filter rows, which hold no PLAN value to
				// colour.
				if (e.RowHandle >= 0)
				{
					switch (e.Column.FieldName)
					{
					case "PLAN":
					{
						decimal planTotal = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
						// The first threshold is checked first, so a total above both turns red. A
						// total only above the second turns YellowGreen, and anything else keeps
						// the default colour.
						if (planTotal > new decimal(IntConstants.ReadInt(314064)))
						{
							e.Appearance.BackColor = Color.Red;
						}
						else if (planTotal > new decimal(IntConstants.ReadInt(314068)))
						{
							e.Appearance.BackColor = Color.YellowGreen;
						}
						break;
					}
					}
				}
			}
			catch (Exception ex)
			{
				// A value that can't be converted to decimal is reported here instead of escaping
				// from the paint event.
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void ViewGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Matches on the column's Name, not its FieldName, so this works only while the grid
			// names columns after their DAY_ fields.
			if (e.Column.Name.IndexOf("DAY_") == 0)
			{
				// Total_Days receives the whole edited DataRow, so it can read every day cell in
				// that row.
				mHr_Plan_Overtime_Temp.Total_Days(grid.ViewGrid.GetDataRow(e.RowHandle));
			}
		}

		private void LoadCboMonth(int SelMonth)
		{
			// Index 0 is selected first as the fallback. The loop then moves the selection to the
			// first period whose DayStart falls in SelMonth.
			ArrayList periods = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
			cboMonth.Set(periods);
			cboMonth.ComboBox.SelectedIndex = 0;
			int periodIndex = 0;
			while (periodIndex < cboMonth.ComboBox.Properties.Items.Count)
			{
				if (((ReportPeriod)cboMonth.ComboBox.Properties.Items[periodIndex]).DayStart.Month != SelMonth)
				{
					// Every entry is compared with SelMonth; if none of them starts in that month,
					// the first entry stays selected.
					periodIndex++;
					continue;
				}
				cboMonth.ComboBox.SelectedIndex = periodIndex;
				break;
			}
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				switch (ncol.FieldName.ToUpper())
				{
				case "PARENT_ORG":
				{
					// The lookup matches on CODE and returns both CODE and NAME, showing both in
					// the picker.
					string[] returnKeys = new string[2]
					{
						"CODE",
						"NAME"
					};
					string[] displayStrings = new string[2]
					{
						"CODE",
						"NAME"
					};
					ProcessLookupColumn(gr, textbox, "CODE", "CODE", nrow, ncol, returnKeys, displayStrings);
					break;
				}
				}
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex2)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex2);
			}
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		private void cboMonth_ComboChange(object sender, ComboChangedEventArgs e)
		{
			try
			{
				// Only Start_day goes to the data object here. The end date reaches it only when
				// Update reads dtTo.
				ReportPeriod reportPeriod = (ReportPeriod)cboMonth.ComboBox.SelectedItem;
				dtFrom.DateTime.EditValue = reportPeriod.DayStart;
				dtTo.DateTime.EditValue = reportPeriod.DayEnd;
				mHr_Plan_Overtime_Temp.Start_day = reportPeriod.DayStart;
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Saves pending grid edits before reloading, so LoadData does not drop them. The reload
		/// uses the From/To editor values, not mTmp_From or mTmp_To.
		/// </summary>
		private void FrmNew_Degree_Year_Growth_Edit_btnUpdate_Click(object sender, EventArgs e)
		{
			if (mHr_Plan_Overtime_Temp != null)
			{
				mHr_Plan_Overtime_Temp.UpdateData();
			}
			try
			{
				mHr_Plan_Overtime_Temp.Start_day = Convert.ToDateTime(dtFrom.DateTime.EditValue);
				mHr_Plan_Overtime_Temp.End_day = Convert.ToDateTime(dtTo.DateTime.EditValue);
				mHr_Plan_Overtime_Temp.LoadData();
				grid.BindData();
			}
			catch (Exception ex)
			{
				// Reload errors are passed to the background handler instead of the interactive
				// one used elsewhere.
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}

		private void btnProgram_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the top panel (month combo, From/To dates, Update and plan buttons) above the
		/// inherited grid, and wires the combo's change event and both buttons' Click events.
		/// </summary>
		private void InitializeComponent()
		{
			cboMonth = new GARRERIASingleComboCom();
			dtFrom = new GARRERIADateCom();
			dtTo = new GARRERIADateCom();
			btnUpdate = new GARRERIAButton();
			btnProgram = new GARRERIAButton();
			groupGrid.BeginInit();
			groupGrid.SuspendLayout();
			groupBox.BeginInit();
			groupTop.BeginInit();
			groupTop.SuspendLayout();
			base.SuspendLayout();
			groupGrid.Appearance.BackColor = SystemColors.Control;
			groupGrid.Appearance.Options.UseBackColor = true;
			groupGrid.Location = new Point(0, 51);
			groupGrid.Size = new Size(1100, 321);
			groupBox.Size = new Size(1100, 227);
			split.Size = new Size(1100, 6);
			groupTop.Appearance.BackColor = SystemColors.Control;
			groupTop.Appearance.Options.UseBackColor = true;
			groupTop.Controls.Add(btnProgram);
			groupTop.Controls.Add(btnUpdate);
			groupTop.Controls.Add(dtTo);
			groupTop.Controls.Add(dtFrom);
			groupTop.Controls.Add(cboMonth);
			groupTop.Size = new Size(1100, 51);
			cboMonth.BackColor = Color.Transparent;
			cboMonth.Font = new Font("Times New Roman", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
			cboMonth.HelpText = "";
			cboMonth.LabelLength = 110;
			cboMonth.LabelText = "Tháng";
			cboMonth.Location = new Point(5, 5);
			cboMonth.Name = "cboMonth";
			cboMonth.Size = new Size(200, 21);
			cboMonth.TabIndex = 2;
			cboMonth.Text = "Tháng";
			cboMonth.ComboChange += cboMonth_ComboChange;
			dtFrom.BackColor = Color.Transparent;
			dtFrom.HelpText = "";
			dtFrom.IsChanged = true;
			dtFrom.LabelLength = 110;
			dtFrom.LabelText = "Từ";
			dtFrom.Location = new Point(6, 29);
			dtFrom.Name = "dtFrom";
			dtFrom.Size = new Size(200, 21);
			dtFrom.TabIndex = 3;
			dtFrom.Text = "Từ";
			dtTo.BackColor = Color.Transparent;
			dtTo.HelpText = "";
			dtTo.IsChanged = true;
			dtTo.LabelLength = 110;
			dtTo.LabelText = "Đến";
			dtTo.Location = new Point(212, 29);
			dtTo.Name = "dtTo";
			dtTo.Size = new Size(200, 21);
			dtTo.TabIndex = 4;
			dtTo.Text = "Đến";
			btnUpdate.HelpText = "";
			btnUpdate.Location = new Point(418, 29);
			btnUpdate.Name = "btnUpdate";
			btnUpdate.Size = new Size(75, 21);
			btnUpdate.TabIndex = 5;
			btnUpdate.Text = "Cập Nhật";
			btnUpdate.Click += FrmNew_Degree_Year_Growth_Edit_btnUpdate_Click;
			btnProgram.HelpText = "";
			btnProgram.Location = new Point(863, 29);
			btnProgram.Name = "btnProgram";
			btnProgram.Size = new Size(95, 21);
			btnProgram.TabIndex = 6;
			btnProgram.Text = "Lập Kế Hoạch";
			btnProgram.Click += btnProgram_Click;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1104, 634);
			Name = "FrmHr_Plan_Overtime_Temp_EditList";
			Text = "FrmHr_Plan_Overtime_Temp_EditList";
			groupGrid.EndInit();
			groupGrid.ResumeLayout(false);
			groupBox.EndInit();
			groupTop.EndInit();
			groupTop.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
