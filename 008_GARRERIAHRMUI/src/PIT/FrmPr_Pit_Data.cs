/*
 * Builds an editable list form on top of FrmDataEditList that shows employees in a category tree
 * beside a grid for one reporting period. The main constructor stores the period, the data type,
 * the time filter, the condition and the quarter id. It checks user security, sets the tree and
 * grid relation fields, then loads and binds data and applies grid configuration and layout.
 * Finally it fills the quarter combo, whose items depend on isPitFinal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        #region  
        #region
        string condition = string.Empty;
        DateTime dayStart = DateTime.Today;
        DateTime dayEnd = DateTime.Today;
        GARRERIA.HRMBusiness.PR.Pr_Pit_Data pitData = null;
        string currentNodeId = string.Empty;
        string currentParentId = string.Empty;
        DevExpress.Utils.WaitDialogForm waitDialog;
        GARRERIAFunction pitFunction;

        string dataType = string.Empty;
        string baseDataType = string.Empty;
        string timeFilter = string.Empty;
        string columnImport = string.Empty;
        /// <summary>
        /// This default comes from a resource constant, where any nonzero value means true. The
        /// main constructor always overwrites it with its ispitfinal argument.
        /// </summary>
        bool isPitFinal = Resources.IntConstants.Get(202668) != 0;
        int selectedYear = 0;
        DataRow configRow = null;
        string quarterId = string.Empty;
        #endregion

        #region
        #endregion

        #region  
        /// <summary>
        /// Only builds the controls. The fields keep their defaults and no data is loaded or bound.
        /// </summary>
        public FrmPr_Pit_Data()
        {
            InitializeComponent();

        }
        public FrmPr_Pit_Data(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string typeData_base, string time_TMP, string condittion, bool ispitfinal, string quarterid)
            : base(ftsmain)
        {
            this.isPitFinal = ispitfinal;
            this.dayStart = day_start;
            this.dayEnd = day_end;
            this.dataType = typeData;
            this.baseDataType = typeData_base;
            this.timeFilter = time_TMP;
            this.condition = condittion;
            this.quarterId = quarterid;
            // The security check runs before InitializeComponent, so on failure the form closes
            // with DialogResult.Cancel before any controls or data exist.
            if (!CheckSecUser())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            // Tree and grid rows are matched through the employee table name, and grid parents
            // through the category table name.
            this.RelTreeListIdField = SystemTables.TABLENAME_EMPLOYEE;
            this.RelGridIdField = SystemTables.TABLENAME_EMPLOYEE;
            this.ParentRelGridIdField = SystemTables.TABLENAME_TREELIST_CATEGORY;

            InitializeComponent();
            // Appending the data type gives each data type its own form name.
            this.Name = this.Name + Consts.BASE_DATA + dataType;
          
            this.grid.ContextMenuStrip = this.gridContextMenu;
            this.ShowContextMenu = Resources.IntConstants.Get(202680) != 0;
            SelectReportPeriod(dayStart, dayEnd);

            this.ShowTreeList = Resources.IntConstants.Get(202684) != 0;
            this.ShowTextFooter = Resources.IntConstants.Get(202688) != 0;

            // Data is loaded before the tree and grid are bound, and the base grid configuration
            // and saved layout are applied only after binding.
            LoadData();
            BindTreeList();
            BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
            ConfigTreeList();
            SetControls();
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
            LoadQuarterItems();
            // The first root node is focused only when the tree has nodes, which avoids indexing
            // an empty collection.
            if (this.treeList.Nodes.Count > 0)
            {
                int  tempTag = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
            ApplyColumnExpressions();
            ApplyColumnConfigWithCaptions();
            // The year combo and selectedYear both take the year of the period's end date.
            this.taxLevelCombo.ComboBox.EditValue = dayEnd.Year;
            this.selectedYear = dayEnd.Year;
            // The checkbox is checked only when the registry key equals Constants.TRUE. Any other
            // value unchecks it.
            if (RegManager.GetKey(Constants.KEY_FTSQUARTER) == Constants.TRUE)
            {
                this.createSubFolderCheck.CheckBox.Checked = true;
            }
            else
            {
                this.createSubFolderCheck.CheckBox.Checked = false;
            }
        }
        #endregion

        #region 


        /// <summary>
        /// When isPitFinal is set, the combo gets four keys. Otherwise it gets the single
        /// fourth-quarter key, so the list is never empty and index 0 always exists.
        /// </summary>
        private void LoadQuarterItems()
        {
            ArrayList quarterItems = new ArrayList();
            if (isPitFinal)
            {
                int tmp = quarterItems.Add(Skeys.KEY_PR_PIT_DATA_THANGDAU);
                int tmp1 = quarterItems.Add(Constants.KEY_Pr_Pit_Data_Quy1);
                int tmp2 = quarterItems.Add(Constants.KEY_Pr_Pit_Data_Quy2);
                int tmp3 = quarterItems.Add(Constants.KEY_Pr_Pit_Data_Quy3);
            }
            else
            {
                int tmp = quarterItems.Add(Constants.KEY_Pr_Pit_Data_Quy4);

            }
            this.quarterCombo.Set(quarterItems);
            this.quarterCombo.ComboBox.SelectedIndex = 0;
        }
        #endregion
        #endregion
    }
}
