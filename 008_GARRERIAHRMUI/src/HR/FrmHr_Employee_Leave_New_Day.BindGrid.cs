/*
 * Sets up the leave form's four grids from the single DataSet held by businessObject. The main
 * grid shows the business object's own table, and three secondary grids each show another named
 * table of that DataSet. Every grid follows the same order: CreateGrid, column definitions,
 * BindData, event wiring, and then column renumbering. Errors while building the main grid are not
 * caught here and propagate to the caller. Each secondary grid has its own try/catch, so a failure
 * in one is reported and the remaining grids are still built.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Nghỉ ngày
    /// </summary>
    public partial class FrmHr_Employee_Leave_New_Day : FrmDataEditList
    {
        /// <summary>
        /// Tạo format cho Grid
        /// </summary>
        public void BindGrid()
        {
            // CreateGrid must run before any Set*Column call, because the column setters configure
            // the grid it creates over the business object's DataTable.
            this.grid.CreateGrid(this.businessObject.DataSet, this.businessObject.DataTable, this.businessObject.TableName);
            // The two flags are always IsManager and its negation, so each of these text columns
            // switches between two opposite settings depending on whether the current user is a
            // manager.
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._EmployeeIDName), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._FullNameColumn), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._DepartmentIDName), globalVariables.IsManager, !globalVariables.IsManager);
            // Unlike the other combo columns, the sex column gets its choices from
            // Hr_Employee_Sex.GetEmployeeSexList rather than from a table in the DataSet.
            this.grid.SetComboMultiColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._SexName), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            // Birthday and DateBegin use DateMask4/DateDisplayFormat4, while UpdateDate below uses
            // the separate DateMask3/DateDisplayFormat3 pair.
            this.grid.SetDateColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._BirthdayName), globalVariables.DateMask4, globalVariables.DateDisplayFormat4);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._TimeID1Name), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetDateColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._DateBeginName), globalVariables.DateMask4, globalVariables.DateDisplayFormat4);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._TimeIDName), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._FromHourName), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._ToHourName), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._DaysBName), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._ReasonDetailName), globalVariables.IsManager, !globalVariables.IsManager);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._ApprovedName), globalVariables.IsManager, !globalVariables.IsManager);
            // The department-name combo reads its choices from the Departments table, and its last
            // argument follows IsManager, like the text columns.
            this.grid.SetComboMultiColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._DepartmentName), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.Departments], Hr_Employee_Leave.Tables_Lst._DepartmentIDCaption, Hr_Employee_Leave._DepartmentName, ComboComType.NameOnly, globalVariables.IsManager);
            this.grid.SetDateColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._UpdateDateName), globalVariables.DateMask3, globalVariables.DateDisplayFormat3);
            this.grid.SetTextColumn(this.businessObject.GetFieldInfo(Hr_Employee_Leave._UpdateUserIDName), globalVariables.IsManager, !globalVariables.IsManager);
            // The three _R columns are built from a new FieldInfo rather than GetFieldInfo. They
            // share the HrDepartments table and the same pair of code-name and ID columns, and
            // they pass false as the last argument whatever the user's role.
            this.grid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._DepartmentIDName_R, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave._DepartmentCodeName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._SectionIDName_R, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave._DepartmentCodeName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._UnitIDName_R, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave._DepartmentCodeName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
            // Section, unit and position are plain string columns with both flags fixed at false,
            // so they do not vary with IsManager the way the earlier text columns do.
            this.grid.SetTextColumn(new FieldInfo(Hr_Employee_Leave._SectionName, DbType.String), false, false);
            this.grid.SetTextColumn(new FieldInfo(Hr_Employee_Leave._UnitName, DbType.String), false, false);
            this.grid.SetTextColumn(new FieldInfo(Hr_Employee_Leave._PositionName, DbType.String), false, false);
            // BindData comes after every column definition, so columns added after this line would
            // not be part of the bound layout.
            this.grid.BindData();

            // Single-row selection only, so the ChooseRow handler works with one leave record at a
            // time.
            this.grid.ViewGrid.OptionsSelection.MultiSelect = false;
            // ValidateCellEdit checks each edited cell value, and ColorGridCells styles cells as
            // they are drawn.
            this.grid.ViewGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateCellEdit);
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ColorGridCells);

            // Choosing a row in the main grid opens the leave dialog through
            // OpenEmployeeLeaveDialog.
            this.grid.ChooseRow += new SelectRowEventHandler(this.OpenEmployeeLeaveDialog);

            // The counter starts at 0 and is incremented before the loop, so numbering begins at
            // 1. In DevExpress a non-negative VisibleIndex shows a column, so this loop displays
            // every column in collection order: with three columns, they get 1, 2, 3.
            int visibleIndex = 0;
            visibleIndex++;
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.VisibleIndex = visibleIndex;
                visibleIndex++;
            }

            // Each secondary grid has its own try block, so a missing table or a column error
            // affects only that grid.
            try
            {
                // columnGridTwo is bound to the HrWorkSectionsRequest table of the same DataSet,
                // so edits made here stay in the shared DataSet.
                this.columnGridTwo.CreateGrid(this.businessObject.DataSet, this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrWorkSectionsRequest], Hr_Employee_Leave.Tables_Lst.HrWorkSectionsRequest);
                this.columnGridTwo.SetTextColumn(new FieldInfo(Hr_Employee_Leave._DepartmentID, DbType.String), false, false);
                this.columnGridTwo.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._DepartmentCodeName, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave._DepartmentCodeName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
                // The ShiftIDB combo also draws from HrDepartments, showing the shift caption
                // column keyed by department ID.
                this.columnGridTwo.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._ShiftIDBName, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave.Tables_Lst._ShiftIDCaptionName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
                // GroupIndex is the only numeric column here, typed Int32 and captioned from
                // _GroupIndexCaption.
                this.columnGridTwo.SetNumberColumn(new FieldInfo(Hr_Employee_Leave._GroupIndex, DbType.Int32), _GroupIndexCaption);
                this.columnGridTwo.BindData();
                // Each secondary grid gets its own cell-style handler, so the colouring rules can
                // differ from grid to grid.
                this.columnGridTwo.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ColorFirstGridCells);

                // The counter is reset straight to 1 because it still holds the main grid's final
                // value.
                visibleIndex = 1;
                foreach (GridColumn column in this.columnGridTwo.ViewGrid.Columns)
                {
                    column.VisibleIndex = visibleIndex;
                    visibleIndex++;
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the exception manager's BackgroundProcessException, and
                // execution continues with the next grid instead of leaving BindGrid.
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

            try
            {
                // auxiliaryGrid shows HrEmployeesRequestTemp, using the same four column
                // definitions as columnGridTwo over a different table.
                this.auxiliaryGrid.CreateGrid(this.businessObject.DataSet, this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrEmployeesRequestTemp], Hr_Employee_Leave.Tables_Lst.HrEmployeesRequestTemp);
                this.auxiliaryGrid.SetTextColumn(new FieldInfo(Hr_Employee_Leave._DepartmentID, DbType.String), false, false);
                this.auxiliaryGrid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._DepartmentCodeName, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave._DepartmentCodeName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
                this.auxiliaryGrid.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._ShiftIDBName, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave.Tables_Lst._ShiftIDCaptionName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
                this.auxiliaryGrid.SetNumberColumn(new FieldInfo(Hr_Employee_Leave._GroupIndex, DbType.Int32), _GroupIndexCaption);
                this.auxiliaryGrid.BindData();
                // ColorSecondGridCells styles this grid only.
                this.auxiliaryGrid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ColorSecondGridCells);

                visibleIndex = 1;
                foreach (GridColumn column in this.auxiliaryGrid.ViewGrid.Columns)
                {
                    column.VisibleIndex = visibleIndex;
                    visibleIndex++;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

            try
            {
                // columnGridFour shows HrEmployeesRequest2, again with the department ID, code,
                // shift and group-index columns.
                this.columnGridFour.CreateGrid(this.businessObject.DataSet, this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrEmployeesRequest2], Hr_Employee_Leave.Tables_Lst.HrEmployeesRequest2);
                this.columnGridFour.SetTextColumn(new FieldInfo(Hr_Employee_Leave._DepartmentID, DbType.String), false, false);
                this.columnGridFour.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._DepartmentCodeName, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave._DepartmentCodeName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
                this.columnGridFour.SetComboMultiColumn(new FieldInfo(Hr_Employee_Leave._ShiftIDBName, DbType.String), this.businessObject.DataSet.Tables[Hr_Employee_Leave.Tables_Lst.HrDepartments], Hr_Employee_Leave.Tables_Lst._ShiftIDCaptionName, Hr_Employee_Leave._DepartmentID, ComboComType.NameOnly, false);
                this.columnGridFour.SetNumberColumn(new FieldInfo(Hr_Employee_Leave._GroupIndex, DbType.Int32), _GroupIndexCaption);
                this.columnGridFour.BindData();
                // ApplyRowCellColors handles cell styling for this last grid.
                this.columnGridFour.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ApplyRowCellColors);

                visibleIndex = 1;
                foreach (GridColumn column in this.columnGridFour.ViewGrid.Columns)
                {
                    column.VisibleIndex = visibleIndex;
                    visibleIndex++;
                }
            }
            catch (Exception ex)
            {
                // A failure here is reported after the other grids are already built, so the form
                // stays usable without this grid.
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
    }
}
