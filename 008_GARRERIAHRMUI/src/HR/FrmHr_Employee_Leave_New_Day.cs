/*
 * Shows employee leave by day for a date range, with an optional department tree beside a data
 * grid. The constructor stores the range, links tree and grid rows on employee and department ids,
 * then binds the tree, binds the grid, loads data, configures grid and actions and restores the
 * layout, in that order. LoadData works with two business objects, one for leave and one for leave
 * per day. On its first call it only creates them; on later calls it reloads leave for the current
 * range, copies that table into the per-day data set and reloads the per-day data.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day : Base.Forms.FrmDataEditList
    {
        private string statusText = string.Empty;
        private DateTime selectedDate = DateTime.Today;

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAGroupBox topGroupBox;
        private GARRERIA.Base.Controls.GARRERIADataGrid columnGridTwo;
        private GARRERIA.Base.Controls.GARRERIADateCom dateEdit;
        private GARRERIA.Base.Controls.GARRERIAGroupBox detailGroupBox;
        private GARRERIA.Base.Controls.GARRERIADataGrid columnGridFour;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem contextMenuItem;
        private GARRERIA.Base.Controls.GARRERIAGroupBox treeGroupBox;
        private GARRERIA.Base.Controls.GARRERIADataGrid auxiliaryGrid;
        private GARRERIA.Base.Controls.GARRERIADockPanelControl dockPanelControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer;
        private SplitContainer mainSplitContainer;
        private SplitContainer detailSplitContainer;
        private GARRERIA.Base.Controls.GARRERIAButton newButton;
        private GARRERIA.Base.Controls.GARRERIAButton editButton;
        private GARRERIA.Base.Controls.GARRERIAButton actionButton;

        #region Constructors

        public FrmHr_Employee_Leave_New_Day() => this.Constructors();

        /// <summary>
        /// selectedDate starts as today and is then overwritten with the start date, so the form
        /// opens on the first day of the given range.
        /// </summary>
        public FrmHr_Employee_Leave_New_Day(GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date) : base(ftsmain)
        {
            statusText = string.Empty;
            selectedDate = DateTime.Today;
            this.startDate = _start_date;
            this.endDate = _end_date;
            selectedDate = _start_date;
            Constructors();
            this.MdiParent = FTSUIProgram.FormManager.FormMain;
            this.RelTreeListIdField = "employee_id";
            this.RelGridIdField = "employee_id";
            this.ParentRelGridIdField = "department_id";
            // The department tree is shown only when the profile value converts to exactly 1; any
            // other value, including 0, hides it.
            this.ShowTreeList = Function.ConvertToInt(GARRERIAMain.SysProfile.GetProfile("Show Department Tree In Shift").Value).Equals(1);
            this.BindTreeList();
            this.ConfigTreeList();
            // Nodes[1] is the second top-level node, so it is focused only when there are at least
            // two nodes; otherwise focus stays where binding left it.
            if (treeList.Nodes.Count > 1)
                treeList.SetFocusedNode(treeList.Nodes[1]);
            this.BindGrid();
            this.LoadData();
            base.ConfigGrid();
            this.ConfigAction();
            base.LoadLayout();
            // Set after LoadLayout so the date editor shows the range start.
            dateEdit.DateTime.EditValue = startDate;
            this.RebuildLotStatus();
        }

        #endregion

        #region Propeties

        /// <summary>
        /// Holds the same instance as DataObject, cast to the per-day type; it is assigned during
        /// the first LoadData call.
        /// </summary>
        private Hr_Employee_Leave_New_Day businessObject;
        private Hr_Employee_Leave employeeLeaveBusiness;
        private DateTime startDate;
        private DateTime endDate;
        private int dayCount;
        private Guid currentGuid = System.Guid.Empty;

        /// <summary>
        /// Setting the range does not reload anything; LoadData picks up the new dates on its next
        /// call.
        /// </summary>
        public DateTime Start_date
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        public DateTime End_date
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        public override void LoadData()
        {
            if (employeeLeaveBusiness == null)
            {
                // Here team mode counts as on for any nonzero integer in the profile value.
                employeeLeaveBusiness = new Hr_Employee_Leave(GARRERIAMain, Function.ConvertToInt(GARRERIAMain.SysProfile.GetProfile("TeamModeAvtive").Value) != 0);
            }
            else
            {
                // The range must be set before LoadData so the leave rows match the current dates.
                employeeLeaveBusiness.Start_date = startDate;
                employeeLeaveBusiness.End_date = endDate;
                employeeLeaveBusiness.LoadData();

                // Removes the previous copy first so adding a table with the same default name
                // does not clash.
                if (businessObject.DataSet.Tables[DataName.DefaultTableName] != null)
                    businessObject.DataSet.Tables.Remove(DataName.DefaultTableName);
                // Copy gives the per-day data set its own table, independent of the leave business
                // object's table.
                businessObject.DataSet.Tables.Add(employeeLeaveBusiness.DataTable.Copy());
                DataTable table = businessObject.DataSet.Tables[DataName.DefaultTableName];
                // The key combines employee, time keeping date and leave type, so one row is
                // identified per employee, day and leave type.
                DataColumn[] keyDetail = new DataColumn[4];
                keyDetail[0] = businessObject
                    .DataSet
                    .Tables[DataName.DefaultTableName]
                    .Columns[Employees.ID];
                keyDetail[1] = businessObject
                    .DataSet
                    .Tables[DataName.DefaultTableName]
                    .Columns[Calendar.TIME_KEEPING_DATE];
                keyDetail[2] = businessObject
                    .DataSet
                    .Tables[DataName.DefaultTableName]
                    .Columns[Hr_Employee_Leave_New_Day.LEAVE_TYPE];

                table.PrimaryKey = keyDetail;

                // Marks the copied rows unchanged so they are not treated as pending inserts.
                businessObject.DataSet.Tables[DataName.DefaultTableName].AcceptChanges();
            }
            // The leave branch above already uses businessObject, so on later calls it relies on
            // the first call having created it here.
            if (businessObject == null)
            {
                // Here team mode is on only when the profile value is exactly the string "2".
                this.DataObject = new Hr_Employee_Leave_New_Day(GARRERIAMain, GARRERIAMain.SysProfile.GetProfile("TeamModeAvtive").Value == "2");
                businessObject = DataObject as Hr_Employee_Leave_New_Day;
            }
            else
            {
                businessObject.Start_date = startDate;
                businessObject.End_date = endDate;
                // Rows are cleared while the tables and their columns are kept, so data from the
                // previous range is emptied before the reload.
                if (businessObject.DataSet.Tables[Hr_Working_Shifts_Time_Keeping.TIME_KEEPING_TABLE_NAME] != null)
                    businessObject.DataSet.Tables[Hr_Working_Shifts_Time_Keeping.TIME_KEEPING_TABLE_NAME].Clear();
                if (businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.CALENDAR_VALUES_TABLE_NAME] != null)
                    businessObject.DataSet.Tables[Hr_Employee_Leave_New_Day.CALENDAR_VALUES_TABLE_NAME].Clear();
                if (businessObject.DataSet.Tables[Calendar.TABLE_NAME] != null)
                    businessObject.DataSet.Tables[Calendar.TABLE_NAME].Clear();
                businessObject.LoadData();
            }
        }


        #endregion
    }
}
