/*
 * Defines a monthly time-work list form built on FrmDataEditList. The parameterless constructor
 * only sets default field values and builds the designer controls. The other constructor does the
 * real setup in a fixed order. It wires the relation key fields, stores the work type and dates,
 * then builds the controls. It renames the form with the work type, loads config keyed by that
 * name, then binds, configures and restores the tree list and grid. Last, it loads the data and
 * applies the period and column settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        #region FIELDS
        /// <summary>
        /// Both flags are set only by the parameterless constructor, from IntConstants lookups
        /// rather than literals.
        /// </summary>
        private bool IsLoading;
        private bool IsViewOnly;
        private DateTime startDate;
        private DateTime endDate;
        private DateTime PeriodEnd;
        private DateTime PeriodStart;
        /// <summary>
        /// Loads data config under the form's final Name in the full constructor.
        /// </summary>
        private Hr_Time_Work_V4 timeWorkBusiness;
        private string focusedRecordId;
        private string timeWorkTypeId;
        private string employeeId;
        private string lastQuery;
        private IContainer components;
        private GARRERIAButton actionButtonOne;
        private GARRERIAButton actionButtonTwo;
        private GARRERIASingleComboCom PeriodCombo;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIAButton actionButtonThree;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem addMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem printMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripSeparator separatorOne;
        private ToolStripSeparator separatorTwo;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripSeparator separatorThree;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripMenuItem filterMenuItem;
        private GARRERIAComboCom filterCombo;
        private GARRERIAButton searchButton;
        private GARRERIAButton resetButton;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem optionsMenuItem;
        private GARRERIADateCom EndDatePicker;
        private GARRERIADateCom StartDatePicker;
        private GARRERIALabel dateRangeLabel;
        private GARRERIAButton saveButton;
        private GARRERIATextCom filterText;
        private GARRERIANameIDCom employeeCombo;
        private GARRERIAButton prevButton;
        private GARRERIAButton nextButton;
        private ToolStripMenuItem importMenuItem;
        private ToolStripMenuItem printPreviewMenuItem;
        private GARRERIAButton actionButtonFour;
        private GARRERIAButton actionButtonFive;
        private ToolStripMenuItem headerMenuItem;
        private ToolStripMenuItem footerMenuItem;
        private ToolStripMenuItem helpMenuItem;
        #endregion FIELDS
        #region CONSTRUCTOR
        public FrmHr_Time_Work_V4_Month_EditList()
        {
            IsLoading = IntConstants.Get(290664) != 0;

            IsViewOnly = IntConstants.Get(290668) != 0;

            // All four dates start at today, so none of them holds DateTime.MinValue before a
            // period is applied.
            startDate = DateTime.Today;
            endDate = DateTime.Today;
            PeriodEnd = DateTime.Today;
            PeriodStart = DateTime.Today;
            // The text fields start as empty strings rather than null.
            focusedRecordId = string.Empty;
            timeWorkTypeId = string.Empty;
            employeeId = string.Empty;
            lastQuery = string.Empty;

            // Controls are built only after the fields above have their defaults.
            InitializeComponent();
        }
        /// <summary>
        /// Load theo tháng
        /// </summary>
        public FrmHr_Time_Work_V4_Month_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string timeWorkTypeId)
            : base(ftsmain, IntConstants.Get(290680) != 0)
        {
            try
            {
                // The tree list and grid share one key field name from StringTable, while the
                // parent grid uses a different entry.
                this.RelTreeListIdField = StringTable.Get(3162);
                this.RelGridIdField = StringTable.Get(3162);
                this.ParentRelGridIdField = StringTable.Get(10391);
                this.timeWorkTypeId = timeWorkTypeId;

                this.endDate = day_start;
                this.startDate = day_end;
                
                // The Name change below follows InitializeComponent, so designer code that assigns
                // Name cannot overwrite the suffix.
                InitializeComponent();

                // The Name becomes the designer name, a StringTable separator and the work type
                // id. Each work type therefore gets its own config key for the two config loads
                // that follow.
                this.Name = StringConcatenator2.Concatenate(this.Name, StringTable.Get(6469), timeWorkTypeId);

                this.ShowTreeList = IntConstants.Get(290684) != 0;
                this.ShowTextFooter = IntConstants.Get(290688) != 0;

                timeWorkBusiness.LoadDataConfig(this.Name);
                
                LoadConfigExpression(this.Name);

                // Binding runs first, then grid and tree configuration, then the saved layout is
                // restored.
                BindTreeList();
                BindGrid();
                SetControls();
                base.ConfigGrid();
                ConfigTreeList();
                base.LoadLayout();

                // Focuses the node at a fixed index only when the node count exceeds a threshold.
                // With no nodes, the focus step is skipped.
                if (treeList.Nodes.Count > IntConstants.Get(290692))
                    treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(290696)]);

                RecalculateColumns(IntConstants.Get(290700) != 0, "", "");

                // Data is loaded before the report period and column settings are applied, so
                // those two steps run on the loaded rows.
                LoadData();

                ApplyReportPeriod(day_start, day_end);

                ApplyColumnSettings();
            }
            catch (Exception ex)
            {
                // Any setup failure is rethrown to the caller instead of returning a partly
                // configured form.
                throw ex;
            }
        }

        #endregion CONSTRUCTOR
    }
}
