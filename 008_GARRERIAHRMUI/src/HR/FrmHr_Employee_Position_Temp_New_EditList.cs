/*
 * Edits temporary position records for one employee in a grid, backed by a
 * Hr_Employee_Position_Temp_New business object that LoadData creates on its first call and
 * reloads on later calls. Each constructor runs InitializeComponent, then LoadData, then fills the
 * object: a blank new row, rows loaded by the info key, or a copy of a passed row, and then
 * ConfigGrid and LoadLayout. In compare mode, the first row of the comparison table is copied to
 * the top of the grid's table, and a cell style handler colours the cells that differ between the
 * first two data rows. BindGrid uses a system variable to choose between combos and lookup text
 * columns for organization and position. GridTextBoxLookup runs the lookups per column and clears
 * dependent fields, and the Salary button opens a salary dialog and reloads on Yes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.HR;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.PR;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Employee_Position_Temp_New_EditList.
    /// </summary>
    public class FrmHr_Employee_Position_Temp_New_EditList : Base.Forms.FrmDataEditList
    {
        #region Constructor, finalize        
        /// <summary>
        /// Refers to the same object as DataObject, cast to its concrete type; it is set only on
        /// the creating path of LoadData and used by every later reload.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Position_Temp_New mPos_Temp_New;
        /// <summary>
        /// Key pushed into the business object on the reload path of LoadData; only the key-based
        /// constructor assigns it, so the row-copy constructor leaves it at its default.
        /// </summary>
        private Guid mFr_Key;
        /// <summary>
        /// Info key, pushed into the business object alongside mFr_Key on reload; the key-based
        /// constructor also passes it to LoadDataByFrkey for an existing record.
        /// </summary>
        private Guid mFr_Key_Info;
        /// <summary>
        /// Chooses between the dialog and non-dialog toolbar setups in the LoadLayout override.
        /// </summary>
        private bool m_IsDialog;
        private GARRERIAFunction m_Position;
        /// <summary>
        /// Read from the HR_EMP_TEMP_NEW_POSITION_EDIT system variable in LoadData. BindGrid uses
        /// it to pick combo columns (true) or lookup text columns (false) for organization and
        /// position, and both constructors call LoadData before ConfigGrid.
        /// </summary>
        private bool m_isSelect;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the designer surface; no data object is created and no grid setup happens
        /// here.
        /// </summary>
        public FrmHr_Employee_Position_Temp_New_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Employee id handed to the business object before each reload in LoadData.
        /// </summary>
        private string m_Employee_Id = string.Empty;
        /// <summary>
        /// Organization id from a system variable; when the row's organization equals it, the
        /// organization lookup switches to the staff position source.
        /// </summary>
        private string m_Position_Id_For_PrOrg = string.Empty;
        /// <summary>
        /// pr_key and pr_key_info are unboxed to Guid, so they must be boxed Guid values; a null or
        /// any other type makes the cast throw before the form is built.
        /// </summary>
        public FrmHr_Employee_Position_Temp_New_EditList(Base.Systems.GARRERIAMain garreRiaMain, object pr_key, object pr_key_info, bool isnew, string employee_id, bool isdlg, bool iscompare = false)
            : base(garreRiaMain, isdlg)
        {
            m_Employee_Id = string.Empty;
            m_Position_Id_For_PrOrg = string.Empty;
            Name = "FrmHr_Employee_Temp_New_EditList";
            m_Employee_Id = employee_id;

            mFr_Key = (Guid)pr_key;
            mFr_Key_Info = (Guid)pr_key_info;
            InitializeComponent();
            // On this first call DataObject is still null when nothing has set it, so LoadData
            // only creates the object and reads system variables, and the keys above are not
            // pushed in yet.
            LoadData();
            if (isnew)
            {
                // The returned row is not used; adding it gives the grid one empty record to edit.
                DataRow row = mPos_Temp_New.AddNew();
            }
            else
            {
                mPos_Temp_New.LoadDataByFrkey(pr_key_info);
            }

            // Compare mode builds a reference row for the current record and turns off the context
            // menu so the two rows are only viewed.
            if (iscompare)
            {
                ShowContextMenu = false;
                DataTable table_comapre = null;
                // IndexOf returns -1 when the table is absent, which sends control here to load
                // it; a table found at index 0 also takes this branch.
                if (DataObject.DataSet.Tables.IndexOf("Hr_Employee_Position_Temp_New") < 1)
                {
                    // Filters on the Fr_Key of the first row already loaded, so
                    // DataObject.DataTable must hold at least one row or Rows[0] throws.
                    string clause = string.Format("FR_KEY = '{0}'", Functions.PopulateString(DataObject.DataTable.Rows[0]["Fr_Key"].ToString()));
                    table_comapre = GARRERIAMain.TableManager.LoadTableByCommand(DataObject.DataSet, "Hr_Employee_Position_Temp_New", "Tran_Status_Id", "Pr_Key", clause);
                }
                else
                {
                    table_comapre = DataObject.DataSet.Tables["Hr_Employee_Position_Temp_New"];
                }
                // The row count is checked on the table looked up from the DataSet by name, while
                // the values below are copied from table_comapre.
                if (DataObject.DataSet.Tables["Hr_Employee_Position_Temp_New"].Rows.Count > 0)
                {
                    // Builds a row copying values from the first comparison row for every column
                    // whose name also appears there; any other column keeps its DataTable default.
                    DataRow row1 = DataObject.DataTable.NewRow();
                    foreach (DataColumn column in DataObject.DataTable.Columns)
                    {
                        foreach (DataColumn column1 in table_comapre.Columns)
                        {
                            if (column.ColumnName.Equals(column1.ColumnName))
                            {
                                row1[column.ColumnName] = table_comapre.Rows[0][column1.ColumnName];
                            }
                        }
                    }
                    row1.EndEdit();
                    // Inserting at index 0 makes the comparison row Rows[0] and the current record
                    // Rows[1], the two rows the style handler compares.
                    DataObject.DataTable.Rows.InsertAt(row1, 0);
                    // The style handler is attached only when a comparison row was inserted.
                    grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
                }
                DataObject.AcceptChanges();
            }
            m_IsDialog = isdlg;
            ShowTextFooter = true;
            ShowGroupPanel = false;
            ShowTreeList = false;
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Styles only the grid row with handle 2. For that row, each cell whose column differs
        /// between DataTable rows 0 and 1 gets a back colour chosen by the row's Tran_Status_Id.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle == 2)
            {
                string Tran_Status_Id = grid.ViewGrid.GetRowCellValue(e.RowHandle, "Tran_Status_Id").ToString();
                foreach (DataColumn column in DataObject.DataTable.Columns)
                {
                    // Compared as strings, so DBNull and an empty string count as equal and do not
                    // highlight; for example, "5" and 5 also match.
                    if (!DataObject.DataTable.Rows[0][column.ColumnName].ToString().Equals(DataObject.DataTable.Rows[1][column.ColumnName].ToString()))
                    {
                        if (e.Column.FieldName.Equals(column.ColumnName))
                        {
                            // Added gives light green, Modifiled gives yellow and Deleted gives
                            // red; any other status leaves the cell's colour unchanged.
                            if (Tran_Status_Id.Equals(Status_Row_State.Added))
                            {
                                e.Appearance.BackColor = Color.LightGreen;
                            }
                            else if (Tran_Status_Id.Equals(Status_Row_State.Modifiled))
                            {
                                e.Appearance.BackColor = Color.Yellow;
                            }
                            else if (Tran_Status_Id.Equals(Status_Row_State.Deleted))
                            {
                                e.Appearance.BackColor = Color.Red;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts a new record whose values are copied from the given row through AddNew(row). The
        /// keys and employee id are not set, and compare mode is not available.
        /// </summary>
        public FrmHr_Employee_Position_Temp_New_EditList(Base.Systems.GARRERIAMain garreRiaMain, DataRow row, bool isdlg)
            : base(garreRiaMain, isdlg)
        {
            m_Employee_Id = string.Empty;
            m_Position_Id_For_PrOrg = string.Empty;
            Name = "FrmHr_Employee_Temp_New_EditSingle";
            InitializeComponent();
            LoadData();
            DataRow rowtemp = mPos_Temp_New.AddNew(row);
            m_IsDialog = isdlg;
            ShowTextFooter = true;
            ShowGroupPanel = false;
            ShowTreeList = false;
            ConfigGrid();
            LoadLayout();
        }

        #endregion
        #region Methods
        /// <summary>
        /// Runs the base layout first, then adjusts the toolbar and the grid. The grid columns used
        /// here must already exist, because the Columns indexer yields null for an unknown field
        /// name.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // As a standalone window, the form hides the top group and Save, and shows the
            // navigation and editing commands. As a dialog, it hides Save & New, Print and Undo,
            // and also the Employee_Id column.
            if (!m_IsDialog)
            {
                ToolBar.SaveVisible = BarItemVisibility.Never;
                groupTop.Visible = false;
                ToolBar.NewVisible = BarItemVisibility.Always;
                ToolBar.SaveNewVisible = BarItemVisibility.Always;
                ToolBar.PreviousVisible = BarItemVisibility.Always;
                ToolBar.NextVisible = BarItemVisibility.Always;
                ToolBar.RefreshVisible = BarItemVisibility.Always;
                ToolBar.HelpVisible = BarItemVisibility.Always;
                ToolBar.UndoVisible = BarItemVisibility.Always;
                ToolBar.CopyVisible = BarItemVisibility.Always;
                ToolBar.SaveNewVisible = BarItemVisibility.Always;
                ToolBar.DeleteVisible = BarItemVisibility.Always;
            }
            else
            {
                ToolBar.SaveNewVisible = BarItemVisibility.Never;
                ToolBar.PrintVisible = BarItemVisibility.Never;
                ToolBar.UndoVisible = BarItemVisibility.Never;
                grid.ViewGrid.Columns["Employee_Id"].Visible = false;
            }

            // These three columns are read-only in both modes.
            grid.ViewGrid.Columns["Employee_Id"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Date_Of_Change"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Reasons_For_Change"].OptionsColumn.AllowEdit = false;
            // Selects the first row only when there is one, so an empty grid is left without a
            // selection.
            if (grid.ViewGrid.DataRowCount > 0)
            {
                grid.ViewGrid.SelectRow(0);
            }
        }

        /// <summary>
        /// On the first call, creates the business object and keeps a typed reference to it. On
        /// later calls, pushes the keys and employee id into that object and reloads it. The later
        /// calls include the reload after the salary dialog returns Yes.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Position_Temp_New(GARRERIAMain, true);
                mPos_Temp_New = (Hr_Employee_Position_Temp_New)DataObject;
            }
            else
            {
                mPos_Temp_New.Fr_Key = mFr_Key;
                mPos_Temp_New.Fr_Key_Info = mFr_Key_Info;
                mPos_Temp_New.Employee_Id = m_Employee_Id;
                mPos_Temp_New.LoadData();
            }

            // Both paths re-read these system variables, so a change takes effect on the next
            // LoadData call.
            m_Position_Id_For_PrOrg = GARRERIAMain.SystemVars.GetSystemVar("PR_ORGANIZATION_POSITION_MAP_POSITION_BY_ORG").ToString();
            // Convert.ToBoolean on a string accepts only true or false, ignoring case and
            // surrounding whitespace; any other text, such as 1, throws FormatException.
            m_isSelect = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("HR_EMP_TEMP_NEW_POSITION_EDIT").ToString());
        }
        /// <summary>
        /// Creates the grid over the object's DataTable and then configures each field's editor
        /// before BindData. The combo columns take their items from dictionary tables in the same
        /// DataSet.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pr_Key"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Id"), false, false);

            //Position
            if (m_isSelect)
            {
                // NameOnly combos show the name column and store the id column in the record.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), DataObject.DataSet.Tables["Dm_Pr_Organization"], "PR_ORGANIZATION_NAME", "PR_ORGANIZATION_ID", Base.Controls.ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("POSITION_ID"), DataObject.DataSet.Tables["Dm_Pr_Position"], "POSITION_NAME", "POSITION_ID", Base.Controls.ComboComType.NameOnly, false);
            }
            else
            {
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"));
                grid.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME"), false, false);
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("POSITION_ID"));
                grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_NAME"), false, false);
            }
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CO_ORGANIZATION_ID"), DataObject.DataSet.Tables["Dm_Org_Company"], "CO_ORGANIZATION_NAME", "CO_ORGANIZATION_ID", Base.Controls.ComboComType.NameOnly, false);

            // The new organization uses the same organization table and columns as
            // PR_ORGANIZATION_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATION_ID_NEW"), DataObject.DataSet.Tables["Dm_Pr_Organization"], "PR_ORGANIZATION_NAME", "PR_ORGANIZATION_ID", Base.Controls.ComboComType.NameOnly, false);
            //Employee_Staff_Id_Map_Id            
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_STAFF_ID_MAP_ID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Staff_Id_Map_Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), true, false);

            grid.SetDateColumn(DataObject.GetFieldInfo("From_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("To_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Date_Of_Change"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Decide_Official"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Reasons_For_Change"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Decide_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Decide_No"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_NAME_2"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME_NEW"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_OF_DECIDER_BY"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_OF_DECIDER_NO"), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_OF_CO_DECIDER_BY"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_OF_CO_DECIDER_NO"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CO_DECIDE_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("CO_DECIDE_NO"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CO_DECIDE_SIGN_DATE"), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo("WARNING_YEAR"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WARNING_DAY"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WARNING_REASON"), false, false);

            //Detail_Location_Id
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Detail_Location_Id"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Detail_Location_Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Type_Id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Type_Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Bhxh_Category_Id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Bhxh_Category_Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Insr_Plus_Allow"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Insr_Plus_Allow_Bank"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Insr_Plus_Allow_Acc"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("JOB_CATEGORY_ID"), DataObject.DataSet.Tables["Dm_Pr_Job_Category"], "JOB_CATEGORY_NAME", "JOB_CATEGORY_ID", Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("STOP_DATE_WORK"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Qh_Work"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Qh_Work_Id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Personal_Income_Tax_Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Relatives_Num"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Credit_Union_Code"), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("Health_Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Health_Register_Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Health_Hospital_Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Health_Appendix_Code"), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("Social_Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Social_Address"), false, false);

            //BHTN
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Uls_Code_2_Jb_Place_Id"), DataObject.DataSet.Tables["DM_HR_BHTN_PLACE"], "NAME", "VALUE", Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Hi_Hospital_Id"), DataObject.DataSet.Tables["Dm_Hospital"], "NAME", "Hospital_Id", Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("city_id_insr_place"), DataObject.DataSet.Tables["Dm_Hospital_City"], "NAME", "HOSPITAL_CITY_ID", Base.Controls.ComboComType.NameOnly, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Bank_Office_Id"), DataObject.DataSet.Tables["Dm_Bank"], "BANK_NAME", "BANK_ID", Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Stop_Working_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Job_Report_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Contract_Due_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Contract_Type"), false, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo("NEW_EMPLOYEE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PREVIOUS_EMPLOYMENT_DATE"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("PREVIOUS_EMPLOYMENT_DATE_FROM"), "", "");

            //Dm_Pr_Job
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_NAME_2"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Employee_Position_Type_Id"), DataObject.DataSet.Tables["Dm_Hr_Employee_Position_Type"], "NAME", "VALUE", Base.Controls.ComboComType.NameOnly, false);

            // The Salary cell gets a button; clicks reach GridButtonClick.
            grid.SetButton(DataObject.GetFieldInfo("Salary"), "");
            // Binding happens only after every column has been configured.
            grid.BindData();
            grid.ValidateColumn += new ValidateColumnEventHandler(grid_ValidateColumn);
        }

        /// <summary>
        /// Handles the grid's column validation; only POSITION_ID edits go through a security
        /// check.
        /// </summary>
        private void grid_ValidateColumn(object sender, ColumnInfoEventArgs e)
        {
            try
            {
                // Changing a position needs the edit-position right. A denial undoes the row's
                // edit before it is reported.
                if (e.FieldName.Equals("POSITION_ID"))
                {
                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION, DataAction.ExecuteAction, "");
                }
            }
            catch (GARRERIAException Exp)
            {
                grid.ViewGrid.CancelUpdateCurrentRow();
                // Recomputes the footer summaries so they match the row after its edit is
                // cancelled.
                grid.ViewGrid.UpdateSummary();
                this.GARRERIAMain.ExceptionManager.ProcessException(Exp);
            }
            catch (Exception fExp)
            {
                // Any other failure is only reported, and the row edit stays in place.
                this.GARRERIAMain.ExceptionManager.ProcessException(fExp);
            }
        }
        #endregion
        #region Irel implement
        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared UI resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the dictionary edit-detail form type for a table name through the HRM resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Routes a lookup request by upper-cased field name. The cell value is captured first, and
        /// after a lookup a != test against it decides whether dependent fields are cleared. Any
        /// exception is reported and not rethrown.
        /// </summary>
        public override void GridTextBoxLookup(Base.Controls.GARRERIADataGrid sendgrid,
            DevExpress.XtraEditors.TextEdit textbox,
            int nrow,  //Selected Row            
            DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                //Cell Old Value
                object old_Value = sendgrid.GetValue(nrow, ncol);
                //Fname
                string Fname = ncol.FieldName.ToUpper();

                // The edit-position right is checked before any lookup opens; a denial throws, so
                // no lookup opens and the catch at the end reports it.
                if (Fname.Equals("PR_ORGANIZATION_ID"))
                {
                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION, DataAction.ExecuteAction, "");
                    // This flag chooses between two ways of limiting the organization lookup.
                    if (this.GARRERIAMain.isSelect_Pos_By_Org)
                    {
                        string Pos_Id_Sel = string.Empty;
                        // This is the organization id in the row before the lookup runs.
                        string Id_Sel = grid.GetValue(nrow, "PR_ORGANIZATION_ID").ToString().Trim();
                        // For the Generic customer with an organization, the filter is "('" +
                        // mapped ids + "')", or NULL when nothing is mapped. With no organization,
                        // it stays empty.
                        if (this.GARRERIAMain.Customer == Customer.Generic)
                        {
                            if (!Id_Sel.Equals(string.Empty))
                            {
                                string list_pos = Dm_Pr_Organization_Position_Map.GetListPositionIdByPrOrg(this.GARRERIAMain, Id_Sel);
                                if (!list_pos.Equals(string.Empty))
                                {
                                    Pos_Id_Sel = "('" + Functions.PopulateString(list_pos) + "')";
                                }
                                else
                                {
                                    Pos_Id_Sel = "NULL";
                                }
                            }
                        }
                        else
                        {
                            // Other customers get a subquery text; single quotes in the id are
                            // doubled, so O'K becomes 'O''K'.
                            Pos_Id_Sel = "SELECT PR_ORGANIZATION_POSITION_MAP_ID_AD FROM Dm_Pr_Organization_Position_Map WHERE PR_ORGANIZATION_ID_AD = '" + Id_Sel.Replace("'", "''") + "'";
                        }

                        if (!Id_Sel.Equals(string.Empty))
                        {
                            // For the organization that matches the system variable, the staff
                            // source is used and Pos_Id_Sel is passed where the other calls pass a
                            // key column name.
                            if (Id_Sel.Equals(m_Position_Id_For_PrOrg))
                            {
                                base.ProcessLookupColumn(sendgrid, textbox, "Pr_Org_PosMap_@Pr_Org_Employee_Staff_@POSITION@", Pos_Id_Sel, nrow, ncol, null, null);
                            }
                            else
                            {
                                base.ProcessLookupColumn(sendgrid, textbox, "Pr_Org_PosMap_@Pr_Org_Posittion_@POSITION@", "PR_ORGANIZATION_POSITION_MAP_ID_AD", nrow, ncol, null, null);
                            }
                        }
                        else
                        {
                            base.ProcessLookupColumn(sendgrid, textbox, "Pr_Org_PosMap_@Pr_Org_Posittion_@POSITION@", "PR_ORGANIZATION_POSITION_MAP_ID_AD", nrow, ncol, null, null);
                        }
                    }
                    else
                    {
                        string Pos_Id_Sel = string.Empty;
                        string Id_Sel = grid.GetValue(nrow, "PR_ORGANIZATION_ID").ToString().Trim();
                        if (this.GARRERIAMain.Customer == Customer.Generic)
                        {
                            if (!Id_Sel.Equals(string.Empty))
                            {
                                string list_pos = Dm_Pr_Organization_Position_Map.GetListPositionIdByPrOrg(this.GARRERIAMain, Id_Sel);
                                if (!list_pos.Equals(string.Empty))
                                {
                                    Pos_Id_Sel = "('" + Functions.PopulateString(list_pos) + "')";
                                }
                                else
                                {
                                    Pos_Id_Sel = "NULL";
                                }
                            }
                        }
                        // An empty filter falls back to "POSITION_ID". For example, a Generic row
                        // with no organization, or any non-Generic row, takes this fallback.
                        base.ProcessLookupColumn(sendgrid, textbox, "Pr_Org_PosMap_@Pr_Org_Posittion_@POSITION@", string.IsNullOrEmpty(Pos_Id_Sel) ? "POSITION_ID" : Pos_Id_Sel, nrow, ncol, null, null);
                    }

                    // Rows.Find needs a primary key on Dm_Pr_Organization. The organization row
                    // found for the newly chosen value supplies its POSITION_ID_AD when that value
                    // is not empty, and POSITION_NAME is always written, blank when no row
                    // matches.
                    DataRow Row = DataObject.DataSet.Tables["Dm_Pr_Organization"].Rows.Find(grid.GetValue(nrow, ncol));
                    string position = Row == null ? string.Empty : Row["POSITION_ID_AD"].ToString();
                    if (position != string.Empty)
                    {
                        grid.SetValue(nrow, this.grid.ViewGrid.Columns["POSITION_ID"], position);
                    }
                    grid.SetValue(nrow, this.grid.ViewGrid.Columns["POSITION_NAME"], Row == null ? string.Empty : Row["POSITION_NAME"]);
                }
                else if (Fname.Equals("JOB_ID"))
                {
                    // The job lookup is tree-based and copies JOB_NAME and JOB_NAME_2 from the
                    // selected node into the row.
                    base.ProcessLookupColumnTree(sendgrid, textbox, "Pr_Job", "JOB_ID", nrow, ncol, new string[] { "JOB_NAME", "JOB_NAME_2" }, new string[] { "JOB_NAME", "JOB_NAME_2" });
                }
                else if (Fname.Equals("EMPLOYEE_STAFF_ID_MAP_ID"))
                {
                    // After a staff lookup, the staff name and both stop dates are blanked when
                    // the != test against the old value holds.
                    base.ProcessLookupColumn(sendgrid, textbox, "PR_ORG_EMPLOYEE_STAFF_! !POSITION!", "EMPLOYEE_STAFF_ID_MAP_ID", nrow, ncol, null, null);
                    if (grid.GetValue(nrow, ncol) != old_Value)
                    {
                        grid.SetValue(nrow, "Employee_Staff_Id_Map_Name", "");
                        grid.SetValue(nrow, "STOP_DATE_WORK", "");
                        grid.SetValue(nrow, "Stop_Working_Date", "");
                    }
                }
                else if (Fname.Equals("POSITION_ID"))
                {
                    // The position lookup runs only while no staff id is set; with a staff id, the
                    // click does nothing and does not reach the base lookup.
                    if (string.IsNullOrEmpty(((object)grid.GetValue(nrow, "EMPLOYEE_STAFF_ID_MAP_ID")).ToString().Trim()))
                    {
                        // Loads the position map table limited to the row's current POSITION_ID
                        // (quotes doubled) before the lookup opens over the same table name.
                        DataTable tablepr = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, "Pr_Org_PosMap_@Pr_Org_Posittion_@POSITION@", "PR_ORGANIZATION_POSITION_MAP_ID_AD", Functions.PopulateString("POSITION_ID='" + ((object)grid.GetValue(nrow, "POSITION_ID")).ToString().Replace("'", "''") + "'"));
                        base.ProcessLookupColumn(sendgrid, textbox, "Pr_Org_PosMap_@Pr_Org_Posittion_@POSITION@", "PR_ORGANIZATION_POSITION_MAP_ID_AD", nrow, ncol, null, null);
                        if (grid.GetValue(nrow, ncol) != old_Value)
                        {
                            // A changed position also drops the staff assignment and its dependent
                            // name and dates.
                            grid.SetValue(nrow, "EMPLOYEE_STAFF_ID_MAP_ID", "");
                            grid.SetValue(nrow, "Employee_Staff_Id_Map_Name", "");
                            grid.SetValue(nrow, "STOP_DATE_WORK", "");
                            grid.SetValue(nrow, "Stop_Working_Date", "");
                        }
                    }
                }
                else if (Fname.Equals("CO_ORGANIZATION_ID"))
                {
                    // A changed company blanks the detail location id and name.
                    base.ProcessLookupColumn(sendgrid, textbox, "Org_Company", "CO_ORGANIZATION_ID", nrow, ncol, null, null);
                    if (grid.GetValue(nrow, ncol) != old_Value)
                    {
                        grid.SetValue(nrow, "Detail_Location_Id", "");
                        grid.SetValue(nrow, "Detail_Location_Name", "");
                    }
                }
                else if (Fname.Equals("DETAIL_LOCATION_ID"))
                {
                    // Besides the id, the location lookup fills the location name and the province
                    // or city id and name.
                    base.ProcessLookupColumn(sendgrid, textbox, "CT_REF_DETAIL_LOCATION", "DETAIL_LOCATION_ID", nrow, ncol, new string[] { "DETAIL_LOCATION_NAME", "PROV_CITY_ID", "PROV_CITY_NAME" }, null);
                }
                else if (Fname.Equals("HI_HOSPITAL_ID"))
                {
                    base.ProcessLookupColumn(sendgrid, textbox, "Dm_Hospital", "HOSPITAL_ID", nrow, ncol, null, null);
                }
                else if (Fname.Equals("CITY_ID_INSR_PLACE"))
                {
                    base.ProcessLookupColumn(sendgrid, textbox, "Dm_Hospital_City", "HOSPITAL_CITY_ID", nrow, ncol, null, null);
                }
                else
                {
                    // Any other column uses the base form's default lookup.
                    base.GridTextBoxLookup(sendgrid, textbox, nrow, ncol);
                }
            }
            catch (Exception Exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(Exp);
            }
        }

        #region SALARY        
        /// <summary>
        /// Opens the salary base dialog for the focused row when the clicked column is Salary.
        /// Negative handles are skipped, so only real data rows qualify.
        /// </summary>
        public override void GridButtonClick(Base.Controls.GARRERIADataGrid buttongrid,
            DevExpress.XtraEditors.Controls.EditorButton button,
            int nrow,  //Selected Row            
            DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name.Equals("Salary"))
                {
                    try
                    {
                        int sel = this.grid.ViewGrid.FocusedRowHandle;
                        DataRow selected = grid.ViewGrid.GetDataRow(sel);
                        string id = selected["Employee_Id"].ToString();
                        // DBNull.ToString gives an empty string, so a missing Employee_Id is also
                        // rejected, and a localized message is shown.
                        if (id.Equals(string.Empty))
                        {
                            throw new GARRERIAException(this.GARRERIAMain.ResourceManager.GetLocalizedText("hr_employee", "msg_hr_employee"));
                        }
                        object pr_key_info = selected["Pr_Key"];
                        // The dialog receives the employee id, an empty string and this row's
                        // Pr_Key.
                        FrmPr_Employee_Salary_Base_Temp_New_EditList frm = new FrmPr_Employee_Salary_Base_Temp_New_EditList(this.GARRERIAMain, id, string.Empty, pr_key_info);
                        string text_temp = frm.Text;
                        // The title gets ". [ " and the id appended while the dialog is open, and
                        // is restored after it closes.
                        frm.Text = text_temp + ". [ " + id;
                        if (frm.ShowDialog().Equals(DialogResult.Yes))
                        {
                            // The data reloads only when the dialog returns Yes.
                            LoadData();
                        }
                        frm.Text = text_temp;
                        //return select                            
                        this.grid.ViewGrid.FocusedRowHandle = sel;
                    }
                    catch (GARRERIAException Exp)
                    {
                        // Both kinds of error are shown as message boxes here, unlike the lookup
                        // path, which goes through ExceptionManager.
                        GARRERIAMessageBox.ShowErrorMessage(Exp.Message);
                    }
                    catch (Exception ee)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(ee.Message);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region DISPOSE
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal; base disposal runs in
            // either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion DISPOSE

        #region WINDOWS FORM DESIGNER CODE
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1142, 756);
            this.Text = "FrmHr_Employee_Temp_New_EditSingle";
        }
        #endregion
    }
}
