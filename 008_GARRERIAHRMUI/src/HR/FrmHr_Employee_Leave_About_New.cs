/*
 * Shows employee leave records in a grid beside a tree, with a filter bar for a period, a date
 * range, a leave reason and a status. The constructor sets the fields the FrmDataList base uses to
 * relate tree and grid, then fills the filter combos, tree and grid from DataObject's DataSet
 * before loading data and layout. Picking a period copies its dates into the pickers and the date
 * fields. The search button copies pickers and combos into the public filter fields, and LoadData
 * hands them to Leave_About, the business object behind DataObject, and reloads it.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_New : FrmDataList
    {
        public FrmHr_Employee_Leave_About_New(GARRERIAMain garreRiaMain) : base(garreRiaMain, Hr_Employee_Leave_About_NewGet.FormName())
        {
            InitializeComponent();
            // The tree and the grid both relate on GID, and grid rows point to their parent
            // through LEAVE_ABOUT_ID. These are set before any binding so the base class has them
            // when the tree and grid are built.
            RelTreeListIdField = Hr_Employee_Leave_About_NewType.GID;
            RelGridIdField = Hr_Employee_Leave_About_NewType.GID;
            ParentRelGridIdField = Hr_Employee_Leave_About_NewType.LEAVE_ABOUT_ID;
            ShowTreeList = Hr_Employee_Leave_About_NewGet.ShowTreeList();

            // BindControls, BindTreeList and BindGrid all read DataObject.DataSet directly, so
            // DataObject must already be set by this point. LoadData comes after them, so the
            // bound tables are the ones it fills in place.
            BindControls();
            BindTreeList();
            BindGrid();
            LoadData();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();

            // Focusing the first node gives the form a starting selection. The check skips this
            // when the tree table has no rows, where Nodes[0] would throw.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);

            // Nothing in the constructor assigns Start_Date or End_Date, so both still hold
            // default(DateTime) here. SetDate therefore matches a period only if one starts and
            // ends on exactly that value; otherwise the first period stays selected.
            SetDate(Start_Date, End_Date);
        }

        #region Variables

        /// <summary>
        /// Public filter state. btnSearch_Click and cboPeriod_ComboChange write these fields, and
        /// LoadData copies them into Leave_About before each reload.
        /// </summary>
        public DateTime Start_Date;
        public DateTime End_Date;
        /// <summary>
        /// An empty string, not "0", reaches Leave_About when the user picks the placeholder row,
        /// because btnSearch_Click maps it.
        /// </summary>
        public string Leave_Reason_Id;
        public string Job_Tran_Status_Id;

       /// <summary>
       /// Points to the same object as DataObject, cast to the concrete type so the filter
       /// properties can be set. It is assigned only when LoadData creates DataObject.
       /// </summary>
       public Hr_Employee_Leave_About_New Leave_About;

        #endregion

        #region Data Methods

        public override void LoadData()
        {
            // The first call only creates the business object and returns without pushing filters.
            // Later calls reuse Leave_About, so they depend on that first branch having run.
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Leave_About_New(GARRERIAMain, Hr_Employee_Leave_About_NewGet.ShowXtraFormAsDialog());                
                Leave_About = DataObject as Hr_Employee_Leave_About_New;
                return;
            }
            Leave_About.Start_Date = Start_Date;
            Leave_About.End_Date = End_Date;
            Leave_About.Leave_Reason_Id = Leave_Reason_Id;
            Leave_About.Job_Tran_Status_Id = Job_Tran_Status_Id;
            Leave_About.LoadData();
        }

        #endregion Data Methods

        #region Grid Methods

        public override void BindGrid()
        {
            // The grid is created over the DataObject table first. Every column call below
            // describes a field of that table, and BindData at the end applies them all.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.LEAVE_ID)
                , Hr_Employee_Leave_About_NewGet.GridLeave_ID_Readonly()
                , Hr_Employee_Leave_About_NewGet.GridLeave_ID_Visible());

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.EMPLOYEE_CODE)
                , Hr_Employee_Leave_About_NewGet.GridEmployee_Code_Readonly()
                , Hr_Employee_Leave_About_NewGet.GridEmployee_Code_Visible());

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.GID)
                , Hr_Employee_Leave_About_NewGet.GridGID_Readonly()
                , Hr_Employee_Leave_About_NewGet.GridGID_Visible());

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.EMPLOYEE_NAME)
                , Hr_Employee_Leave_About_NewGet.GridEmployee_Name_Readonly()
                , Hr_Employee_Leave_About_NewGet.GridEmployee_Name_Visible());

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.LEAVE_REASON_NAME)
                , Hr_Employee_Leave_About_NewGet.GridLeave_Reason_Name_Readonly()
                , Hr_Employee_Leave_About_NewGet.GridLeave_Reason_Name_Visible());

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.RESEASON)
                , Hr_Employee_Leave_About_NewGet.GridReseason_Readonly()
                , Hr_Employee_Leave_About_NewGet.GridReseason_Visible());

            // The date and check columns take no read-only or visible flags from
            // Hr_Employee_Leave_About_NewGet, unlike the text columns around them.
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.FROM_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.TO_DATE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.DAY_NUM), Hr_Employee_Leave_About_NewGet.GridDay_Num_Visible());

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.ACCEPT_FROM_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.ACCEPT_TO_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.ACCEPT_END_DATE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.ACCEPT_DAY_NUM), Hr_Employee_Leave_About_NewGet.GridAccept_Day_Num_Visible());
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.FROM_TIME));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.TO_TIME));
            // LEAVE_ABOUT_NAME is shown as a multi-column combo. Its lookup list is the
            // Md_Reference_List table in the same DataSet, matched on REFERENCE_LIST_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.LEAVE_ABOUT_NAME), DataObject.DataSet.Tables[Md_Reference_ListType._TableName], Md_Reference_ListType.REFERENCE_LIST_ID, Hr_Employee_Leave_About_NewType.LEAVE_ABOUT_NAME, Hr_Employee_Leave_About_NewGet.GridLeave_About_Name_Type(), Hr_Employee_Leave_About_NewGet.GridLeave_About_Name_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.LEAVE_CODE), Hr_Employee_Leave_About_NewGet.GridLeave_Code_Readonly(), Hr_Employee_Leave_About_NewGet.GridLeave_Code_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.OFFICE_CODE), Hr_Employee_Leave_About_NewGet.GridOffice_Code_Readonly(), Hr_Employee_Leave_About_NewGet.GridOffice_Code_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.FACTORY_CODE), Hr_Employee_Leave_About_NewGet.GridFactory_Code_Readonly(), Hr_Employee_Leave_About_NewGet.GridFactory_Code_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.BOSS_CODE), Hr_Employee_Leave_About_NewGet.GridBoss_Code_Readonly(), Hr_Employee_Leave_About_NewGet.GridBoss_Code_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.BOSS_NAME), Hr_Employee_Leave_About_NewGet.GridBoss_Name_Readonly(), Hr_Employee_Leave_About_NewGet.GridBoss_Name_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.FILE_PATH), Hr_Employee_Leave_About_NewGet.GridFile_Path_Readonly(), Hr_Employee_Leave_About_NewGet.GridFile_Path_Visible());
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.EDIT_WEEKEND));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.WORK_HOUR), Hr_Employee_Leave_About_NewGet.GridWork_Hour_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.EDIT_USER_NAME), Hr_Employee_Leave_About_NewGet.GridEdit_User_Name_Readonly(), Hr_Employee_Leave_About_NewGet.GridEdit_User_Name_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.JOB_LEAVE_ID), Hr_Employee_Leave_About_NewGet.GridJob_Leave_ID_Readonly(), Hr_Employee_Leave_About_NewGet.GridJob_Leave_ID_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.LEAVE_ABOUT_ID), Hr_Employee_Leave_About_NewGet.GridLeave_About_ID_Readonly(), Hr_Employee_Leave_About_NewGet.GridLeave_About_ID_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.JOB_NAME), Hr_Employee_Leave_About_NewGet.GridJob_Name_Readonly(), Hr_Employee_Leave_About_NewGet.GridJob_Name_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.POSITION_NAME), Hr_Employee_Leave_About_NewGet.GridPosition_Name_Readonly(), Hr_Employee_Leave_About_NewGet.GridPosition_Name_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.FINISH_NAME), Hr_Employee_Leave_About_NewGet.GridFinish_Name_Readonly(), Hr_Employee_Leave_About_NewGet.GridFinish_Name_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.TOTAL_NOTE), Hr_Employee_Leave_About_NewGet.GridTotal_Note_Readonly(), Hr_Employee_Leave_About_NewGet.GridTotal_Note_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.TOTAL_REASON), Hr_Employee_Leave_About_NewGet.GridTotal_Reason_Readonly(), Hr_Employee_Leave_About_NewGet.GridTotal_Reason_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.JOB_LEAVE_NAME), Hr_Employee_Leave_About_NewGet.GridJob_Leave_Name_Readonly(), Hr_Employee_Leave_About_NewGet.GridJob_Leave_Name_Visible());
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.TOTAL_REJECT), Hr_Employee_Leave_About_NewGet.GridTotal_Reject_Readonly(), Hr_Employee_Leave_About_NewGet.GridTotal_Reject_Visible());

            grid.BindData();
        }

        public void BindControls()
        {
            // Both filter tables are copies, so the extra placeholder row and the deleted rows
            // change only the combo's list and never the shared DataSet.
            DataTable dtLeave_Reason = DataObject.DataSet.Tables[Hr_Leave_ReasonType._TableName].Copy();
            // The two values fill the first two columns by position. The "0" row stands for "no
            // filter", and btnSearch_Click turns it into an empty string.
            dtLeave_Reason.Rows.Add(new object[] { "0", "0" });
            cboLeave_Reason.Set(GARRERIAMain, dtLeave_Reason, Hr_Leave_ReasonType.LEAVE_REASON_ID, Hr_Leave_ReasonType.LEAVE_REASON_NAME, ComboComType.NameOnly, true);

            DataTable dtJob_Tran_Status = DataObject.DataSet.Tables[Md_Reference_ListType._TableName].Copy();

            foreach (DataRow dtr in dtJob_Tran_Status.Rows)
            {
                // Rows whose upper-cased REFERENCE_CODE equals TablenameTableId() are deleted, so
                // they drop out of the status list. The right side is not upper-cased, so the
                // match depends on the case that method returns.
                if (dtr[Md_Reference_ListType.REFERENCE_CODE].ToString().ToUpper() == Hr_Employee_Leave_About_NewGet.TablenameTableId())
                    dtr.Delete();
            }

            dtJob_Tran_Status.Rows.Add(new object[] { "0", "0" });
            // In this combo REFERENCE_CODE is passed as the value field, so EditValue in
            // btnSearch_Click is a reference code.
            cboJob_Tran_Status.Set(GARRERIAMain, dtJob_Tran_Status, Md_Reference_ListType.REFERENCE_CODE, Md_Reference_ListType.REFERENCE_LIST_ID, ComboComType.NameOnly, true);
        }

        private void SetDate(DateTime StartDate, DateTime EndDate)
        {
            ArrayList rpItems = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cboPeriod.Set(rpItems);
            // Index 0 is selected before the search, so the combo always shows a period even when
            // no period matches the dates passed in.
            cboPeriod.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
                // A period is chosen only on an exact match of both DateTime values, time of day
                // included. The first match wins.
                if (item.DayStart == StartDate && item.DayEnd == EndDate)
                {
                    cboPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }

            // The pickers take the dates passed in whatever period was chosen above, so these
            // lines decide what the pickers finally show.
            dtpStartDate.DateTime.EditValue = StartDate;
            dtpEndDate.DateTime.EditValue = EndDate;
        }

        /// <summary>
        /// The data is not reloaded here; only the fields and pickers change, and btnSearch_Click
        /// reloads. For example, picking a period that runs from the 1st to the 31st puts those two
        /// dates into the pickers and into Start_Date and End_Date.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod item = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                Start_Date = item.DayStart;
                End_Date = item.DayEnd;
                dtpStartDate.DateTime.EditValue = item.DayStart;
                dtpEndDate.DateTime.EditValue = item.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The unboxing casts need a DateTime in each picker, and ToString below needs a
            // non-null EditValue in each combo.
            Start_Date = (DateTime)dtpStartDate.DateTime.EditValue;
            End_Date = (DateTime)dtpEndDate.DateTime.EditValue;
            Leave_Reason_Id = cboLeave_Reason.ComboBox.EditValue.ToString();
            Job_Tran_Status_Id = cboJob_Tran_Status.ComboBox.EditValue.ToString();

            // For example, choosing the placeholder row gives EditValue "0", so Leave_Reason_Id
            // becomes string.Empty before LoadData passes it on.
            if (Leave_Reason_Id == "0")
                Leave_Reason_Id = string.Empty;

            if (Job_Tran_Status_Id == "0")
                Job_Tran_Status_Id = string.Empty;

            LoadData();
        }

        #endregion Grid Methods

        #region TreeList Methods

        public override void BindTreeList()
        {
            // The tree is built from its own table (_TableTreeName), not the grid table, with GID
            // and JOB_LEAVE_ID passed as its two key fields. Its GID values tie it to the grid
            // through RelTreeListIdField.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Employee_Leave_About_NewType._TableTreeName], Hr_Employee_Leave_About_NewType.GID, Hr_Employee_Leave_About_NewType.JOB_LEAVE_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.GID), Hr_Employee_Leave_About_NewGet.TreeGID_Visible());
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.JOB_LEAVE_ID), Hr_Employee_Leave_About_NewGet.TreeJob_Leave_ID_Visible());
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Leave_About_NewType.JOB_LEAVE_NAME), Hr_Employee_Leave_About_NewGet.TreeJob_Leave_Name_Visible());
            treeList.BindData();
        }

        #endregion

        #region Edit Pannel

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // A new edit form is built on every call, with this list form passed in as its owner
            // along with the new-record flag and the record id. The dialog setting comes from
            // Hr_Employee_Leave_About_NewGet, as in LoadData.
            frmDataEditDetail = new FrmHr_Employee_Leave_About_New_EditDetail(GARRERIAMain, this, isnew, Hr_Employee_Leave_About_NewGet.ShowXtraFormAsDialog(), id);            
        }
        #endregion
    }
}
