/*
 * Shows an organization tree beside a grid of rows from the Hr_Employee_Up_Salary_View data
 * object, filtered by a chosen date. The constructor builds the controls, binds and configures the
 * tree and grid, loads the saved layout, and hides a wait dialog when it is done or when it fails.
 * LoadData creates the data object on its first call and reloads it on later calls; DataObject and
 * agrobj then refer to the same instance. The Show button copies the date picker into
 * agrobj.Day_Start before reloading, while Reload keeps whatever Day_Start already holds. The row
 * count box is refreshed when the focused tree node changes and when the filter text is edited.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Customization.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

#pragma warning disable 1591
// ReSharper disable InconsistentNaming
namespace GARRERIA.HRMUI.SI
{
    public partial class FrmHr_Employee_Up_Salary_View : FrmDataList
    {
        #region Khai Bao

        private string LeafStr = "";

        private string IndexField = "";

        /// <summary>
        /// Typed alias of DataObject, set the first time LoadData runs; the button handlers
        /// dereference it without a null check, so they assume LoadData has already run.
        /// </summary>
        public Hr_Employee_Up_Salary_View agrobj;

        /// <summary>
        /// Wait dialog shown while the form loads and during each reload; btn_ReLoad_Click replaces
        /// it with a new instance every time.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm delayer;


        GARRERIAFunction Function;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Formload

        public FrmHr_Employee_Up_Salary_View(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Up_Salary_View")
        {
            try
            {

            // The dialog is created before anything else so it is visible during the slow binding
            // steps below; every exit path hides it.
            delayer = new DevExpress.Utils.WaitDialogForm(constMessageDialog.c_Loading, GARRERIAMain.ResourceManager.GetString("Title_Form_Loading"), new Size(300, 50));

            #region Khai Bao

            InitializeComponent();
            // These relation fields tie the tree to the grid: a tree node and grid rows are
            // matched by OrganizationID, and tree parents are found through ParentID.
            RelTreeListIdField = "OrganizationID";
            RelGridIdField = "OrganizationID";
            ParentRelGridIdField = "ParentID";

            #endregion

            Mode = ListMode.LIST;
            // Defaults the date to today, so pressing Show without picking a date filters by
            // today.
            Day_StartTNT.DateTime.EditValue = DateTime.Today;
            ShowTreeList = true;
            // Both bind calls read DataObject, so it must already be set when the constructor gets
            // here; the Config calls run after binding so they act on columns that exist.
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            // The filter bar fills its area and palMain is docked to the bottom; BringToFront
            // changes the z-order, which decides which docked control gets laid out first.
            groupBox1.Dock = DockStyle.Fill;
            palMain.Dock = DockStyle.Bottom;
            palMain.BringToFront();
            toolbar.EditListVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            this.WindowState = FormWindowState.Maximized;
            // Shows the initial row count; after this, FocusedNodeChanged and the filter handler
            // keep it up to date.
            txt_Count.Textbox.EditValue = grid.ViewGrid.RowCount.ToString();
            // Guards against an empty tree, where Nodes[0] would throw.
            if (treeList.Nodes.Count>0)
            treeList.SetFocusedNode(this.treeList.Nodes[0]);
            chkParentchil.Visible = true;
            delayer.Hide();
            }
            catch (Exception ex)
            {
                // delayer can still be null here if creating the wait dialog was itself what
                // threw.
                delayer?.Hide();
                ftsmain.ExceptionManager.BackgroundProcessException(ex);
            }
        }


     #endregion

        #region Tao Grid


        public void BindGrid()
        {
            // Decimal-place setting taken from a system variable; Convert.ToInt16 gives 0 for a
            // null value and throws if the value is not numeric. Only Coefficient, SortOrder and
            // Abbreviation_Address use it; Cols and Level use the overload without it.
            var int32 = Convert.ToInt16(GARRERIAMain.SystemVars["FractionalPart"]);
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable,DataObject.TableName);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Code"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Acronyms"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("OrganizationID"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Abbreviation"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Path"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Is_Enterprise"), true, true);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Back_Date"));
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Effect_Date"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Organization_EN"), true, true);
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("IsUse"));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("SortOrder"),int32);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Abbreviation_Address"), int32);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Mst"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Templates"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Folderpath"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Files"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Address"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Logo"), true, true);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Start_Date"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("output"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Title"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Header"), true, true);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Cols"));
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Date"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("CoQuan"), true, true);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Coefficient"), int32);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Level"));
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Up_Date"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Payroll_Signature"), true, true);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("End_Date"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Organization_NVI"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ParentID"),  true, true);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Next_Up_Date"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Payroll_Position"), true, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Manager"), true, true);
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Up"));

            // Binds only after every column has been registered, so the grid is built with the
            // column settings above.
            grid.BindData();
        }

        #endregion

        #region Load Layout

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        #endregion

        #region Loaddata

        public override void LoadData()
        {
            // On the first call this builds the data object and keeps both references; on later
            // calls it reloads the same instance instead of replacing it.
            if (agrobj == null)
            {
                DataObject =
                    new Hr_Employee_Up_Salary_View(GARRERIAMain);
                agrobj = (Hr_Employee_Up_Salary_View)DataObject;
            }
            else
            {
                agrobj.LoadData();
            }
        }

        /// <summary>
        /// Bind lại 1 cây mới
        /// </summary>
        public override void BindTreeList()
        {
            // The tree takes its rows from the DataSet table named Hr_Employee_Up_Salary, not from
            // DataObject.DataTable, and nests them by OrganizationID under ParentID.
            this.treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Employee_Up_Salary"], "OrganizationID", "ParentID");
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("OrganizationID"),false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("ParentID"),  false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("Organization_NVI"), false);
            this.treeList.BindData();

        }

        #endregion

        #region GetFrmDicList

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region GetFrmDicEditDetail

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region CloseForm

        public override void CloseForm()
        {
            this.Close();
        }

        #endregion
        private void btn_Show_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Convert.ToDateTime returns DateTime.MinValue when EditValue is null, so a
                // cleared date reloads with that value instead of throwing.
                agrobj.Day_Start = Convert.ToDateTime(Day_StartTNT.DateTime.EditValue);
                agrobj.LoadData();

            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Refreshes the count and widens the row indicator to fit the new row count, since the
        /// visible rows change with the selected organization.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            txt_Count.Textbox.EditValue = grid.ViewGrid.RowCount.ToString();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Same refresh as FocusedNodeChanged, because filtering changes the number of visible
        /// rows.
        /// </summary>
        private void txt_Filter_EditValueChanged(object sender, EventArgs e)
        {
            txt_Count.Textbox.EditValue = grid.ViewGrid.RowCount.ToString();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        private void btn_ReLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a new dialog, 300 by 200 pixels, for each reload; Day_Start is not read
                // from the picker here, so the last date applied by Show stays in effect.
                delayer = new DevExpress.Utils.WaitDialogForm(constMessageDialog.c_Loading, GARRERIAMain.ResourceManager.GetString("Title_Form_Loading"), new Size(300, 200));
                agrobj.LoadData();
                delayer.Hide();
            }
            catch (Exception ex)
            {
                delayer?.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is only disposed when disposing is true; base.Dispose must still run
                // so the inherited controls are released.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Up_Salary_View));
            this.groupBox1 = new GARRERIAGroupBox();
            this.Day_StartTNT = new GARRERIADateCom();
            this.btn_Show = new GARRERIAButton();
            this.txt_Count = new GARRERIATextCom();
            this.btn_ReLoad = new GARRERIAButton();
            this.chkParentchil = new GARRERIACheckListCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1502, 56);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 105);
            this.palMain.Size = new System.Drawing.Size(1180, 721);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1185, 15);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 815);
            this.palBottom.Size = new System.Drawing.Size(1180, 11);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1185, 56);
            this.palRight.Size = new System.Drawing.Size(317, 770);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1180, 105);
            this.splitRight.Size = new System.Drawing.Size(5, 721);
            // 
            // groupBox1
            // 
            this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBox1.Controls.Add(this.Day_StartTNT);
            this.groupBox1.Controls.Add(this.btn_ReLoad);
            this.groupBox1.Controls.Add(this.txt_Count);
            this.groupBox1.Controls.Add(this.btn_Show);
            this.groupBox1.Controls.Add(this.chkParentchil);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1502, 49);
            this.groupBox1.TabIndex = 35;
            // 
            // Day_StartTNT
            // 
            this.Day_StartTNT.BackColor = System.Drawing.Color.Transparent;
            this.Day_StartTNT.HelpText = "";
            this.Day_StartTNT.IsChanged = false;
            this.Day_StartTNT.LabelLength = 0;
            this.Day_StartTNT.LabelText = "Thời điểm:";
            this.Day_StartTNT.Location = new System.Drawing.Point(676, 14);
            this.Day_StartTNT.Name = "Day_StartTNT";
            this.Day_StartTNT.Size = new System.Drawing.Size(133, 20);
            this.Day_StartTNT.TabIndex = 34;
            this.Day_StartTNT.Text = "Thời điểm:";
            // 
            // btn_Show
            // 
            this.btn_Show.HelpText = "";
            this.btn_Show.Image = ((System.Drawing.Image)(resources.GetObject("btn_Show.Image")));
            this.btn_Show.Location = new System.Drawing.Point(817, 11);
            this.btn_Show.Name = "btn_Show";
            this.btn_Show.Size = new System.Drawing.Size(105, 26);
            this.btn_Show.TabIndex = 32;
            this.btn_Show.Text = "Hiển thị";
            this.btn_Show.Click += new System.EventHandler(this.btn_Show_Click);
            // 
            // txt_Count
            // 
            this.txt_Count.BackColor = System.Drawing.Color.Transparent;
            this.txt_Count.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Count.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Count.HelpText = "";
            this.txt_Count.IsChanged = false;
            this.txt_Count.LabelLength = 0;
            this.txt_Count.LabelText = "Số lượng:";
            this.txt_Count.Location = new System.Drawing.Point(40, 14);
            this.txt_Count.Name = "txt_Count";
            this.txt_Count.Size = new System.Drawing.Size(212, 20);
            this.txt_Count.TabIndex = 11;
            this.txt_Count.Text = "Số lượng:";
            // 
            // btn_ReLoad
            // 
            this.btn_ReLoad.HelpText = "";
            this.btn_ReLoad.Image = ((System.Drawing.Image)(resources.GetObject("btn_ReLoad.Image")));
            this.btn_ReLoad.Location = new System.Drawing.Point(321, 11);
            this.btn_ReLoad.Name = "btn_ReLoad";
            this.btn_ReLoad.Size = new System.Drawing.Size(148, 26);
            this.btn_ReLoad.TabIndex = 30;
            this.btn_ReLoad.Text = "Tải lại";
            this.btn_ReLoad.ToolTip = "Tạo báo tăng giảm";
            this.btn_ReLoad.Click += new System.EventHandler(this.btn_ReLoad_Click);
            // 
            // chkParentchil
            // 
            this.chkParentchil.LabelLength = 0;
            this.chkParentchil.LabelText = "Bao gồm đơn vị con";
            this.chkParentchil.Location = new System.Drawing.Point(475, 14);
            this.chkParentchil.Name = "chkParentchil";
            this.chkParentchil.Size = new System.Drawing.Size(119, 20);
            this.chkParentchil.TabIndex = 35;
            this.chkParentchil.Text = "Bao gồm đơn vị con";
            // 
            // FrmHr_Employee_Up_Salary_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1502, 826);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmHr_Employee_Up_Salary_View";
            this.Text = "Theo dõi chuyển số BHXH";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private GARRERIAGroupBox groupBox1;
        private GARRERIAButton btn_Show;
        private GARRERIATextCom txt_Count;
        private GARRERIAButton btn_ReLoad;
        private GARRERIADateCom Day_StartTNT;
        private GARRERIACheckListCom chkParentchil;
    }
}
