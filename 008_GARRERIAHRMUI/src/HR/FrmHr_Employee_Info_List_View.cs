/*
 * Shows Hr_Employee_Info rows in a grid with text, date, number and sex-combo columns, and hides
 * the toolbar's new, edit and delete buttons. The constructor that takes a DataSet can also bind a
 * tree of DM_ORDER_PERSON nodes, linked to grid rows through ORDER_PERSON_ID and
 * PARENT_ORDER_PERSON_ID. Both main constructors call InitializeComponent, then bind the tree
 * (when used) and the grid, then run the base ConfigGrid, ConfigAction and LoadLayout in that
 * order. Column headers wrap and get a taller header row. LoadData swaps in a
 * Hr_Employee_View_Quick data object only when Mode is 0.
 */
namespace GARRERIA.HRMUI.HR
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Nodes;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMUI.Systems;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.ShareUI.HRM;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class FrmHr_Employee_Info_List_View : FrmDataList
    {
        private IContainer components = null;

        public FrmHr_Employee_Info_List_View()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The tree setup runs only when the loaded table has an IsGroupPerson column; otherwise
        /// this builds the same grid-only form as the single-argument constructor.
        /// </summary>
        public FrmHr_Employee_Info_List_View(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, "Hr_Employee_Info", condition, val, allowempty)
        {
            this.InitializeComponent();
            if (base.DataObject.DataTable.Columns.Contains("IsGroupPerson"))
            {
                // If the form's own DataSet lacks DM_ORDER_PERSON, a copy is taken from the
                // caller's DataSet, because a DataTable already in one DataSet cannot be added to
                // another. If neither has the table, BindTreeList loads it later.
                if (base.DataObject.DataSet.Tables["DM_ORDER_PERSON"] == null)
                {
                    if (ds.Tables["DM_ORDER_PERSON"] != null)
                    {
                        base.DataObject.DataSet.Tables.Add(ds.Tables["DM_ORDER_PERSON"].Copy());
                    }
                }
                // These field names tell the base form how a tree node maps to grid rows and how
                // nodes nest under their parents.
                base.RelTreeListIdField = "ORDER_PERSON_ID";
                base.RelGridIdField = "ORDER_PERSON_ID";
                base.ParentRelGridIdField = "PARENT_ORDER_PERSON_ID";
                // The tree is shown only when the MANAGE_BY_LEVEL_HR config value converts to 1,
                // but it is still bound and configured either way.
                base.ShowTreeList = Convert.ToInt32(this.GARRERIAMain.GARRERIASystemConfig.GetDataConfig("MANAGE_BY_LEVEL_HR", "VALUE")) == 1;
                this.BindTreeList();
                this.ConfigTreeList();
            }
            this.BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
            this.toolbar.DeleteVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Never;
            // The first root node is focused only when there are two or more root nodes, so a tree
            // with a single root gets no explicit focus here.
            if (this.treeList.Nodes.Count > 1)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
        }

        /// <summary>
        /// Builds the grid only, with no tree, and hides the same toolbar buttons as the other
        /// constructor.
        /// </summary>
        public FrmHr_Employee_Info_List_View(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Info")
        {
            this.InitializeComponent();
            this.BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
            this.toolbar.DeleteVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Never;
        }

        public override void BindGrid()
        {
            // CreateGrid must come before the column setters, and BindData must come last, after
            // every column is defined.
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("EMPLOYEE_CODE"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("FIRST_NAME"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("LAST_NAME"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("FULL_NAME"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("ADDRESS"), true, false);
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("SEX"), Hr_Employee_Sex.GetEmployeeSexList(base.GARRERIAMain));
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("BIRTH_DATE"), "", "");
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo("AGE"), 0);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("JOIN_COMPANY_DATE"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("ID_PASSPORT"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("BANK_NUMBER"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("BANK_NAME"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("ORDER_NUMBER"), true, false);
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo("END_CONTRACT_DATE"), "", "");
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("P_P_TEL"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("P_D_TEL"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("ORDER_PERSON1"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("ORDER_PERSON_ID"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_ORDER_PERSON_ID"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("DEPARTMENTCODE"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("DEPARTMENTNAME"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("POSITION_NAME"), true, false);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("JOB_TITLE_NAME"), true, false);
            this.grid.BindData();
        }

        public override void BindTreeList()
        {
            // Loads DM_ORDER_PERSON on demand when neither this form nor the caller supplied it,
            // so CreateTreeList always gets a table.
            if (base.DataObject.DataSet.Tables["DM_ORDER_PERSON"] == null)
            {
                base.DataObject.LoadOtherDm("DM_ORDER_PERSON");
            }
            // The tree is keyed on ORDER_PERSON_ID, and each node hangs under the node whose ID
            // matches its PARENT_ORDER_PERSON_ID.
            this.treeList.CreateTreeList(base.DataObject.DataSet.Tables["DM_ORDER_PERSON"], "ORDER_PERSON_ID", "PARENT_ORDER_PERSON_ID");
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("ORDER_PERSON_ID"), true);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_ORDER_PERSON_ID"), true);
            this.treeList.SetTextColumn(base.DataObject.GetFieldInfo("ORDER_PERSON1"), true);
            this.treeList.BindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmHr_Employee_Info_ListView";
            this.Name = "FrmHr_Employee_Info_ListView";
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // A 70-pixel header row leaves room for the header text that
            // GridColumnHeaderCustomDraw wraps onto several lines.
            this.grid.ViewGrid.ColumnPanelRowHeight = 70;
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            // After the focused tree node changes, the row indicator width is reset to fit the
            // grid's current row count.
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Wrapping is applied only to headers that belong to a real column; a header draw
                // with no column is left alone.
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch
            {
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Opens the detail form with this list as its owner and passes along the list's
            // current Condition.
            this.frmDataEditDetail = new FrmHr_Employee_Info_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Looking up the dictionary edit form type is handed to GetTypeHRMDic.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override void LoadData()
        {
            // The data object is replaced only in Mode 0; in any other mode the one the base class
            // set up is kept.
            if (base.Mode == 0)
            {
                base.DataObject = new Hr_Employee_View_Quick(base.GARRERIAMain, base.DataSet, base.Condition);
            }
        }
    }
}
