/*
 * Sets up the three leave grids of a partial form and keeps a report-period combo in step with the
 * start and end date editors. BindGrid builds each grid from a table of the shared employeeLeave
 * DataSet, sets column editors (combo columns look up the Hr_AbilityType table), binds the data,
 * attaches cell-style handlers and renumbers column order. Each grid is built in its own try
 * block, so an exception in one is passed to the exception manager and the next grid is still
 * built. SelectPeriodForDates picks the period matching a date pair, and OnPeriodChanged copies a
 * chosen period's dates into the editors.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMUI.HR {
	public partial class FrmHr_Employee_Leave_New_By_Employee:FrmDataEditList{
		#region Common
		/// <summary>
		/// Handlers are attached with +=, so every call to this method adds one more subscription
		/// to each grid view event.
		/// </summary>
		public void BindGrid(){
			int c;
			try{
				// Column setup for this grid runs between CreateGrid and BindData; the table name
				// is passed both as a table object and as a string.
				grid.CreateGrid(employeeLeave.DataSet,employeeLeave.DataSet.Tables["Hr_Employee_Leave_New_By_Employee_Info"],"Hr_Employee_Leave_New_By_Employee_Info");
				grid.SetDateColumn(new FieldInfo("LeaveDay", DbType.String, false, true),"LeaveDay",GARRERIA.Base.Properties.Resources.DateLongTime);
				grid.SetTextColumn(new FieldInfo("Total", DbType.String, false, false),true,false);
				grid.SetComboMultiColumn(new FieldInfo("LeaveStatus", DbType.String, false, false),employeeLeave.DataSet.Tables["Hr_AbilityType"],"AbilityID","AbilityName",GARRERIA.Base.Controls.ComboComType.NameOnly,false);
				grid.SetComboMultiColumn(new FieldInfo("DayCountOfYear", DbType.String, false, false),employeeLeave.DataSet.Tables["Hr_AbilityType"],"AbilityID","AbilityName",GARRERIA.Base.Controls.ComboComType.NameOnly,false);
				grid.SetComboMultiColumn(new FieldInfo("Current", DbType.String, false, false),employeeLeave.DataSet.Tables["Hr_AbilityType"],"AbilityID","AbilityName",GARRERIA.Base.Controls.ComboComType.NameOnly,false);
				grid.SetTextColumn(new FieldInfo("DayCountOlder", DbType.String, false, false),false,false);
				grid.SetTextColumn(new FieldInfo("DayExtraPlus", DbType.String, false, false),false,false);
				grid.SetTextColumn(new FieldInfo("DayExtraWrite", DbType.String, false, false),false,false);
				grid.SetTextColumn(new FieldInfo("DayExtraYear", DbType.String, false, false),false,false);
				grid.BindData();
				this.grid.ViewGrid.OptionsSelection.MultiSelect=false;
				this.grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ColorGridLeaveCells);
				this.grid.ViewGrid.ValidatingEditor+=new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnGridCellValidating);
				// Columns get visible indexes from 1 upward in collection order; for three columns
				// they become 1, 2 and 3.
				c=1;
				foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.grid.ViewGrid.Columns){
					column.VisibleIndex=c;
					c+=1;
				}
			}
			catch (Exception exc){GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);}
			try{
				detailGrid.CreateGrid(employeeLeave.DataSet,employeeLeave.DataSet.Tables["Hr_Employee_Leave_New_By_Employee_Name"],"Hr_Employee_Leave_New_By_Employee_Name");
				detailGrid.SetTextColumn(new FieldInfo("AbilityName", DbType.String, false, false),true,false);
				detailGrid.SetComboMultiColumn(new FieldInfo("AbilityID", DbType.String, false, false),employeeLeave.DataSet.Tables["Hr_AbilityType"],"AbilityID","AbilityName",GARRERIA.Base.Controls.ComboComType.NameOnly,false);
				// The displayed OrganizationStructureName column takes OrganizationStructureID as
				// its value member but still shows AbilityName from Hr_AbilityType.
				detailGrid.SetComboMultiColumn(new FieldInfo("OrganizationStructureName", DbType.String, false, false),employeeLeave.DataSet.Tables["Hr_AbilityType"],"OrganizationStructureID","AbilityName",GARRERIA.Base.Controls.ComboComType.NameOnly,false);
				detailGrid.SetNumberColumn(new FieldInfo("Duration", DbType.Double, false, false),2);
				detailGrid.BindData();
				this.detailGrid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ColorLeaveDaysCells);
				// Here the index grows by 2, so columns get 1, 3, 5 and so on; collection order is
				// kept and gaps are left between them.
				c=1;
				foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.detailGrid.ViewGrid.Columns){
					column.VisibleIndex=c;
					c+=2;
				}
			}
			catch (Exception exc){GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);}
			try{
				summaryGrid.CreateGrid(employeeLeave.DataSet,employeeLeave.DataSet.Tables["Hr_Employee_Leave_New_By_Employee"],"Hr_Employee_Leave_New_By_Employee");
				summaryGrid.SetTextColumn(new FieldInfo("AbilityName", DbType.String, false, false),true,false);
				summaryGrid.SetComboMultiColumn(new FieldInfo("AbilityID", DbType.String, false, false),employeeLeave.DataSet.Tables["Hr_AbilityType"],"AbilityID","AbilityName",GARRERIA.Base.Controls.ComboComType.NameOnly,true);
				summaryGrid.SetComboMultiColumn(new FieldInfo("OrganizationStructureName", DbType.String, false, false),employeeLeave.DataSet.Tables["Hr_AbilityType"],"OrganizationStructureID","AbilityName",GARRERIA.Base.Controls.ComboComType.NameOnly,false);
				// Unlike the detail grid, Duration here is declared as DbType.String while still
				// using a number column with 2 decimals.
				summaryGrid.SetNumberColumn(new FieldInfo("Duration", DbType.String, false, false),2);
				summaryGrid.BindData();
				this.summaryGrid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ColorLeaveSummaryCells);
				c=1;
				foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.summaryGrid.ViewGrid.Columns){
					column.VisibleIndex=c;
					c+=1;
				}
			}
			catch (Exception exc){GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);}
		}
		public override void SetControls(){
			employeeCombo.Set(GARRERIAMain,employeeLeave.DataSet,"Hr_Employee_Name",GARRERIA.Base.Controls.ListType.GRID,mCondition,false);
			// Fills the employee picker from the form's employeeId and employeeName fields.
			employeeCombo.txtID.EditValue=employeeId;employeeCombo.txtName.Text=employeeName;
		}
		#endregion Common
		#region Events
		#region Init
		/// <summary>
		/// Reloads the period list, selects the first entry, then scans for a period whose start
		/// and end both equal the given dates. On a match it selects that entry and returns without
		/// writing the date editors; with no match the first entry stays selected and the editors
		/// get the given dates.
		/// </summary>
		private void SelectPeriodForDates(DateTime aValueFirst,DateTime aValueSecond){
			ArrayList ListReportPeriod=ReportPeriod.LoadReportPeriod(GARRERIAMain,false);
			this.leaveTypeCombo.Set(ListReportPeriod);
			leaveTypeCombo.ComboBox.SelectedIndex=0;
			for (int i=0;i<leaveTypeCombo.ComboBox.Properties.Items.Count;i++){
				ReportPeriod Period=(ReportPeriod)this.leaveTypeCombo.ComboBox.Properties.Items[i];
				// DateTime equality compares ticks, so a time part on either date stops an
				// otherwise matching period from being chosen.
				if (Period.DayStart==aValueFirst)
					if (Period.DayEnd==aValueSecond) {
						this.leaveTypeCombo.ComboBox.SelectedIndex=i;return;}
			}
			this.startDateEdit.DateTime.EditValue=aValueFirst;
			this.endDateEdit.DateTime.EditValue=aValueSecond;
		}
		private void OnPeriodChanged(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e){
			try{
				// Throws if nothing is selected; only GARRERIAException is caught here, so other
				// exceptions propagate.
				ReportPeriod Period=(ReportPeriod)this.leaveTypeCombo.ComboBox.SelectedItem;
				// The editors take the selected period's DayStart and DayEnd as they are.
				this.startDateEdit.DateTime.EditValue=Period.DayStart;
				this.endDateEdit.DateTime.EditValue=Period.DayEnd;
			}
			catch (GARRERIAException exc){GARRERIAMain.ExceptionManager.ProcessException(exc);}
		}
		#endregion
		#endregion Events
	}
}
