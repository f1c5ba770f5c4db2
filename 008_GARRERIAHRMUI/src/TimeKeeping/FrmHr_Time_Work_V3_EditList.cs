/*
 * Shows an editable list of time-work records for one reporting period, with a tree list on the
 * side and combos for the period and the day. The parameterized constructor selects the period,
 * fills the day combo, loads the data, builds the tree and configures grid, tree and layout behind
 * a wait dialog. LoadData builds a Hr_Time_Work_V3 data object on its first run and reloads it
 * with date parameters on later runs. UpdateRecord passes saving to the base form unless the data
 * object is locked. highlightDate and periodEnd feed both the day combo and the SQL date
 * parameters.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.Utils;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
		#region Variables

        /// <summary>
        /// Dates of the period being viewed; LoadData caps them at today and uses them as the
        /// day_start and day_end query parameters.
        /// </summary>
        private DateTime highlightDate, periodEnd;
        /// <summary>
        /// Typed reference to the same object as DataObject; it stays null until LoadData creates
        /// it, and that null is what LoadData checks.
        /// </summary>
        public Hr_Time_Work_V3 mHr_Time_Work;
        private string searchText;
        private string sortOrder;
        private bool isLoaded;
        private int retryCount;
        Stopwatch loadTimer;
        WaitDialogForm waitDialog;
		#endregion

        private IContainer components;
        private GARRERIASingleComboCom dayCombo;
        private GARRERIAButton firstButton;
        private GARRERIAButton secondButton;
        private GARRERIAButton thirdButton;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIAButton fourthButton;
        private GARRERIAButton fifthButton;
        private GARRERIAButton sixthButton;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem firstMenuItem;
        private ToolStripMenuItem secondMenuItem;
        private ToolStripMenuItem thirdMenuItem;
        private ToolStripMenuItem fourthMenuItem;
        private ToolStripMenuItem fifthMenuItem;
        private ToolStripMenuItem sixthMenuItem;
        private ToolStripMenuItem seventhMenuItem;
        private ToolStripSeparator firstMenuSeparator;
        private ToolStripSeparator secondMenuSeparator;
        private ToolStripMenuItem eighthMenuItem;
        private GARRERIAButton seventhButton;
        private ToolStripMenuItem ninthMenuItem;
        private ToolStripMenuItem tenthMenuItem;
        private ToolStripSeparator thirdMenuSeparator;
        private ToolStripMenuItem eleventhMenuItem;
        private ToolStripMenuItem twelfthMenuItem;
        private ToolStripMenuItem thirteenthMenuItem;
        private GARRERIAComboCom categoryCombo;
        private GARRERIALabel periodLabel;
        private GARRERIAButton eighthButton;
        private GARRERIAButton ninthButton;
        private ToolStripMenuItem fourteenthMenuItem;

        /// <summary>
        /// Sets default field values and builds the controls only; no data is loaded and no combos
        /// are filled.
        /// </summary>
        public FrmHr_Time_Work_V3_EditList()
        {
            highlightDate = DateTime.Today;
            periodEnd = DateTime.Today;
            searchText = string.Empty;
            sortOrder = string.Empty;
            isLoaded = IntConstants.Get(278468) != 0;
            loadTimer = new Stopwatch();
            InitializeComponent();
        }
        
		public FrmHr_Time_Work_V3_EditList(GARRERIAMain ftsmain,DateTime day_start,DateTime day_end,string stype):base(ftsmain, IntConstants.Get(278476)!=0)
		{
            try
            {
                // The tree id fields must be set before BindTreeList reads them later in this
                // constructor.
                RelTreeListIdField = "0000";
                RelGridIdField = "0000";
                ParentRelGridIdField = StringTable.Get(10391);

                InitializeComponent();
                waitDialog = new WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText("Loading...", "Loading..."), new Size(200, 60));

                // Order matters: the combos are filled before LoadData, and BindTreeList needs the
                // DataSet that LoadData fills.
                SelectReportPeriod(day_start, day_end);
                BindDayCombo(day_start, day_end);
                this.ShowTreeList = IntConstants.Get(278488)!=0;
                this.ShowTextFooter = IntConstants.Get(278492)!=0;
                LoadData();
                BindTreeList();
                SetControls();
                ConfigGrid();
                ConfigTreeList();
                LoadLayout();
                // Focuses the first root node so the form opens with a row selected; skipped when
                // the tree is empty.
                if (treeList.Nodes.Count > 0) treeList.SetFocusedNode(treeList.Nodes[0]);
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                // Hides the wait dialog before rethrowing so it does not stay on screen after a
                // failed open.
                if (waitDialog != null) waitDialog.Hide();
                throw ex;
            }
        }

        private void SelectReportPeriod(DateTime day_start, DateTime day_end)
        {
            ArrayList al = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            periodCombo.Set(al);
            periodCombo.ComboBox.SelectedIndex = 0;

            // Selects the first period whose DayStart and DayEnd both exactly equal the arguments,
            // time of day included; with no match, index 0 set above stays selected.
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)periodCombo.ComboBox.Properties.Items[i];
                if (rp.DayStart == day_start)
                {
                    if (rp.DayEnd == day_end)
                    {
                        periodCombo.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void BindDayCombo(DateTime day_start, DateTime day_end)
        {
            dayCombo.ComboBox.Properties.Items.Clear();
            ArrayList alDay = new ArrayList();
            // One entry per day from 1 to day_end.Day, so an end of 30 April gives 1 to 30;
            // day_start plays no part.
            for (int i = 1; i <= day_end.Day; i++)
            {
                alDay.Add(i);
            }
            dayCombo.Set(alDay);
            // Index 10 (day 11) is only a first choice; the EditValue set below replaces it.
            dayCombo.ComboBox.SelectedIndex = 10;

            // Runs before LoadData sets the dates, so it uses whatever highlightDate holds at that
            // moment; a future date shows today's day instead of its own.
            periodEnd = this.highlightDate;
            if (this.highlightDate.CompareTo(DateTime.Today) > 0)
            {
                dayCombo.ComboBox.EditValue = DateTime.Today.Day;
            }
            else
            {
                dayCombo.ComboBox.EditValue = this.highlightDate.Day;
            }
        }
		
		#region Load data
		
		
		public override void LoadData()
		{
			try
			{
				if (this.mHr_Time_Work == null)
                {
                    // Starts from the current year's last day, then clamps both dates to today:
                    // with an end of 31 December and today 5 March, both become 5 March.
                    this.highlightDate = GARRERIAMain.DayEndOfCurrentYear;
                    this.periodEnd = GARRERIAMain.DayEndOfCurrentYear;
                    if (this.highlightDate.CompareTo(DateTime.Today) > 0) 
                    { this.highlightDate = DateTime.Today; this.periodEnd = DateTime.Today; }
					this.DataObject = new Hr_Time_Work_V3(this.GARRERIAMain, this.highlightDate, this.periodEnd);
					this.mHr_Time_Work = (Hr_Time_Work_V3)this.DataObject;

				}
				else
				{
					// ParaSQL
					if (mHr_Time_Work.FormName == string.Empty)
					{
						// ParaSQL is built only while FormName is still empty, so later reloads
						// keep the dates from the first reload.
						mHr_Time_Work.FormName = this.Name;
						mHr_Time_Work.ParaSQL = new Hashtable();
                        // Each date is written as dd/MM/yyyy with a midnight time and wrapped on
                        // both sides by the same StringTable entry.
                        mHr_Time_Work.ParaSQL.Add("day_start", StringTable.Get(6511) + highlightDate.ToString("dd/MM/yyyy 00:00:00") + StringTable.Get(6511));
                        mHr_Time_Work.ParaSQL.Add("day_end", StringTable.Get(6511) + periodEnd.ToString("dd/MM/yyyy 00:00:00") + StringTable.Get(6511));
                    }
					this.mHr_Time_Work.LoadData();

                    this.isLoaded = IntConstants.Get(275496) != 0; 
				}
				// Errors from either branch are reported through the data object's error text
				// instead of being thrown.
				if (this.mHr_Time_Work.error != string.Empty)
					GARRERIAMessageBox.ShowErrorMessage(this.mHr_Time_Work.error);
			}
			catch(Exception ex)
			{
				
                // On an exception, the data object's own error text is shown when there is any;
                // otherwise the exception goes to the main form's ExceptionManager.
                this.isLoaded = IntConstants.Get(275500) != 0; 

				if(mHr_Time_Work != null && mHr_Time_Work.error != string.Empty)
					GARRERIAMessageBox.ShowErrorMessage(this.mHr_Time_Work.error);
				else
					this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

        public override void UpdateRecord()
        {
            try
            {
                // A locked period blocks saving before any wait dialog or cursor change, so
                // nothing has to be restored on this path.
                if (this.mHr_Time_Work.Is_lock == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(654295), "Data is in Monthly Lock. Please Contact with MANAGEMENT for UnLock!"));
                    return;
                }
                // A new wait dialog is created for each save, and both the success and failure
                // paths hide it and reset the cursor.
                waitDialog = new WaitDialogForm(StringTable.Get(60086), this.GARRERIAMain.MsgManager.Localize("Loading..."), new Size(200, 60));
                this.Cursor = Cursors.WaitCursor;

                base.UpdateRecord();

                this.Cursor = Cursors.Default;
                waitDialog.Hide();
            }
            catch(Exception ex)
            {
                this.Cursor = Cursors.Default;
                waitDialog.Hide();
                // Any save failure shows the full exception text and then closes the form.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                this.CloseForm();
            }
        }
        #endregion

        #region Functions

        public override void BindTreeList()
        {
            // Builds the tree from one DataSet table, with RelTreeListIdField as each node's id
            // and ParentRelGridIdField as its parent link, then adds three text columns before
            // binding.
            treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(3119)], RelTreeListIdField, ParentRelGridIdField);
            treeList.SetTextColumn(DataObject.GetFieldInfo(RelTreeListIdField), IntConstants.Get(275512) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(ParentRelGridIdField), IntConstants.Get(275516) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("class_name"), IntConstants.Get(275520) != 0);
            treeList.BindData();
        }

        #endregion
    }
}
