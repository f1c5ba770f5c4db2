/*
 * Builds an editable list of employee records, shown in a grid and, when the data has a parent-id
 * column, also in a tree. The main-form constructor names the form, sets up the tree, grid, layout
 * and controls, then filters the grid to the default employee status and sorts it. SetControls
 * binds its combos to the dataset of the view that LoadData casts or creates, so that view must
 * already be set. The string and date fields hold filter and date state, starting empty or at
 * today.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;


using GARRERIA.HRMUI.HR;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraLayout.Utils;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_Info_EditList : FrmDataEditList
    {
        private Hr_Employee_Info_View employeeInfoView;
        private Hr_Employee_Manager employeeManager;
        private IContainer components;
        private ContextMenuStrip contextMenu;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem contextMenuItem;
        private GARRERIAComboCom comboCom;
        private GARRERIANameIDCom identityCombo;
        private GARRERIAComboCom comboSecond;
        private GARRERIADateCom dateCom;
        private GARRERIAGroupBox filterGroup;
        private GARRERIAGroupBox resultGroupBox;
        private GARRERIATextCom sequenceTextBox;
        private GARRERIATextCom remarkTextBox;
        private GARRERIATextCom idNumberTextBox;
        private GARRERIATextCom fullNameTextBox;
        private GARRERIAButton actionButton;
        private ImageList imageList;
        private GARRERIADateCom dateFilter;
        private GARRERIAComboCom genderCombo;
        private TextEdit newRowEdit;
        private GARRERIADateCom expiryDatePicker;
        private GARRERIADateCom computedExpiryPicker;
        /// <summary>
        /// These defaults are assigned again in the main-form constructor before
        /// InitializeComponent runs.
        /// </summary>
        private string originalTitle = string.Empty;
        private string filterKeyword = string.Empty;
        private string currentIdentity = string.Empty;
        private string employeeCodeKeyword = string.Empty;
        private string selectedFirstValue = string.Empty;
        private string identityNumber = string.Empty;
        private string departmentKeyword = string.Empty;
        private string positionKeyword = string.Empty;
        private string gender = string.Empty;
        private DateTime issueDate = DateTime.Today;
        private DateTime endDate = DateTime.Today;
        private DateTime computedExpiryDate = DateTime.Today;

		/// <summary>
		/// Only builds the components; it skips naming, tree, grid and filter setup, and never sets
		/// the view that SetControls reads.
		/// </summary>
		public FrmHr_Employee_Info_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Info_EditList(GARRERIAMain ftsmain,string form_type) : base(ftsmain)
        {
            originalTitle = string.Empty;
            filterKeyword = string.Empty;
            currentIdentity = string.Empty;
            employeeCodeKeyword = string.Empty;
            selectedFirstValue = string.Empty;
            identityNumber = string.Empty;
            departmentKeyword = string.Empty;
            positionKeyword = string.Empty;
            gender = string.Empty;
            issueDate = DateTime.Today;
            endDate = DateTime.Today;
            computedExpiryDate = DateTime.Today;

            InitializeComponent();
            newRowEdit.EditValue = string.Empty;

            // A non-empty form_type is appended after "Hr_Employee_Info", so each type gets a
            // distinct form name; an empty one keeps the default name.
            if (form_type != string.Empty)
            {
                this.Name = string.Concat(this.Name, "Hr_Employee_Info", form_type);
            }

            // DataObject is read here and would throw if null; LoadData is what creates it. The
            // tree is set up only when the table has the id column, and parent links come from
            // Parent_Hr_Employee_Info_Id.
            if (this.DataObject.DataTable.Columns.Contains("Hr_Employee_Info_Id"))
            {
                this.RelTreeListIdField = "Hr_Employee_Info_Id";
                this.RelGridIdField = "Hr_Employee_Info_Id";
                this.ParentRelGridIdField = "Parent_Hr_Employee_Info_Id";

                this.ShowTreeList = true;

                this.BindTreeList();
                this.ConfigTreeList();

                // Focus moves to the first root node only when the tree has nodes, so an empty
                // table is left without a focused node.
                if (this.treeList.Nodes.Count > 0)
                {
                    int row_focus = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                }
            }

            // The same key is passed as both arguments, and the result becomes the result group's
            // caption.
            originalTitle = this.GARRERIAMain.ResourceManager.GetLocalizedText("FRMHR_EMPLOYEE_INFO_EDITLIST", "FRMHR_EMPLOYEE_INFO_EDITLIST");
            resultGroupBox.Text = originalTitle;

            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            string employee_status_default = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);

            // Filters are cleared after LoadLayout, so any filter the layout restored is replaced
            // by the status filter alone.
            grid.ViewGrid.ClearColumnsFilter();
            // With a default status of "01" the expression becomes [Employee_Status_Id]='01', so
            // only rows with that status show at first.
            grid.ViewGrid.Columns["Employee_Status_Id"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(string.Concat("[Employee_Status_Id]='", employee_status_default, "'"), employee_status_default, employee_status_default, DevExpress.XtraGrid.Columns.ColumnFilterType.Custom);

            // Summaries are recomputed so totals match the filtered rows.
            grid.ViewGrid.UpdateSummary();

            // The system variable's text must parse as a boolean ("True" or "False", any case);
            // other text makes Convert.ToBoolean throw a FormatException.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_GROUPING").ToString()))
            {
                // The group column gets its sort first, so rows are ordered by group and then by
                // employee id, both descending.
                grid.ViewGrid.Columns["Hr_Org_Group_Id"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                grid.ViewGrid.Columns["Employee_Id"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            }
            else
            {
                grid.ViewGrid.Columns["Employee_Id"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            }
        }
        public override void SetControls()
        {
            // Both combos are bound to the view's dataset in edit mode, so picking a value writes
            // the chosen id into the bound column.
            comboSecond.Set(GARRERIAMain, "Hr_Blockwork_Info_Id", employeeInfoView.DataSet, "Hr_Blockwork_Info_Id", "[HR_BLOCKWORK_INFO]", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.EditMode);
            comboCom.Set(GARRERIAMain, "Hr_Manager_Type_Select_Id", employeeInfoView.DataSet, "Hr_Manager_Type_Select_Id", "[HR_MANAGER_TYPE_SELECT]", ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.EditMode);
            identityCombo.Set(GARRERIAMain, employeeInfoView.DataSet, "Hr_Employee_Info_Id", ListType.GRID, true);

            // The date control starts at today on every call.
            dateCom.DateTime.EditValue = DateTime.Today;

            genderCombo.Set(Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
        }
        public override void LoadData()
        {
            // The view is created only on the first call. Later calls reuse the existing
            // DataObject, and the cast throws if it is not a Hr_Employee_Info_View.
            if (DataObject == null)
            {
                this.DataObject = new Hr_Employee_Info_View(this.GARRERIAMain, "Hr_Employee_Info_View");
                employeeInfoView = (Hr_Employee_Info_View)this.DataObject;
            }
            else
            {
                employeeInfoView = (Hr_Employee_Info_View)this.DataObject;
            }       
        }
    }
}
