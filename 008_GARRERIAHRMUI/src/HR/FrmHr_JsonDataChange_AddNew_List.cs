/*
 * Shows employee data-change requests for a date range in a grid, lets HR tick rows and approve
 * them in one batch, and opens the matching detail editor for the focused request. The constructor
 * builds the controls, binds and configures the grid columns over the Json_Data table, sets a
 * default period, and then calls LoadData. LoadData pushes the start and end dates into the shared
 * Json_Data object, reloads it and reapplies the status filter, so the period combo, the Load
 * button and the Add button all refresh through that one path. The focused row's TABLE_TYPE picks
 * which editor dialog ShowFormEditor or the detail button opens. Each editor gets the current
 * user's column permissions.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// List form whose DataObject is a Json_Data instance; the jsondata field is a typed alias of
    /// that same instance.
    /// </summary>
    public class FrmHr_JsonDataChange_AddNew_List : FrmDataList
    {
        /// <summary>
        /// Typed alias of DataObject, assigned only inside LoadData. It stays null until LoadData
        /// has run once, so handlers that call jsondata need that first call to have happened.
        /// </summary>
        private Json_Data jsondata;
        #region FormDesign
        /// <summary>
        /// The constructor order matters: controls must exist before the grid binds, and the grid
        /// must be configured before CreateDatePeriod fills the date editors that LoadData reads.
        /// </summary>
        public FrmHr_JsonDataChange_AddNew_List(GARRERIAMain ftsmain):
            base(ftsmain, Systems.VariableSystem.HR_TABLE_JsonDataChange_AddNew_List)
        {
            InitComponent();

            // Column setup reads field info from DataObject, so the data source has to be
            // available at this point.
            BindGrid();
            ConfigGrid();           
            LoadLayout();           
            CreateDatePeriod();
            // The final load uses the default period dates that CreateDatePeriod has just written.
            LoadData();
            
        }

        /// <summary>
        /// Builds the default period from the server clock. It runs from the 5th of the current
        /// month to the day before the 5th of the next month. If a report period with exactly those
        /// bounds exists, the combo selects it.
        /// </summary>
        private void CreateDatePeriod()
        {
            DateTime date = Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            // The day is fixed at 5 whatever the server day is, so a server day of 2 still yields
            // a range that begins on the 5th of that same month, after today.
            DateTime startdate = new DateTime(date.Year, date.Month, 5);
            // Example: in month M this gives the 4th of M+1. In December, AddMonths rolls into the
            // next year's January, and AddDays(-1) lands on the 4th.
            date = startdate.AddMonths(1).AddDays(-1);
            ArrayList ar = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            comboTime.Set(ar);
            // Index 0 is the fallback when no period matches below.
            comboTime.ComboBox.SelectedIndex = 0;
            for (int i=0; i< comboTime.ComboBox.Properties.Items.Count;i++)
            {
                ReportPeriod day = (ReportPeriod)comboTime.ComboBox.Properties.Items[i];
                // A period is chosen only when both its start and its end equal the computed
                // bounds. The first match wins.
                if (day.DayStart == startdate)
                {
                    if(day.DayEnd == date)
                    {
                        comboTime.ComboBox.SelectedIndex = i;
                        break;
                    }
                }    
            }
            
            // The date editors always get the computed range, even when the combo stayed on index
            // 0 because nothing matched.
            dateStartDate.DateTime.EditValue = startdate;
            dateEndDate.DateTime.EditValue = date;
        }
        /// <summary>
        /// When DataObject is still null, this only creates the Json_Data source, stores it in
        /// jsondata and returns without querying. Later calls copy the two date editors into it,
        /// reload it and reapply the status filter.
        /// </summary>
        public override void LoadData()
        {
            if(DataObject == null)
            {
                DataObject = new Json_Data(GARRERIAMain);
                jsondata = (Json_Data)DataObject;
                return;
            }
            // Convert.ToDateTime returns DateTime.MinValue for a null EditValue, so an empty date
            // editor becomes an open lower or upper bound value rather than an error.
            jsondata.Start_Date = Convert.ToDateTime(dateStartDate.DateTime.EditValue);
            jsondata.End_Date = Convert.ToDateTime(dateEndDate.DateTime.EditValue);
            jsondata.LoadDataStepWin();
            // The filter is reapplied after every reload, so the REGISTERED-only view survives a
            // period change.
            UpdateColumn();
        }

        /// <summary>
        /// Declares the grid columns over DataObject's table. Every column is registered before
        /// BindData, because binding uses the columns set up here.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);            
            // IS_UPDATE is the tick box that btnAccept_Click later selects on. ConfigGrid makes it
            // the only editable column.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_UPDATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_CODE"),false,true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"),false,true);            
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_NAME"), false, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CHANGE_TAG_NUMBER"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHANGE_TABLE_CAPTION"), false, true);
            // STATUS_NAME is shown through a lookup list loaded from the status source.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS_NAME"), Job_Tran_Status.LoadStatusHR_JSON(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_DETAIL"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_CODE"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONFIRM_USER_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCEPT_DETAIL"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCEPT_CONFIRM_CODE"), false, true);  
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCEPT_CONFIRM_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATE_USER_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_ROW_STATUS"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("OLD_HR_ROW_STATUS"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONFIRM_STATUS"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONFIRM_TIME_NAME"), false, true);
            
            grid.SetDateColumn(DataObject.GetFieldInfo("CHANGE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATE_DATE"));
            // DEPARTMENT_ID is shown through a lookup list taken from Json_Data.GetListTableName.
            // ConfigGrid sorts on this column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), Json_Data.GetListTableName(GARRERIAMain));

            // Binding comes last so that the column editors declared above are in place when rows
            // appear.
            grid.BindData();
        }

        /// <summary>
        /// Adds the row colouring and group-row text handlers, groups rows by change caption, and
        /// limits editing to the IS_UPDATE tick column.
        /// </summary>
        protected override void ConfigGrid()
        {
            base.ConfigGrid();
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
            grid.ViewGrid.CustomDrawGroupRow += ViewGrid_CustomDrawGroupRow;
            // With the group panel hidden, the user cannot drag columns to change the caption
            // grouping set just below.
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;

            //Sort group
            grid.ViewGrid.Columns["CHANGE_TABLE_CAPTION"].Group();
            // Inside each caption group, rows are ordered by DEPARTMENT_ID descending.
            grid.ViewGrid.Columns["DEPARTMENT_ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

            //Enable edit: HR internal edit check col only
            grid.ViewGrid.OptionsBehavior.Editable = true;
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            // Row-mode multiselect lets whole rows be highlighted. Approval still goes by the
            // IS_UPDATE value, not by the selection.
            grid.ViewGrid.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            // Every column gets an explicit AllowEdit value, so columns added in BindGrid stay
            // read-only unless their field is IS_UPDATE.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                if (col.FieldName.Equals("IS_UPDATE"))
                {
                    col.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    col.OptionsColumn.AllowEdit = false;
                }
            }
        }

        /// <summary>
        /// Filter the status column unless all rows are shown
        /// </summary>
        private void UpdateColumn()
        {
            // Any exception, for example when the STATUS_CODE column is absent, is swallowed and
            // the grid keeps its previous filter.
            try
            {                
                if(checkAll.CheckBox.Checked)
                {
                    grid.ViewGrid.Columns["STATUS_CODE"].ClearFilter();
                }
                else
                {
                    grid.ViewGrid.Columns["STATUS_CODE"].FilterInfo = new ColumnFilterInfo("[STATUS_CODE] = 'REGISTERED'");
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region eventhandle
        /// <summary>
        /// Rewrites the header text of caption group rows. It looks up the first row with that
        /// caption in the underlying table and appends its IS_EDIT value to the column caption and
        /// group value.
        /// </summary>
        private void ViewGrid_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = (GridGroupRowInfo)e.Info;
            // Only groups on CHANGE_TABLE_CAPTION are changed. Other group rows keep their default
            // text.
            if (info.Column.FieldName.Equals("CHANGE_TABLE_CAPTION"))
            {
                try
                {
                    // Single quotes are doubled so the caption can sit inside a DataTable.Select
                    // literal. For example, O'Neil becomes 'O''Neil' instead of ending the string
                    // early. A null group value becomes an empty string.
                    string filterValue = (info.GroupValueText ?? string.Empty).Replace("'", "''");
                    // DataTable.Select searches the whole table, not the grid's filtered view, so
                    // a group whose rows are all hidden can still find its IS_EDIT value.
                    if (((DataRow[])DataObject.DataTable.Select("CHANGE_TABLE_CAPTION= '" + filterValue + "'")).Count() > 0)
                    {
                        // IS_EDIT is read from the first matching row only. Other rows under the
                        // same caption do not affect the header.
                        string IS_EDIT = DataObject.DataTable.Select("CHANGE_TABLE_CAPTION= '" + filterValue + "'")[0]["IS_EDIT"].ToString();
                        info.GroupText = info.Column.Caption + ": " + info.GroupValueText;
                        info.GroupText = info.GroupText + "   [ Có sửa" + IS_EDIT;
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Colours data rows by STATUS_CODE: green when it contains APPROVED, light yellow for
        /// WAITING, orange-red for REJECTED. Other codes keep the colour the cell already had.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            ColumnView view = sender as ColumnView;
            if (view.IsValidRowHandle(e.RowHandle))
            {
                // Group rows have negative handles, so this check limits colouring to data rows.
                if (e.RowHandle >= 0)
                {
                    string status = view.GetRowCellValue(e.RowHandle, "STATUS_CODE").ToString();
                    // The incoming colour is captured first so that rows with no matching status
                    // get it back unchanged.
                    Color backColor = e.Appearance.BackColor;
                    // The tests use case-sensitive substrings and run in this order. A code
                    // containing both APPROVED and WAITING turns green, because the first match
                    // returns. A code such as REGISTERED matches none of them.
                    if (status.Contains("APPROVED"))
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                        return;
                    }
                    if (status.Contains("WAITING"))
                    {
                        e.Appearance.BackColor = Color.LightYellow;
                        return;
                    }
                    if (status.Contains("REJECTED"))
                    {
                        e.Appearance.BackColor = Color.OrangeRed;
                        return;
                    }
                    e.Appearance.BackColor = backColor;
                }
            }
        }
        #endregion

        /// <summary>
        /// After the base layout is applied, this hides the toolbar's New, Edit and Edit-list
        /// items. New entries on this form come from the Add button instead.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #region editdetail

        /// <summary>
        /// Opens the detail editor for the focused request. The editor is chosen by comparing the
        /// row's TABLE_TYPE with the Verification type constants in sequence, and the first equal
        /// one decides. Nothing opens when CHANGE_TABLE_ID is empty or not a GUID, or when no type
        /// matches. Any exception goes to the shared exception manager.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            try
            {
                // Reading these cells from a row with no value throws on ToString. That exception
                // lands in the catch below.
                string ID = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_ID").ToString();
                string TABLENAME = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_NAME").ToString();
                Guid guid = Guid.Empty;
                // The current employee's column permissions are fetched once and passed to every
                // editor except the image viewer.
                List<UserPermission> data = Json_Data.CheckColumnPermission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId);
                if(ID != string.Empty)
                {
                    // The ID must parse as a GUID before any dialog opens. CHANGE_TABLE_NAME, not
                    // the ID, is what most editors receive to locate the change.
                    if(Guid.TryParse(ID,out guid))
                    {
                        string TABLE_TYPE = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("TABLE_TYPE").ToString();
                        string TABLE_CAPTION = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString();
                        string EMPLOYEE_CODE = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_CODE").ToString(); 

                        // Each branch opens a modal dialog owned by this form. The dialog result
                        // is stored but not used afterwards.
                        if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_PERSONNAL_PROFILE))
                        {
                            DialogResult result = new FrmHrMain_EditDetail(GARRERIAMain, this, new DataSet(), "",true,false,new object(),"", false, TABLENAME, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_STATUS))
                        {
                            DialogResult result = new FrmHr_Employee_Status_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_EDUCATION))
                        {
                            DialogResult result = new FrmHr_Employee_Education_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if(TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_BASE_SALARY))
                        {
                            // For salary changes the value from GetTimeKeepingType is used as the
                            // employee key for the salary security check.
                            string empcode = jsondata.GetTimeKeepingType(TABLENAME); 
                            DataRow secproperty = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, empcode);
                            // A null security row means the user has no salary access. An error
                            // message is shown and no editor opens.
                            if (secproperty == null)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SsusYouHaveNoRight", "SsusYouHaveNoRight"));
                                return;
                            }
                            DialogResult result = new PR.FrmPr_Employee_Salary_Base_New_EditList(GARRERIAMain, secproperty, empcode, TABLENAME, TABLE_CAPTION, false, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if(TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_CONTRACT))
                        {
                            DialogResult result = new FrmHr_Employee_Contract_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if(TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POSITION))
                        {
                            DialogResult result = new FrmHr_Employee_Position_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if(TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_OTHER_DETAIL))
                        {
                            DialogResult result = new FrmHr_Employee_Other_Detail(GARRERIAMain, null, false, TABLE_CAPTION, "",false, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this); 
                        }
                        else if(TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_IMAGE))
                        {
                            // The image viewer is the only editor given the raw CHANGE_TABLE_ID
                            // and the employee code, and it does not receive the permission list.
                            FrmHr_Employee_Image_Json_Data_View aimg = new FrmHr_Employee_Image_Json_Data_View(GARRERIAMain, ID, TABLENAME, TABLE_CAPTION, EMPLOYEE_CODE);
                            var result = aimg.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POSITION_CONCURRENTLY))
                        {
                            DialogResult result = new FrmHr_Employee_Position_Concurrently_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_POLITICS_LEVEL))
                        {
                            // The level type comes from the caption text. Captions containing the
                            // fixed phrase get POLITICS, and all others fall back to STATE.
                            string aPolitics_Level_Type = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains("Chính trị") ? Hr_Politics_Level_Type.POLITICS : Hr_Politics_Level_Type.STATE;
                            DialogResult result = new FrmHr_Employee_Politics_Level_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, aPolitics_Level_Type, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_CERTIFICATIONS))
                        {
                            DialogResult result = new FrmHr_Certification(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_OTHER_IT))
                        {
                            DialogResult result = new FrmHr_Edit_User_Other_IT(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_HEALTH))
                        {
                            DialogResult result = new FrmHr_Employee_Health_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if(TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POLITICS_DEVELOP))
                        {
                            DialogResult result = new FrmHr_Employee_Politics_Detail(GARRERIAMain, this, false,TABLE_CAPTION, EMPLOYEE_CODE, TABLENAME, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POLITICS_STATUS))
                        {
                            // The status is picked by testing the caption for IS_PARTY, then
                            // IS_YOUTH, then IS_VETERAN. Anything else becomes IS_UNION, so a
                            // caption containing both PARTY and YOUTH markers resolves to
                            // IS_PARTY.
                            string aPolitics_Status = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains(Hr_Politics_Status.IS_PARTY) ? Hr_Politics_Status.IS_PARTY :
                                ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains(Hr_Politics_Status.IS_YOUTH) ? Hr_Politics_Status.IS_YOUTH :
                                ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains(Hr_Politics_Status.IS_VETERAN) ? 
                                Hr_Politics_Status.IS_VETERAN : Hr_Politics_Status.IS_UNION;
                            DialogResult result = new FrmDm_Develop_Politics_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, aPolitics_Status, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_OTHER_IT))
                        {
                            DialogResult result = new FrmHr_Edit_User_Other_IT(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Maps a table name to its dictionary edit-list form type through the HRM type lookup.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region event handler
        /// <summary>
        /// Copies the chosen report period's start and end into the date editors, then reloads with
        /// them. A null or non-ReportPeriod item ends in the exception handler and leaves the grid
        /// as it was.
        /// </summary>
        private void comboTime_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod aPeriod = (ReportPeriod)comboTime.ComboBox.SelectedItem;
                dateStartDate.DateTime.EditValue = aPeriod.DayStart;
                dateEndDate.DateTime.EditValue = aPeriod.DayEnd;
                LoadData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reloads with whatever the two date editors hold, so dates typed by hand take over from
        /// the selected period.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Detail button: it follows the same TABLE_TYPE dispatch as ShowFormEditor, but first
        /// insists on a focused data row. A new request type has to be added to both chains for
        /// both paths to handle it.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no row is focused or a group row is focused, and neither
                // carries the cells read below.
                if(grid.ViewGrid.FocusedRowHandle < 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SelectOnlyOneRow", "Notification"));
                    return;
                }
                    
                string ID = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_ID").ToString();
                string TABLENAME = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_NAME").ToString();
                Guid guid = Guid.Empty;
                List<UserPermission> data = Json_Data.CheckColumnPermission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId);
                if (ID != string.Empty)
                {
                    if (Guid.TryParse(ID, out guid))
                    {
                        string TABLE_TYPE = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("TABLE_TYPE").ToString();
                        string TABLE_CAPTION = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString();
                        string EMPLOYEE_CODE = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_CODE").ToString();

                        if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_PERSONNAL_PROFILE))
                        {
                            DialogResult result = new FrmHrMain_EditDetail(GARRERIAMain, this, new DataSet(), "", true, false, new object(), "", false, TABLENAME, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_STATUS))
                        {
                            DialogResult result = new FrmHr_Employee_Status_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_EDUCATION))
                        {
                            DialogResult result = new FrmHr_Employee_Education_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_BASE_SALARY))
                        {
                            string empcode = jsondata.GetTimeKeepingType(TABLENAME);
                            DataRow secproperty = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, empcode);
                            if (secproperty == null)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SsusYouHaveNoRight", "SsusYouHaveNoRight"));
                                return;
                            }
                            // This call passes one more trailing false than the salary call in
                            // ShowFormEditor, so the two entry points open that editor with
                            // different arguments.
                            DialogResult result = new PR.FrmPr_Employee_Salary_Base_New_EditList(GARRERIAMain, secproperty, empcode, TABLENAME, TABLE_CAPTION, false, data,false) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_CONTRACT))
                        {
                            DialogResult result = new FrmHr_Employee_Contract_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POSITION))
                        {
                            DialogResult result = new FrmHr_Employee_Position_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_OTHER_DETAIL))
                        {
                            DialogResult result = new FrmHr_Employee_Other_Detail(GARRERIAMain, null, false, TABLE_CAPTION, "", false, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_IMAGE))
                        {
                            FrmHr_Employee_Image_Json_Data_View aimg = new FrmHr_Employee_Image_Json_Data_View(GARRERIAMain, ID, TABLENAME, TABLE_CAPTION, EMPLOYEE_CODE);
                            var result = aimg.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POSITION_CONCURRENTLY))
                        {
                            DialogResult result = new FrmHr_Employee_Position_Concurrently_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_POLITICS_LEVEL))
                        {
                            string aPolitics_Level_Type = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains("Chính trị") ? Hr_Politics_Level_Type.POLITICS : Hr_Politics_Level_Type.STATE;
                            DialogResult result = new FrmHr_Employee_Politics_Level_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, aPolitics_Level_Type, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_CERTIFICATIONS))
                        {
                            DialogResult result = new FrmHr_Certification(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_OTHER_IT))
                        {
                            DialogResult result = new FrmHr_Edit_User_Other_IT(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_HEALTH))
                        {
                            DialogResult result = new FrmHr_Employee_Health_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POLITICS_DEVELOP))
                        {
                            DialogResult result = new FrmHr_Employee_Politics_Detail(GARRERIAMain, this, false, TABLE_CAPTION, EMPLOYEE_CODE, TABLENAME, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_POLITICS_STATUS))
                        {
                            string aPolitics_Status = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains(Hr_Politics_Status.IS_PARTY) ? Hr_Politics_Status.IS_PARTY :
                                ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains(Hr_Politics_Status.IS_YOUTH) ? Hr_Politics_Status.IS_YOUTH :
                                ((GridView)grid.ViewGrid).GetFocusedRowCellValue("CHANGE_TABLE_CAPTION").ToString().Contains(Hr_Politics_Status.IS_VETERAN) ?
                                Hr_Politics_Status.IS_VETERAN : Hr_Politics_Status.IS_UNION;
                            DialogResult result = new FrmDm_Develop_Politics_EditList(GARRERIAMain, TABLENAME, TABLE_CAPTION, aPolitics_Status, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                        else if (TABLE_TYPE.Equals(Verification.VERIFICATION_TYPE_HR_OTHER_IT))
                        {
                            DialogResult result = new FrmHr_Edit_User_Other_IT(GARRERIAMain, TABLENAME, TABLE_CAPTION, data) { MdiParent = UI.ApplicationType.MainUI }.ShowDialog(this);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Approves every row whose IS_UPDATE tick is set, after a yes/no prompt that shows the
        /// count. For example, three ticked rows give a prompt with 3 in it, and answering Yes
        /// passes those three rows to UpdateStep.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // The select runs on the DataTable, not on the grid view, so ticked rows hidden by
                // the REGISTERED filter are included as well.
                DataRow[] rows = DataObject.DataTable.Select("IS_UPDATE=1");
                if (rows != null)
                {
                    // With no ticked rows the handler returns without prompting.
                    if (rows.Count() > 0)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(
                        string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("DoYouWantToAcceptCountChangeJSON", "Bạn có muốn duyệt {0} thay đổi?"), rows.Count())) == DialogResult.Yes)
                        {
                            jsondata.UpdateStep(rows);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the new-employee form against the JSON data table key. The list reloads only when
        /// that form returns OK, and cancelling leaves the grid untouched.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dt = new FrmHr_Employee_New(GARRERIAMain, Systems.VariableSystem.HR_TABLE_Json_Data, new DataSet(), false) { MdiParent = UI.ApplicationType.MainUI}.ShowDialog(this);
                if (dt == DialogResult.OK)
                {
                    LoadData();
                }                
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Toggling the check box only changes the status filter on rows already loaded. It does
        /// not query again.
        /// </summary>
        private void checkAll_CheckedChanged(object sender, EventArgs e)
        {
            UpdateColumn();
        }
        #endregion

        #region InitComponent
        /// <summary>
        /// Releases the designer component container, if one was created, before the base form
        /// disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the bottom-bar controls, places them in palBottom and wires their events. The
        /// inherited panels are held in BeginInit and SuspendLayout until all properties are set,
        /// then released in reverse order at the end.
        /// </summary>
        private void InitComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_JsonDataChange_AddNew_List));
            this.comboTime = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dateStartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAccept = new GARRERIA.Base.Controls.GARRERIAButton();
            this.simpleButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            // All eight controls are created before any panel is touched, because the palBottom
            // block below adds them by reference.
            this.checkAll = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1200, 31);
            //
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palMain.Size = new System.Drawing.Size(994, 509);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(994, 6);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.checkAll);
            this.palBottom.Controls.Add(this.simpleButton1);
            this.palBottom.Controls.Add(this.btnAccept);
            this.palBottom.Controls.Add(this.btnRefresh);
            this.palBottom.Controls.Add(this.btnLoad);
            this.palBottom.Controls.Add(this.dateEndDate);
            this.palBottom.Controls.Add(this.dateStartDate);
            this.palBottom.Controls.Add(this.comboTime);
            // Docking palBottom to the bottom keeps the filter and action bar under the grid when
            // the form is resized.
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 540);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palBottom.Size = new System.Drawing.Size(1200, 60);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1000, 31);
            this.palRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palRight.Size = new System.Drawing.Size(200, 509);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(994, 31);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitRight.Size = new System.Drawing.Size(6, 509);
            // 
            // comboTime
            // 
            this.comboTime.HelpText = "";
            this.comboTime.LabelLength = 60;
            this.comboTime.LabelText = "Kỳ";
            this.comboTime.Location = new System.Drawing.Point(8, 18);
            this.comboTime.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboTime.Name = "comboTime";
            this.comboTime.Size = new System.Drawing.Size(220, 24);
            this.comboTime.TabIndex = 0;
            this.comboTime.Text = "Kỳ";
            // Changing the period raises ComboChange, which copies the period dates and reloads.
            this.comboTime.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.comboTime_ComboChange);
            // 
            // dateStartDate
            // 
            this.dateStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateStartDate.HelpText = "";
            this.dateStartDate.IsChanged = false;
            this.dateStartDate.LabelLength = 70;
            this.dateStartDate.LabelText = "Ngày bắt đầu";
            this.dateStartDate.Location = new System.Drawing.Point(236, 18);
            this.dateStartDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateStartDate.Name = "dateStartDate";
            this.dateStartDate.Size = new System.Drawing.Size(190, 24);
            this.dateStartDate.TabIndex = 1;
            this.dateStartDate.Text = "Ngày bắt đầu";
            // 
            // dateEndDate
            // 
            this.dateEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEndDate.HelpText = "";
            this.dateEndDate.IsChanged = false;
            this.dateEndDate.LabelLength = 70;
            this.dateEndDate.LabelText = "Ngày cuối";
            this.dateEndDate.Location = new System.Drawing.Point(434, 18);
            this.dateEndDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateEndDate.Name = "dateEndDate";
            this.dateEndDate.Size = new System.Drawing.Size(190, 24);
            this.dateEndDate.TabIndex = 2;
            this.dateEndDate.Text = "Ngày cuối";
            // 
            // btnLoad
            // 
            this.btnLoad.Appearance.Options.UseTextOptions = true;
            this.btnLoad.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(632, 12);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(100, 36);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Lấy dữ liệu";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Options.UseTextOptions = true;
            this.btnRefresh.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(740, 12);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 36);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Xem chi tiết";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Appearance.Options.UseTextOptions = true;
            this.btnAccept.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAccept.HelpText = "";
            this.btnAccept.Image = ((System.Drawing.Image)(resources.GetObject("btnAccept.Image")));
            this.btnAccept.Location = new System.Drawing.Point(848, 12);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 36);
            this.btnAccept.TabIndex = 5;
            this.btnAccept.Text = "Duyệt";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Options.UseTextOptions = true;
            this.simpleButton1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton1.HelpText = "";
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(956, 12);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(110, 36);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Text = "Thêm mới";
            // The button named simpleButton1 is wired to btnAdd_Click and is the Add entry point
            // that replaces the hidden toolbar New item.
            this.simpleButton1.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // checkAll
            // 
            this.checkAll.HelpText = "";
            this.checkAll.LabelLenght = 50;
            this.checkAll.LabelText = "Tất cả";
            this.checkAll.Location = new System.Drawing.Point(1074, 18);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new System.Drawing.Size(110, 24);
            this.checkAll.TabIndex = 7;
            this.checkAll.Text = "Tất cả";
            // Each toggle reapplies or clears the REGISTERED status filter through UpdateColumn.
            this.checkAll.CheckedChanged += new System.EventHandler(this.checkAll_CheckedChanged);
            // 
            // FrmHr_JsonDataChange_AddNew_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 600);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_JsonDataChange_AddNew_List";
            this.Text = "FrmHr_JsonDataChange_AddNew_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer component container that Dispose releases. It is null unless components were
        /// registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
                /// <summary>
                /// Period selector whose items are ReportPeriod objects. CreateDatePeriod and
                /// comboTime_ComboChange cast its items to that type.
                /// </summary>
                GARRERIASingleComboCom comboTime = null;
                /// <summary>
                /// Start-date editor whose EditValue LoadData converts into Json_Data.Start_Date.
                /// </summary>
                GARRERIADateCom dateStartDate = null;
                /// <summary>
                /// End-date editor whose EditValue LoadData converts into Json_Data.End_Date.
                /// </summary>
                GARRERIADateCom dateEndDate = null;
                GARRERIAButton btnLoad = null;
                GARRERIAButton btnRefresh = null;
                /// <summary>
                /// Approve button that sends ticked IS_UPDATE rows to UpdateStep.
                /// </summary>
                GARRERIAButton btnAccept = null;
                GARRERIAButton simpleButton1 = null;
        /// <summary>
        /// Show-all switch. When unchecked, the grid lists only REGISTERED requests.
        /// </summary>
        private GARRERIACheckCom checkAll;
        #endregion
    }
}
