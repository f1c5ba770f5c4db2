/*
 * A list form that shows public office document records as a tree, built on FrmDataTreeList. Each
 * data-loading constructor runs the same steps in order: build the controls, define the tree
 * columns, load the data object, then configure the tree, the actions and the saved layout. The
 * inherited Mode value decides where the data comes from and whether text columns get their extra
 * flag. New records are opened in FrmOfm_Document_Public_EditDetail, which receives the focused
 * node state and the inherited Condition.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness.OfficeManagement;
namespace GARRERIA.HRMUI.HR
{
    public class FrmOfm_Document_Public_List : FrmDataTreeList
    {
        private System.ComponentModel.IContainer components;
        private GARRERIATreeList treeList;

        #region khởi tạo form
        /// <summary>
        /// Filter text from the caller, kept empty when the caller passed the always-true
        /// condition.
        /// </summary>
        string _condition = string.Empty;
        /// <summary>
        /// Builds the controls only; no data is loaded, bound or laid out.
        /// </summary>
        public FrmOfm_Document_Public_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the DOMAIN984 domain with no outside DataSet and runs the full setup sequence.
        /// </summary>
        public FrmOfm_Document_Public_List(GARRERIAMain ftsmain):base(ftsmain,GARRERIAConstant.DOMAIN984)
        {
            InitializeComponent();
            BindGrid();
            LoadData();
            ConfigTree();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Passes the DataSet, condition, value and allow-empty flag to the base form, then runs
        /// the same setup sequence as the simpler constructor.
        /// </summary>
        public FrmOfm_Document_Public_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, GARRERIAConstant.DOMAIN984, condition, val, allowempty)
        {
            // If condition equals CONDITION_TRUE, _condition becomes empty. Any other condition is
            // stored as given.
            if(GARRERIAMethod.IsEqual(condition, GARRERIAConstant.CONDITION_TRUE))
            {
                _condition = string.Empty;
            }else
            {
                _condition = condition;
            }
            
            InitializeComponent();
            BindGrid();
            LoadData();
            ConfigTree();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Mode 0 wraps the DataSet handed to the form. Any other mode builds a new object whose
        /// flag is Mode != 1, so Mode 1 passes false and Mode 2 passes true.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == 0)
                DataObject = new Ofm_Document_Public(GARRERIAMain, DataSet);
            else
                DataObject = new Ofm_Document_Public(GARRERIAMain, Mode != 1);
        }

        public override void BindGrid()
        {
            // The tree is created from the data object's table, keyed on IdField and AutoField,
            // before any columns are declared.
            Tree.CreateTreeList(DataObject.DataTable, DataObject.IdField, DataObject.AutoField);
            // Every text column gets Mode == 2 as its second argument, so the flag is set only in
            // Mode 2. Date, check and number columns take no such flag.
            Tree.SetTextColumn(DataObject.GetFieldInfo(DataObject.IdField), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_CAP_VAN_BAN"),Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_LOAI_VAN_BAN"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_LOAI_VAN_BAN"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_TINH_CHAT"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_TINH_CHAT"), Mode == 2);
            Tree.SetDateColumn(DataObject.GetFieldInfo("NGAY_HIEU_LUC"));
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_DON_VI"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_DON_VI"), Mode == 2);
            Tree.SetCheckColumn(DataObject.GetFieldInfo("IS_DAO_TAO"));
            Tree.SetCheckColumn(DataObject.GetFieldInfo("IS_KPI"));
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_KPI_LOAI"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_KPI_LOAI"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_MAU_BIEU"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_MAU_BIEU"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("SO_HIEU"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TRICH_YEU"), Mode == 2);
            Tree.SetNumberColumn(DataObject.GetFieldInfo("SO_TRANG"));
            Tree.SetDateColumn(DataObject.GetFieldInfo("NGAY_HET_HIEU_LUC"));
            Tree.SetDateColumn(DataObject.GetFieldInfo("NGAY_HET_HAN"));
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_TRANG_THAI"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_TRANG_THAI"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_FILE"), Mode == 2);
            Tree.SetNumberColumn(DataObject.GetFieldInfo("KICH_THUOC_FILE"));
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_QUOC_GIA"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_QUOC_GIA"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_NGON_NGU"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_NGON_NGU"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_QUY_TRINH"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_QUY_TRINH"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_FOLDER_GOC"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_FOLDER_GOC"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_NGUOI_DUYET_CHINH"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_NGUOI_DUYET_PHU"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_NGUOI_TAO"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_NGUOI_TAO"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MA_NGUOI_SUA"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TEN_NGUOI_SUA"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("IP_ADDRESS"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("MAC_ADDRESS"), Mode == 2);
            Tree.SetTextColumn(DataObject.GetFieldInfo("USER_NAME"), Mode == 2);
            Tree.SetNumberColumn(DataObject.GetFieldInfo("SO_LAN_SUA"));
            Tree.SetDateColumn(DataObject.GetFieldInfo("NGAY_TAO"));
            Tree.SetDateColumn(DataObject.GetFieldInfo("NGAY_SUA"));
            // Binding runs once, after every column has been declared, so columns added below this
            // line would not be bound.
            Tree.BindData();

        }

        /// <summary>
        /// A first node is focused only when there are two or more top-level nodes. With one or
        /// none, focus is left as the base layout set it.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (Tree.Nodes.Count > 1)
            {
                Tree.SetFocusedNode(Tree.Nodes[0]);
            }
        }

        /// <summary>
        /// Only defers to the base tree layout and adds nothing.
        /// </summary>
        protected override void LayoutTree()
        {
            base.LayoutTree();
        }

        #endregion

        /// <summary>
        /// Only the new-record path builds an edit form. With isnew false, frmDataEditDetail is
        /// left unchanged.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (isnew)
            {
                string strID = string.Empty;
                if (Tree.FocusedNode != null)
                {
                    strID = Tree.FocusedNode.GetValue(DataObject.IdField).ToString();
                }

                // The fifth argument is true when no node is focused, so the edit form knows
                // whether a current record exists. It also receives the inherited Condition.
                frmDataEditDetail = new FrmOfm_Document_Public_EditDetail(GARRERIAMain, this, isnew, Tree.FocusedNode == null, id, Condition);
            }
        }

        /// <summary>
        /// Disposes the designer components container, if one exists, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tree fills the 1008x490 main panel and uses alternating white and
        /// light-grey rows. Column and footer menus are off, and Enter moves to the next column.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList = new GARRERIATreeList();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1008, 31);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1008, 490);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 521);
            this.palBottom.Size = new System.Drawing.Size(1008, 40);
            // 
            // treeList
            // 
            this.treeList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.treeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.treeList.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeList.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Margin = new System.Windows.Forms.Padding(4);
            this.treeList.Name = "treeList";
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsNavigation.EnterMovesNextColumn = true;
            this.treeList.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.Size = new System.Drawing.Size(1008, 490);
            this.treeList.TabIndex = 0;
            // 
            // FrmOfm_Document_Public_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Name = "FrmOfm_Document_Public_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
