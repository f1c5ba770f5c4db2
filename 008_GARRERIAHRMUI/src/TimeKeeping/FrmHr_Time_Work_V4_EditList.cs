/*
 * A data edit list form built on FrmDataEditList. Its main constructor sets the relation field
 * names and stores the passed id, builds the designer controls and opens a wait dialog. It then
 * fills the period and day combos from the date range, loads and binds the tree list and grid,
 * configures them and restores the saved layout. Last, it hides the dialog, recalculates and
 * applies column settings; on any failure it hides the dialog and rethrows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Controls;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        private Hr_Time_Work_V4 timeWork;
        /// <summary>
        /// Created in the main constructor and hidden both after loading succeeds and in its catch
        /// block.
        /// </summary>
        private WaitDialogForm waitDialog;
        private bool isDateChecked;
        /// <summary>
        /// The default constructor sets both dayStart and dayEnd to today; the main constructor
        /// leaves them unassigned.
        /// </summary>
        private DateTime dayStart;
        private DateTime dayEnd;
        /// <summary>
        /// In the main constructor this holds the timeWorkTypeId argument, which is also appended
        /// to the form's Name.
        /// </summary>
        private string employeeCode;
        private string focusedNodeId;
        private IContainer components;
        private GARRERIASingleComboCom dayCombo;
        private GARRERIAButton addButton;
        private GARRERIAButton editButton;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIAShadowPanel filterPanel;
        private GARRERIAButton refreshButton;
        private GARRERIAButton exportButton;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuItemAdd;
        private ToolStripMenuItem menuItemEdit;
        private ToolStripMenuItem menuItemDelete;
        private ToolStripMenuItem menuItemRefresh;
        private ToolStripMenuItem menuItemExport;
        private ToolStripMenuItem menuItemPrint;
        private ToolStripSeparator separatorAfterPrint;
        private ToolStripSeparator separatorBeforeExport;
        private ToolStripMenuItem menuItemApprove;
        private GARRERIAButton approveButton;
        private ToolStripMenuItem menuItemSubmit;
        private ToolStripSeparator separatorAfterSubmit;
        private ToolStripMenuItem menuItemCopy;
        private ToolStripMenuItem menuItemPaste;
        private GARRERIAComboCom departmentCombo;
        private GARRERIAButton okButton;
        private GARRERIAButton cancelButton;
        private ToolStripMenuItem menuItemSelectAll;
        private ToolStripMenuItem menuItemClear;
        private GARRERIAButton printButton;
        #region >> contructor <<
        /// <summary>
        /// Sets the fields and builds the controls only: no data is loaded, nothing is bound and no
        /// wait dialog is shown.
        /// </summary>
        public FrmHr_Time_Work_V4_EditList()
            : base()
        {
            this.isDateChecked = IntConstants.ReadInt(286180) != 0;
            this.dayEnd = System.DateTime.Today;
            this.dayStart = System.DateTime.Today;
            this.focusedNodeId = string.Empty;
            this.employeeCode = string.Empty;
            InitializeComponent();

        }
        public FrmHr_Time_Work_V4_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string timeWorkTypeId)
            : base(ftsmain, IntConstants.ReadInt(286188) != 0)
        {
            try
            {
                // The tree list and grid id fields read the same string table entry; these are set
                // before any binding so the base class can use them.
                this.RelTreeListIdField = StringTable.Get(3162);
                this.RelGridIdField = StringTable.Get(3162);
                this.ParentRelGridIdField = StringTable.Get(10391);
                this.employeeCode = timeWorkTypeId;
                InitializeComponent();
                // Appending the id means forms opened for different ids get different names.
                Name = StringConcatenator2.Concatenate(Name, StringTable.Get(6469), timeWorkTypeId);
                
                waitDialog = new WaitDialogForm(StringTable.Get(60086), 
                    base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(707399)), new Size(IntConstants.ReadInt(286192), IntConstants.ReadInt(286196)));
                // Both combos are filled from the passed range before any data is loaded.
                FillPeriodCombo(day_start, day_end);
                FillDayCombo(day_start, day_end);

                // Display flags are set before binding and configuring the tree list and grid.
                this.ShowTreeList = IntConstants.ReadInt(286200) != 0;
                this.ShowTextFooter = IntConstants.ReadInt(286204) != 0;
                LoadData();
                BindTreeList();
                BindGrid();
                SetControls();
                base.ConfigGrid();
                ConfigTreeList();
                base.LoadLayout();
                // A node is focused only when the tree holds more nodes than the configured
                // threshold.
                if (this.treeList.Nodes.Count > IntConstants.ReadInt(286208))
                    this.treeList.SetFocusedNode(this.treeList.Nodes[IntConstants.ReadInt(286212)]);
                this.waitDialog.Hide();
                // The wait dialog is hidden before this call runs.
                RecalculateAll(IntConstants.ReadInt(286216) != 0, "", "");
                ApplyColumnSettings();
            }
            catch (Exception ex)
            {
                // The exception may come before the dialog exists, for example from
                // InitializeComponent or the Name line, so it is checked for null.
                if (waitDialog != null)
                    this.waitDialog.Hide();
                throw ex;
            }
            
        }
        #endregion
    }
}
