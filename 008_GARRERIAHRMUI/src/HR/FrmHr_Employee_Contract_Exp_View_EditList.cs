/*
 * Builds an edit-list form whose grid is filtered by a tree list and backed by a date-range data
 * object of employee contract records. The constructor links the tree to the grid by group ID,
 * sets up the context menu and date fields, and loads the saved layout. It then reads two system
 * variables while a wait dialog is shown. LoadData builds the data object on its first call and,
 * on later calls, pushes the current start and end dates into it and reloads.
 */
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Shown while the constructor configures the form, and hidden at the end of the try block
        /// or in the catch.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm waitDialog;
        /// <summary>
        /// Typed alias of DataObject that stays null until the first LoadData call; LoadData uses
        /// that null to choose between building and reloading.
        /// </summary>
        Hr_Employee_Contract_Exp_View contractExpView;
        Hr_Employee_Contract contract;
        int pendingRowIndex;
        /// <summary>
        /// Date range that LoadData copies into the data object on every reload.
        /// </summary>
        DateTime startDate = DateTime.Today, endDate = DateTime.Today;
        bool systemFlagEnabled, isDataLoaded;
        string systemVarValue = "";
        Hr_Employee_EContract electronicContract;
        #region Contructors

        public FrmHr_Employee_Contract_Exp_View_EditList()
            : base()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Contract_Exp_View_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            startDate = DateTime.Today;
            endDate = DateTime.Today;
            systemVarValue = "";
            InitializeComponent();

            // Any exception in setup skips the remaining steps, hides the dialog and goes to the
            // exception manager instead of escaping the constructor.
            try
            {
                waitDialog = new DevExpress.Utils.WaitDialogForm("Đang thực hiện. Xin vui lòng đợi...", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.UI.FrmSys_BaseADD", "Loading data..."), new System.Drawing.Size(210, 45));
                // Tree nodes and grid rows are matched on GroupID, and ParentGroupID gives the
                // parent of each group.
                RelTreeListIdField = "GroupID";
                RelGridIdField = "GroupID";
                ParentRelGridIdField = "ParentGroupID";

                ShowTreeList = true;

                #region Right Click Menu
                this.grid.ContextMenuStrip = gridContextMenu;
                #endregion Right Click Menu

                ShowContextMenu = true;

                SelectMatchingPeriod(startDate, endDate);

                startDateEdit.DateTime.EditValue = startDate;
                endDateEdit.DateTime.EditValue = endDate;

                BindTreeList();

                ShowTextFooter = true;
                base.ConfigGrid();
                this.ConfigTreeList();
                base.LoadLayout();

                // Read after the layout is loaded, so it counts the rows the grid holds at that
                // point.
                rowCountText.Textbox.EditValue = this.grid.ViewGrid.RowCount.ToString();
                defaultDateEdit.DateTime.EditValue = Resources.ObjectHolder.Value;
                // Focuses the second root node, but only when there are at least three root nodes.
                if (treeList.Nodes.Count > 2)
                {
                    treeList.SetFocusedNode(treeList.Nodes[1]);
                }

                systemFlagEnabled = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("F_HR_CHECK_EDIT_STATUS"));
                systemVarValue = GARRERIAMain.SystemVars.GetSystemVar("F_SYSTEM_EMPLOYEE_ID").ToString();
                waitDialog.Hide();
                this.detailButton.Visible = true;
            }
            catch (Exception ex)
            {
                // Null when the dialog's own constructor threw, hence the check.
                if (waitDialog != null)
                    waitDialog.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        #endregion Contructors

        #region ILogic Members
        /// <summary>
        /// Builds the data object on the first call and reloads it on later calls. The first call
        /// sets the range from the first to the last day of the current month, so the
        /// first load covers that whole month.
        /// </summary>
        public override void LoadData()
        {
            if (contractExpView == null)
            {
                this.startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // AddMonths(1).AddDays(-1) gives the last day of the month that startDate begins,
                // so endDate is the final day of the current month.
                this.endDate = startDate.AddMonths(1).AddDays(-1);

                DataObject = new Hr_Employee_Contract_Exp_View(this.GARRERIAMain, startDate, endDate);
                contractExpView = (Hr_Employee_Contract_Exp_View)DataObject;
            }
            else
            {
                // Dates are set before LoadData so that the reload uses the range the user chose
                // last.
                contractExpView.Start_Date = startDate;
                contractExpView.End_Date = endDate;
                contractExpView.LoadData();
            }
        }
        #endregion ILogic Members



    }
}
