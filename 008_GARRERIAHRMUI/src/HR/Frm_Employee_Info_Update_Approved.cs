/*
 * Implements a list form for reviewing and approving pending employee-information changes, one
 * grid row per employee. A date range from a report-period combo or two date editors is pushed
 * into the list's data object before each reload. Rows are coloured by their pending state. The
 * view-detail button opens read-only forms for the parts of a change that are flagged. The approve
 * button runs a stored procedure for every ticked row and then reloads the list. Every permission
 * and display setting is an integer text read from mGARRERIAMain.mHashList, where 1 means on.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// List form whose data object is a Hr_Employee_Info_Temp_Approved_New_View; grid and tree rows
    /// are linked through the employee id field.
    /// </summary>
    public class Frm_Employee_Info_Update_Approved : FrmDataList
    {
        /// <summary>
        /// Wait dialog shared by WaitDialogShow and WaitDialogHide. Hide leaves the instance alive,
        /// and the next Show disposes it and replaces it.
        /// </summary>
        DevExpress.Utils.WaitDialogForm wd;

        /// <summary>
        /// Period start pushed into mHr_New_View on each reload. It starts as today and is changed
        /// by the period combo and the load button.
        /// </summary>
        private System.DateTime mStart_Date = System.DateTime.Today;
        /// <summary>
        /// Period end, kept alongside mStart_Date and updated by the same two handlers.
        /// </summary>
        private System.DateTime mEnd_Date = System.DateTime.Today;
        /// <summary>
        /// Typed reference to DataObject, set when LoadData first creates it. Later reloads use it
        /// to set the dates before loading.
        /// </summary>
        public Hr_Employee_Info_Temp_Approved_New_View mHr_New_View;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAShadowPanel panelControl1;
        private GARRERIAButton cmd_Delete_Employee_Detail;
        private GARRERIAShadowPanel gbl_Search;
        private GARRERIALabel label6;
        private GARRERIALabel label5;
        private GARRERIALabel label4;
        private GARRERIALabel label3;
        private GARRERIALabel label1;
        private GARRERIALabel label2;
        private GARRERIALabel label7;
        private GARRERIAButton button1;
        private GARRERIADateCom End_Date;
        private GARRERIADateCom Start_Date;
        private GARRERIASingleComboCom cmb_ReportPeriod;
        private GARRERIAButton cmd_Approved;


        /// <summary>
        /// Parameterless constructor that only builds the controls, without the data or permission
        /// setup done by the other constructor.
        /// </summary>
        public Frm_Employee_Info_Update_Approved()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form and loads its data. Each mHashList key read here and in later methods
        /// must be present and hold integer text, or int.Parse and ToString throw.
        /// </summary>
        public Frm_Employee_Info_Update_Approved(Base.Systems.GARRERIAMain garreRiaMain)
            : base(garreRiaMain, GARRERIADataFormats.FORMAT_EMPLOYEE_INFO_TEMP_APPROVED)
        {
            // The relation keys are assigned before InitializeComponent and before any binding
            // runs.
            RelTreeListIdField = TableHR_Employee._FIELD_EMPLOYEE_ID;
            RelGridIdField = TableHR_Employee._FIELD_EMPLOYEE_ID;
            ParentRelGridIdField = TableHR_Employee._FIELD_DEPARTMENT_ID;

            // The tree list is shown only when HR_EMPLOYEE_VIEW_RIGHT is 1.
            ShowTreeList = int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_EMPLOYEE_VIEW_RIGHT].ToString()) == 1;

            InitializeComponent();
            // Fills the period combo with today as both start and end. This selects a matching
            // period, or the first entry when none matches.
            LoadComboPeriod(mStart_Date, mEnd_Date);
            BindGrid();
            // The integer setting is cast straight to ListMode.
            Mode = (ListMode)int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_EMPLOYEE_VIEW_MODE].ToString());
            LoadData();
            BindTreeList();
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();

            // Focuses the first tree node after loading so a row is current, but only when the
            // tree has nodes.
            if (treeList.Nodes.Count > 0)
            {
                int k = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }

        /// <summary>
        /// The toolbar's edit button follows HR_ALLOW_EDIT and the new button follows HR_ALLOW_ADD.
        /// The numeric value is cast straight to BarItemVisibility.
        /// </summary>
        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            // AllowShowNote is assigned before base.LoadLayout runs.
            AllowShowNote = int.Parse(mGARRERIAMain.mHashList[DataFormats.ALLOW_SHOW_NOTE].ToString()) == 1;

            base.LoadLayout(ftsmain);
            toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_ALLOW_EDIT].ToString());
            toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_ALLOW_ADD].ToString());
            // Delete visibility comes from HR_ALLOW_DELETE, cast the same way as the edit and new
            // items.
            toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_ALLOW_DELETE].ToString());

            // The view-level Editable flag and each column's AllowEdit are both set from
            // HR_ALLOW_EDIT, so grid editing needs that setting to be 1.
            grid.ViewGrid.OptionsBehavior.Editable = int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_ALLOW_EDIT].ToString()) == 1;
            foreach (DevExpress.XtraGrid.Columns.GridColumn c in grid.ViewGrid.Columns)
            {
                grid.ViewGrid.Columns[c.FieldName].OptionsColumn.AllowEdit = int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_ALLOW_EDIT].ToString()) == 1;
            }

            // Sets the Is_Updated tick column again from HR_ALLOW_EDIT. It is the column ticked to
            // pick rows for approval.
            grid.ViewGrid.Columns["Is_Updated"].OptionsColumn.AllowEdit = int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_ALLOW_EDIT].ToString()) == 1;
        }

        /// <summary>
        /// The first call creates the data object, using paging when USE_PAGE is 1, and sets no
        /// dates. Each later call copies mStart_Date and mEnd_Date into the view and reloads it.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Info_Temp_Approved_New_View(mGARRERIAMain, int.Parse(mGARRERIAMain.mHashList[DataFormats.USE_PAGE].ToString()) == 1);
                // Keeps a typed reference so the else branch can set Start_Date and End_Date,
                // which the base DataObject type does not expose here.
                mHr_New_View = (Hr_Employee_Info_Temp_Approved_New_View)DataObject;

            }
            else
            {
                // The dates are copied before LoadData, so the reload uses the range last chosen
                // by the combo or the load button.
                mHr_New_View.Start_Date = mStart_Date;
                mHr_New_View.End_Date = mEnd_Date;
                mHr_New_View.LoadData();
            }
        }

        /// <summary>
        /// Defines the grid columns and binds the data. Each text column passes a display flag and
        /// a read-only flag taken from level 1 or level 2 settings.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            // Every text column passes two flags: whether it is shown (HR_DISPLAY_LEVEL_x == 1)
            // and whether it is read-only (HR_READONLY_LEVEL_x == 1).
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Info_Temp_Approved_New._FIELD_TEMP_ID_NEW), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            // Is_Updated appears as a check column with a header checkbox. cmd_Approved_Click
            // selects rows where this value is 1.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_IS_UPDATED));
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_ID_NEW), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_EMPLOYEE_CODE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_EMPLOYEE_CODE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_ID_CARD), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_LAST_NAME), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_FIRST_NAME), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            // Sex is a lookup column filled from Hr_Employee_Sex.GetEmployeeSexList.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_SEX), Hr_Employee_Sex.GetEmployeeSexList(mGARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_DATE_OF_BIRTH), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_HOME_PHONE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_MOBIPHONE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            // Email, bank, address, nation, religion, marital-status and biometric columns use the
            // level 2 settings; the others use level 1.
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_EMAIL), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_TAX_CODE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetDateColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_DATE_RANGE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_ADDRESS), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_HOME_ADDRESS), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_PERMANENT_PLACE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_CURRENT_ADDRESS), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_NATIONALITY1), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_NATION1), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_RELIGIOUS1), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_MARITAL_STATUS_ID), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_BANK), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_BANK_ACC), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_BANK_ACC_NAME), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._StatusRowState), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_EMPLOYEE_ID), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_PIT_CODE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_BIOMETRIC_CODE), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_2].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_2].ToString()) == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_PARENT_ID), int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_DISPLAY_LEVEL_1].ToString()) == 1, int.Parse(mGARRERIAMain.mHashList[DataFormats.HR_READONLY_LEVEL_1].ToString()) == 1);
            // Marks the parent-id column as the grid's parent column after it has been added as a
            // text column.
            grid.SetParentColumn(grid.ViewGrid.Columns[TableHR_Employee._HR_EMPLOYEE_PARENT_ID]);
            grid.SetDateColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_UPDATE_AT), "", "");
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(TableHR_Employee._HR_EMPLOYEE_WITHDRAW));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_DEPENDENT));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_SYSTEM_USER));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_APPROVED_BEVERAGE));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_COST_CENTER_IS_POOL));
            grid.BindData();

            // The handlers are attached after BindData, and each call to BindGrid adds one more
            // subscription to each event.
            grid.ViewGrid.RowStyle += new RowStyleEventHandler(Ins_RowStyle);
            grid.ViewGrid.RowCellStyle += grid_RowCellStyle;
        }

        /// <summary>
        /// Ignores nameForm and passes FrmHr_Employee_ViewInfo_Temp.NameFormNote, so notes are
        /// keyed by that form's name.
        /// </summary>
        public override void ConfigShowNote(string nameForm)
        {
            base.ConfigShowNote(FrmHr_Employee_ViewInfo_Temp.NameFormNote);
        }
        /// <summary>
        /// Uses the same fixed note key as ConfigShowNote so that showing and configuring notes
        /// refer to one entry.
        /// </summary>
        public override void ShowNote(string nameForm)
        {
            base.ShowNote(FrmHr_Employee_ViewInfo_Temp.NameFormNote);
        }

        /// <summary>
        /// Colours a row by its _StatusRowState text. Added rows are light green, modified rows
        /// yellow and deleted rows red; any other value keeps the default colour.
        /// </summary>
        private void Ins_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative row handles are skipped, so only data rows are styled.
            if (e.RowHandle >= 0)
            {
                // ToString on the cell value means a null cell value would throw here.
                string StatusRowState = grid.ViewGrid.GetRowCellValue(e.RowHandle, TableHR_Employee._StatusRowState).ToString();
                if (StatusRowState == Status_Row_State.Added)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                }
                else if (StatusRowState == Status_Row_State.Modifiled)
                {
                    e.Appearance.BackColor = System.Drawing.Color.Yellow;
                }
                else if (StatusRowState == Status_Row_State.Deleted)
                {
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                }
                // HighPriority is set for every data row, including rows whose colour was not
                // changed.
                e.HighPriority = true;
            }

        }

        /// <summary>
        /// Paints the focused cell white so it stands out against the row colour from Ins_RowStyle.
        /// </summary>
        private void grid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            string col = grid.ViewGrid.FocusedColumn.FieldName;
            int RowFocus = grid.ViewGrid.FocusedRowHandle;
            if (e.RowHandle == RowFocus)
            {
                // Compares the column's Name with the focused column's FieldName, so the cell
                // turns white only where a column's Name equals its FieldName.
                if (e.Column.Name == col)
                {
                    e.Appearance.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Loads the report periods into the combo and selects the first one whose DayStart and
        /// DayEnd both equal the arguments. With no match, index 0 stays selected.
        /// </summary>
        public void LoadComboPeriod(System.DateTime day_start, System.DateTime day_end)
        {

            System.Collections.ArrayList mList = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(mGARRERIAMain, true);

            cmb_ReportPeriod.Set(mList);

            // Index 0 is the fallback. For example, if day_start and day_end are both today and no
            // listed period has exactly those dates, the first period stays selected.
            cmb_ReportPeriod.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < cmb_ReportPeriod.ComboBox.Properties.Items.Count; i++)
            {


                GARRERIA.Base.Systems.ReportPeriod xreportperiod = (GARRERIA.Base.Systems.ReportPeriod)cmb_ReportPeriod.ComboBox.Properties.Items[i];

                if (xreportperiod.DayStart == day_start)
                {
                    if (xreportperiod.DayEnd == day_end)
                    {
                        cmb_ReportPeriod.ComboBox.SelectedIndex = i;
                        // Stops at the first match, so when two entries share both dates the
                        // earlier one is selected.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the side tree from the same table as the grid, keyed by employee id, with id,
        /// code and ID card columns.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[DataObject.TableName], TableHR_Employee._FIELD_EMPLOYEE_ID, TableHR_Employee._FIELD_EMPLOYEE_CODE);
            treeList.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_EMPLOYEE_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_EMPLOYEE_CODE), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(TableHR_Employee._FIELD_ID_CARD), true);
            treeList.BindData();
        }

        /// <summary>
        /// Copies the chosen period into both date editors and into mStart_Date and mEnd_Date.
        /// Nothing is reloaded until the load button is clicked.
        /// </summary>
        private void cmb_ReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod xreportperiod = (GARRERIA.Base.Systems.ReportPeriod)cmb_ReportPeriod.ComboBox.SelectedItem;

                Start_Date.DateTime.EditValue = xreportperiod.DayStart;
                End_Date.DateTime.EditValue = xreportperiod.DayEnd;

                mStart_Date = xreportperiod.DayStart;
                mEnd_Date = xreportperiod.DayEnd;
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                mGARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reads the range back from the editors, which the user may have changed after picking a
        /// period. It then reloads and refocuses the first tree node.
        /// </summary>
        private void cmd_LoadData_Click(object sender, System.EventArgs e)
        {
            // The casts require both editors to hold a DateTime value.
            mStart_Date = (System.DateTime)Start_Date.DateTime.EditValue;
            mEnd_Date = (System.DateTime)End_Date.DateTime.EditValue;
            LoadData();
            if (treeList.Nodes.Count > 0)
            {
                int k = treeList.SetFocusedNode(treeList.Nodes[0]);
            }

        }

        /// <summary>
        /// Opens read-only forms for the focused row's pending change. Rows in the Added state open
        /// one form per flagged part, or a single combined form when all five flags are set. Rows
        /// in any other state open FrmHr_Employee_Update_Info for the employee.
        /// </summary>
        private void cmd_View_Detail_Employee_Click(object sender, System.EventArgs e)
        {
            // A missing focused row, such as in an empty grid, leaves the handler at once.
            System.Data.DataRow xRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            if (xRow == null)
            {
                return;
            }

            // The id, state and flags are read into locals before any dialog opens. A LoadData
            // after one dialog therefore does not change which later dialogs open.
            object xEmployee_Code = xRow[DataObject.IdField];
            System.String status_row = xRow[TableHR_Employee._StatusRowState].ToString();

            // Each of the five flags must be convertible by Convert.ToBoolean; a DBNull value
            // would throw.
            System.Boolean IsUpdateThongTinChung = System.Convert.ToBoolean(xRow["Is_Updated"]);
            System.Boolean IsUpdateChucDanh = System.Convert.ToBoolean(xRow[Hr_Employee_Position_Temp._FIELD_IS_UPDATE]);
            System.Boolean IsUpdateTrangThai = System.Convert.ToBoolean(xRow[Hr_Employee_Status_Temp._FIELD_IS_UPDATE]);
            System.Boolean IsUpdateHopDong = System.Convert.ToBoolean(xRow[Hr_Employee_Contract_Temp._FIELD_IS_UPDATE]);
            System.Boolean IsUpdateKhac = System.Convert.ToBoolean(xRow[Hr_Employee_Other_Temp._FIELD_IS_UPDATE]);

            bool xEditAble = false;

            // xEditAble is true only for rows in the Modified state.
            if (status_row.Equals(Status_Row_State.Modifiled))
            {
                xEditAble = true;
            }
            System.Guid mID = new System.Guid();

            //Nếu dữ liệu chờ duyệt là mới
            if (status_row.Equals(Status_Row_State.Added))
            {
                //Check sự kiện được duyệt ở tab nào: Thông tin chung, Chức danh, Trạng thái, Hợp đồng, Khác
                if (IsUpdateThongTinChung && IsUpdateChucDanh && IsUpdateTrangThai && IsUpdateHopDong && IsUpdateKhac)
                {
                    // With all five parts flagged, a single combined form is opened with the temp
                    // row id. The return after it skips the per-part forms.
                    FrmHr_Employee_Update_Info frm = new FrmHr_Employee_Update_Info(mGARRERIAMain, false, (System.Guid)xRow[TableHR_Employee_Temp._FIELD_ID])
                    {
                        is_edit = true
                    };

                    System.Windows.Forms.Form xfrm = frm;
                    frm.HrToolBar.Visible = false;
                    if (xfrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // oke
                        LoadData();
                    }
                    return;
                }

                // The per-part forms below open in sequence, one for each flag that is set. A row
                // flagged only for position and contract opens two dialogs, one after the other.
                if (IsUpdateThongTinChung)
                {
                    FrmHr_Employee_Info_Temp_New_EditDetail xFrm = new FrmHr_Employee_Info_Temp_New_EditDetail(mGARRERIAMain, string.Empty, true, true, (System.Guid)xRow[TableHR_Employee_Temp._FIELD_ID], xEditAble)
                        { is_edit = true };
                    xFrm.ToolBar.Visible = false;
                    if (xFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // oke
                        LoadData();
                    }
                }

                if (IsUpdateChucDanh)
                {
                    // The position, status and contract list forms are set to Unchanged, with
                    // their grid not editable and their toolbar hidden.
                    FrmHr_Employee_Position_Temp_New_EditList xFrm = new FrmHr_Employee_Position_Temp_New_EditList(mGARRERIAMain, mID, xEmployee_Code, true, string.Empty, true, true)
                    {
                        mEmployee_Position_Temp = { RowState = Base.Classes.DataRowState.Unchanged }
                    };
                    xFrm.Grid.ViewGrid.OptionsBehavior.Editable = false;
                    xFrm.ToolBar.Visible = false;
                    if (xFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // oke
                        LoadData();
                    }
                }

                if (IsUpdateTrangThai)
                {
                    FrmHr_Employee_Status_Temp_New_EditList xFrm = new FrmHr_Employee_Status_Temp_New_EditList(mGARRERIAMain, mID, xEmployee_Code, true, string.Empty, true, true)
                    {
                        mEmployee_Status_Temp = { RowState = Base.Classes.DataRowState.Unchanged }
                    };
                    xFrm.Grid.ViewGrid.OptionsBehavior.Editable = false;
                    xFrm.ToolBar.Visible = false;
                    if (xFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // oke
                        LoadData();
                    }
                }

                if (IsUpdateHopDong)
                {
                    FrmHr_Employee_Contract_Temp_New_EditList xFrm = new FrmHr_Employee_Contract_Temp_New_EditList(mGARRERIAMain, mID, xEmployee_Code, true, string.Empty, true, true)
                    {
                        mEmployee_Contract_Temp = { RowState = Base.Classes.DataRowState.Unchanged }
                    };
                    xFrm.Grid.ViewGrid.OptionsBehavior.Editable = false;
                    xFrm.ToolBar.Visible = false;
                    if (xFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // oke
                        LoadData();
                    }
                }

                if (IsUpdateKhac)
                {
                    // The employee id value must be GUID text, or new Guid throws FormatException.
                    FrmHr_Employee_Other_Temp_New_EditDetail xFrm = new FrmHr_Employee_Other_Temp_New_EditDetail(mGARRERIAMain, new System.Guid(xEmployee_Code.ToString()), string.Empty,
                        true, true, true)
                    {
                        mEmployee_Other_Temp = { RowState = Base.Classes.DataRowState.Unchanged }
                    };

                    xFrm.ToolBar.Visible = false;
                    if (xFrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // oke
                        LoadData();
                        // After OK on the last per-part form, the handler returns just as it does
                        // at the end of this branch.
                        return;
                    }
                }

                return;
            }


            // Rows that are not Added, whether modified, deleted or in any other state, open the
            // update form by employee id. Here the second argument is true, where the all-flags
            // Added case passes false.
            FrmHr_Employee_Update_Info mfrm = new FrmHr_Employee_Update_Info(mGARRERIAMain, true, new System.Guid(xEmployee_Code.ToString())) { is_edit = true };
            mfrm.HrToolBar.Visible = false;
            if (mfrm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // oke
                LoadData();
            }
        }

        /// <summary>
        /// Approves every ticked row through a stored procedure and then refreshes employee data
        /// once. Rows are processed one by one and stop at the first error message. The list is
        /// reloaded whatever happens.
        /// </summary>
        private void cmd_Approved_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The permission check runs before the wait dialog appears. When it fails, the
                // message is shown and the handler returns without reloading.
                mGARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_TEMP_APPROVED_NEW
                , MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO_TEMP_APPROVED_NEW, DataAction.EditAction);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return;
            }

            try
            {
                WaitDialogShow(string.Empty, string.Empty, 350);

                // Only rows whose Is_Updated equals 1 are sent. The other four flags and
                // Is_Withdraw are passed per row as they stand.
                DataRow[] dts = DataObject.DataTable.Select("Is_Updated = 1");
                if (dts?.Length > 0)
                {
                    // update

                    foreach (DataRow dr in dts)
                    {
                        //Update từng dòng
                        string Employee_Code = dr[TableHR_Employee._FIELD_EMPLOYEE_CODE].ToString();
                        // Convert.ToInt16 turns a boolean true into 1 and false into 0 for the
                        // Int16 parameters.
                        int Is_Updated = System.Convert.ToInt16(dr["Is_Updated"]);
                        int Is_Position_Update = System.Convert.ToInt16(dr[Hr_Employee_Position_Temp._FIELD_IS_UPDATE]);
                        int Is_Status_Update = System.Convert.ToInt16(dr[Hr_Employee_Status_Temp._FIELD_IS_UPDATE]);
                        int Is_Contract_Update = System.Convert.ToInt16(dr[Hr_Employee_Contract_Temp._FIELD_IS_UPDATE]);
                        int Is_Other_Update = System.Convert.ToInt16(dr[Hr_Employee_Other_Temp._FIELD_IS_UPDATE]);
                        int Is_Withdraw = System.Convert.ToInt16(dr["Is_Withdraw"]);

                        string SQL = "Proc_Hr_Employee_Approved";
                        DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        dbCommand.CommandType = CommandType.StoredProcedure;
                        // The parameter is named _HR_EMPLOYEE_EMPLOYEE_CODE, but its value comes
                        // from the _FIELD_EMPLOYEE_CODE column.
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, TableHR_Employee._HR_EMPLOYEE_EMPLOYEE_CODE, DbType.String, dr[TableHR_Employee._FIELD_EMPLOYEE_CODE].ToString());
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, "Is_Updated", DbType.Int16, Is_Updated);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Position_Temp._FIELD_IS_UPDATE, DbType.Int16, Is_Position_Update);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Status_Temp._FIELD_IS_UPDATE, DbType.Int16, Is_Status_Update);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Contract_Temp._FIELD_IS_UPDATE, DbType.Int16, Is_Contract_Update);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Employee_Other_Temp._FIELD_IS_UPDATE, DbType.Int16, Is_Other_Update);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, "Is_Withdraw", DbType.Int16, Is_Withdraw);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommand, "Temp_Approved_Id_New", DbType.String, dr[Hr_Employee_Info_Temp_Approved_New._FIELD_TEMP_ID_NEW].ToString());
                        // MsgText is an output parameter of up to 255 characters. The procedure
                        // writes its result there.
                        mGARRERIAMain.DbMain.AddOutParameter(dbCommand, "MsgText", DbType.String, 255);
                        mGARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);

                        string mMessage = string.Empty;
                        // Any reply other than the exact success text is kept as the message.
                        if (dbCommand.Parameters["MsgText"].Value.ToString() != "Approved Successfull.")
                        {
                            mMessage = dbCommand.Parameters["MsgText"].Value.ToString();
                        }

                        // Only messages longer than 10 characters raise an error. The
                        // GARRERIAException thrown here stops the loop, so rows already approved
                        // stay approved and later rows are not sent.
                        if (mMessage.Length > 10)
                        {
                            throw new GARRERIA.Base.Systems.GARRERIAException(mMessage);
                        }
                    }

                    // Update the employee now.
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Infor.Update_EmployeeNow(mGARRERIAMain, string.Empty, false);
                }
                else
                {
                    // With no ticked rows, an error message is shown. The return still passes
                    // through the finally block, which reloads and hides the dialog.
                    GARRERIAMessageBox.ShowErrorMessage(mGARRERIAMain.ResourceManager.GetString("VIEWMESSAGENOTIFICATION"
                        , "MSG_NOT_SELECTED_ROW_UPDATE"));
                    return;
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // Reloading here drops the Is_Updated ticks and shows the state after approval, on
                // success or failure alike.
                LoadData();
                WaitDialogHide();
            }
        }

        /// <summary>
        /// Shows a wait dialog, replacing empty caption and title text with resource strings. Any
        /// earlier instance is disposed first, so one dialog at most is held.
        /// </summary>
        public void WaitDialogShow(string caption, string title = "", int width = 300, int height = 50)
        {
            if (title == string.Empty) title = mGARRERIAMain.ResourceManager.GetString("WAIT_DIALOG_LEFT_TOP_MESSAGE"
                    , "WAIT_DIALOG_TITLE_DEFAULT");
            if (caption == string.Empty) caption = mGARRERIAMain.ResourceManager.GetString("VIEWMESSAGENOTIFICATION"
                    , "WAIT_DIALOG_NOTIFICATION");

            // The size comes from width and height. cmd_Approved_Click passes a width of 350 with
            // the default height of 50.
            if (wd == null) wd = new DevExpress.Utils.WaitDialogForm(caption, title, new System.Drawing.Size(width, height));
            else
            {
                wd.Dispose();
                wd = null;
                wd = new DevExpress.Utils.WaitDialogForm(caption, title, new System.Drawing.Size(width, height));
            }
        }

        /// <summary>
        /// Hides the dialog without disposing it; the next WaitDialogShow disposes it.
        /// </summary>
        public void WaitDialogHide()
        {
            if (wd != null)
            {
                wd.Hide();
            }
        }

        /// <summary>
        /// Disposes the designer container on explicit disposal, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the top panel with the period combo, date editors, colour legend and buttons. It
        /// wires button1 to the load handler, cmd_Delete_Employee_Detail to the view-detail
        /// handler, cmd_Approved to approval and the combo's ComboChange event to the period
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Employee_Info_Update_Approved));
            this.panelControl1 = new GARRERIAShadowPanel();
            this.cmd_Delete_Employee_Detail = new GARRERIAButton();
            this.cmd_Approved = new GARRERIAButton();
            this.gbl_Search = new GARRERIAShadowPanel();
            this.label6 = new GARRERIALabel();
            this.label5 = new GARRERIALabel();
            this.label4 = new GARRERIALabel();
            this.label3 = new GARRERIALabel();
            this.label1 = new GARRERIALabel();
            this.label2 = new GARRERIALabel();
            this.label7 = new GARRERIALabel();
            this.button1 = new GARRERIAButton();
            this.End_Date = new GARRERIADateCom();
            this.Start_Date = new GARRERIADateCom();
            this.cmb_ReportPeriod = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbl_Search)).BeginInit();
            this.gbl_Search.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(977, 25);
            // 
            // palMain
            // 
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 25);
            this.palMain.Size = new System.Drawing.Size(604, 567);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(612, 567);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 592);
            this.palBottom.Size = new System.Drawing.Size(977, 20);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(616, 25);
            this.palRight.Size = new System.Drawing.Size(361, 567);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(612, 25);
            this.splitRight.Size = new System.Drawing.Size(4, 567);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderColor = System.Drawing.Color.Empty;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.cmd_Approved);
            this.panelControl1.Controls.Add(this.cmd_Delete_Employee_Detail);
            this.panelControl1.Controls.Add(this.gbl_Search);
            this.panelControl1.Controls.Add(this.button1);
            this.panelControl1.Controls.Add(this.End_Date);
            this.panelControl1.Controls.Add(this.Start_Date);
            this.panelControl1.Controls.Add(this.cmb_ReportPeriod);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.NoBorderColor = true;
            this.panelControl1.ShowCaption = false;
            this.panelControl1.Size = new System.Drawing.Size(977, 25);
            this.panelControl1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panelControl1.TabIndex = 384;
            this.panelControl1.Text = "panelControl1";
            // 
            // cmd_Delete_Employee_Detail
            // 
            this.cmd_Delete_Employee_Detail.HelpText = "";
            this.cmd_Delete_Employee_Detail.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Delete_Employee_Detail.Image")));
            this.cmd_Delete_Employee_Detail.Location = new System.Drawing.Point(719, 0);
            this.cmd_Delete_Employee_Detail.Name = "cmd_Delete_Employee_Detail";
            this.cmd_Delete_Employee_Detail.Size = new System.Drawing.Size(120, 24);
            this.cmd_Delete_Employee_Detail.TabIndex = 453;
            this.cmd_Delete_Employee_Detail.Text = "&View detail";
            this.cmd_Delete_Employee_Detail.ToolTip = "Tìm nhân viên";
            this.cmd_Delete_Employee_Detail.Click += new System.EventHandler(this.cmd_View_Detail_Employee_Click);
            // 
            // cmd_Approved
            // 
            this.cmd_Approved.HelpText = "";
            this.cmd_Approved.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Approved.Image")));
            this.cmd_Approved.Location = new System.Drawing.Point(848, 0);
            this.cmd_Approved.Name = "cmd_Approved";
            this.cmd_Approved.Size = new System.Drawing.Size(120, 24);
            this.cmd_Approved.TabIndex = 455;
            this.cmd_Approved.Text = "Approved";
            this.cmd_Approved.ToolTip = "Tìm nhân viên";
            this.cmd_Approved.Click += new System.EventHandler(this.cmd_Approved_Click);
            // 
            // gbl_Search
            // 
            this.gbl_Search.BorderColor = System.Drawing.Color.Empty;
            this.gbl_Search.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gbl_Search.Controls.Add(this.label6);
            this.gbl_Search.Controls.Add(this.label5);
            this.gbl_Search.Controls.Add(this.label4);
            this.gbl_Search.Controls.Add(this.label3);
            this.gbl_Search.Controls.Add(this.label1);
            this.gbl_Search.Controls.Add(this.label2);
            this.gbl_Search.Controls.Add(this.label7);
            this.gbl_Search.Location = new System.Drawing.Point(409, -3);
            this.gbl_Search.Name = "gbl_Search";
            this.gbl_Search.NoBorderColor = true;
            this.gbl_Search.ShowCaption = false;
            this.gbl_Search.Size = new System.Drawing.Size(305, 28);
            this.gbl_Search.SkinBackColor = System.Drawing.SystemColors.Control;
            this.gbl_Search.TabIndex = 452;
            this.gbl_Search.Text = "gbl_Search";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.HelpText = "";
            this.label6.Location = new System.Drawing.Point(170, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 24;
            this.label6.Text = "Đã nghỉ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Red;
            this.label5.HelpText = "";
            this.label5.Location = new System.Drawing.Point(148, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 15);
            this.label5.TabIndex = 23;
            this.label5.Text = "    ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.HelpText = "";
            this.label4.Location = new System.Drawing.Point(23, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 14);
            this.label4.TabIndex = 22;
            this.label4.Text = "Đã sửa";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Gold;
            this.label3.HelpText = "";
            this.label3.Location = new System.Drawing.Point(1, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 15);
            this.label3.TabIndex = 21;
            this.label3.Text = "    ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.HelpText = "";
            this.label1.Location = new System.Drawing.Point(105, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 14);
            this.label1.TabIndex = 20;
            this.label1.Text = "Mới tạo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.LawnGreen;
            this.label2.HelpText = "";
            this.label2.Location = new System.Drawing.Point(83, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "    ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.HelpText = "";
            this.label7.Location = new System.Drawing.Point(5, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(142, 15);
            this.label7.TabIndex = 18;
            this.label7.Text = "Search by year, month";
            // 
            // button1
            // 
            this.button1.HelpText = "";
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(719, 25);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 24);
            this.button1.TabIndex = 17;
            this.button1.Text = "Nạp dữ liệu";
            this.button1.ToolTip = "Tìm nhân viên";
            this.button1.Click += new System.EventHandler(this.cmd_LoadData_Click);
            // 
            // End_Date
            // 
            this.End_Date.BackColor = System.Drawing.Color.Transparent;
            this.End_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.End_Date.HelpText = "";
            this.End_Date.IsChanged = true;
            this.End_Date.LabelLength = 55;
            this.End_Date.LabelText = "Từ ngày";
            this.End_Date.Location = new System.Drawing.Point(181, 26);
            this.End_Date.Name = "End_Date";
            this.End_Date.Size = new System.Drawing.Size(171, 24);
            this.End_Date.TabIndex = 7;
            this.End_Date.Text = "Từ ngày";
            // 
            // Start_Date
            // 
            this.Start_Date.BackColor = System.Drawing.Color.Transparent;
            this.Start_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Start_Date.HelpText = "";
            this.Start_Date.IsChanged = true;
            this.Start_Date.LabelLength = 55;
            this.Start_Date.LabelText = "Ngày vào";
            this.Start_Date.Location = new System.Drawing.Point(4, 26);
            this.Start_Date.Name = "Start_Date";
            this.Start_Date.Size = new System.Drawing.Size(171, 24);
            this.Start_Date.TabIndex = 6;
            this.Start_Date.Text = "Ngày vào";
            // 
            // cmb_ReportPeriod
            // 
            this.cmb_ReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cmb_ReportPeriod.HelpText = "";
            this.cmb_ReportPeriod.LabelLength = 100;
            this.cmb_ReportPeriod.LabelText = "Kỳ báo cáo";
            this.cmb_ReportPeriod.Location = new System.Drawing.Point(4, 2);
            this.cmb_ReportPeriod.Name = "cmb_ReportPeriod";
            this.cmb_ReportPeriod.Size = new System.Drawing.Size(351, 20);
            this.cmb_ReportPeriod.TabIndex = 3;
            this.cmb_ReportPeriod.Text = "Kỳ báo cáo";
            this.cmb_ReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmb_ReportPeriod_ComboChange);
            // 
            // Frm_Employee_Info_Update_Approved
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 612);
            this.Controls.Add(this.panelControl1);
            this.Name = "Frm_Employee_Info_Update_Approved";
            this.Text = "Frm_Employee_Info_Update_Approved";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbl_Search)).EndInit();
            this.gbl_Search.ResumeLayout(false);
            this.gbl_Search.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
