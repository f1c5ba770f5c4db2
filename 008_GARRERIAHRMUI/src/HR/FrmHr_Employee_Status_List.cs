/*
 * Shows a list of employee status records and builds its data object, grid columns, actions and
 * layout in the constructor. It then handles add, edit, delete and print requests that come from
 * its base list form. The constructor treats the condition string "null" as having no employee
 * filter. Any other condition is taken as the employee ID. LoadData either creates the status
 * business object or reloads the existing one for the stored employee, and BindGrid then shows
 * that object's table. The add, edit and delete handlers check permissions, set Current_Row and
 * end with DialogResult.OK so the caller can read the row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Status_List : FrmDataList
    {
        /// <summary>
        /// Set on the first LoadData call outside mode 1. Later calls reload this same object
        /// instead of creating a new one.
        /// </summary>
        Hr_Employee_Status mHr_Employee_Status_BUS = null;

        /// <summary>
        /// The row the caller reads after an OK result. It is the newly added row, the focused row
        /// being edited, or the row found for deletion.
        /// </summary>
        public DataRow Current_Row;
        private IContainer components;
        private string mEmployee_ID =string.Empty;
        private string mEmployeeName = string.Empty;
        public FrmHr_Employee_Status_List()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Status_List(GARRERIAMain ftsmain, string tablename, string condition, string EmployeeName)
            : base(ftsmain, tablename, condition)
        {
            // Only the literal text "null" clears the filter. An empty condition is stored as the
            // employee ID unchanged.
            if (condition == "null")
            {
                mEmployee_ID = string.Empty;
                mEmployeeName = string.Empty;
            }
            else
            {
                mEmployee_ID = condition;
                mEmployeeName = EmployeeName;
            }

            MdiParent = MDIMain.MainForm;
            InitializeComponent();
            // LoadData must run before BindGrid, because BindGrid reads DataObject's data set,
            // table and field info.
            LoadData();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

        }

        public override void ShowFormEditor(bool flgnew)
        {
            if (flgnew)
            {
                // The security check runs before AddNew, so a row is added only after the check
                // returns.
                GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Status_BUS.GARRERIAFunction, mHr_Employee_Status_BUS.mMIRORIAFunction, DataAction.AddAction, string.Empty);
                Current_Row = mHr_Employee_Status_BUS.AddNew();
            }
            else
            {
                GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Status_BUS.GARRERIAFunction, mHr_Employee_Status_BUS.mMIRORIAFunction, DataAction.EditAction, string.Empty);
                Current_Row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                // If no row is focused, the method returns before DialogResult is set, so the form
                // stays open.
                if (Current_Row == null) return;
                // Marks an untouched row as Modified, so its RowState shows it was picked for
                // editing rather than reading as Unchanged.
                if (Current_Row.RowState == DataRowState.Unchanged) Current_Row.SetModified();
            }
            DialogResult = DialogResult.OK;
        }

        public override void UpdateDeletedRecord(object id)
        {

            GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Status_BUS.GARRERIAFunction, mHr_Employee_Status_BUS.mMIRORIAFunction, DataAction.DeleteAction, string.Empty);

            // Rows.Find needs a primary key, so Employee_Status_ID is set as the key before the
            // lookup. If no row matches, Current_Row keeps its previous value, but DialogResult is
            // still set to OK.
            DataObject.DataTable.PrimaryKey = new DataColumn[] { DataObject.DataTable.Columns["Employee_Status_ID"] };
            DataRow r = DataObject.DataTable.Rows.Find(id);
            if (r != null)
            {
                Current_Row = r;
            }
            DialogResult = DialogResult.OK;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

        }
        public override void LoadData()
        {
            // Mode 1 builds a new object over the shared DataSet using the employee ID and
            // Condition, and does not store it in mHr_Employee_Status_BUS.
            if ((int)Mode == 1)
            {
                DataObject = new Hr_Employee_Status(GARRERIAMain, DataSet, mEmployee_ID, Condition);
            }
            else
            {
                if (mHr_Employee_Status_BUS == null)
                {
                    DataObject = new Hr_Employee_Status(GARRERIAMain, Program.AllowTest);
                    mHr_Employee_Status_BUS = (Hr_Employee_Status)DataObject;
                }
                else
                {
                    // Applies the current employee filter to the existing object before it
                    // reloads.
                    mHr_Employee_Status_BUS.EMPLOYEE_ID = mEmployee_ID;
                    mHr_Employee_Status_BUS.LoadData();
                }

            }
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Status_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("EXPIRED_DATE"));
            // The combo columns for Quitting_ID and WORK_ID read their lookup tables from the same
            // DataSet, so those tables must already be in it.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Quitting_ID"), DataObject.DataSet.Tables[HrTable.Quitting], "Quitting_ID", "Quitting_ID", ComboComType.IDOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATED_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_USER"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("LOCK"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OWNED"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WORK_ID"), DataObject.DataSet.Tables[HrTable.HrWork], "WORK_ID", "WORK_ID", ComboComType.IDOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Emp_Temp_Workarea_From"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Emp_Temp_Workarea_To"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Emp_Temp_Workarea_Des"), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("LOCK_DATE"), MaskString.DateTimeMask);
            grid.SetTextColumn(DataObject.GetFieldInfo("LOCKED_OPT"), false, false);
            // EMPLOYEE_ID, WORKAREA_ID and OWNED all get the same employee list button.
            grid.SetButton(DataObject.GetFieldInfo("EMPLOYEE_ID"), Appconfig.gc_btnHr_EmployeeList);
            grid.SetButton(DataObject.GetFieldInfo("WORKAREA_ID"), Appconfig.gc_btnHr_EmployeeList);
            grid.SetButton(DataObject.GetFieldInfo("OWNED"), Appconfig.gc_btnHr_EmployeeList);

            grid.BindData();

        }
        public override void PrintRecord()

        {
            // A negative handle means no data row is focused, so nothing is printed.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                object ID = grid.ViewGrid.GetFocusedRowCellValue("Employee_Status_ID");
                DateTime date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("CREATED_DATE"));
                DialogResult result = new FrmHr_Employee_Status_Print(GARRERIAMain, null, "Employee_Status_ID" + mEmployee_ID + "Employee_Status_ID", date).ShowDialog();
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this form, the condition, the employee ID and the name, so the editor works
            // on the same employee as the list.
            frmDataEditDetail = new FrmHr_Employee_Status_EditDetail(GARRERIAMain, this, isnew, Program.AllowTest, id, Condition, mEmployee_ID, mEmployeeName);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Text = "FrmHr_Employee_Status_List";
        }

    }
}
