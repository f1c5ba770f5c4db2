/*
 * Sets up four grids over tables of the one DataSet held by employeeLeave: the main employee grid,
 * a detail grid, and two grids bound to the Proposed_Functionary and Proposed_Replacement tables.
 * Each grid goes through the same steps in order: CreateGrid, column setup, BindData, event
 * wiring, then renumbering of column positions. Each of the three later grids sits in its own
 * try/catch, so a failure in one goes to ExceptionManager.BackgroundProcessException and the rest
 * are still built. The main grid has no try, so an exception there reaches the caller and none of
 * the later grids is set up. The later grids' combo columns take their lists from the Hr_Employee
 * table in the same DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New : FrmDataEditList
    {
        /// <summary>
        /// Every grid reads from employeeLeave.DataSet, so that DataSet must already hold its
        /// tables when this runs. Each += line adds another handler on every call, so calling this
        /// twice would make each handler run twice on the same view.
        /// </summary>
        public void BindGrid()
        {
            // The main grid uses the columns described by employeeLeave.GetFieldInfo, while the
            // other three grids build their FieldInfo objects by hand with explicit DbType values.
            grid.CreateGrid(employeeLeave.DataSet, employeeLeave.DataTable, employeeLeave.TableName);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.EmployeeCode), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.EmployeeName), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.IdentificationCard), false, false);
            // The SexID combo gets its list from Hr_Employee_Sex.GetEmployeeSexList rather than
            // from a table in the shared DataSet.
            grid.SetComboMultiColumn(employeeLeave.GetFieldInfo(Hr_Employee.SexID), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(employeeLeave.GetFieldInfo(Hr_Employee.Birthday), "", "");
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.Address), false, false);
            grid.SetDateColumn(employeeLeave.GetFieldInfo(Hr_Employee.DateOfIssue), "", "");
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.PlaceOfIssue), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.EmailName), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.Password), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.LabourContractNo), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.FundNo), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.InsuranceNo), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.TaxCode), false, false);
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.InsuranceCaculatePrice), false, false);
            // IsContinued uses the table named by EmployeeLeaveApplicationStatusIDTableName as its
            // lookup, matching on the Hr_Employee.IsContinued column and showing ColName.
            grid.SetComboMultiColumn(employeeLeave.GetFieldInfo(Hr_Employee.IsContinued), employeeLeave.DataSet.Tables[Hr_Employee_Leave.EmployeeLeaveApplicationStatusIDTableName], Hr_Employee_Leave_ApplicationStatus.ColName, Hr_Employee.IsContinued, ComboComType.NameOnly, false);
            grid.SetDateColumn(employeeLeave.GetFieldInfo(Hr_Employee.LeaveDate), "", "");
            grid.SetTextColumn(employeeLeave.GetFieldInfo(Hr_Employee.Note), false, false);

            // BindData runs only after every column is declared, so the selection option and
            // handlers below go onto the bound view.
            grid.BindData();
            // Several rows can be selected here, while the detail grid is set to single selection
            // further down.
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            grid.ViewGrid.FocusedRowChanged += OnFocusedRowChanged;
            grid.ChooseRow += OpenEmployeeLeaveDetail;
            grid.ViewGrid.MouseMove += OnGridMouseMove;
            // Leaving the grid area calls OnHintTimerTick, the same method that is used as a
            // handler elsewhere.
            grid.ViewGrid.MouseLeave += OnHintTimerTick;
            grid.ViewGrid.RowCellStyle += HandleRowCellStyle;

            // Columns are numbered in the order of the Columns collection, so with 18 columns the
            // indices run from 0 to 17. A VisibleIndex of 0 or more makes a DevExpress column
            // visible, so every column is shown in that order.
            int Index = 0;
            foreach (DevExpress.XtraGrid.Columns.GridColumn item in grid.ViewGrid.Columns)
            {
                item.VisibleIndex = Index;
                Index += 1;
            }

            try
            {
                // The detail grid shows the table named by Hr_Employee_Leave.GridTableName, not
                // employeeLeave.DataTable.
                detailGrid.CreateGrid(employeeLeave.DataSet, employeeLeave.DataSet.Tables[Hr_Employee_Leave.GridTableName], Hr_Employee_Leave.GridTableName);
                detailGrid.SetTextColumn(new FieldInfo(Hr_Employee.EmployeeCode, DbType.String, true, true), false, false);
                detailGrid.SetDateColumn(new FieldInfo(Hr_Employee_Leave.DateFrom, DbType.Date, false, true), "", "");
                detailGrid.SetTextColumn(new FieldInfo(Hr_Employee_Leave.Reason, DbType.String, false, true), false, false);
                // ReceiveEmployeeID, ApproveEmployeeID and GuaranteeEmployeeID share the
                // Hr_Employee table as their list. Each stores EmployeeID and shows FullName. Only
                // ReceiveEmployeeID passes true as the last argument.
                detailGrid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave.ReceiveEmployeeID, DbType.String, false, false), employeeLeave.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.FullName, Hr_Employee.EmployeeID, ComboComType.NameOnly, true);
                detailGrid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave.ApproveEmployeeID, DbType.String, false, false), employeeLeave.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.FullName, Hr_Employee.EmployeeID, ComboComType.NameOnly, false);
                detailGrid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave.GuaranteeEmployeeID, DbType.String, false, false), employeeLeave.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.FullName, Hr_Employee.EmployeeID, ComboComType.NameOnly, false);
                detailGrid.SetTextColumn(new FieldInfo(Hr_Employee_Leave.WorkContent, DbType.String, false, false), false, false);
                detailGrid.SetTextColumn(new FieldInfo(Hr_Employee_Leave.HandoverContent, DbType.String, false, false), false, false);
                detailGrid.SetTextColumn(new FieldInfo(Hr_Employee_Leave.HandoverResult, DbType.String, false, false), false, false);
                detailGrid.SetTextColumn(new FieldInfo(Hr_Employee.Description, DbType.String, false, false), false, false);
                detailGrid.SetTextColumn(new FieldInfo(Hr_Employee_Leave.Comment, DbType.String, false, false), false, false);
                detailGrid.BindData();
                detailGrid.ViewGrid.OptionsSelection.MultiSelect = false;
                detailGrid.ViewGrid.RowCellStyle += ApplyLeaveRowStyles;
                // Cell edits in the detail grid go through ValidateLeaveCell before they are
                // accepted into the row.
                detailGrid.ViewGrid.ValidatingEditor += ValidateLeaveCell;
                // Index is reused from the main grid, so it must be set back to 0 or the detail
                // grid's columns would be numbered after the main grid's.
                Index = 0;
                foreach (DevExpress.XtraGrid.Columns.GridColumn item in detailGrid.ViewGrid.Columns)
                {
                    item.VisibleIndex = Index;
                    Index += 1;
                }
            }
            catch (Exception exception)
            {
                // The exception is logged and the method carries on, so a missing GridTableName
                // table leaves this grid partly built but the next two still run.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }

            try
            {
                // The column layout here matches fourthGrid's exactly. Only the source table and
                // the RowCellStyle handler differ.
                detailGrid2.CreateGrid(employeeLeave.DataSet, employeeLeave.DataSet.Tables[Hr_Employee_Leave.Proposed_Functionary], Hr_Employee_Leave.Proposed_Functionary);
                detailGrid2.SetTextColumn(new FieldInfo(Hr_Employee.EmployeeCode, DbType.String, false, false), false, false);
                detailGrid2.SetTextColumn(new FieldInfo(Hr_Employee.EmployeeID, DbType.String, false, false), false, false);
                detailGrid2.SetComboMultiColumn(new FieldInfo(Hr_Employee.FullName, DbType.String, false, false), employeeLeave.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.FullName, Hr_Employee.EmployeeID, ComboComType.NameOnly, false);
                // PositionID uses Hr_Employee as its list, with EmployeeID as the value column and
                // PositionName as the shown text.
                detailGrid2.SetComboMultiColumn(new FieldInfo(Hr_Employee.PositionID, DbType.String, false, false), employeeLeave.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.PositionName, Hr_Employee.EmployeeID, ComboComType.NameOnly, false);
                // OrderNo is a decimal column set up with 0 as its numeric argument.
                detailGrid2.SetNumberColumn(new FieldInfo(Hr_Employee_Leave.OrderNo, DbType.Decimal, false, false), 0);
                detailGrid2.BindData();
                detailGrid2.ViewGrid.RowCellStyle += ApplyDetailRowStyles;
                Index = 0;
                foreach (DevExpress.XtraGrid.Columns.GridColumn item in detailGrid2.ViewGrid.Columns)
                {
                    item.VisibleIndex = Index;
                    Index += 1;
                }
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }

            try
            {
                // fourthGrid is bound to the Proposed_Replacement table of the same DataSet, so
                // its FullName and PositionID combos draw on the same Hr_Employee table as
                // detailGrid2.
                fourthGrid.CreateGrid(employeeLeave.DataSet, employeeLeave.DataSet.Tables[Hr_Employee_Leave.Proposed_Replacement], Hr_Employee_Leave.Proposed_Replacement);
                fourthGrid.SetTextColumn(new FieldInfo(Hr_Employee.EmployeeCode, DbType.String, false, false), false, false);
                fourthGrid.SetTextColumn(new FieldInfo(Hr_Employee.EmployeeID, DbType.String, false, false), false, false);
                fourthGrid.SetComboMultiColumn(new FieldInfo(Hr_Employee.FullName, DbType.String, false, false), employeeLeave.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.FullName, Hr_Employee.EmployeeID, ComboComType.NameOnly, false);
                fourthGrid.SetComboMultiColumn(new FieldInfo(Hr_Employee.PositionID, DbType.String, false, false), employeeLeave.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.PositionName, Hr_Employee.EmployeeID, ComboComType.NameOnly, false);
                fourthGrid.SetNumberColumn(new FieldInfo(Hr_Employee_Leave.OrderNo, DbType.Decimal, false, false), 0);
                fourthGrid.BindData();
                // Unlike detailGrid2, this grid styles its cells through ColorCellsByStatus.
                fourthGrid.ViewGrid.RowCellStyle += ColorCellsByStatus;
                Index = 0;
                foreach (DevExpress.XtraGrid.Columns.GridColumn item in fourthGrid.ViewGrid.Columns)
                {
                    item.VisibleIndex = Index;
                    Index += 1;
                }
            }
            catch (Exception exception)
            {
                // A failure here affects only fourthGrid, because the three grids before it are
                // already set up.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }

        }
    }
}
