/*
 * Builds a timesheet form that lists one grid row per employee, with the leave figures for one
 * date range, next to a tree whose nodes are linked to the rows through the Id and Chart_ID
 * fields. The main constructor runs setup in a fixed order. It shows a wait dialog, fills the
 * period choices from startDate and endDate, and creates the business object. Then it sets the
 * relation fields, binds and configures the tree and grid, applies the saved layout, expressions
 * and styles, and focuses the first tree node. LoadData keeps sabbaticalBusiness and the inherited
 * DataObject pointing at the same instance, and BindGrid reads its DataSet to build one typed
 * column per field.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraLayout;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using GARRERIA.Base.Security;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.Base.Classes;
using DevExpress.XtraDiagram;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_V1 : FrmDataEditList
    {
        GARRERIAFunction formFunction;
        /// <summary>
        /// The same object as the inherited DataObject, typed as the business class. It is assigned
        /// only in LoadData, so it stays null until LoadData has run once.
        /// </summary>
        Dm_Timesheet_Year_Sabbatical_V1 sabbaticalBusiness;
        #region Variale

        DevExpress.Utils.WaitDialogForm waitDialog;
        IContainer components;
        GARRERIAButton actionButton1;
        GARRERIAButton actionButton2;
        GARRERIAButton actionButton3;
        GARRERIAButton actionButton4;
        GARRERIAButton actionButton5;
        GARRERIAButton actionButton6;
        GARRERIAButton actionButton7;
        GARRERIASingleComboCom periodCombo;
        ContextMenuStrip contextMenu;
        ToolStripMenuItem menuItem1;
        ToolStripMenuItem menuItem2;
        ToolStripSeparator separator1;
        ToolStripMenuItem menuItem3;
        ToolStripMenuItem menuItem4;
        ToolStripMenuItem menuItem5;
        ToolStripMenuItem menuItem6;
        ToolStripSeparator separator2;
        ToolStripMenuItem menuItem7;
        ToolStripMenuItem menuItem8;
        ToolStripMenuItem menuItem9;
        /// <summary>
        /// Together with endDate, this sets the range passed to LoadPeriodItems and to the business
        /// object's date parameters. Both start at today's date.
        /// </summary>
        DateTime startDate = DateTime.Today;
        string focusedNodeId = string.Empty;
        string parentNodeId = string.Empty;
        DateTime endDate = DateTime.Today;
        string editableColumnNames = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Runs only InitializeComponent, so DataObject stays null and nothing is loaded, bound or
        /// laid out.
        /// </summary>
        public FrmDm_Timesheet_Year_Sabbatical_V1()
        {
            InitializeComponent();
        }
        public FrmDm_Timesheet_Year_Sabbatical_V1(GARRERIAMain ftsmain) : base(ftsmain)
        {
            startDate = DateTime.Today;
            focusedNodeId = string.Empty;
            parentNodeId = string.Empty;
            endDate = DateTime.Today;
            editableColumnNames = string.Empty;
            // The try block covers every setup step, so a failure in any of them reaches the catch
            // below.
            try
            {
                waitDialog = new DevExpress.Utils.WaitDialogForm("str_Loading", ftsmain.ResourceManager.GetLocalizedText("FrmLogin.Text", "Trạng Thái"), new System.Drawing.Size(390, 60));

                InitializeComponent();
                // Runs before LoadData so the period choices exist for the initial startDate and
                // endDate.
                LoadPeriodItems(startDate, endDate);
                // DataObject is still null at this point, so this call only creates the business
                // object and loads its configuration with an empty form name.
                LoadData();
                // Name is set after the first LoadData. Later LoadData calls copy it into FormName
                // and use it as the key for LoadDataConfig.
                Name = "Dm_Timesheet_Year_Vacation";
                // These settings link a tree node's Id to the grid rows through the rows'
                // Chart_ID. They must be set before BindTreeList and ConfigGrid run below.
                RelTreeListIdField = "Id";
                RelGridIdField = "Id";
                ParentRelGridIdField = "Chart_ID";
                // The expression is always true, so the tree list is shown. The same holds for
                // ShowTextFooter below.
                ShowTreeList = Convert.ToInt32("1") == (1);
                BindTreeList();
                ShowTextFooter = Convert.ToInt32("1") == (1);
                base.ConfigGrid();
                ConfigTreeList();

                LoadLayout(ftsmain);
                ApplyUnboundExpressions();
                ApplyColumnStyles();
                // treeList is cast so that its Nodes collection can be used. When the tree is
                // empty, no node gets focus.
                var tree = (DevExpress.XtraTreeList.TreeList)treeList;
                if (tree.Nodes.Count > 0)
                {
                    tree.SetFocusedNode(tree.Nodes[0]);
                }
                waitDialog.Hide();
            }
            catch (System.Exception e)
            {
                // waitDialog is still null if the failure happened while it was being built. It is
                // hidden only when it exists.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
                GARRERIAMessageBox.ShowErrorMessage(e.ToString());
                GARRERIAMain.ExceptionManager.BackgroundProcessException(e);
                // After the error is shown and reported, it is rethrown so the caller learns that
                // the form was not built.
                throw;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The first call only creates and configures the business object. Each later call takes
        /// the other branch, which loads rows for the current startDate and endDate.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Dm_Timesheet_Year_Sabbatical_V1(GARRERIAMain, Convert.ToInt32("1") == 1);
                sabbaticalBusiness = ((Dm_Timesheet_Year_Sabbatical_V1)DataObject);
                sabbaticalBusiness.LoadDataConfig(string.Empty);
            }
            else
            {
                // FormName is empty only until it is set here, so ParaSQL is built just once.
                // Later calls pass new dates only through mDay_Start and mDay_End.
                if (sabbaticalBusiness.FormName == string.Empty)
                {
                    sabbaticalBusiness.FormName = Name;
                    sabbaticalBusiness.ParaSQL = new Hashtable();
                    // Dates are formatted as yyyy-MM-dd, so 5 March 2024 is sent as "2024-03-05"
                    // under the @day_pay_date key.
                    sabbaticalBusiness.ParaSQL.Add("@day_pay_date", string.Concat("", startDate.ToString("yyyy-MM-dd"), ""));
                    sabbaticalBusiness.ParaSQL.Add("@day_pay_date_end", string.Concat("", endDate.ToString("yyyy-MM-dd"), ""));
                }
                // From this branch on, the configuration is loaded by form name instead of the
                // empty string used on the first call.
                sabbaticalBusiness.LoadDataConfig(Name);
                sabbaticalBusiness.mDay_Start = startDate;
                sabbaticalBusiness.mDay_End = endDate;
                sabbaticalBusiness.LoadData();
            }
        }

        /// <summary>
        /// Creates the grid from the business object's DataSet and table, and gives each field its
        /// column type before BindData. The cell style handler is attached after binding.
        /// </summary>
        public override void BindGrid()
        {
            // The value 6 is passed unchanged to every SetNumberColumn call in this method.
            var wnumber_qty = Convert.ToInt32("6");
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Both flag expressions reduce to constants, true and false. Division_Name is the only
            // text column here whose first flag is false.
            grid.SetTextColumn(DataObject.GetFieldInfo("Div_Code"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Division_Name"), Convert.ToInt32("0") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Client_Code"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetDateColumn(DataObject.GetFieldInfo("Growth_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Sign_Date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("day_start"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("day_end"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Emp_Name"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetDateColumn(DataObject.GetFieldInfo("Work_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Organization_Id"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Organization_Name"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetDateColumn(DataObject.GetFieldInfo("StopWorking_Date"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Contract_Code"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Contract_Name"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Id"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Id_Superior"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Chart_ID"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            // The drop-down takes its items from the DM_JOB table of the same DataSet. That table
            // must be present when the grid is bound.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Position_Id"), DataObject.DataSet.Tables["DM_JOB"], "Job_Code", "Position_Id", ComboComType.NameOnly, Convert.ToInt32("0") == 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Growth_Regular_Before"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Growth_Regular_Qty"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Growth_Regular_After"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Special_Used"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUA_Working_Seniority"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Special_Order"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Special_Auto"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Growth_Regular_Total"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Reset"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_Forward_Qty_Used"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Used"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Ordered"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Auto"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_Total"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Holiday_OT_Qty"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Night_OT_Qty"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_OT_Not_Reset"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Left"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SICK_OT_Payable"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Adj_Used"), wnumber_qty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Adj_OT_Qty"), wnumber_qty);
            // The loop runs for i = 1 to 12 and builds field names by suffix. For example, i = 3
            // adds month_3, changed_month_hrs_3 and the other per-month number columns.
            for (var i = Convert.ToInt32("1"); i <= Convert.ToInt32("12"); i += Convert.ToInt32("1"))
            {
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("month_{0}", i.ToString())), wnumber_qty);
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("changed_month_hrs_{0}", i.ToString())), wnumber_qty);
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("absent_month_{0}", i.ToString())), wnumber_qty);
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("absent_month_night_{0}", i.ToString())), wnumber_qty);
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("absent_month_holiday_{0}", i.ToString())), wnumber_qty);
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("late_month_{0}", i.ToString())), wnumber_qty);
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("late_month_night_{0}", i.ToString())), wnumber_qty);
                grid.SetNumberColumn(DataObject.GetFieldInfo(String.Format("work_absent_month_{0}", i.ToString())), wnumber_qty);
                // Only months 1 to 10 have a regular_month name and date pair. For i = 11 and i =
                // 12 the loop adds only the eight number columns.
                if (i <= Convert.ToInt32("10"))
                {
                    grid.SetTextColumn(DataObject.GetFieldInfo(String.Format("regular_month_name_{0}", i.ToString())), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
                    grid.SetDateColumn(DataObject.GetFieldInfo(String.Format("regular_month_date_{0}", i.ToString())), "", "");
                }
            }
            grid.SetTextColumn(DataObject.GetFieldInfo("Annual_Leave_Paid_New_Detail"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Remarks"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            // day_checkin is the only column here that shows both date and time. It uses the
            // standard format constant from GARRERIAFunction.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("day_checkin"), GARRERIAFunction.C044_DateTime_FormatStandard);
            grid.SetTextColumn(DataObject.GetFieldInfo("Chart_Code"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Chart_Name"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("Contract_Type_Name_Content"), Convert.ToInt32("1") == 1, Convert.ToInt32("0") == 1);
            grid.BindData();
            // The handler is attached after BindData, so it colours cells of the grid that was
            // just bound.
            grid.ViewGrid.RowCellStyle += ApplyCellColors;
        }
        #endregion
    }
}
