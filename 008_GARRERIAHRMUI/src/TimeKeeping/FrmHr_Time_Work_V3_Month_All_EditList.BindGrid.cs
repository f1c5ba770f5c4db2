/*
 * Sets up the two grids of the monthly time-keeping edit list: a detail grid over the form's
 * DataObject rows and a summary grid over the mHr_Time_Work rows. For each grid the code creates
 * it from a DataSet table, gives each field its editor (text, number, date, check box, or a lookup
 * combo fed by another table in the same DataSet or by a list call), calls BindData, then attaches
 * event handlers and resets the column order. A system variable read at the start supplies the
 * second argument of nearly every number column in the summary grid. Only the summary part runs
 * inside a try block.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using static GARRERIA.Tools.Captor;
using static GARRERIA.ShareBusiness.Global;
using DevExpress.Printing.Native;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using System.Dynamic;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static GARRERIA.HRMBusiness.HRMGlobal;
using GARRERIA.HRMReport;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Time_Work_V3_Month_All_EditList : FrmDataEditList
	{
		public  void BindGrid()
		{
			// Read before either grid is built, so bad data here stops both grids. If the stored
			// text is not an integer, Convert.ToInt32 throws FormatException, and a value outside
			// the Int32 range throws OverflowException. The value is passed as the second argument
			// of every summary SetNumberColumn call except none: each of them from
			// Summary_Work_Date down to AnnualLeave_Summary_Count uses it. The detail grid instead
			// passes a literal 0 for Hr_Work_Dayofweek.
			employeeTotal =Convert.ToInt32(GARRERIAMain.SystemVars["InVisible_Decimal_Gird"].ToString());
			// Every column setup that follows looks fields up through DataObject.GetFieldInfo, so
			// the grid has to be created from DataObject's DataSet and table first.
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_Code"), true, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_Name"), false, true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Line_Department_Code"), false, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Job_Code"), false, true);
            // Lookup combos take their rows from tables in the same DataSet, here
            // Hr_Employee_Group. Group names are shown and group codes are stored. That table has
            // to be loaded into DataObject.DataSet before this runs.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Employee_Group_Code"), DataObject.DataSet.Tables["Hr_Employee_Group"], "Hr_Employee_Group_Name", "Hr_Employee_Group_Code");
			// Hr_Line_Department_Code was already set up as a text column above. This call sets up
			// the same field again as a combo over V_Hr_Department_Line.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Hr_Line_Department_Code"), this.DataObject.DataSet.Tables["V_Hr_Department_Line"], "V_Department_Line_Name", "Hr_Line_Department_Code");
			grid.SetTextColumn(DataObject.GetFieldInfo("V_Department_Line_Name"), false, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Hr_Job_Code"), this.DataObject.DataSet.Tables["Hr_Job"], "Hr_Job_Name", "Hr_Job_Code");
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Job_Name"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Time_No"), false, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Time_Name"), false, true);
            // Sex choices come from a list returned by Hr_Employee_Sex.GetEmployeeSexList and not
            // from a DataSet table, so this column does not depend on what DataObject loaded.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Hr_Employee_Sex_Code"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Hr_Work_Date"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Hr_Work_Dayofweek"),0);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Work_Dayofweek_Name"), false, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Shift_Code"), false, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Shift_Name"), false, true);

            // The shift in and out values are split in two. The days (Ra_Shift_Inday,
            // Ra_Shift_Outday) are date columns, while the hours beside them are text columns.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Ra_Shift_Inday"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Ra_Shift_Inhour"), false, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Ra_Shift_Outday"));
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Ra_Shift_Outhour"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Shift_Work"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Late_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Early_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Intime_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Outtime_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Intime_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Outtime_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Workstart_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Workstart_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Workend_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Workend_A_Set"), false, true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("Ra_Total_A_Hour"), false, true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Ra_Total_A_Day"));
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Hr_Employee_Group_Code"), this.DataObject.DataSet.Tables["Hr_Employee_Group"], "Hr_Employee_Group_Name", "Hr_Employee_Group_Code");
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_Group_Name"), false, true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Late_To_Date"));
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Late_From_Date"));
			// Approved_Late_Code is looked up in Sys_User. The combo shows user names and stores
			// user codes, with Approved_Late_Name added as its own text column.
			this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Approved_Late_Code"), DataObject.DataSet.Tables["Sys_User"], "Sys_User_Name", "Sys_User_Code");
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Approved_Late_Name"), false, true);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hr_Work_Code"), DataObject.DataSet.Tables["V_Hr_Work"], "Hr_Work_Name", "Hr_Work_Code");
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Work_Name"), false, true);
			// BindData comes after every column setup call, and the event hookups and reordering
			// below come after BindData.
			this.grid.BindData();
			this.grid.ViewGrid.OptionsSelection.MultiSelect = false;
			// The handler is attached after BindData, so a focus change raised while binding does
			// not reach it. Each call to BindGrid adds one more subscription here and for the
			// summary-grid handlers below, so the method is meant to run once per form.
			this.grid.ViewGrid.FocusedRowChanged += HandleFocusedRowChanged;
			int columncount =0;
			// Gives each column a VisibleIndex in the order of the Columns collection. In
			// DevExpress a non-negative VisibleIndex also shows the column, so columns hidden
			// earlier become visible. For example, columns A, B and C end up at positions 0, 1 and
			// 2.
			foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
			{
				col.VisibleIndex = columncount;
				columncount = columncount + 1;
			}

            // Only GARRERIAException is caught. It goes to the background exception handler, so a
            // failure here leaves the summary grid only partly set up and does not stop the form.
            // Any other exception type still goes up to the caller.
            try
            {
                // The summary grid is built from mHr_Time_Work's own DataSet and table, apart from
                // DataObject. Its lookup tables (Hr_Leave_Type, Hr_Employee_Work and the guest,
                // business trip and training tables) are read from that DataSet.
                dataGrid.CreateGrid(mHr_Time_Work.DataSet, mHr_Time_Work.DataSet.Tables[mHr_Time_Work.TableName], mHr_Time_Work.TableName);
                dataGrid.SetTextColumn(mHr_Time_Work.GetFieldInfo("Hr_Employee_Code"), true, true);
                dataGrid.SetTextColumn(mHr_Time_Work.GetFieldInfo("Hr_Employee_Name"), false, true);
                dataGrid.SetTextColumn(mHr_Time_Work.GetFieldInfo("Hr_Line_Department_Name"), false, true);
                dataGrid.SetTextColumn(mHr_Time_Work.GetFieldInfo("V_Job_Name"), false, true);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Work_Date"), employeeTotal);
                // The four day totals use date-time columns in DATETIMEFORMAT_MODE_10 rather than
                // number columns, so they do not depend on employeeTotal.
                dataGrid.SetDateTimeColumn(mHr_Time_Work.GetFieldInfo("Total_A_Day"), DATETIMEFORMAT_MODE_10);
                dataGrid.SetDateTimeColumn(mHr_Time_Work.GetFieldInfo("Total_Work_Day"), DATETIMEFORMAT_MODE_10);
                dataGrid.SetDateTimeColumn(mHr_Time_Work.GetFieldInfo("Total_Leave_Day"), DATETIMEFORMAT_MODE_10);
                dataGrid.SetDateTimeColumn(mHr_Time_Work.GetFieldInfo("Total_Leave_Not_Day"), DATETIMEFORMAT_MODE_10);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Bussiness_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Outside_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Alternate_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Business_Trip_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Join_Training_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Entertaining_Guest_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Overtime_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Overtime_Holiday_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Overtime_Holiday_Before_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Overtime_of_the_Day_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Overtime_Weekend_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Overtime_Transit_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Sleep_Overtime_of_the_Day_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Sleep_Weekend_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Sleep_Transit_Hour"), employeeTotal);
                // Summary_Leave_Hour gets a check-list combo over Hr_Leave_Type rather than a
                // number column. It shows leave type names and keeps leave type codes.
                dataGrid.SetComboCheckList(mHr_Time_Work.GetFieldInfo("Summary_Leave_Hour"), mHr_Time_Work.DataSet.Tables["Hr_Leave_Type"], "Hr_Leave_Type_Name", "Hr_Leave_Type_Code");
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Abstract_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Unabsent_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Not_Salary_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Leave_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Insurance_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Resign_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Time_Unlocking_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Emp_Registration_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Night_Work_Hour"), employeeTotal);
                dataGrid.SetCheckColumn(mHr_Time_Work.GetFieldInfo("Recal_Flag"));
                dataGrid.SetCheckColumn(mHr_Time_Work.GetFieldInfo("Not_Count_Hour_Flag"));
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Lacking_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("Summary_Not_Lack_Work_Hour"), employeeTotal);
                dataGrid.SetNumberColumn(mHr_Time_Work.GetFieldInfo("AnnualLeave_Summary_Count"), employeeTotal);
                dataGrid.SetTextColumn(mHr_Time_Work.GetFieldInfo("Time_Code"), false, true);
                // Workday type choices come from the list returned by
                // Hr_Workday_Type.GetResultWordayType, in the same way as the sex list in the
                // detail grid.
                dataGrid.SetComboMultiColumn(mHr_Time_Work.GetFieldInfo("Hr_Workday_Type_Code"), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
                dataGrid.SetTextColumn(mHr_Time_Work.GetFieldInfo("Day_Name"), false, true);
                dataGrid.SetDateColumn(mHr_Time_Work.GetFieldInfo("Work_Date"));
                dataGrid.SetComboMultiColumn(mHr_Time_Work.GetFieldInfo("Hr_Employee_Work"), mHr_Time_Work.DataSet.Tables["Hr_Employee_Work"], "Hr_Employee_Work_Name", "Hr_Employee_Work_Code");
                dataGrid.SetCheckColumn(mHr_Time_Work.GetFieldInfo("Auto_Approved_Flag"));
                // These three note fields are check-list combos. The business trip and training
                // lists read the same column pair, V_Description_Name and V_Description_No, from
                // two different views.
                dataGrid.SetComboCheckList(mHr_Time_Work.GetFieldInfo("Entertaining_Guest_Note"), mHr_Time_Work.DataSet.Tables["Hr_Outside_Receive_Guest"], "Hr_Outside_Receive_Guest_Name", "Hr_Outside_Receive_Guest_No");
                dataGrid.SetComboCheckList(mHr_Time_Work.GetFieldInfo("Business_Trip_Note"), mHr_Time_Work.DataSet.Tables["V_Hr_Outside_Business_Trip"], "V_Description_Name", "V_Description_No");
                dataGrid.SetComboCheckList(mHr_Time_Work.GetFieldInfo("Join_Training_Note"), mHr_Time_Work.DataSet.Tables["V_Hr_Outside_Join_Training"], "V_Description_Name", "V_Description_No");
                dataGrid.BindData();
                ((ColumnView)dataGrid.ViewGrid).OptionsSelection.MultiSelect = false;
                // ColorizeCell runs while the grid paints cells. Attaching it after BindData means
                // it sees the bound rows.
                dataGrid.ViewGrid.RowCellStyle += ColorizeCell;
                ((ColumnView)dataGrid.ViewGrid).ShowingEditor += ValidateFocusedCell;
                ((BaseView)dataGrid.ViewGrid).ValidatingEditor += ValidateEditor;
                // Column header drawing goes through DrawColumnHeaderStyle from here on.
                dataGrid.ViewGrid.CustomDrawColumnHeader += DrawColumnHeaderStyle;
                // The counter from the detail-grid loop is reused and must be reset to 0. Without
                // the reset, the summary columns would start at the detail grid's column count.
                columncount = 0;
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.dataGrid.ViewGrid.Columns)
                {
                    col.VisibleIndex = columncount;
                    columncount = columncount + 1;
                }
            }
            catch (GARRERIAException ex)
            {
                // The exception is handed to the background handler and not rethrown. After a
                // failure, BindGrid returns normally, the detail grid is fully set up and the
                // summary grid stays at whatever step failed.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
	}
}
