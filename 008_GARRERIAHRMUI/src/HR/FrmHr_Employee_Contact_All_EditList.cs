/*
 * A DevExpress edit-list form for employee emergency contact records, shown as a grid with a
 * hidden tree list built from relationship data. The full constructor shows a wait dialog and
 * names the key and parent columns. It then binds and configures the tree list and grid, loads the
 * toolbar layout, focuses the first tree node, and finally filters the grid to one employee value.
 * LoadData creates the shared data object on its first call and reloads it on later calls.
 * BindGrid and BindTreeList build their columns from that object's DataSet, and a failure anywhere
 * in the constructor goes to the application's exception manager.
 */
#pragma warning disable 169
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Docking;
using System.Data;
using DevExpress.XtraTreeList.Nodes.Operations;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Contact_All_EditList : FrmDataEditList
    {
        #region Field Member
        /// <summary>
        /// Created at the start of the full constructor and hidden both after setup and in the
        /// catch block.
        /// </summary>
        private WaitDialogForm waitfrm;
        /// <summary>
        /// Typed reference to the same instance held in DataObject, so a reload through this field
        /// is seen by BindGrid and BindTreeList. Being null is how LoadData tells a first load from
        /// a reload.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_Emergency_Contact dataObject_Hr_Employee_Emergency_Contact;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Built in InitializeComponent with an image from the form's resources and the text
        /// "Contact".
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuItemContact;
        #endregion

        #region Constructor - Destructor
        /// <summary>
        /// Only runs the designer setup; it creates no data object, grid columns, tree list or
        /// layout.
        /// </summary>
        public FrmHr_Employee_Contact_All_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order is setup, then configuration, then layout, and the filter comes only after the
        /// wait dialog is hidden. Any exception is caught and passed to
        /// ExceptionManager.BackgroundProcessException, so construction still completes.
        /// </summary>
        public FrmHr_Employee_Contact_All_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            try
            {
                this.waitfrm = new WaitDialogForm("Please wait while loading...", this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM", "Please wait"), new System.Drawing.Size(300, 50));

                //info grid 
                this.RelTreeListIdField = "Hr_Employee_Emergency_Contact";
                // Grid key and parent column names; they are the same pair BindTreeList passes to
                // CreateTreeList.
                this.RelGridIdField = "Hr_Employee_Emergency_Contact";
                this.ParentRelGridIdField = "ERC_PARENT";
                // The tree list is hidden but is still bound, configured and given a focused first
                // node below.
                this.ShowTreeList = false;

                //Tree View
                this.BindTreeList();

                // Turns off the footer text here, while LayoutGrid separately sets the grid view's
                // footer to show.
                this.ShowTextFooter = false;
                //Config grid
                this.ConfigGrid();
                this.ConfigTreeList();
                //Load toolbar
                this.LoadLayout();
                this.ShowContextMenu = true;

                //item select when first load
                if (this.treeList.Nodes.Count > 0)
                    this.treeList.SetFocusedNode(this.treeList.Nodes[0]);

                // Hidden before the filter is applied, so the dialog is already gone if the filter
                // step fails.
                this.waitfrm.Hide();

                // Runs last because it reads a grid column that exists only after the grid has
                // been configured.
                LoadData_Certificate();
            }
            catch (Exception ex)
            {
                // The dialog may still be null if the exception came from building it, for example
                // from GetLocalizedText.
                if (this.waitfrm != null)
                    this.waitfrm.Hide();

                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// The designer components are disposed only on an explicit dispose; the base class handles
        /// the rest in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public Method
        /// <summary>
        /// The first call constructs the data object for table "Hr_Employee_Emergency_Contact" and
        /// stores it in DataObject and in the typed field. Every later call calls LoadData on that
        /// same instance instead of replacing it.
        /// </summary>
        public override void LoadData()
        {
            if (this.dataObject_Hr_Employee_Emergency_Contact == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Emergency_Contact(this.GARRERIAMain, "Hr_Employee_Emergency_Contact");
                this.dataObject_Hr_Employee_Emergency_Contact = (GARRERIA.HRMBusiness.HR.Hr_Employee_Emergency_Contact)this.DataObject;
            }
            else
                this.dataObject_Hr_Employee_Emergency_Contact.LoadData();
        }

        /// <summary>
        /// The grid is created from the data object's DataSet, table and table name, then each
        /// field is mapped to a column through GetFieldInfo. BindData comes last, after all the
        /// columns are defined.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_EMPLOYEE_EMERGENCY_CONTACT"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_EMPLOYEE_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_RELATIONSHIP_ID"), false, false);
            // Looks up names from the DataSet's "Hr_Employee" table and shows EmployeeName.
            // LoadData_Certificate later filters on this column.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Hr_Employee_EMPLOYEE_NAME"), this.DataObject.DataSet.Tables["Hr_Employee"], "EmployeeName", "Hr_Employee_EMPLOYEE_NAME", ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_SEX_ID"), false, false);

            // Unlike the other combos, this one gets its list from
            // Hr_Employee_Sex.GetEmployeeSexList rather than from a table in the DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ERC_Sex"), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_FIRST_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_MIDDLE_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_SUR_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_ADDRESS"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_MOBILE_PHONE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_EMAIL_ADDRESS"), true, false);
            // The display format comes from the SHORT_DATE_FORMAT system variable, so it follows
            // the application setting.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("ERC_BIRTH_DATE"), this.GARRERIAMain.SystemVars.GetSystemVar("SHORT_DATE_FORMAT").ToString());
            // Numeric columns are given 0 as their second argument, as are ERC_ORDER and
            // ERC_SORT_ORDER below.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ERC_AGE"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ERC_ORDER"), 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ERC_IS_ACTIVE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_NATIONALITY"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_RACE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_RELIGION"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NATIONAL_ID_CARD_NO"), true, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ERC_IS_PRIMARY"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ERC_IS_DEPENDENT"));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Hr_Employee_Sex_ERC_LABEL"), this.DataObject.DataSet.Tables["Hr_Employee_Sex"], "LABEL", "Hr_Employee_Sex_ERC_LABEL", ComboComType.NameOnly, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ERC_IS_EMERGENCY"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ERC_IS_BENEFICIARY"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("ERC_CREATED_ON"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PASSPORT_NO"), true, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ERC_SORT_ORDER"), 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ERC_IS_DELETED"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_OTHER_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_ADDRESS_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_ADDRESS_L1"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_ADDRESS_L2"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_ADDRESS_L3"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_ADDRESS_L4"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_ADDRESS_L5"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_ADDRESS"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_Emergency_Contact"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_LABEL"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_PARENT"), true, false);
            // Uses the emergency contact table itself as the lookup and shows its ERC_LABEL values
            // in ParentName.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ParentName"), this.DataObject.DataSet.Tables["Hr_Employee_Emergency_Contact"], "ERC_LABEL", "ParentName", ComboComType.NameOnly, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("ERC_DATE_BEGIN"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("ERC_DATE_END"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("ERC_TIME_END"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_LOCATION_BEGIN"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_LOCATION_END"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_LOCATION_TRANSIT"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_REMARK"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_ORGN_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ERC_UPLOAD_ID"), true, false);

            this.grid.BindData();
        }

        /// <summary>
        /// Builds the hierarchy from the DataSet's "Hr_Relationship" table, with
        /// "Hr_Employee_Emergency_Contact" as the node key and "ERC_PARENT" as the parent key. It
        /// shows the key, parent and label columns, then binds.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["Hr_Relationship"], "Hr_Employee_Emergency_Contact", "ERC_PARENT");
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_Emergency_Contact"), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("ERC_PARENT"), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("ERC_LABEL"), false);
            this.treeList.BindData();
        }

        /// <summary>
        /// Calls the base layout first, then forces these toolbar buttons to Always whatever the
        /// base set, and opens the form maximized.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Sets the footer on and hides the group panel and the auto filter row, then lets the base
        /// layout run.
        /// </summary>
        protected override void LayoutGrid()
        {
            this.grid.ViewGrid.OptionsView.ShowFooter = true;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

            base.LayoutGrid();
        }
        #endregion

        #region Event
        /// <summary>
        /// The focused node does not filter the grid here. It only resizes the row indicator to fit
        /// the grid's current RowCount.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Dictionary list forms are resolved by table name through the shared GetTypeDic helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Dictionary edit-detail forms are resolved by table name through the HRM-specific helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Clears every column filter, then keeps only rows whose Hr_Employee_EMPLOYEE_NAME equals
        /// Hr_Clsf_Config.MAIN_CLSF_ID. For a value X the expression is
        /// "[Hr_Employee_EMPLOYEE_NAME] = 'X'". UpdateSummary then recomputes the footer for the
        /// filtered rows. If any step throws, the exception is caught here and not reported.
        /// </summary>
        private void LoadData_Certificate()
        {
            try
            {
                string empId = ShareBusiness.Hr_Clsf_Config.MAIN_CLSF_ID;
                this.grid.ViewGrid.ClearColumnsFilter();
                this.grid.ViewGrid.Columns["Hr_Employee_EMPLOYEE_NAME"].FilterInfo = new ColumnFilterInfo("[" + "Hr_Employee_EMPLOYEE_NAME" + "] = '" + empId + "'", empId, empId, ColumnFilterType.Or);
                this.grid.ViewGrid.UpdateSummary();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Designer setup: it sizes the inherited group controls and the split, and builds the
        /// Contact menu item. BeginInit/SuspendLayout and the matching EndInit/ResumeLayout make
        /// the changes apply together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contact_All_EditList));
            this.menuItemContact = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(1008, 520);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(1008, 546);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(6, 546);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(1008, 54);
            // 
            // menuItemContact
            // 
            this.menuItemContact.Image = ((System.Drawing.Image)(resources.GetObject("menuItemContact.Image")));
            this.menuItemContact.Name = "menuItemContact";
            this.menuItemContact.Size = new System.Drawing.Size(180, 22);
            this.menuItemContact.Text = "Contact";
            // 
            // FrmHr_Employee_Contact_All_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 600);
            this.Name = "FrmHr_Employee_Contact_All_EditList";
            this.Text = "FrmHr_Employee_Contact_All_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
