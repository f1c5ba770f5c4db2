/*
 * Holds the state of a form that edits a month's salary data for one item, shift and organization.
 * The full constructor stores those inputs and creates a Pr_Employee_Salary_Sp business object,
 * whose DataSet then feeds the grid, the item, shift and employee combos and the organization
 * name. It also works out the month's start and end from the chosen date and reads two
 * decimal-place settings. LoadBusinessData creates that object on its first call and reloads it on
 * later calls. RefreshItemLists rebinds the shift and employee combos to the reloaded DataSet.
 */
namespace GARRERIA.HRMUI.PR_ITEM
{
    using GARRERIA.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.PR_ITEM;
    using Resources;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmPr_Employee_Salary_Sp : FrmBaseForm
    {
        private DevExpress.Utils.WaitDialogForm waitDialog;
        private Pr_Employee_Salary_Sp employeeSalary;
        private DateTime salaryMonth = DateTime.Today;
        private string itemId = string.Empty;
        private string organizationId = string.Empty;
        /// <summary>
        /// Filled from GARRERIAMain.SystemVars at the end of the full constructor and stays 0 when
        /// the parameterless constructor is used.
        /// </summary>
        private short decimalPlaces2;
        private short decimalPlaces;
        private string shiftId = string.Empty;
        private DateTime fromDate = DateTime.Today;
        private DateTime monthEnd = DateTime.Today;
        private IContainer components;
        private GARRERIAGroupBox mainGroupBox;
        private GARRERIAButton refreshButton;
        private GARRERIAButton closeButton;
        protected GARRERIADataGridAdvance grid;
        private GARRERIAButton addButton;
        private GARRERIAButton deleteButton;
        private GARRERIATextCom organizationText;
        private GARRERIAButton editButton;
        private GARRERIAButton printButton;
        private GARRERIADateCom dateWork;
        private GARRERIAComboCom itemCombo;
        private GARRERIAComboCom shiftCombo;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem refreshMenuItem;
        private GARRERIANameIDCom employeeCombo;
        private GARRERIAButton exportButton;
        private GARRERIAButton saveButton;
        private GARRERIAButton cancelButton;
        private ToolStripSeparator secondMenuSeparator;
        private ToolStripMenuItem deleteMenuItem;

        /// <summary>
        /// Only builds the controls, so employeeSalary stays null and none of the combos are bound.
        /// </summary>
        public FrmPr_Employee_Salary_Sp()
        {
            this.InitializeComponent();
        }

        public FrmPr_Employee_Salary_Sp(GARRERIAMain ftsmain, DateTime date_work, string item_id, string shift_id, string pr_organization_id, bool isdlg) : base(ftsmain, isdlg)
        {
            // Every field is reset to its default and then given the caller's value.
            this.salaryMonth = DateTime.Today;
            this.itemId = string.Empty;
            this.organizationId = string.Empty;
            this.shiftId = string.Empty;
            this.fromDate = DateTime.Today;
            this.monthEnd = DateTime.Today;
            this.salaryMonth = date_work;
            this.itemId = item_id;
            this.organizationId = pr_organization_id;
            this.shiftId = shift_id;

            // The fields are set before the controls and business data load, because
            // LoadBusinessData passes salaryMonth, shiftId, itemId and organizationId to the
            // business object.
            InitializeComponent();
            groupBox.BringToFront();
            // Must run before the lines below, which call employeeSalary and read its DataSet;
            // they would throw on a null reference if it ran later.
            this.LoadBusinessData();
            base.LoadLayout();
            this.BuildGrid();
            this.ConfigGrid();
            this.organizationText.Textbox.EditValue = this.employeeSalary.GetOrganizationName();
            this.dateWork.DateTime.EditValue = date_work;
            this.itemCombo.Set(base.GARRERIAMain, StringTable.Get(148399), this.employeeSalary.DataSet, StringTable.Get(277135), StringTable.Get(277150), (ComboComType)IntConstants.ReadInt(78500), IntConstants.ReadInt(78504) != 0);
            // The selection is set after Set, so the combo already has its DataSet to match itemId
            // against.
            this.itemCombo.ComboBox.EditValue = this.itemId;

            this.shiftCombo.Set(base.GARRERIAMain, StringTable.Get(80977), this.employeeSalary.DataSet, StringTable.Get(81609), StringTable.Get(81626), (ComboComType)IntConstants.ReadInt(78508), IntConstants.ReadInt(78512) != 0);
            this.shiftCombo.ComboBox.EditValue = this.shiftId;
            this.organizationText.Textbox.Properties.ReadOnly = true;


            // Only the month and year of salaryMonth are passed, so any day of date_work gives the
            // same start and end dates.
            this.fromDate = Functions.DayStartOfMonth(this.salaryMonth.Month, this.salaryMonth.Year);
            this.monthEnd = Functions.DayEndOfMonth(this.salaryMonth.Month, this.salaryMonth.Year);

            this.employeeCombo.Set(base.GARRERIAMain, this.employeeSalary.DataSet, StringTable.Get(148399), true);


            // Convert.ToInt16 returns 0 for a missing (null) setting and throws FormatException
            // for text that is not numeric.
            this.decimalPlaces2 = Convert.ToInt16(base.GARRERIAMain.SystemVars[StringTable.Get(91379)]);
            this.decimalPlaces = Convert.ToInt16(base.GARRERIAMain.SystemVars[StringTable.Get(91432)]);

        }
        private void LoadBusinessData()
        {
            // The object is built once with the constructor's values and reused after that, so
            // later calls reload data for the same month, shift, item and organization.
            if (this.employeeSalary == null)
            {
                this.employeeSalary = new Pr_Employee_Salary_Sp(base.GARRERIAMain, this.salaryMonth, this.shiftId, this.itemId, this.organizationId, IntConstants.ReadInt(76456) != 0);
            }
            else
            {
                // Is_Step is cleared before every reload, so each LoadData runs with it false.
                this.employeeSalary.Is_Step = false;
                this.employeeSalary.LoadData();
            }
        }
        private void RefreshItemLists()
        {
            // Reads its combo type and flag from different IntConstants keys than the constructor.
            // It rebinds only the shift and employee combos; itemCombo stays as it was.
            this.shiftCombo.Set(base.GARRERIAMain, StringTable.Get(80977), this.employeeSalary.DataSet, StringTable.Get(81609), StringTable.Get(81626), (ComboComType)IntConstants.ReadInt(76464), IntConstants.ReadInt(76468) != 0);
            this.employeeCombo.Set(base.GARRERIAMain, this.employeeSalary.DataSet, StringTable.Get(148399), true);

        }
    }
}
