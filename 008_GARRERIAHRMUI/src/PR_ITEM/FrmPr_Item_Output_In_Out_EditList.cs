/*
 * Shows one employee in/out record per grid row, with start and end times and place, for a date
 * range, together with a tree list built from the tree table of the same business object. The
 * constructor wires tree and grid relations, binds both, loads the report-period combo and then
 * calls LoadData. The range is held in mDay_Start and mDayEnd and is also kept in _Data.ParaSQL as
 * two quoted yyyy-MM-dd strings. The period combo and the two date edits update both places, and
 * the search button reloads. The ok button opens a detail dialog for the same range, and the
 * cancel button calls ConvertQRCode after a yes/no prompt.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Container;


using GARRERIA.HRMBusiness.PR_ITEM;
using Resources;


namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Item_Output_In_Out_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Khai bao bien

        /// <summary>
        /// Typed reference to the same object as DataObject. It is set only in the first LoadData
        /// call, so the handlers that read ParaSQL need that call to have run first.
        /// </summary>
        private GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_In_Out _Data;
        /// <summary>
        /// Start and end of the range, shared by LoadData, every date handler and ok_Click. Both
        /// default to today, and the constructor sets them to today again.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDayEnd = DateTime.Today;

        #endregion

        #region Khoi tao

        /// <summary>
        /// Builds the controls only. None of the relation setup, binding, period loading or data
        /// load done by the other constructor runs here.
        /// </summary>
        public FrmPr_Item_Output_In_Out_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The steps run in a fixed order: relation fields, then controls, then tree binding, grid
        /// configuration, selecting a tree node, the period combo and finally the data load and
        /// saved layout.
        /// </summary>
        public FrmPr_Item_Output_In_Out_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            mDay_Start = DateTime.Today;
            mDayEnd = DateTime.Today;
            // The tree id, the grid id and the parent relation name are all taken from the table
            // id and table name fields. They are set before InitializeComponent and before any
            // binding call.
            this.RelTreeListIdField = Pr_Item_Output_In_Out.FIELD_TABLEID;
            this.RelGridIdField = Pr_Item_Output_In_Out.FIELD_TABLEID;
            this.ParentRelGridIdField = Pr_Item_Output_In_Out.FIELD_TABLENAME;
            InitializeComponent();
            this.ShowTextFooter = IntConstants.Get(85072) != 0;
            this.ShowTreeList = IntConstants.Get(85076) != 0;
            BindTreeList();
            base.ConfigGrid();
            ConfigTreeList();            
            // Focuses the root-level tree node at an index read from IntConstants, before the
            // combo and data are loaded.
            int nRet = this.treeList.SetFocusedNode(this.treeList.Nodes[IntConstants.Get(85080)]);
            LoadcbbKy();
            LoadData();
            base.LoadLayout();
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(85084);
        }

        #endregion
        #region TreeList
        /// <summary>
        /// Builds the tree from the table that FIELD_TABLENAME names inside the business object's
        /// DataSet, keyed by table id and table name. It then adds three text columns and binds.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[Pr_Item_Output_In_Out.FIELD_TABLENAME], Pr_Item_Output_In_Out.FIELD_TABLEID, Pr_Item_Output_In_Out.FIELD_TABLENAME);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_TABLEID), IntConstants.Get(84384) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_TABLENAME), IntConstants.Get(84388) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_DESCRIPTION), IntConstants.Get(84392) != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and selects an index read from
        /// IntConstants.
        /// </summary>
        void LoadcbbKy()
        {
            ArrayList objList = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain, IntConstants.Get(84396) != 0);
            ke.Set(objList);
            ke.ComboBox.SelectedIndex = IntConstants.Get(84400);
            for (int i = 0; i < ke.ComboBox.Properties.Items.Count; i++)
            {
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)ke.ComboBox.Properties.Items[i];
            }
            // Copies the current range fields into the date edits, so the edits show the same
            // range LoadData will use.
            dayStart.DateTime.EditValue = mDay_Start;
            dayEnd.DateTime.EditValue = mDayEnd;
        }
        #endregion

        #region Grid
        /// <summary>
        /// Creates the grid on the business object's table and adds one column per field. Text,
        /// lookup, date, time and number columns each use their own setter. BindData is called only
        /// after every column is configured.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_EMPLOYEEID), IntConstants.Get(84412) != 0, IntConstants.Get(84416) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_PINCODE), IntConstants.Get(84420) != 0, IntConstants.Get(84424) != 0);
            // FULLNAME and TABLENAME are lookup text columns, and GridTextBoxLookup serves both of
            // them.
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_FULLNAME), IntConstants.Get(84428) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_TABLEID), IntConstants.Get(84432) != 0, IntConstants.Get(84436) != 0);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_TABLENAME), IntConstants.Get(84440) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_DESCRIPTION), IntConstants.Get(84444) != 0, IntConstants.Get(84448) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Output_In_Out.FIELD_DESCRIPTION_EN), IntConstants.Get(84452) != 0, IntConstants.Get(84456) != 0);
            // The day column uses short date display and edit formats. The time-in and time-out
            // columns use the short time edit format.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("INOUT_DAY"), DateTimeFormat.ShortDateFormat, DateTimeFormat.EditShortDateFormat);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("INOUT_TIMEIN"), DateTimeFormat.EditShortTimeFormat);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("INOUT_TIMEOUT"), DateTimeFormat.EditShortTimeFormat);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("INOUT_PLACE"), IntConstants.Get(84460) != 0, IntConstants.Get(84464) != 0);
            // The paired INOUT_ and TIMEVALUE_ columns are number columns, each with its own
            // IntConstants argument.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("INOUT_LMSANG"), IntConstants.Get(84468));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TIMEVALUE_LMSANG"), IntConstants.Get(84472));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("INOUT_LMCHIEU"), IntConstants.Get(84476));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TIMEVALUE_LMCHIEU"), IntConstants.Get(84480));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("INOUT_OT1"), IntConstants.Get(84484));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TIMEVALUE_OT1"), IntConstants.Get(84488));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("INOUT_OT2"), IntConstants.Get(84492));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TIMEVALUE_OT2"), IntConstants.Get(84496));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203425)), IntConstants.Get(84500));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ISPAUSE"), IntConstants.Get(84504) != 0, IntConstants.Get(84508) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HOLIDAYVALUE"), IntConstants.Get(84512) != 0, IntConstants.Get(84516) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WEEKLYHOLIDAYVALUE"), IntConstants.Get(84520) != 0, IntConstants.Get(84524) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LOCKDATANO"), IntConstants.Get(84528) != 0, IntConstants.Get(84532) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE1"), IntConstants.Get(84536) != 0, IntConstants.Get(84540) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE2"), IntConstants.Get(84544) != 0, IntConstants.Get(84548) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CUSTOMERID"), IntConstants.Get(84552) != 0, IntConstants.Get(84556) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FUNCTIONID"), IntConstants.Get(84560) != 0, IntConstants.Get(84564) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("SPECIALCODE"), IntConstants.Get(84568) != 0, IntConstants.Get(84572) != 0);
            // These two date columns pass empty display and edit formats.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(4639)), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(4662)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("POSITIONID"), IntConstants.Get(84576) != 0, IntConstants.Get(84580) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEETYPEID"), IntConstants.Get(84584) != 0, IntConstants.Get(84588) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATIONID"), IntConstants.Get(84592) != 0, IntConstants.Get(84596) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("POLICYGROUPID"), IntConstants.Get(84600) != 0, IntConstants.Get(84604) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COUNTRYID"), IntConstants.Get(84608) != 0, IntConstants.Get(84612) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(84616) != 0, IntConstants.Get(84620) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(84624) != 0, IntConstants.Get(84628) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(84632) != 0, IntConstants.Get(84636) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(84640) != 0, IntConstants.Get(84644) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300950)), IntConstants.Get(84648) != 0, IntConstants.Get(84652) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(32192)), IntConstants.Get(84656) != 0, IntConstants.Get(84660) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(84664) != 0, IntConstants.Get(84668) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(84672) != 0, IntConstants.Get(84676) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(279056)), IntConstants.Get(84680) != 0, IntConstants.Get(84684) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(277150)), IntConstants.Get(84688) != 0, IntConstants.Get(84692) != 0);

            this.grid.BindData();

        }
        #endregion

        #region GridLookupTextBox 

        /// <summary>
        /// Opens a lookup for the cell being edited in the grid that sent the event. The column
        /// name is upper-cased, so the match ignores case. Columns other than the two handled here
        /// get no lookup.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow row = sendgrid.ViewGrid.GetDataRow(nrow);
                String colname = ncol.FieldName.ToUpper();
                if (colname == "FULLNAME" || colname == "FULLNAME")
                {
                    // Employee lookup. The filter is the organization field, then " IN (", then
                    // the string Functions.PopulateString makes from the user's organization list.
                    // The two arrays pair source and target fields position by position, and the
                    // employee id appears twice in each.
                    ProcessLookupColumn(sendgrid, textbox, Employee.TABLE_NAME, Employee.FIELD_ORGANIZATIONID + " IN (" + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID), nrow, ncol, new[] { Employee.FIELD_EMPLOYEEID, Employee.FIELD_EMPLOYEEID, Employee.FIELD_PINCODE, Employee.FIELD_FULLNAME, Employee.FIELD_SPECIALCODE }, new[] { Employee.FIELD_EMPLOYEEID, Employee.FIELD_EMPLOYEEID, Employee.FIELD_PINCODE, Employee.FIELD_FULLNAME, Employee.FIELD_SPECIALCODE });
                }
                else if (colname == "TABLENAME" || colname == "TABLENAME")
                {
                    // Organization lookup with an empty filter, copying only the organization id.
                    ProcessLookupColumn(sendgrid, textbox, Organization.TABLE_NAME, "", nrow, ncol, new[] { Organization.FIELD_ORGANIZATIONID }, new[] { Organization.FIELD_ORGANIZATIONID });
                }
                
            }
            catch (Exception ex)
            {
                // Any failure in the lookup goes to the exception manager instead of leaving the
                // editor.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        #endregion

        #region LoadData
        /// <summary>
        /// Two phases. While DataObject is null, the method only creates the business object and
        /// returns without querying. Later calls add the parameters once and then load.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                // The second constructor argument is passed as true. The new object is cached in
                // _Data so later code can reach members of the concrete type.
                DataObject = new Pr_Item_Output_In_Out(GARRERIAMain, true);
                _Data = (GARRERIA.HRMBusiness.PR_ITEM.Pr_Item_Output_In_Out)DataObject;
                return;
            }
            else
            {
                // FormName is empty only until this branch runs once. So ParaSQL is created a
                // single time, and later range changes go through the handlers that overwrite the
                // two keys in place.
                if (_Data.FormName == string.Empty)
                {
                    _Data.FormName = Name;
                    _Data.ParaSQL = new Hashtable();
                    // Each date is formatted as a four-digit year, two-digit month and two-digit
                    // day. It is wrapped on both sides by the same StringTable entry before being
                    // stored under its SQL parameter name.
                    _Data.ParaSQL.Add("@INOUTDAY", StringTable.Get(6511) + mDay_Start.ToString("yyyy-MM-dd") + StringTable.Get(6511));
                    _Data.ParaSQL.Add("@INOUTDAY_TO", StringTable.Get(6511) + mDayEnd.ToString("yyyy-MM-dd") + StringTable.Get(6511));
                }
            }
            // Day_Start and Day_End are refreshed on every load from the fields. ParaSQL is
            // refreshed only by the period and date-edit handlers, not by btnSearchAction.
            _Data.Day_Start = mDay_Start;
            _Data.Day_End = mDayEnd;
            _Data.LoadData();
        }
        #endregion

        #region Strings

        /// <summary>
        /// Maps a table name to the edit-list form type through the HRM dictionary helper.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// The list form type comes from the shared dictionary helper, not the HRM one.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to the edit-detail form type through the HRM dictionary helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Events
        /// <summary>
        /// Applies the chosen period to the date edits, the range fields and, when ParaSQL exists,
        /// the two parameters. Data is not reloaded here.
        /// </summary>
        private void cboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // If SelectedItem is null, r is null and reading DayStart throws
                // NullReferenceException. Only GARRERIAException is caught below, so that
                // exception leaves the handler.
                GARRERIA.Base.Systems.ReportPeriod r = (GARRERIA.Base.Systems.ReportPeriod)ke.ComboBox.SelectedItem;
                dayStart.DateTime.EditValue = r.DayStart;
                dayEnd.DateTime.EditValue = r.DayEnd;
                this.mDay_Start = r.DayStart;
                this.mDayEnd = r.DayEnd;
                // ParaSQL is null until LoadData has created it, and then only the edits and
                // fields change.
                if (_Data.ParaSQL != null)
                {
                    _Data.ParaSQL["@INOUTDAY"] = StringTable.Get(6511) + mDay_Start.ToString("yyyy-MM-dd") + StringTable.Get(6511);
                    _Data.ParaSQL["@INOUTDAY_TO"] = StringTable.Get(6511) + mDayEnd.ToString("yyyy-MM-dd") + StringTable.Get(6511);
                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Takes the range from the edits only when both values are neither null nor DBNull.
        /// Otherwise the last range fields stay as they are, and the data is reloaded either way.
        /// </summary>
        private void btnSearchAction(object sender, EventArgs e)
        {
            try
            {
                if (dayStart.DateTime.EditValue != null)
                {
                    if (dayStart.DateTime.EditValue != System.DBNull.Value)
                    {
                        if (dayEnd.DateTime.EditValue != null)
                        {
                            if (dayEnd.DateTime.EditValue != System.DBNull.Value)
                            {
                                // Convert.ToDateTime throws for a value that is not a date. Such
                                // an exception is passed to the exception manager along with any
                                // load failure.
                                mDay_Start = Convert.ToDateTime(dayStart.DateTime.EditValue);
                                mDayEnd = Convert.ToDateTime(dayEnd.DateTime.EditValue);
                            }
                        }
                    }
                }
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs when the start edit loses focus after validation. It needs both edits filled, then
        /// updates the fields and the two SQL parameters the same way the period handler does.
        /// </summary>
        private void dayStart_Validated(object sender, EventArgs e)
        {
            try
            {
                if (dayStart.DateTime.EditValue != null)
                {
                    if (dayStart.DateTime.EditValue != System.DBNull.Value)
                    {
                        if (dayEnd.DateTime.EditValue != null)
                        {
                            if (dayEnd.DateTime.EditValue != System.DBNull.Value)
                            {
                                mDay_Start = Convert.ToDateTime(dayStart.DateTime.EditValue);
                                mDayEnd = Convert.ToDateTime(dayEnd.DateTime.EditValue);
                                // Skipped before the first LoadData call has created ParaSQL.
                                if (_Data.ParaSQL != null)
                                {
                                    _Data.ParaSQL["@INOUTDAY"] = StringTable.Get(6511) + mDay_Start.ToString("yyyy-MM-dd") + StringTable.Get(6511);
                                    _Data.ParaSQL["@INOUTDAY_TO"] = StringTable.Get(6511) + mDayEnd.ToString("yyyy-MM-dd") + StringTable.Get(6511);
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Mirror of dayStart_Validated, so a change to either edit refreshes the whole range and
        /// both parameters.
        /// </summary>
        private void dayEnd_Validated(object sender, EventArgs e)
        {
            try
            {
                if (dayStart.DateTime.EditValue != null)
                {
                    if (dayStart.DateTime.EditValue != System.DBNull.Value)
                    {
                        if (dayEnd.DateTime.EditValue != null)
                        {
                            if (dayEnd.DateTime.EditValue != System.DBNull.Value)
                            {
                                // Both dates are read again, not only the end date, so a start
                                // edit that skipped validation is still picked up.
                                mDay_Start = Convert.ToDateTime(dayStart.DateTime.EditValue);
                                mDayEnd = Convert.ToDateTime(dayEnd.DateTime.EditValue);
                                if (_Data.ParaSQL != null)
                                {
                                    _Data.ParaSQL["@INOUTDAY"] = StringTable.Get(6511) + mDay_Start.ToString("yyyy-MM-dd") + StringTable.Get(6511);
                                    _Data.ParaSQL["@INOUTDAY_TO"] = StringTable.Get(6511) + mDayEnd.ToString("yyyy-MM-dd") + StringTable.Get(6511);
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the detail edit list as a modal dialog owned by this form, passing the range
        /// fields as last set by the handlers or the search button.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = new FrmPr_Item_Output_In_Out_Detail_EditList(this.GARRERIAMain,mDay_Start,mDayEnd);
                DialogResult returnForm = frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }            
        }

        /// <summary>
        /// Asks for confirmation, logs the action text and calls ConvertQRCode for the range and
        /// either the focused employee or an empty employee code.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            try
            {
                string act = string.Empty;
                // Only null is checked here. A DBNull value reaches Convert.ToDateTime, which
                // throws InvalidCastException, and the catch shows its message in an error box.
                if (this.dayStart.DateTime.EditValue != null)
                {
                    if (this.dayEnd.DateTime.EditValue != null)
                    {
                        string malandon = string.Empty;
                        DateTime ngaybatdau = Convert.ToDateTime(this.dayStart.DateTime.EditValue);
                        DateTime ngayketthuc = Convert.ToDateTime(this.dayEnd.DateTime.EditValue);

                        // A negative row handle means no data row is focused. The message then
                        // names only the dates, and malandon stays empty.
                        if (this.grid.ViewGrid.FocusedRowHandle < 0)
                        {
                            act = "Thu hồi giá trị không hợp lệ từ ngày: " + ngaybatdau.ToString("dd/MM/yyyy") + " đến ngày " + ngayketthuc.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            // Reads the employee id of the focused row as text. It is used both in
                            // the message and as the code passed to ConvertQRCode.
                            malandon = this.grid.ViewGrid.GetFocusedRowCellValue(Employee.FIELD_EMPLOYEEID).ToString();
                            act = StringTable.Get(301450) + malandon + StringTable.Get(301507) + ngaybatdau.ToString("dd/MM/yyyy") + " đến ngày " + ngayketthuc.ToString("dd/MM/yyyy");
                        }                        
                        act= act + " - chức năng ";
                        // If the prompt result cast to int is 1, the method returns at once. That
                        // skips the wait dialog, the log and the conversion, and also the
                        // WaitDialogHide call at the end of the method.
                        if ((int)GARRERIAMessageBox.ShowYesNoMessage(act) == 1)
                            return;
                        // Shows the wait dialog before logging and converting. It is hidden after
                        // the try block, on both the success path and the error path.
                        this.GARRERIAMain.WaitDialogShow(MessageIdStringConst.ACTION_COMPLETED_SUCCESSFULLY, "", IntConstants.Get(84800), IntConstants.Get(84804));
                        Logging.Log(this.GARRERIAMain, ActionType.ACTIONS, act, IntConstants.Get(84808) != 0);
                        // Passes the current user id and both dates taken from the edits, not from
                        // the range fields.
                        bool status = Pr_Item_Output_In_Out.ConvertQRCode(this.GARRERIAMain, malandon, this.GARRERIAMain.UserInfo.UserID, ngaybatdau, ngayketthuc);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a date that cannot be converted, is shown to the user as
                // an error message instead of going to the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

            this.GARRERIAMain.WaitDialogHide();
        }
        #endregion
    }
}
