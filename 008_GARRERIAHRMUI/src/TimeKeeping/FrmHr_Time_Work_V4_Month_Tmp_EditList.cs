/*
 * A Windows Forms edit list for temporary monthly time-work records, built on the shared
 * FrmDataEditList base and showing a tree list beside a grid. The full constructor first stores
 * the work-type id and date range. It then renames the form and loads configuration, expressions
 * and layout keyed by that name. Next it binds and configures both views, and finally loads data,
 * sets the date range and applies column settings.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Data.OleDb;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// True only when the _IsDev setting converts to the integer 1; the full constructor passes
        /// the base class the opposite test of the same setting.
        /// </summary>
        bool isLoading = Convert.ToInt32(Properties.Settings.Default._IsDev) == 1;
        bool isEditable;
        DateTime dayStart = DateTime.Today;
        /// <summary>
        /// Every date defaults to today, so a form built without arguments covers a one-day range.
        /// </summary>
        DateTime dayEnd = DateTime.Today, periodFrom = DateTime.Today, lastRefreshDate=DateTime.Today;
        /// <summary>
        /// Loads its configuration in the full constructor using the form's final Name.
        /// </summary>
        Hr_Time_Work_V4_Tmp timeWorkData = new Hr_Time_Work_V4_Tmp();
        string filterText = string.Empty;
        string timeWorkTypeId = string.Empty;
        string employeeId = string.Empty;
        string listPrOrg = string.Empty;

        System.ComponentModel.IContainer components;
        GARRERIAButton addButton;
        GARRERIAButton deleteButton;
        GARRERIASingleComboCom periodCombo;
        GARRERIAShadowPanel shadowPanel;
        GARRERIAButton refreshButton;
        ContextMenuStrip gridContextMenu;
        ToolStripMenuItem addMenuItem;
        ToolStripMenuItem editMenuItem;
        ToolStripMenuItem deleteMenuItem;
        ToolStripMenuItem copyMenuItem;
        ToolStripMenuItem pasteMenuItem;
        ToolStripMenuItem exportMenuItem;
        ToolStripSeparator menuSeparatorOne;
        ToolStripSeparator menuSeparatorTwo;
        ToolStripMenuItem printMenuItem;
        ToolStripMenuItem previewMenuItem;
        ToolStripSeparator menuSeparatorThree;
        ToolStripMenuItem selectAllMenuItem;
        ToolStripMenuItem clearSelectionMenuItem;
        ToolStripMenuItem refreshMenuItem;
        GARRERIAComboCom itemCombo;
        GARRERIAButton confirmButton;
        GARRERIAButton cancelButton;
        ToolStripMenuItem monthViewMenuItem;
        ToolStripMenuItem weekViewMenuItem;
        GARRERIADateCom startDateEdit;
        GARRERIADateCom endDateEdit;
        GARRERIALabel statusLabel;
        GARRERIAButton closeButton;
        GARRERIATextCom organizationBox;
        GARRERIANameIDCom employeeCombo;
        GARRERIAButton importButton;
        GARRERIAButton calculateButton;
        ToolStripMenuItem lockMenuItem;
        ToolStripMenuItem unlockMenuItem;
        GARRERIAButton approveButton;
        GARRERIAButton rejectButton;
        GARRERIAButton submitButton;
        ToolStripMenuItem showDetailMenuItem;
        ToolStripMenuItem hideDetailMenuItem;

        public FrmHr_Time_Work_V4_Month_Tmp_EditList()
        {
           
            // Only builds the controls; no configuration, binding or data load happens on this
            // path.
            InitializeComponent();
        }
        public FrmHr_Time_Work_V4_Month_Tmp_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string timeWorkTypeId)
            : base(ftsmain, Convert.ToInt32(Properties.Settings.Default._IsDev) != 1)
        {
            try
            { 
                // Set before InitializeComponent and binding so both views relate rows by IdCode,
                // with ParentId as the parent link.
                this.RelTreeListIdField = "IdCode";
                this.RelGridIdField = "IdCode";
                this.ParentRelGridIdField = "ParentId";
                this.timeWorkTypeId = timeWorkTypeId;
                dayStart = day_start;
                dayEnd = day_end;
                InitializeComponent();
                // Must run before the config, expression and layout loads below, since each is
                // looked up by this.Name; the result depends on timeWorkTypeId, so different type
                // ids are passed different names.
                this.Name = GARRERIA.Base.Services.UtilityCollection.ChangeControlName(this.Name, "_V3_Month_Tmp", timeWorkTypeId);              
                #region *** Load Control ***
                this.ShowTreeList = Convert.ToInt32(Properties.Settings.Default._ShowTreeList) == 1;
                this.ShowTextFooter = Convert.ToInt32(Properties.Settings.Default._ShowTextFooter) == 1;
             
                timeWorkData.LoadDataConfig(this.Name);
                LoadConfigExpression(this.Name);
                BindTreeList();
                BindGrid();
                SetControls();
                ConfigGrid();
                ConfigTreeList();
                LoadLayout();

                // Guards Nodes[0]; with an empty tree nothing is focused.
                if (treeList.Nodes.Count>0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
               
                // Columns are rebuilt before LoadData; the drag flag is true only when the
                // _OpenDrag setting equals 1.
                RecalculateColumns(Convert.ToInt32(Properties.Settings.Default._OpenDrag) == 1, "", "");
                LoadData();
                // Applies the constructor's original arguments after the data is loaded.
                SetDateRange(day_start, day_end);

                ApplyColumnSettings();
                #endregion
            }
            #region *** Exceptions ***

            catch (Exception ex)
            {
                // Any failure during setup propagates to the caller, so the form is never returned
                // half-built.
                throw ex;
            }

            #endregion
        }
    }
}
