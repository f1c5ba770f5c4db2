/*
 * Provides a grid-based edit form for temporary new employee contract rows, built on
 * FrmDataEditList and backed by an Hr_Employee_Contract_Temp_New data object. Each constructor
 * stores the keys, calls LoadData, and then either adds a blank row, adds a row copied from a
 * source, or loads existing rows by key. After that it configures the grid and loads the layout.
 * In compare mode, a snapshot row built from the HR_EMPLOYEE_CONTRACT_TEMP_ITEM table is inserted
 * at index 0, and a cell-style handler colours the cells where that row differs from the row below
 * it. Most column editability and visibility, and the toolbar extras, depend on whether
 * GARRERIASystemSetting.cbIsUser equals 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness.Recruitment;
namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Contract_Temp_New_EditList : FrmDataEditList
    {
        #region Field
        /// <summary>
        /// LoadData copies these three key fields onto the data object, so they must be set before
        /// LoadData runs.
        /// </summary>
        private string mstrEmployee_ID = string.Empty;
        private Guid mfr_key, mfr_key_info;
        private bool mIsDlg;
        /// <summary>
        /// Holds the same instance as DataObject, cast to its concrete type, so that AddNew,
        /// LoadDataByFrkey and the key properties can be reached.
        /// </summary>
        public Hr_Employee_Contract_Temp_New mCon_Temp_New;
        private IContainer components;

        #endregion
        #region Constructors 
        public FrmHr_Employee_Contract_Temp_New_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// pr_key and pr_key_info are cast straight to Guid, so each must be a boxed Guid. The
        /// isnew flag picks between AddNew and LoadDataByFrkey(pr_key_info). The iscompare flag
        /// adds the snapshot row used for highlighting.
        /// </summary>
        public FrmHr_Employee_Contract_Temp_New_EditList(GARRERIAMain garreRiaMain, Object pr_key, Object pr_key_info, bool isnew, string employee_id, bool isdlg, bool iscompare = false)
            : base(garreRiaMain, isdlg)
        {
            mstrEmployee_ID = string.Empty;
            this.Name = "FrmHr_Employee_Contract_Temp_New";
            mstrEmployee_ID = employee_id;
            // The keys are stored before InitializeComponent and LoadData, because LoadData reads
            // mfr_key, mfr_key_info and mstrEmployee_ID.
            mfr_key = (Guid)pr_key;
            mfr_key_info = (Guid)pr_key_info;
            InitializeComponent();
            // When DataObject is still null, LoadData only creates the data object and returns, so
            // mCon_Temp_New exists before the AddNew or LoadDataByFrkey call below.
            LoadData();
            if (isnew)
            {
                mCon_Temp_New.AddNew();
            }
            else
            {
                mCon_Temp_New.LoadDataByFrkey(pr_key_info);
            }

            if (iscompare)
            {
                base.ShowContextMenu = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
                DataTable dtb = null;

                // The item table is loaded only when the DataSet does not already contain it.
                // Otherwise the existing table is reused.
                if (this.DataObject.DataSet.Tables.IndexOf(Table_Name.HR_EMPLOYEE_CONTRACT_TEMP_ITEM) < 0)
                {
                    // The query filters on the FR_KEY of DataTable row 0, so at least one row must
                    // exist at this point. That row comes from the AddNew or LoadDataByFrkey call
                    // above.
                    string sql = @"SELECT * FROM HR_EMPLOYEE_CONTRACT_ITEM
                                                WHERE   FR_KEY = " + Functions.PopulateString(
                                                    DataObject.DataTable.Rows[0]["FR_KEY"].ToString());
                    dtb = GARRERIAMain.TableManager.LoadTableByCommand(this.DataObject.DataSet,
                        Table_Name.HR_EMPLOYEE_CONTRACT_TEMP_ITEM, Field_Name.Fr_key,
                        Field_Name.Employee_ID, sql);
                }
                else
                {
                    dtb = this.DataObject.DataSet.Tables[Table_Name.HR_EMPLOYEE_CONTRACT_TEMP_ITEM];
                }

                // The check reads the table through the DataSet by name, not through dtb, so it
                // relies on LoadTableByCommand having registered the table under that name.
                if (this.DataObject.DataSet.Tables[Table_Name.HR_EMPLOYEE_CONTRACT_TEMP_ITEM].Rows.Count > 0)
                {
                    // Builds the snapshot by copying only the columns whose names appear in both
                    // tables, taking values from the first item row. Columns that have no match
                    // keep their defaults.
                    DataRow drCompare = this.DataObject.DataTable.NewRow();
                    foreach (DataColumn dt in this.DataObject.DataTable.Columns)
                    {
                        foreach (DataColumn dc in dtb.Columns)
                        {
                            if (dt.ColumnName == dc.ColumnName)
                            {
                                drCompare[dt.ColumnName] = dtb.Rows[0][dc.ColumnName];
                            }
                        }
                    }
                    drCompare.EndEdit();
                    // Thêm dòng đầu tiên vào bảng để lưu trạng thái cũ
                    DataObject.DataTable.Rows.InsertAt(drCompare, 0);
                    // The highlighter is attached only when a snapshot row was inserted, because
                    // it compares DataTable rows 0 and 1.
                    grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
                }
                // AcceptChanges marks the loaded rows and the inserted snapshot as unchanged, so
                // the compare row does not count as a pending insert.
                this.DataObject.AcceptChanges();
            }

            mIsDlg = isdlg;
            base.ShowTextFooter = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            base.ShowGroupPanel = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            base.ShowTreeList = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            // ConfigGrid runs after the Show* flags are set so that it can pick them up, and
            // LoadLayout runs last.
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// Paints only grid row handle 0. For the cell being painted, the handler compares that
        /// column's value in DataTable row 0 and row 1 as strings, and colours the cell only when
        /// they differ.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle == 0)
            {
                // The colour is chosen from row 0's status value. Added gives light green,
                // Modifiled gives yellow and Deleted gives red; any other status leaves the cell
                // unpainted. For example, if NORMAL_SALARY is "5000" in row 0 and "6000" in row 1,
                // and the status is Modifiled, only the NORMAL_SALARY cell turns yellow.
                string statuChange = grid.ViewGrid.GetRowCellValue(e.RowHandle, Field_Name.Status_Row_State).ToString();
                foreach (DataColumn dt in DataObject.DataTable.Columns)
                {
                    // Values are compared through ToString, so a DBNull and an empty string
                    // compare as equal and are not highlighted.
                    if (DataObject.DataTable.Rows[0][dt.ColumnName].ToString() != DataObject.DataTable.Rows[1][dt.ColumnName].ToString())
                    {
                        if (e.Column.FieldName == dt.ColumnName)
                        {
                            if (statuChange == Status_Row_State.Added)
                            {
                                e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                            }
                            else if (statuChange == Status_Row_State.Modifiled)
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Yellow;
                            }
                            else if (statuChange == Status_Row_State.Deleted)
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
            }
        }

        // Tạo mới từ nguồn copy 
        public FrmHr_Employee_Contract_Temp_New_EditList(GARRERIAMain garreRiaMain, DataRow row, bool isdlg)
            : base(garreRiaMain, isdlg)
        {
            // Copy constructor: it takes no keys, so the key fields stay at their defaults, and
            // AddNew(row) seeds the new record from the given DataRow.
            mstrEmployee_ID = string.Empty;
            this.Name = "FrmHr_Employee_Contract_Temp_New";
            InitializeComponent();
            LoadData();

            mCon_Temp_New.AddNew(row);
            mIsDlg = isdlg;
            base.ShowTextFooter = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            base.ShowGroupPanel = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            base.ShowTreeList = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            base.ConfigGrid();
            base.LoadLayout();
        }


        /// <summary>
        /// Sets toolbar and column options after the base layout has loaded. A non-dialog form
        /// hides nearly every toolbar button, leaving Save and New hidden too. A dialog hides only
        /// SaveNew, Print and Undo.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (!mIsDlg)
            {
                base.ToolBar.SaveVisible = BarItemVisibility.Never;
                // The top group panel is shown outside dialog mode only when cbIsUser equals 1.
                this.groupTop.Visible = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
                base.ToolBar.NewVisible = BarItemVisibility.Never;
                base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
                base.ToolBar.PreviousVisible = BarItemVisibility.Never;
                base.ToolBar.NextVisible = BarItemVisibility.Never;
                base.ToolBar.RefreshVisible = BarItemVisibility.Never;
                base.ToolBar.HelpVisible = BarItemVisibility.Never;
                base.ToolBar.UndoVisible = BarItemVisibility.Never;
                base.ToolBar.CopyVisible = BarItemVisibility.Never;
                base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
                base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            }
            else
            {
                base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
                base.ToolBar.PrintVisible = BarItemVisibility.Never;
                base.ToolBar.UndoVisible = BarItemVisibility.Never;
                // In dialog mode, the status column is visible only when cbIsUser equals 1.
                this.grid.ViewGrid.Columns["STATUS_ROW_STATE"].Visible = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            }
            // These three columns are looked up by name, so the grid must already contain
            // STATUS_ROW_STATE, DECLINED_REASON and APPROVED_C_EO_D when this runs.
            this.grid.ViewGrid.Columns["STATUS_ROW_STATE"].OptionsColumn.AllowEdit = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            this.grid.ViewGrid.Columns["DECLINED_REASON"].OptionsColumn.AllowEdit = GARRERIASystemSetting.cbIsUser == 1 ? true : false;
            this.grid.ViewGrid.Columns["APPROVED_C_EO_D"].OptionsColumn.AllowEdit = GARRERIASystemSetting.cbIsUser == 1 ? true : false;

            // Selects the first row so that the form opens with a focused record. In compare mode,
            // that row is the snapshot.
            if (grid.ViewGrid.DataRowCount > 0)
            {
                grid.ViewGrid.SelectRow(0);
            }
            // A new CellValueChanged subscription is added on every LoadLayout call.
            grid.ViewGrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ViewGrid_CellValueChanged);

        }
        #endregion

        void ViewGrid_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                DataRow dr = grid.ViewGrid.GetDataRow(e.RowHandle);

            }
            catch (System.Exception)
            {
            }
        }

        #region Public methods

        /// <summary>
        /// The method works in two phases. The first call, when no data object exists yet, creates
        /// it and returns without loading any rows. Later calls push the stored keys and employee
        /// id onto it and then reload.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                // The second constructor argument is true only when cbIsUser equals 1.
                DataObject = new Hr_Employee_Contract_Temp_New(GARRERIAMain, GARRERIASystemSetting.cbIsUser == 1 ? true : false);
                mCon_Temp_New = (Hr_Employee_Contract_Temp_New)DataObject;
                return;
            }
            mCon_Temp_New.fr_key = mfr_key;
            mCon_Temp_New.fr_key_info = mfr_key_info;
            mCon_Temp_New.Employee_ID = mstrEmployee_ID;
            mCon_Temp_New.LoadData();
        }
        /// <summary>
        /// Column setup uses the DataObject's field info. Most flag pairs are false when cbIsUser
        /// equals 1 and true otherwise, so these columns switch their editability behaviour
        /// together. BindData runs last, after every column has been configured.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.Fr_key), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.STATUS_ROW_STATE), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.Employee_ID), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Field_Name.CREATED_DATE), "", "");
            // The RECRUITED_BY and APPROVED_BY combos display EMPLOYEE_NAME from the Hr_Employee
            // table in the same DataSet, so that table must already be loaded there.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Field_Name.RECRUITED_BY), DataObject.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.EMPLOYEE_NAME, Field_Name.RECRUITED_BY, GARRERIA.Base.Controls.ComboComType.NameOnly, GARRERIASystemSetting.cbIsUser == 1 ? false : true);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Field_Name.APPROVED_BY), DataObject.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.EMPLOYEE_NAME, Field_Name.APPROVED_BY, GARRERIA.Base.Controls.ComboComType.NameOnly, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Field_Name.Working_From_Date), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Field_Name.Working_To_Date), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Field_Name.NORMAL_SALARY), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.EMPLOYMENT_TERMS), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Field_Name.PersonalLevel), 0);
            // The Approved_Level and Type_Sign combos get their item lists from lookup calls that
            // take GARRERIAMain, not from DataSet tables.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Field_Name.Approved_Level), HR_Type.GetComBoList(GARRERIAMain), GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Field_Name.Type_Sign), Hr_Candidates_Position_Status.GetStatuApprove_Contract(GARRERIAMain), GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetPercentColumn(DataObject.GetFieldInfo(Field_Name.Percent_Increase_Salary), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Field_Name.CHECKED));
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.Bank_Name), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.Bank_Info), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.Bank_Code), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.ARW_Contract_Number), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Field_Name.DECLINED_DATE), Mask.Date);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.DECLINED_REASON), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);

            // This combo uses HR_Employee's table and EMPLOYEE_ID, which is a different class from
            // the Hr_Employee used for RECRUITED_BY. EMPLOYEE_CATEGORY is bound to the HR_Type
            // table through Type_Code.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Field_Name.APPROVED_C_EO_D), DataObject.DataSet.Tables[HR_Employee.TableName], HR_Employee.EMPLOYEE_ID, Field_Name.APPROVED_C_EO_D, GARRERIA.Base.Controls.ComboComType.NameOnly, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Field_Name.EMPLOYEE_CATEGORY), DataObject.DataSet.Tables[HR_Type.TableName], HR_Type.Type_Code, Field_Name.EMPLOYEE_CATEGORY, GARRERIA.Base.Controls.ComboComType.NameOnly, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Field_Name.SHOW_OFFICIAL_STATUS));

            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.REMARK), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);

            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.STATUS), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.TYPE_OF_CONTRACT), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.TYPE_OF_CONTRACT_CODE), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);

            grid.SetDateColumn(DataObject.GetFieldInfo(Field_Name.APPROVED_C_EO_D_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.Cont_Job_Title_ID), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.New_Cont_Job_Title_ID), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Field_Name.CreateatDate), GARRERIASystemSetting.cbIsUser == 1 ? false : true, GARRERIASystemSetting.cbIsUser == 1 ? false : true);

            grid.BindData();
        }

        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then always lets the base
        /// form release its own resources.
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

        /// <summary>
        /// Creates the components container disposed above, and sets the default form size and
        /// caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "FrmHr_Employee_Contract_Temp_New";
        }

    }
}
