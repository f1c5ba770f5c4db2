/*
 * Shows an HR edit list over extended employee records: an optional tree list of categories beside
 * a grid of the records themselves. The constructors lay out the form, configure the grid (and, in
 * the full constructor, the tree list), restore the saved layout and call LoadData. LoadData
 * creates the Hr_Employee_Info_Extend business object on its first call and reloads it after that.
 * That object supplies both the grid's table and the lookup tables behind the combo columns. The
 * employee_id cell lookup and the dictionary form types are handled by overrides of base-form
 * hooks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;

using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;

using Resources;


namespace GARRERIA.HRMUI.HR {
    /// <summary>
    /// Edit-list form whose grid, tree list, layout and data handling come from FrmDataEditList;
    /// this class supplies the field setup and the data object.
    /// </summary>
    public class FrmHr_Employee_Info_Extend_EditList : FrmDataEditList {
        /// <summary>
        /// Typed reference to the same object stored in DataObject. It stays null until the first
        /// LoadData call, and BindGrid reads its DataSet tables, so LoadData must run before it.
        /// </summary>
        Hr_Employee_Info_Extend hr_Employee_Info_Extend;

        /// <summary>
        /// Designer container; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Employee id passed to the second constructor; the other constructors leave it empty.
        /// </summary>
        string EmployeeId = string.Empty;

        /// <summary>
        /// Parameterless constructor; it only builds the controls and loads no data.
        /// </summary>
        public FrmHr_Employee_Info_Extend_EditList() : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Full constructor: it sets up the tree list linked to the grid, then the grid, the layout
        /// and the data.
        /// </summary>
        public FrmHr_Employee_Info_Extend_EditList(
            GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain) {

            EmployeeId = string.Empty;

            InitializeComponent();

            // These field names link tree nodes to grid rows: the tree's tree_id is matched
            // against the grid's tree_id, and parent_id gives the parent link.
            RelTreeListIdField = "tree_id";
            RelGridIdField = "tree_id";
            ParentRelGridIdField = "parent_id";

            // The tree list's visibility and the text footer's visibility come from configuration
            // flags, where any nonzero value means true.
            ShowTreeList = IntConstants.ReadInt(582148) != 0;
            // BindTreeList reads DataObject.DataSet, so it relies on DataObject already being set
            // when it runs.
            BindTreeList();
            ShowTextFooter = IntConstants.ReadInt(582152) != 0;

            // Order matters: the grid and tree are configured before LoadLayout restores the saved
            // layout onto them, and LoadData runs last.
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            LoadData();

            // Focuses the first root node only when the tree has nodes, so an empty tree is left
            // without a focused node.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);
        }

        /// <summary>
        /// Constructor for a given employee. It skips the tree list setup and the first-node focus
        /// and only configures the grid.
        /// </summary>
        public FrmHr_Employee_Info_Extend_EditList(
            GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employeeId)
            : base(ftsmain) {

            EmployeeId = string.Empty;
            EmployeeId = employeeId;

            InitializeComponent();

            ShowTextFooter = IntConstants.ReadInt(582164) != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        /// <summary>
        /// On the first call it builds the business object, keeps it both as DataObject and as the
        /// typed field, and loads through that construction. Later calls reuse the same object and
        /// only reload its data.
        /// </summary>
        public override void LoadData() {
            if (hr_Employee_Info_Extend == null) {
                // The second constructor argument is a configuration flag, true when nonzero.
                DataObject = new Hr_Employee_Info_Extend(GARRERIAMain, IntConstants.ReadInt(581720) != 0);
                hr_Employee_Info_Extend = (Hr_Employee_Info_Extend)DataObject;
            }
            else
                hr_Employee_Info_Extend.LoadData();
        }

        /// <summary>
        /// Builds the tree from the DIC_DIC_LIST table, using tree_id as the key and parent_id as
        /// the parent link, then sets up the tree_id, parent_id and tree_name text columns.
        /// </summary>
        public override void BindTreeList() {
            treeList.CreateTreeList(DataObject.DataSet.Tables["DIC_DIC_LIST"], "tree_id", "parent_id");
            treeList.SetTextColumn(DataObject.GetFieldInfo("tree_id"), IntConstants.ReadInt(581724) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("parent_id"), IntConstants.ReadInt(581728) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("tree_name"), IntConstants.ReadInt(581732) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Runs the base handler first, so the row count used to size the row indicator is read
        /// after the base has handled the node change.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node) {
            base.FocusedNodeChanged(node);
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Creates the grid over the business object's main table, then sets up each column by
        /// type: an employee lookup, text, multi-column combo, number, check and date columns. Each
        /// combo column draws its list from a named table in the business object's DataSet.
        /// </summary>
        public override void BindGrid() {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("employee_id"), IntConstants.ReadInt(581736) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("user_name"), IntConstants.ReadInt(581740) != 0, IntConstants.ReadInt(581744) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("parent_id"), IntConstants.ReadInt(581748) != 0, IntConstants.ReadInt(581752) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("tree_name"), IntConstants.ReadInt(581756) != 0, IntConstants.ReadInt(581760) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("tree_id"), IntConstants.ReadInt(581764) != 0, IntConstants.ReadInt(581768) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("company_id"), hr_Employee_Info_Extend.DataSet.Tables["V_COMPANY_EMP"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581776) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("project_main_id"), hr_Employee_Info_Extend.DataSet.Tables["V_PROJECT_DRAROVIO"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581784) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("payroll_org_id"), hr_Employee_Info_Extend.DataSet.Tables["ORG_ORG_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581792) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("back_up_bank_account_id"), hr_Employee_Info_Extend.DataSet.Tables["NG_ACCOUNT_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581800) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("backup_work_supervision_id"), hr_Employee_Info_Extend.DataSet.Tables["V_WORK_SUPERVISION"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581808) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("personal_income_tax"), hr_Employee_Info_Extend.DataSet.Tables["INCOME_TAX_FLAG"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581816) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("bank_account_creation_type"), hr_Employee_Info_Extend.DataSet.Tables["NG_ACCOUNT_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581824) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("card_id_type"), hr_Employee_Info_Extend.DataSet.Tables["V_CARDID_TYPE"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581832) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("nationality"), hr_Employee_Info_Extend.DataSet.Tables["V_NATIONALITY_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581840) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("education_level"), hr_Employee_Info_Extend.DataSet.Tables["V_EDUCATION_LEVEL"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581848) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("county"), hr_Employee_Info_Extend.DataSet.Tables["REGION_CODE_CONTY"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581856) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("employment_status"), hr_Employee_Info_Extend.DataSet.Tables["EMP_EMPLOYEE_STATUS_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581864) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("matrimony_status_code"), hr_Employee_Info_Extend.DataSet.Tables["EMP_MATRIMONY_STATUS_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581872) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("employee_type"), hr_Employee_Info_Extend.DataSet.Tables["V_EMPLOYEE_TYPE"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581880) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("marriage_status"), hr_Employee_Info_Extend.DataSet.Tables["EMP_MATRIMONY_STATUS_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581888) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("label_id"), hr_Employee_Info_Extend.DataSet.Tables["V_BADGE_ID"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581896) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("person_charged"), hr_Employee_Info_Extend.DataSet.Tables["V_EMPLOYEE_TYPE"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581904) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("creditor_unit"), hr_Employee_Info_Extend.DataSet.Tables["V_CREDITOR_UNIT"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581912) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("work_supervision_id"), hr_Employee_Info_Extend.DataSet.Tables["V_WORK_SUPERVISION"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581920) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("back_up_labor_bank_account_id"), hr_Employee_Info_Extend.DataSet.Tables["NG_ACCOUNT_LIST"], "company_name", "company_id", ComboComType.NameOnly, IntConstants.ReadInt(581928) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("foreign_employee_passport"), IntConstants.ReadInt(581932) != 0, IntConstants.ReadInt(581936) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("foreign_person_taiwan_id"), IntConstants.ReadInt(581940) != 0, IntConstants.ReadInt(581944) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("language1"), IntConstants.ReadInt(581948) != 0, IntConstants.ReadInt(581952) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("language2"), IntConstants.ReadInt(581956) != 0, IntConstants.ReadInt(581960) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("language3"), IntConstants.ReadInt(581964) != 0, IntConstants.ReadInt(581968) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("language4"), IntConstants.ReadInt(581972) != 0, IntConstants.ReadInt(581976) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("language5"), IntConstants.ReadInt(581980) != 0, IntConstants.ReadInt(581984) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("extension_unit_telephone"), IntConstants.ReadInt(581988) != 0, IntConstants.ReadInt(581992) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("home_telephone"), IntConstants.ReadInt(581996) != 0, IntConstants.ReadInt(582000) != 0);
            // The number-column settings take the configured integer directly rather than
            // converting it to a flag.
            grid.SetNumberColumn(DataObject.GetFieldInfo("identify_code"), IntConstants.ReadInt(582004));
            grid.SetNumberColumn(DataObject.GetFieldInfo("residence_code"), IntConstants.ReadInt(582008));
            grid.SetNumberColumn(DataObject.GetFieldInfo("expatriate_code"), IntConstants.ReadInt(582012));
            grid.SetNumberColumn(DataObject.GetFieldInfo("people_sit_num"), IntConstants.ReadInt(582016));
            grid.SetNumberColumn(DataObject.GetFieldInfo("online_commerce_dep_num"), IntConstants.ReadInt(582020));
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_disabled"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_disability_registry"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_disability_card"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("disability_certificate"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("lao_reside_sure_days"));
            // Date columns get empty strings for both of their extra arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo("electronic_bank_apply_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("employee_date_end"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("certification_time"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("back_up_birth_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("birth_date"), "", "");

            // Binding comes after all column definitions so the grid uses the configured editors.
            grid.BindData();
        }

        /// <summary>
        /// Runs the shared lookup only for the employee_id column, matched without regard to case
        /// after ToUpper. Any other column is ignored.
        /// </summary>
        public override void GridTextBoxLookup(
            GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox,
            int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol) {
            try {
                DataRow drow = gr.ViewGrid.GetDataRow(nrow);

                if (ncol.FieldName.ToUpper().Equals("EMPLOYEE_ID")) {
                    // Opens the DIC_EMP_CODE_LOOKUP lookup over v_Hr_Employee_Info_Extend and
                    // copies employee_id and user_name from the chosen row into the same-named
                    // fields of the grid row.
                    base.ProcessLookupColumn(gr, textbox,
                        "DIC_EMP_CODE_LOOKUP", "v_Hr_Employee_Info_Extend", nrow, ncol,
                        new[] { "employee_id", "user_name" },
                        new[] { "employee_id", "user_name" });
                }
            }
            catch (Exception ex) {
                // Exceptions are handed to the application's exception manager and not rethrown,
                // so a failed lookup leaves the form running.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared UI resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename) {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the dictionary edit-detail form type through the HRM-specific resolver, not the
        /// shared one used for the list form.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename) {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only when disposing is true,
        /// and the base class always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the positions and sizes of the inherited group, split and form controls, plus the
        /// scaling, name and caption, from configuration values and the string table. The BeginInit
        /// and SuspendLayout calls pair with the EndInit and ResumeLayout calls at the end, so
        /// layout is applied once after every property is set.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).BeginInit();
            SuspendLayout();
            groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(582048), IntConstants.ReadInt(582052));
            groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(582056), IntConstants.ReadInt(582060), IntConstants.ReadInt(582064), IntConstants.ReadInt(582068));
            groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(582072), IntConstants.ReadInt(582076));
            groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(582080), IntConstants.ReadInt(582084));
            split.Size = new System.Drawing.Size(IntConstants.ReadInt(582088), IntConstants.ReadInt(582092));
            groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(582096), IntConstants.ReadInt(582100));
            AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(582104), IntConstants.ReadFloat(582108));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(IntConstants.ReadInt(582116), IntConstants.ReadInt(582120));
            Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(582124), IntConstants.ReadInt(582128), IntConstants.ReadInt(582132), IntConstants.ReadInt(582136));
            Name = StringTable.Get(1665532);
            Text = StringTable.Get(1665603);
            ((System.ComponentModel.ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(IntConstants.ReadInt(582140) != 0);
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupTop).EndInit();
            ResumeLayout(IntConstants.ReadInt(582144) != 0);
        }
    }
}
