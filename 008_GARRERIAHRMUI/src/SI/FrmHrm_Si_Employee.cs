/*
 * Lists employees for one social-insurance transaction type and period, with an organization tree
 * beside the grid. The form lets the user tick rows, print forms for them, hand the table back to
 * the caller, or write book numbers to employee records. The constructor stores the transaction
 * parameters, then builds the tree, loads data and builds the grid, in that order. The import
 * buttons read an .xlsx sheet, match its rows to grid rows by Employee_Code, tick them and copy
 * book numbers into them in memory. The update button then sends every ticked row's book number
 * through Hr_Employee_Info_View.Update_SI_Book_No.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;    
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHrm_Si_Employee : GARRERIA.Base.Forms.FrmDataList
    {
        #region Var

        /// <summary>
        /// Filled with the loaded table by the insurance-book button just before the dialog closes
        /// with OK, so the caller can read it afterwards.
        /// </summary>
        public DataTable tblEmployee;
        /// <summary>
        /// Typed alias of DataObject, so both names point at the same Si_Ins_Employee once LoadData
        /// has run the first time.
        /// </summary>
        private Si_Ins_Employee mDtInsEmployee;
        /// <summary>
        /// Only assigned at its declaration in this class, so Is_import always receives false from
        /// here.
        /// </summary>
        private bool _is_import = false;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Reset to 0 whenever a file is chosen; the import reads the sheet position from the combo
        /// instead.
        /// </summary>
        public int sheetindex;
        /// <summary>
        /// Holds the sheet read by the last import run; each run replaces it.
        /// </summary>
        public DataTable tblExcelColumn;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Start and end of the reporting range from the constructor, passed on as Day_Start and
        /// Day_End.
        /// </summary>
        private DateTime reportOptionTwo= DateTime.Today;
        private DateTime reportPeriodDate= DateTime.Today;
        public string mOrganization_ID = string.Empty;
        private string mSi_tran_type = string.Empty;
        private string mIns_season_type= string.Empty;
        private string mIns_period_id = string.Empty;
        private DateTime mdate_create = DateTime.Today;
        /// <summary>
        /// Empty until a file passes the existence check; the import button refuses to run while it
        /// is empty.
        /// </summary>
        public string mPathFile = string.Empty;
        /// <summary>
        /// Extension including its dot, e.g. ".xlsx"; it gates which Excel reader is used and is
        /// trimmed from the file name shown in the wait dialog.
        /// </summary>
        private string sExtension = string.Empty;
        #endregion

        #region New
        public FrmHrm_Si_Employee()
        {
            InitializeComponent();
        }
        #endregion        
        #region New
        /// <summary>
        /// The relation field names must be set before BindTreeList, which reads them to link each
        /// organization to its parent. The grid is built after LoadData so that it binds to loaded
        /// tables, and LoadLayout and ConfigTreeList run after the grid exists.
        /// </summary>
        public FrmHrm_Si_Employee(GARRERIAMain ftsmain, string si_Tran_Type, string ins_season_type, string ins_period_id, DateTime date_create, DateTime date_start, DateTime date_end) : base(ftsmain, "HRM_Si_Employee", true)
        {
            mdate_create = date_create;
            reportOptionTwo=date_start;
            reportPeriodDate=date_end;
            mSi_tran_type = si_Tran_Type;
            mIns_season_type = ins_season_type;
            mIns_period_id = ins_period_id;

            RelTreeListIdField = "Organization_ID";
            RelGridIdField = "Organization_ID";
            ParentRelGridIdField = "Organization_Parent_ID";

            InitializeComponent();

            ShowTreeList = true;

            BindTreeList();

            LoadData();
            BindGrid();
            ConfigGrid();

            base.LoadLayout();

            ConfigTreeList();
            // Focusing the first node assumes the organization table produced at least one node.
            int nodeid = treeList.SetFocusedNode(treeList.Nodes[0]);

            if (si_Tran_Type == Si_Tran_Type.INCREASE)
                btnForm3.Visible = false;
            else
                btnForm3.Visible = false;

            // Adjustment increases and reductions hide the select-all box; every other transaction
            // type shows it.
            if (si_Tran_Type == Si_Tran_Type.ADJ_INCREASE || si_Tran_Type == Si_Tran_Type.ADJ_REDUCTION)
                btnSelectAll.Visible = false;
            else
                btnSelectAll.Visible = true;
         
        }
        #endregion
      
        #region Load dữ liệu và khởi tạo cho lưới và cây
        /// <summary>
        /// On the first call, while mDtInsEmployee is null, it only creates the data object and
        /// stores it as both DataObject and mDtInsEmployee. Later calls push the transaction type,
        /// dates, season, period and import flag into that object before telling it to load.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (mDtInsEmployee==null)
                {
                    DataObject = new Si_Ins_Employee(GARRERIAMain,false);
                    mDtInsEmployee=(Si_Ins_Employee)DataObject;
                }
                else{
                    mDtInsEmployee.Si_tran_type = mSi_tran_type;
                    mDtInsEmployee.Day_Create = mdate_create;
                    mDtInsEmployee.Day_Start   = reportOptionTwo;
                    mDtInsEmployee.Day_End     = reportPeriodDate;
                    mDtInsEmployee.Ins_Season_Type = mIns_season_type;
                    mDtInsEmployee.Ins_Period_Id = mIns_period_id;
                    mDtInsEmployee.Is_import = _is_import;
                    mDtInsEmployee.LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(mDtInsEmployee.error + "LoadData" + ex.ToString());
            }
        }
        /// <summary>
        /// The grid is made editable, but LayoutGrid decides which columns accept input. The
        /// toolbar's new, edit-list, edit, delete and choice buttons are hidden, so rows cannot be
        /// added or removed here.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);     
            grid.ViewGrid.OptionsBehavior.Editable = true;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
       
        /// <summary>
        /// Builds the tree from SysOrganization, with Organization_ID as the node key and
        /// Organization_Parent_ID as the parent. Any exception is swallowed, leaving the tree
        /// unbound with no message.
        /// </summary>
        public override void BindTreeList()
        {
            try
            {
                treeList.CreateTreeList(DataObject.DataSet.Tables["SysOrganization"], RelTreeListIdField, ParentRelGridIdField);

                treeList.SetTextColumn(DataObject.GetFieldInfo(RelTreeListIdField), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(ParentRelGridIdField), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_Name"), false);

                treeList.BindData();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Declares every grid column from the data object's field info before BindData. The combo
        /// columns take their lookup lists from tables in the same DataSet, such as HrmReference,
        /// SysOrganization, Si_Insurance_Type and Hr_Hospital.
        /// </summary>
        public override void BindGrid()
        {
            try
            {
                     #region
                                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

                                grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Code"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("Ins_Sub_Employee_ID"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("First_Name"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("Last_Name"), false, false);

                                grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Status"));
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Gender"), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
                                grid.SetTextColumn(DataObject.GetFieldInfo("ID_Card_No"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("Insurance_No"), false, false);

                                // The reason list depends on the transaction type: INCREASE gets
                                // the increase reasons and REDUCTION the reduction reasons. Any
                                // other type gets the adjustment list.
                                if (mSi_tran_type == Si_Tran_Type.INCREASE)
                                    grid.SetComboMultiColumn(DataObject.GetFieldInfo("Si_Reason_Type"), GARRERIA.HRMBusiness.SI.Si_Reason_Type.GetReasonTypeList_Increase(GARRERIAMain));
                                else if (mSi_tran_type == Si_Tran_Type.REDUCTION)
                                    grid.SetComboMultiColumn(DataObject.GetFieldInfo("Si_Reason_Type"), GARRERIA.HRMBusiness.SI.Si_Reason_Type.GetReasonTypeList_Reduction(GARRERIAMain));
                                else
                                    grid.SetComboMultiColumn(DataObject.GetFieldInfo("Si_Reason_Type"), GARRERIA.HRMBusiness.SI.Si_Reason_Type.GetReasonTypeList_Adjustment(GARRERIAMain));

                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Tran_Type"), GARRERIA.HRMBusiness.SI.Si_Tran_Type.GetAllTranTypeList(GARRERIAMain));
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Tran_Reason"), GARRERIA.HRMBusiness.SI.Si_Reason_Type.GetReasonTypeList_All_Reason(GARRERIAMain));
                                grid.SetTextColumn(DataObject.GetFieldInfo("Tran_Note"), false, false);
                                grid.SetDateColumn(DataObject.GetFieldInfo("Tran_Day"), "", "");
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Job_Title"), DataObject.DataSet.Tables["HrmReference"], "Name_VN", "Job_Title", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_ID"), DataObject.DataSet.Tables["SysOrganization"], "Organization_Name", "Organization_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);

                                grid.SetTextColumn(DataObject.GetFieldInfo("Organization_Parent_ID"), false, false);
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Insurance_Salary_Type"), DataObject.DataSet.Tables["Si_Insurance_Type"], "Insurance_Type_Name", "Insurance_Salary_Type", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                                grid.SetTextColumn(DataObject.GetFieldInfo("Insurance_Type_Name"), false, false);
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Contract_Praiod_Type"), DataObject.DataSet.Tables["HrmReference"], "Name_VN", "Contract_Praiod_Type", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Insurance_Male_Start_Place"), DataObject.DataSet.Tables["HrmReference"], "Name_VN", "Insurance_Male_Start_Place", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hospital_ID"), DataObject.DataSet.Tables["Hr_Hospital"], "Hospital_Name", "Hospital_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);

                                grid.SetDateColumn(DataObject.GetFieldInfo("Contract_Sign_Day"),"","");
                                grid.SetDateColumn(DataObject.GetFieldInfo("Effect_Day"),"","");
                                grid.SetNumberColumn(DataObject.GetFieldInfo("Insurance_Salary"), 0);
                                grid.SetDateColumn(DataObject.GetFieldInfo("Birth_Day"),"","");
                                grid.SetDateColumn(DataObject.GetFieldInfo("ID_Card_Day"),"","");
                                grid.SetDateColumn(DataObject.GetFieldInfo("Insurance_Male_Start_Day"),"","");
                                grid.SetDateColumn(DataObject.GetFieldInfo("Temp_Work_Start_Day"),"","");

                                grid.SetCheckColumn(DataObject.GetFieldInfo("Is_reduction_from_22_2_2018"));
                                grid.SetCheckColumn(DataObject.GetFieldInfo("Is_back_book_temp_res"));
                                grid.SetCheckColumn(DataObject.GetFieldInfo("Is_back_health_book_temp_res"));

                                grid.SetTextColumn(DataObject.GetFieldInfo("SI_Book_No"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("SI_Book_No_TMP"), false, false);

                                grid.SetDateColumn(DataObject.GetFieldInfo("Insurance_Owner_Day"),"","");
                                grid.SetComboMultiColumn(DataObject.GetFieldInfo("Employee_Status_Type"), DataObject.DataSet.Tables["HrmReference"], "Name_VN", "Employee_Status_Type", GARRERIA.Base.Controls.ComboComType.NameOnly, true);

                                grid.SetDateColumn(DataObject.GetFieldInfo("Start_Date"),"","");
                                grid.SetTextColumn(DataObject.GetFieldInfo("HI_Id_Issue_Day"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("HI_Id_Begin_Month"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("HI_Id_Expire_Month"), false, false);
                                grid.SetTextColumn(DataObject.GetFieldInfo("HI_Id_Expire_Date"), false, false);

                                grid.SetNumberColumn(DataObject.GetFieldInfo("SI_Amount"), 0);
                                grid.SetNumberColumn(DataObject.GetFieldInfo("SI_Company_Amount"), 0);
                                grid.SetNumberColumn(DataObject.GetFieldInfo("SI_Employee_Amount"), 0);
                                grid.SetNumberColumn(DataObject.GetFieldInfo("HI_Amount"), 0);
                                // Each row of Hi_Id_Info names one more numeric column, so the
                                // number of amount columns follows that table's contents.
                                foreach (DataRow rhis in DataObject.DataSet.Tables["Hi_Id_Info"].Rows)
                                {
                                    grid.SetNumberColumn(DataObject.GetFieldInfo(rhis["Column_Name"].ToString()), 0);
                                }

                                grid.SetNumberColumn(DataObject.GetFieldInfo("UI_Amount"), 0);
                                grid.SetNumberColumn(DataObject.GetFieldInfo("Health_Care_Amount"), 0);
                                grid.SetNumberColumn(DataObject.GetFieldInfo("Amount"), 0);
                     #endregion

                grid.BindData();
            }
            catch (Exception ex)
            { GARRERIAMessageBox.ShowErrorMessage(ex.ToString());}
        }
        #endregion
        #region Format - LostFocus
        /// <summary>
        /// The switch has only a default case, so every column header wraps its text. The 40-pixel
        /// header row set in LayoutGrid gives the wrapped text room.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    switch (e.Column.FieldName)
                    {
                        default:
                            e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                            break;
                    }
                }
            }
            catch
            { }
        }
        #endregion
        #region Sự kiện cho lưới
       
        /// <summary>
        /// Every editor validation is routed through ComboComFocus. Either kind of exception goes
        /// to the exception manager instead of leaving the handler.
        /// </summary>
        private void ViewGrid_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                ComboComFocus((GridView)sender, e);
            }
            catch (GARRERIAException ex)
            { GARRERIAMain.ExceptionManager.ProcessException(ex); }
            catch (Exception ex)
            { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }
        /// <summary>
        /// Adds the validation handler on each call, so a second call would make the handler run
        /// twice per edit.
        /// </summary>
        protected override void ConfigGrid()
        {
            base.ConfigGrid();

            grid.ViewGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ViewGrid_ValidatingEditor);
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;//visible filter per row
            ((GridView)grid.ViewGrid).ColumnPanelRowHeight = 40;

            // Only these flag columns stay editable, Status among them, which acts as the row tick
            // read by the buttons. Every other column becomes read-only even though the view
            // itself is editable.
            string _cols = "Is_HSSK_children_u6,Is_HSSK_children_6_u72,Is_HSSK_welfare,Is_reduction_from_22_2_2018,Is_back_book_temp_res,Is_back_health_book_temp_res,Status,Is_change";
            foreach (GridColumn gcol in grid.ViewGrid.Columns)
            {
                // InList matches the field name against the comma-separated list above.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gcol.FieldName, _cols))
                {
                    gcol.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    gcol.OptionsColumn.AllowEdit = false;
                }
            }

            string _filvComcolumns = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                               
            // Applies an auto filter on Employee_Status_Type built from the default status
            // returned by Hr_Default_Values, so the grid opens already narrowed to that status.
            grid.ViewGrid.Columns["Employee_Status_Type"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, "" , "Reference_ID" + _filvComcolumns + ",");

            grid.ViewGrid.UpdateSummary();
        }               
        
        #endregion
        #region Khởi tạo danh mục dùng chung
        /// <summary>
        /// Left empty: this list opens no detail edit form for a row.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        { }
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        { }
        /// <summary>
        /// Returning null means no dictionary edit form is offered for any table.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        { return null; }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        #endregion
        #region Button events
        private void callback(object sender, EventArgs e)
        { }
        /// <summary>
        /// When the table has no rows, tblEmployee keeps whatever it held before. The dialog still
        /// closes with OK.
        /// </summary>
        private void btnInsuranceBook_Click(object sender, EventArgs e)
        {
            if (mDtInsEmployee.DataTable.Rows.Count > 0)
            {
                tblEmployee = mDtInsEmployee.DataTable;
            }
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Collects every non-deleted row whose Status is 1, skipping deleted rows because their
        /// fields cannot be read. Each code is appended wrapped in commas. When exactly one row is
        /// ticked, the trimmed list goes to the print form as its third argument. With more than
        /// one it goes as the fourth. With none ticked, no form opens.
        /// </summary>
        private void btnForm3_Click(object sender, EventArgs e)
        {
            bool status_cm = true;
            int total_rows = 0;
            string list_sub_id = string.Empty;

            foreach (DataRow dt_row in mDtInsEmployee.DataTable.Rows)
            {
                if (dt_row.RowState != DataRowState.Deleted)
                {
                    // Status must hold a value convertible to a number; a row is counted only when
                    // it equals 1.
                    if (Convert.ToInt16(dt_row["Status"]) == 1)
                    {
                        status_cm = true;
                        total_rows = total_rows + 1;
                        list_sub_id = list_sub_id + "," + dt_row["Employee_Code"].ToString() + ",";
                    }
                }
            }
            //save
            if (!status_cm)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("ErrSaveData"));
                return;
            }
            else if (list_sub_id != null)
            {
                if (list_sub_id != string.Empty && total_rows == 1)
                {
                    // The single-row case returns after the print dialog closes, so the multi-row
                    // block below never runs for it.
                    list_sub_id = list_sub_id.Substring(3, list_sub_id.Length - 3);
                    FrmRpt_SI_Print frm = new FrmRpt_SI_Print(GARRERIAMain, "HRM_Si_Employee", list_sub_id, string.Empty);
                    DialogResult dr= frm.ShowDialog();
                    return;
                }
            }
            if (list_sub_id != null)
            {
                if (list_sub_id != string.Empty)
                {
                    list_sub_id = list_sub_id.Substring(2, list_sub_id.Length - 2);
                    FrmRpt_SI_Print frm_ad = new FrmRpt_SI_Print(GARRERIAMain, "HRM_Si_Employee", string.Empty, list_sub_id);
                    DialogResult dr =frm_ad.ShowDialog();                
                }
            }
        }
        
        /// <summary>
        /// The label swaps between localized select and deselect texts, keyed by the control name
        /// plus _UP or _DOWN. The data object receives the transaction type with 1 when checked and
        /// 0 when unchecked.
        /// </summary>
        private void btnSelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (btnSelectAll.CheckBox.Checked)
            {
                btnSelectAll.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(btnSelectAll.Name + "_UP", "Deselect all");
                mDtInsEmployee.Select_Change(mSi_tran_type, 1);
            }
            else
            {
                btnSelectAll.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(btnSelectAll.Name + "_DOWN", "Select all");
                mDtInsEmployee.Select_Change(mSi_tran_type, 0);
            }

        }
        /// <summary>
        /// For each ticked, non-deleted row with an owner day, an employee code and a non-empty
        /// SI_Book_No, this sends the code, both book numbers and the owner day to
        /// Update_SI_Book_No and counts the call. Example: three ticked rows, one without an owner
        /// day and one with an empty book number, give a count of 1. The first exception ends the
        /// loop, and only its message is shown instead of the count.
        /// </summary>
        private void btnUpdateReason_Click(object sender, System.EventArgs e)
        {
            int sl = 0;
            string subEmpID = string.Empty;
            try
            {
                bool status_cm = true;

                string siBookNoTmp = string.Empty;
                string siBookNo = string.Empty;
                DateTime ownerDay = System.DateTime.Today;
                
                foreach (DataRow dt_row in mDtInsEmployee.DataTable.Rows)
                {
                    if (dt_row.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToInt16(dt_row["Status"]) == 1)
                        {
                            status_cm = true;
                            subEmpID = dt_row["Employee_Code"].ToString();
                            siBookNoTmp = dt_row["SI_Book_No_TMP"].ToString();
                            siBookNo = dt_row["SI_Book_No"].ToString();
                            // A row with an empty owner day is passed over, so the rows after it
                            // are still updated.
                            if (dt_row["Insurance_Owner_Day"].ToString() == string.Empty)
                                continue;
                            // Convert.ToDateTime accepts the cell as a date or a date string; an
                            // unparsable value raises the exception handled below.
                            ownerDay = Convert.ToDateTime(dt_row["Insurance_Owner_Day"]);

                            if (subEmpID != string.Empty)
                            {
                                if (siBookNo != string.Empty)
                                {
                                    GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.Update_SI_Book_No(GARRERIAMain, subEmpID, siBookNo, siBookNoTmp, ownerDay);
                                    sl = sl + 1;
                                }
                            }
                        }
                    }
                }
                //save
                if (!status_cm)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("ErrSaveData"));
                    return;
                }
                // The number of rows sent is passed through the message manager and shown as an
                // info message.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("" + sl.ToString()));
                
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// A new dialog is created on each click. The chosen file is handled in the FileOk handler,
        /// so the returned DialogResult is not used.
        /// </summary>
        private void btnSelectFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Excel (*.xls,*.xlsx)|*.xls;*.xlsx";
                openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog1_FileOk);

                openFileDialog1.Title = GARRERIAMain.ResourceManager.GetLocalizedText("title_import_file ", "Chọn file trước khi import");
                DialogResult dr = openFileDialog1.ShowDialog();
            }
            catch (Exception ex)
            { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }
        /// <summary>
        /// Runs when the user confirms a file. A missing file shows an error and leaves mPathFile
        /// unchanged.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(openFileDialog1.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("ErrFileNotExists"));
                    return;
                }

                mPathFile = openFileDialog1.FileName;
                int i = openFileDialog1.FileName.LastIndexOf(".");
                // Keeps the text from the last dot onward, e.g. "book.xlsx" gives ".xlsx".
                sExtension = openFileDialog1.FileName.Substring(i, openFileDialog1.FileName.Length - i);

                //List of Sheet Names
                DataTable SheetNames = new DataTable();
                // Sheet names are read only for .xlsx. For any other extension SheetNames stays an
                // empty table, so the combo gets no entries.
                if (sExtension == ".xlsx")
                    SheetNames = ImportBase.GetExcelSheetNames2007(mPathFile);

                SheetNames.TableName = "SheetNames";
                cmbSheetName.Set(GARRERIAMain, SheetNames, "", "", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
                // The first sheet is preselected; its position is what the import passes to the
                // sheet reader.
                cmbSheetName.ComboBox.ItemIndex = 0;
                sheetindex = 0;
            }
            catch (Exception ex)
            { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }
        /// <summary>
        /// Reads the chosen sheet and merges it into the loaded grid rows. Each exit path inside
        /// the try hides and disposes the wait dialog and restores the cursor before showing its
        /// message.
        /// </summary>
        private void btnImportLayout_Click(object sender, System.EventArgs e)
        {
            WaitDialogForm pro = null;
            pro = new WaitDialogForm("Đang xử lý dữ liệu...", GARRERIAMain.ResourceManager.GetLocalizedText("HR_Loading_Message", "Loading"), new Size(180, 50));

            try
            {
                #region Import file vào data
                if (mPathFile.Length == 0)
                {
                    pro.Hide();
                    pro.Dispose();
                    Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Err_Common_ImportFileNotFound"));
                    return;
                }
                else
                {
                    // An index below 0 means no sheet is selected. The previous sheet in
                    // tblExcelColumn is then reused, or the run reports the generic import error
                    // if there is none.
                    if (cmbSheetName.ComboBox.ItemIndex >= 0)
                    {
                        DataTable tblExcel = new DataTable();
                        // Only .xlsx is read; otherwise an empty table results, which fails the
                        // row-count check and ends in the generic import error.
                        if (sExtension == ".xlsx")
                        {
                            tblExcel =  ImportBase.GetSheetData2007(mPathFile, cmbSheetName.ComboBox.ItemIndex);
                        }
                        if (tblExcelColumn != null)
                            tblExcelColumn = null;
                        tblExcelColumn = tblExcel;
                        tblExcelColumn.TableName = tblExcel.TableName;
                    }
                #endregion
                    // The sheet must be non-null, have rows and contain an Employee_Code column;
                    // anything else falls through to the generic import error.
                    if (tblExcelColumn != null)
                    {
                        if (tblExcelColumn.Rows.Count > 0)
                        {
                            if (tblExcelColumn.Columns.Contains("Employee_Code"))
                            {
                                try
                                {
                                    #region Cập nhật dữ liệu cho detail
                                    int i = mPathFile.LastIndexOf("\\");
                                    // Takes the file name between the last backslash and the
                                    // extension. For "C:\data\book.xlsx", i is 7 and the length is
                                    // 17, so Substring(8, 4) gives "book".
                                    string tilteName = mPathFile.Substring(i + 1, mPathFile.Length - sExtension.Length - i - 1);
                                    pro.SetCaption(tilteName);
                                    try
                                    {
                                        DataTable tbl = mDtInsEmployee.DataTable;
                                        // Making Employee_Code the primary key lets Rows.Find look
                                        // rows up by code. Duplicate codes in the loaded table
                                        // make this assignment throw, which lands in the catch
                                        // below.
                                        tbl.PrimaryKey = new DataColumn[] { mDtInsEmployee.DataTable.Columns["Employee_Code"] };
                                        int _total_upd = 0;
                                        foreach (DataRow dtrow in tblExcelColumn.Rows)
                                        {
                                            // Sheet rows whose code matches no grid row are
                                            // ignored and not counted.
                                            DataRow _row = mDtInsEmployee.DataTable.Rows.Find(dtrow["Employee_Code"].ToString());
                                            if (_row != null)
                                            {
                                                // Matched rows are ticked, so a later update or
                                                // print includes them. Each book field is copied
                                                // only if the sheet has that column; otherwise the
                                                // grid value stays.
                                                _row["Status"] = 1;

                                                if (tblExcelColumn.Columns.Contains("SI_Book_No"))
                                                    _row["SI_Book_No"] = dtrow["SI_Book_No"];
                                                if (tblExcelColumn.Columns.Contains("Insurance_Owner_Day"))
                                                    _row["Insurance_Owner_Day"] = dtrow["Insurance_Owner_Day"];
                                                if (tblExcelColumn.Columns.Contains("SI_Book_No_TMP"))
                                                    _row["SI_Book_No_TMP"] = dtrow["SI_Book_No_TMP"];

                                                _row.EndEdit();
                                                _total_upd = _total_upd + 1;
                                            }
                                        }

                                        pro.Hide();
                                        pro.Dispose();
                                        Cursor = Cursors.Default;
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("AR_Ins_Employee_2") + " " + _total_upd.ToString() + " dòng");

                                        #endregion
                                    }
                                    catch (Exception exx)
                                    {
                                        pro.Hide();
                                        pro.Dispose();
                                        Cursor = Cursors.Default;
                                        // The message joins five parts: a localized caption, a
                                        // space, the file name, a message key, and the exception
                                        // text.
                                        string[] param = new string[5];
                                        param[0] = GARRERIAMain.MsgManager.Localize("AR_Ins_Employee_7");
                                        param[1] = " ";
                                        param[2] = tilteName;
                                        param[3] = "Err_Common_ImportFileFormat";
                                        param[4] = exx.ToString();
                                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(param));
                                    }
                                    return;
                                }
                                catch (Exception exxx)
                                {
                                    pro.Hide();
                                    pro.Dispose();
                                    Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowErrorMessage(exxx.ToString());
                                    return;
                                }
                            }
                        }
                    }
                    // Reached when the sheet is missing, empty or has no Employee_Code column.
                    pro.Hide();
                    pro.Dispose();

                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Err_Common_ImportFile") + "excel");
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        #endregion
        #region  - Dispose -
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
        #endregion
        #region Code sinh bởi VS
        /// <summary>
        /// Creates the bottom-panel buttons and the import group box with its sheet combo. It also
        /// wires each button's Click handler and the select-all CheckedChanged handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.HRMUI.SI.FrmHrm_Si_Employee));
            this.btnInsuranceBook = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnForm3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSelectAll = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnUpdateReason = new GARRERIA.Base.Controls.GARRERIAButton();
            this.gbImport = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cmbSheetName = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnSelectFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnImportLayout = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbImport)).BeginInit();
            this.gbImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolbar.Size = new System.Drawing.Size(1929, 52);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(468, 52);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(450, 754);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(10, 754);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.gbImport);
            this.palBottom.Controls.Add(this.btnUpdateReason);
            this.palBottom.Controls.Add(this.btnSelectAll);
            this.palBottom.Controls.Add(this.btnForm3);
            this.palBottom.Controls.Add(this.btnInsuranceBook);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 806);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1929, 60);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1237, 52);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(692, 754);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1147, 52);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(10, 754);
            // 
            // btnInsuranceBook
            // 
            this.btnInsuranceBook.HelpText = "";
            this.btnInsuranceBook.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnInsuranceBook.ImageOptions.Image")));
            this.btnInsuranceBook.Location = new System.Drawing.Point(9, 7);
            this.btnInsuranceBook.Margin = new System.Windows.Forms.Padding(4);
            this.btnInsuranceBook.Name = "btnInsuranceBook";
            this.btnInsuranceBook.Size = new System.Drawing.Size(140, 44);
            this.btnInsuranceBook.TabIndex = 0;
            this.btnInsuranceBook.Text = "Sổ bảo hiểm";
            this.btnInsuranceBook.ToolTip = "In sổ bảo hiểm";
            this.btnInsuranceBook.Click += new System.EventHandler(this.btnInsuranceBook_Click);
            // 
            // btnForm3
            // 
            this.btnForm3.HelpText = "";
            this.btnForm3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnForm3.ImageOptions.Image")));
            this.btnForm3.Location = new System.Drawing.Point(157, 7);
            this.btnForm3.Margin = new System.Windows.Forms.Padding(4);
            this.btnForm3.Name = "btnForm3";
            this.btnForm3.Size = new System.Drawing.Size(140, 44);
            this.btnForm3.TabIndex = 1;
            this.btnForm3.Text = "Biểu mẫu";
            this.btnForm3.ToolTip = "In biểu mẫu";
            this.btnForm3.Click += new System.EventHandler(this.btnForm3_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.HelpText = "";
            this.btnSelectAll.LabelLenght = 120;
            this.btnSelectAll.LabelText = "Chọn tất cả";
            this.btnSelectAll.Location = new System.Drawing.Point(304, 14);
            this.btnSelectAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(143, 33);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "Chọn tất cả";
            this.btnSelectAll.CheckedChanged += new System.EventHandler(this.btnSelectAll_CheckedChanged);
            // 
            // btnUpdateReason
            // 
            this.btnUpdateReason.HelpText = "";
            this.btnUpdateReason.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateReason.ImageOptions.Image")));
            this.btnUpdateReason.Location = new System.Drawing.Point(453, 7);
            this.btnUpdateReason.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpdateReason.Name = "btnUpdateReason";
            this.btnUpdateReason.Size = new System.Drawing.Size(143, 44);
            this.btnUpdateReason.TabIndex = 3;
            this.btnUpdateReason.Text = "Lý do giảm";
            this.btnUpdateReason.ToolTip = "Cập nhật lý do giảm";
            this.btnUpdateReason.Click += new System.EventHandler(this.btnUpdateReason_Click);
            // 
            // gbImport
            // 
            this.gbImport.Controls.Add(this.cmbSheetName);
            this.gbImport.Controls.Add(this.btnSelectFile);
            this.gbImport.Controls.Add(this.btnImportLayout);
            this.gbImport.Location = new System.Drawing.Point(601, 7);
            this.gbImport.Margin = new System.Windows.Forms.Padding(4);
            this.gbImport.Name = "gbImport";
            this.gbImport.Size = new System.Drawing.Size(437, 100);
            this.gbImport.TabIndex = 4;
            this.gbImport.Text = "Insurance Book";
            // 
            // cmbSheetName
            // 
            this.cmbSheetName.BackColor = System.Drawing.Color.Transparent;
            this.cmbSheetName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbSheetName.HelpText = "";
            this.cmbSheetName.IsChanged = false;
            this.cmbSheetName.LabelText = "Sheet Name";
            this.cmbSheetName.Location = new System.Drawing.Point(5, 65);
            this.cmbSheetName.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSheetName.Name = "cmbSheetName";
            this.cmbSheetName.Size = new System.Drawing.Size(428, 31);
            this.cmbSheetName.TabIndex = 7;
            this.cmbSheetName.Text = "Sheet Name";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.HelpText = "";
            this.btnSelectFile.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFile.ImageOptions.Image")));
            this.btnSelectFile.Location = new System.Drawing.Point(7, 21);
            this.btnSelectFile.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(106, 44);
            this.btnSelectFile.TabIndex = 0;
            this.btnSelectFile.Text = "Chọn file";
            this.btnSelectFile.ToolTip = "Chọn file bảo hiểm cần import";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnImportLayout
            // 
            this.btnImportLayout.HelpText = "";
            this.btnImportLayout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportLayout.ImageOptions.Image")));
            this.btnImportLayout.Location = new System.Drawing.Point(121, 21);
            this.btnImportLayout.Margin = new System.Windows.Forms.Padding(4);
            this.btnImportLayout.Name = "btnImportLayout";
            this.btnImportLayout.Size = new System.Drawing.Size(174, 44);
            this.btnImportLayout.TabIndex = 1;
            this.btnImportLayout.Text = "Nhập liệu";
            this.btnImportLayout.ToolTip = "Nhấp liệu vào hệ thống";
            this.btnImportLayout.Click += new System.EventHandler(this.btnImportLayout_Click);
            // 
            // FrmHrm_Si_Employee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1929, 866);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "FrmHrm_Si_Employee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmHrm_Si_Employee";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbImport)).EndInit();
            this.gbImport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GARRERIA.Base.Controls.GARRERIAButton btnInsuranceBook;
        private GARRERIA.Base.Controls.GARRERIAButton btnForm3;
        /// <summary>
        /// A check control, not a plain button: its CheckedChanged event drives select and deselect
        /// all.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIACheckCom btnSelectAll;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpdateReason;
        private GARRERIA.Base.Controls.GARRERIAGroupBox gbImport;
        /// <summary>
        /// Its ItemIndex is passed to GetSheetData2007 as the sheet position.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom cmbSheetName;
        private GARRERIA.Base.Controls.GARRERIAButton btnSelectFile;
        private GARRERIA.Base.Controls.GARRERIAButton btnImportLayout;
        #endregion
    }
}
