/*
 * A list form that loads a caller-supplied table of uniform-exchange rows into a
 * Hr_Uniform_Exchange business object and shows them in an editable grid. The working constructor
 * stores the input table, exchange type, employee id and organization id. It then runs LoadData,
 * which passes every input row to the business object, and after that the grid and layout setup.
 * BindGrid builds each column's editor from the business object's data set and from configuration
 * flags. It also hooks a cell-style handler that colours IMPORT_EVICTION rows. Overrides of the
 * base form handle header drawing, per-column edit rights and the lookups for exchange and
 * employee codes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using Resources;


namespace GARRERIA.HRMUI.Uniform
{
    public partial class FrmHr_Uniform_Exchange_Eviction_Cancel : FrmDataEditList
    {
        /// <summary>
        /// Business object created on the first LoadData call. The same instance is also stored in
        /// DataObject, which BindGrid reads. Its AliasDataSource suffix picks out the data-source
        /// columns in header drawing and in LoadLayout.
        /// </summary>
        private Hr_Uniform_Exchange m_Uniform_Exchange;
        /// <summary>
        /// Rows handed in by the caller; LoadData enumerates its Rows, so it must not be null by
        /// the time LoadData runs.
        /// </summary>
        private DataTable _tbl_eviction_cancel;
        /// <summary>
        /// Component container released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Exchange type chosen by the caller. It is appended to the form Name, and when it equals
        /// EVICTION it makes LoadData add a second IMPORT_EVICTION row for each input row.
        /// </summary>
        private string _uniform_exchange_type = String.Empty;
        /// <summary>
        /// Employee id given to the business object when LoadData runs after the object already
        /// exists.
        /// </summary>
        private string employeeCode = string.Empty;
        /// <summary>
        /// Organization id given to the business object in the same LoadData branch as the employee
        /// id.
        /// </summary>
        private string _pr_organization_id = string.Empty;

        /// <summary>
        /// Designer constructor: it only builds the controls, so no data is loaded and the input
        /// table stays null.
        /// </summary>
        public FrmHr_Uniform_Exchange_Eviction_Cancel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Working constructor; the fields are assigned before InitializeComponent and LoadData
        /// because LoadData reads them.
        /// </summary>
        public FrmHr_Uniform_Exchange_Eviction_Cancel(GARRERIAMain ftsmain, DataTable _tbl_eviction_cancel, string _uniform_exchange_type,
            string _employee_id, string _pr_organization_id)
            : base(ftsmain)
        {
            this._uniform_exchange_type = String.Empty; 
            employeeCode = String.Empty;
            this._pr_organization_id = String.Empty;

            this._tbl_eviction_cancel = _tbl_eviction_cancel;

            this._uniform_exchange_type = _uniform_exchange_type;
            this.employeeCode = _employee_id;
            this._pr_organization_id = _pr_organization_id;

            InitializeComponent();

            // Set after InitializeComponent, which assigns the fixed designer Name and would
            // otherwise overwrite the suffix; for example, a type value T gives
            // "FrmHr_Uniform_Exchange_Eviction_Cancel_T".
            Name = Name + "_" + _uniform_exchange_type;

            // Configuration flags in this form are read as numbers: any nonzero value switches the
            // option on and zero switches it off.
            ShowTextFooter = Config.GetValue("GridShowTextFooter").ToInt() != 0;

            // BindGrid reads DataObject, which LoadData creates on its first call, so LoadData has
            // to run before the grid and layout steps.
            LoadData();
            ConfigGrid();
            LoadLayout();

            // The context-menu flag is applied after the grid and layout are set up, using the
            // same nonzero rule.
            ShowContextMenu = Config.GetValue("GridShowContextMenu").ToInt() != 0;

        }

        /// <summary>
        /// Creates the business object if needed and feeds it the input rows. For example, three
        /// input rows with type EVICTION give six AddNew calls (three with EVICTION, three with
        /// IMPORT_EVICTION), while three rows of any other type give three calls.
        /// </summary>
        public override void LoadData()
        {

            // On the first call the object is only created and the type, employee and organization
            // values are not assigned to it; those three are set only on later calls.
            if (m_Uniform_Exchange == null)
            {
                // The second argument is the security-view switch, read from the configuration key
                // spelled "SecutiryView"; the lookup must keep that exact spelling.
                DataObject = new Hr_Uniform_Exchange(GARRERIAMain,Config.GetValue("SecutiryView").ToInt() != 0);
                m_Uniform_Exchange = (Hr_Uniform_Exchange)DataObject;
            }
            else
            {
                // This branch runs only when the object already exists, so it passes the form's
                // current filter values before rows are added.
                m_Uniform_Exchange.Uniform_exchange_type = _uniform_exchange_type;
                m_Uniform_Exchange.Employee_id = employeeCode;
                m_Uniform_Exchange.Pr_organization_id = _pr_organization_id;
            }

            // Every call passes all rows of the input table to AddNew again, whichever branch ran
            // above.
            foreach (DataRow tbl_eviction_cancel_row in _tbl_eviction_cancel.Rows)
            {
                m_Uniform_Exchange.AddNew(tbl_eviction_cancel_row, _uniform_exchange_type);

                if (_uniform_exchange_type == Uniform_Exchange_Type.EVICTION)
                {
                    // The extra IMPORT_EVICTION row is the one that ViewGridOnRowCellStyle paints
                    // with a coloured background.
                    m_Uniform_Exchange.AddNew(tbl_eviction_cancel_row, Uniform_Exchange_Type.IMPORT_EVICTION); 
                }
                ;
            }


            return;
        }

        /// <summary>
        /// Đổ dữ liệu vào lưới
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the business object's data set. The VIEW_* tables used by the
            // combo columns below are read from this same data set, so they must be present in it.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("UNIFORM_EXCHANGE_ID"), Config.GetValue("VisibleColumn_UNIFORM_EXCHANGE_ID").ToInt() != 0);
            // For each combo, the two column names are the lookup table's text column and its key
            // column. Visibility comes from the key VisibleColumn_<FIELD>, and the combo style
            // comes from ComboComType_<FIELD>, cast to the enum.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), DataObject.DataSet.Tables["VIEW_EMPLOYEE_HRM"],
                        "FULLNAME", "EMPLOYEE_ID", (ComboComType)Config.GetValue("ComboComType_EMPLOYEE_ID").ToInt(), Config.GetValue("VisibleColumn_EMPLOYEE_ID").ToInt() != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), DataObject.DataSet.Tables["VIEW_PR_ORGANIZATION"],
                        "DISPLAY_NAME", "PR_ORGANIZATION_ID", (ComboComType)Config.GetValue("ComboComType_PR_ORGANIZATION_ID").ToInt(), Config.GetValue("VisibleColumn_PR_ORGANIZATION_ID").ToInt() != 0);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("HR_MEANS_OF_WORK_ID"), DataObject.DataSet.Tables["VIEW_MEANS_OF_WORK"],
             "DISPLAY_NAME", "HR_MEANS_OF_WORK_ID", (ComboComType)Config.GetValue("ComboComType_HR_MEANS_OF_WORK_ID").ToInt(), Config.GetValue("VisibleColumn_HR_MEANS_OF_WORK_ID").ToInt() != 0);

            grid.SetDateColumn(DataObject.GetFieldInfo("EXCHANGE_DATE"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("CON_TYPE_ID"), Config.GetValue("VisibleColumn_CON_TYPE_ID").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("MEMO"), Config.GetValue("VisibleColumn_MEMO").ToInt() != 0, Config.GetValue("EditLookupMemo_MEMO").ToInt() != 0);

            // The type column takes its list from Uniform_Exchange_Type rather than from a
            // data-set table, and it has no visibility flag.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("UNIFORM_EXCHANGE_TYPE"), Uniform_Exchange_Type.GetUniformExchangeType(GARRERIAMain));

            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIFORM_QUANTITY"), Config.GetValue("VisibleColumn_UNIFORM_QUANTITY").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SHIRT_QUANTITY"), Config.GetValue("VisibleColumn_SHIRT_QUANTITY").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SHOE_QUANTITY"), Config.GetValue("VisibleColumn_SHOE_QUANTITY").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OTHER_ITEMS_QUANTITY"), Config.GetValue("VisibleColumn_OTHER_ITEMS_QUANTITY").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIFORM_COST"), Config.GetValue("VisibleColumn_UNIFORM_COST").ToInt() != 0);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EXCHANGE_FOR"), DataObject.DataSet.Tables["VIEW_TYPE_ECONOMIC_EXCHANGE"],
                      "DISPLAY_NAME", "TYPE_ECONOMIC_ID", (ComboComType)Config.GetValue("ComboComType_EXCHANGE_FOR").ToInt(), Config.GetValue("VisibleColumn_EXCHANGE_FOR").ToInt() != 0);
         
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_COST"), Config.GetValue("VisibleColumn_EXCHANGE_COST").ToInt() != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo("UNIFORM_COSTS"), Config.GetValue("VisibleColumn_UNIFORM_COSTS").ToInt() != 0, Config.GetValue("EditLookupMemo_UNIFORM_COSTS").ToInt() != 0);
            // DEDUCTION_AMOUNT is shown as a check column with no configurable visibility.
            grid.SetCheckColumn(DataObject.GetFieldInfo("DEDUCTION_AMOUNT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVER_ID"), Config.GetValue("VisibleColumn_APPROVER_ID").ToInt() != 0, Config.GetValue("EditLookupMemo_APPROVER_ID").ToInt() != 0);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("OBJECT_ID"), Config.GetValue("VisibleColumn_OBJECT_ID").ToInt() != 0);
            // Each *_COUNTERPART column repeats the setup of its main column but reads its own
            // configuration keys; the two organization columns share the VIEW_PR_ORGANIZATION
            // table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID_COUNTERPART"), DataObject.DataSet.Tables["VIEW_PR_ORGANIZATION"],
                       "DISPLAY_NAME", "PR_ORGANIZATION_ID", (ComboComType)Config.GetValue("ComboComType_PR_ORGANIZATION_ID_COUNTERPART").ToInt(), Config.GetValue("VisibleColumn_PR_ORGANIZATION_ID_COUNTERPART").ToInt() != 0);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("HR_MEANS_OF_WORK_ID_COUNTERPART"), DataObject.DataSet.Tables["VIEW_MEANS_OF_WORK"],
             "DISPLAY_NAME", "HR_MEANS_OF_WORK_ID", (ComboComType)Config.GetValue("ComboComType_HR_MEANS_OF_WORK_ID_COUNTERPART").ToInt(), Config.GetValue("VisibleColumn_HR_MEANS_OF_WORK_ID_COUNTERPART").ToInt() != 0);

            grid.SetDateColumn(DataObject.GetFieldInfo("EXCHANGE_DATE_COUNTERPART"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("CON_TYPE_ID_COUNTERPART"), Config.GetValue("VisibleColumn_CON_TYPE_ID_COUNTERPART").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("MEMO_COUNTERPART"), Config.GetValue("VisibleColumn_MEMO_COUNTERPART").ToInt() != 0, Config.GetValue("EditLookupMemo_MEMO_COUNTERPART").ToInt() != 0);
            // The counterpart type column uses GetUniformExchangeType_Export instead of the
            // GetUniformExchangeType list used for UNIFORM_EXCHANGE_TYPE.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("UNIFORM_EXCHANGE_TYPE_COUNTERPART"), Uniform_Exchange_Type.GetUniformExchangeType_Export(GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIFORM_QUANTITY_COUNTERPART"), Config.GetValue("VisibleColumn_UNIFORM_QUANTITY_COUNTERPART").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SHIRT_QUANTITY_COUNTERPART"), Config.GetValue("VisibleColumn_SHIRT_QUANTITY_COUNTERPART").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SHOE_QUANTITY_COUNTERPART"), Config.GetValue("VisibleColumn_SHOE_QUANTITY_COUNTERPART").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("OTHER_ITEMS_QUANTITY_COUNTERPART"), Config.GetValue("VisibleColumn_OTHER_ITEMS_QUANTITY_COUNTERPART").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIFORM_COST_COUNTERPART"), Config.GetValue("VisibleColumn_UNIFORM_COST_COUNTERPART").ToInt() != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EXCHANGE_FOR_COUNTERPART"), DataObject.DataSet.Tables["VIEW_TYPE_ECONOMIC_EXCHANGE"],
                      "DISPLAY_NAME", "TYPE_ECONOMIC_ID", (ComboComType)Config.GetValue("ComboComType_EXCHANGE_FOR_COUNTERPART").ToInt(), Config.GetValue("VisibleColumn_EXCHANGE_FOR_COUNTERPART").ToInt() != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_COST_COUNTERPART"), Config.GetValue("VisibleColumn_EXCHANGE_COST_COUNTERPART").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIFORM_COSTS_COUNTERPART"), Config.GetValue("VisibleColumn_UNIFORM_COSTS_COUNTERPART").ToInt() != 0, Config.GetValue("EditLookupMemo_UNIFORM_COSTS_COUNTERPART").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_RETIRE"), Config.GetValue("VisibleColumn_REASON_RETIRE").ToInt() != 0, Config.GetValue("EditLookupMemo_REASON_RETIRE").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_ADDRESS"), Config.GetValue("VisibleColumn_COMPANY_ADDRESS").ToInt() != 0, Config.GetValue("EditLookupMemo_COMPANY_ADDRESS").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDR_ADDR1"), Config.GetValue("VisibleColumn_ADDR_ADDR1").ToInt() != 0, Config.GetValue("EditLookupMemo_ADDR_ADDR1").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDR_ADDR2"), Config.GetValue("VisibleColumn_ADDR_ADDR2").ToInt() != 0, Config.GetValue("EditLookupMemo_ADDR_ADDR2").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDR_ADDR3"), Config.GetValue("VisibleColumn_ADDR_ADDR3").ToInt() != 0, Config.GetValue("EditLookupMemo_ADDR_ADDR3").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("DELEGATE_NAME_APPRO"), Config.GetValue("VisibleColumn_DELEGATE_NAME_APPRO").ToInt() != 0, Config.GetValue("EditLookupMemo_DELEGATE_NAME_APPRO").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("DELEGATE_TITLE_APPRO"), Config.GetValue("VisibleColumn_DELEGATE_TITLE_APPRO").ToInt() != 0, Config.GetValue("EditLookupMemo_DELEGATE_TITLE_APPRO").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_NUMBER"), Config.GetValue("VisibleColumn_TAX_NUMBER").ToInt() != 0, Config.GetValue("EditLookupMemo_TAX_NUMBER").ToInt() != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE_NUMBER"), Config.GetValue("VisibleColumn_PHONE_NUMBER").ToInt() != 0, Config.GetValue("EditLookupMemo_PHONE_NUMBER").ToInt() != 0);

            // CREATED_DATE is set up as a date column with no visibility flag.
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATED_DATE"));



            // The cell-style handler is attached before binding so the first paint already uses
            // it.
            grid.ViewGrid.RowCellStyle += ViewGridOnRowCellStyle;


            // Binding comes last, after every column editor has been set up.
            grid.BindData();

        }

        /// <summary>
        /// Thay đổi vẽ lại Header Grid
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            // Sets header wrapping from configuration and marks data-source columns with a blue,
            // underlined caption.
            try
            {
                // e.Column is null for header areas that do not belong to a column; those keep
                // their default drawing.
                if (e.Column != null)
                {
                    //Xử lý Xuống dòng màu ở tiêu đề của grid--------------------------------
                    e.Appearance.TextOptions.WordWrap = (WordWrap)Config.GetValue("HeaderWordWrap").ToInt();
                    // A field whose name ends with the business object's AliasDataSource suffix
                    // counts as a data-source column.
                    if (e.Column.FieldName.EndsWith(m_Uniform_Exchange.AliasDataSource))
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font,
                            System.Drawing.FontStyle.Underline);
                    }

                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Paints the UNIFORM_EXCHANGE_TYPE cell of IMPORT_EVICTION rows, which are the rows
        /// LoadData adds for the EVICTION type.
        /// </summary>
        private void ViewGridOnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only row handles at or above the configured first row are styled; DevExpress
                // uses negative handles for group and new-item rows, so a threshold of 0 leaves
                // those out.
                if (e.RowHandle >= Config.GetValue("HightLightOnGridFirstRow").ToInt())
                {
                    if (e.Column.FieldName == "UNIFORM_EXCHANGE_TYPE")
                    {
                        // The cell value is compared as a string with the IMPORT_EVICTION
                        // constant.
                        if (e.CellValue.ToString() == Uniform_Exchange_Type.IMPORT_EVICTION)
                        {
                            // The background colour comes from a hex string parsed by
                            // Functions.String2Color.
                            e.Appearance.BackColor = Functions.String2Color("#f28b8e");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared exception manager, so one failing cell does not stop the
                // grid from painting.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý ô mã tìm kiếm từ danh mục
        /// </summary>
        /// <param name="sendgrid">grid đang sử dụng, để tiện</param>
        /// <param name="textbox">tham chiếu tới ô đang nhập trong lưới để tiện lấy giá trị. kiểu TextEdit</param>
        /// <param name="nrow">Chỉ số dòng đang là focused</param>
        /// <param name="ncol">Chỉ số cột đang là focused</param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased so the comparisons below match regardless of how
                // the column name is cased.
                string _columnCode = ncol.FieldName.ToUpper();
                if (_columnCode == "UNIFORM_EXCHANGE_ID")
                {
                    // A UNIFORM_EXCHANGE_ID code is looked up with "GetItem" in
                    // HR_UNIFORM_EXCHANGE. The second array repeats the first name for name, so a
                    // field added to one must be added at the same position in the other.
                    ProcessLookupColumn(sendgrid, textbox, "GetItem", "HR_UNIFORM_EXCHANGE", nrow, ncol,
                    new[] { 
                            "UNIFORM_EXCHANGE_ID", "EMPLOYEE_ID", "PR_ORGANIZATION_ID", "HR_MEANS_OF_WORK_ID", "EXCHANGE_DATE", "CON_TYPE_ID",
                            "MEMO", "UNIFORM_EXCHANGE_TYPE", "UNIFORM_QUANTITY", "SHIRT_QUANTITY", "SHOE_QUANTITY", "OTHER_ITEMS_QUANTITY",
                            "UNIFORM_COST","EXCHANGE_FOR", "EXCHANGE_COST", "UNIFORM_COSTS", "DEDUCTION_AMOUNT","APPROVER_ID", "OBJECT_ID", 
                            "PR_ORGANIZATION_ID_COUNTERPART", "HR_MEANS_OF_WORK_ID_COUNTERPART", "EXCHANGE_DATE_COUNTERPART",
                            "CON_TYPE_ID_COUNTERPART", "MEMO_COUNTERPART", "UNIFORM_EXCHANGE_TYPE_COUNTERPART",
                            "UNIFORM_QUANTITY_COUNTERPART", "SHIRT_QUANTITY_COUNTERPART",
                            "SHOE_QUANTITY_COUNTERPART", "OTHER_ITEMS_QUANTITY_COUNTERPART", "UNIFORM_COST_COUNTERPART",
                            "EXCHANGE_FOR_COUNTERPART", "EXCHANGE_COST_COUNTERPART", "UNIFORM_COSTS_COUNTERPART",
                            "REASON_RETIRE","COMPANY_ADDRESS", "ADDR_ADDR1", "ADDR_ADDR2", "ADDR_ADDR3", "DELEGATE_NAME_APPRO",
                            "DELEGATE_TITLE_APPRO", "TAX_NUMBER", "PHONE_NUMBER"
                    },
                    new[] { 
                            "UNIFORM_EXCHANGE_ID", "EMPLOYEE_ID", "PR_ORGANIZATION_ID", "HR_MEANS_OF_WORK_ID", "EXCHANGE_DATE", "CON_TYPE_ID",
                            "MEMO", "UNIFORM_EXCHANGE_TYPE", "UNIFORM_QUANTITY", "SHIRT_QUANTITY", "SHOE_QUANTITY", "OTHER_ITEMS_QUANTITY",
                            "UNIFORM_COST","EXCHANGE_FOR", "EXCHANGE_COST", "UNIFORM_COSTS", "DEDUCTION_AMOUNT","APPROVER_ID", "OBJECT_ID", 
                            "PR_ORGANIZATION_ID_COUNTERPART", "HR_MEANS_OF_WORK_ID_COUNTERPART", "EXCHANGE_DATE_COUNTERPART",
                            "CON_TYPE_ID_COUNTERPART", "MEMO_COUNTERPART", "UNIFORM_EXCHANGE_TYPE_COUNTERPART",
                            "UNIFORM_QUANTITY_COUNTERPART", "SHIRT_QUANTITY_COUNTERPART",
                            "SHOE_QUANTITY_COUNTERPART", "OTHER_ITEMS_QUANTITY_COUNTERPART", "UNIFORM_COST_COUNTERPART",
                            "EXCHANGE_FOR_COUNTERPART", "EXCHANGE_COST_COUNTERPART", "UNIFORM_COSTS_COUNTERPART",
                            "REASON_RETIRE","COMPANY_ADDRESS", "ADDR_ADDR1", "ADDR_ADDR2", "ADDR_ADDR3", "DELEGATE_NAME_APPRO",
                            "DELEGATE_TITLE_APPRO", "TAX_NUMBER", "PHONE_NUMBER"
                }
                    );
                }
                else if (_columnCode == "EMPLOYEE_ID")
                {
                    // An EMPLOYEE_ID code is looked up in ERP_EMPLOYEE and fills only EMPLOYEE_ID
                    // and FULLNAME; any other column does nothing here.
                    ProcessLookupColumn(sendgrid, textbox, "GetItem", "ERP_EMPLOYEE", nrow, ncol,
                    new[] { "EMPLOYEE_ID", "FULLNAME" }, new[] { "EMPLOYEE_ID", "FULLNAME" });
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xử lý thêm thay đổi giao diện trên lưới
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {

            // The base layout is loaded first, then the edit rights for each column are set from
            // AllowEdit_<FIELD> configuration keys.
            base.LoadLayout(ftsmain);
            ((GridView)grid.ViewGrid).Columns["MEMO"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_MEMO").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["ROW_INDEX"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_ROW_INDEX").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["PR_ORGANIZATION_ID"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_PR_ORGANIZATION_ID").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_EMPLOYEE_ID").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["APPROVER_ID"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_APPROVER_ID").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["OBJECT_ID"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_OBJECT_ID").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["UNIFORM_EXCHANGE_TYPE"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_UNIFORM_EXCHANGE_TYPE").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["HR_MEANS_OF_WORK_ID"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_HR_MEANS_OF_WORK_ID").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["CON_TYPE_ID"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_CON_TYPE_ID").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["EXCHANGE_FOR"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_EXCHANGE_FOR").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["DEDUCTION_AMOUNT"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_DEDUCTION_AMOUNT").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["PR_ORGANIZATION_ID_COUNTERPART"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_PR_ORGANIZATION_ID_COUNTERPART").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["HR_MEANS_OF_WORK_ID_COUNTERPART"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_HR_MEANS_OF_WORK_ID_COUNTERPART").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["CON_TYPE_ID_COUNTERPART"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_CON_TYPE_ID_COUNTERPART").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["UNIFORM_EXCHANGE_TYPE_COUNTERPART"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_UNIFORM_EXCHANGE_TYPE_COUNTERPART").ToInt() != 0;
            ((GridView)grid.ViewGrid).Columns["EXCHANGE_FOR_COUNTERPART"].OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_EXCHANGE_FOR_COUNTERPART").ToInt() != 0;
            // This loop runs after the per-field settings, so for any column whose Name ends with
            // AliasDataSource, AllowEdit_Datasource overrides an earlier AllowEdit_<FIELD> value.
            foreach (GridColumn _column in ((GridView)grid.ViewGrid).Columns)
            {
                if (_column.Name.EndsWith(m_Uniform_Exchange.AliasDataSource))
                {
                    _column.OptionsColumn.AllowEdit = Config.GetValue("AllowEdit_Datasource").ToInt() != 0;
                }
            }
        }

        /// <summary>
        /// Deletion is left entirely to the base form.
        /// </summary>
        public override void DeleteRecord()
        {
            base.DeleteRecord();
        }

        /// <summary>
        /// Picks the dictionary list form for a table from the shared resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Picks the dictionary edit-detail form for a table from the HRM resolver, which differs
        /// from the shared one used for the list form.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Releases the component container, then lets the base form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            ((ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 15);
            this.groupGrid.Size = new System.Drawing.Size(1255, 477);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(1255, 15);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1255, 3);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1255, 0);
            // 
            // FrmHr_Uniform_Exchange_Eviction_Cancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 495);
            this.Name = "FrmHr_Uniform_Exchange_Eviction_Cancel";
            this.Text = "Hủy quyết định thu hồi từ file";
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            ((ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
