/*
 * Builds a form for entering manual work time over a report period. The main constructor shows a
 * wait dialog, creates the controls, loads the work-time data for PeriodStart to PeriodEnd and
 * picks the matching month in the period combo. It then sets up the grid, tree list and numeric
 * editors. ReloadWorkManual does nothing useful on its first call: that call only creates
 * workManual, and data is loaded only on later calls. Each load also recomputes totalMinutes and
 * the three shift flags from rows in the loaded data set. When a tree node gains focus, its key
 * value is stored in focusedValue.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.HRMBusiness.TimeKeeping;

using DevExpress.Utils;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual : FrmBaseForm
    {
        #region Khai bao bien
        /// <summary>
        /// Both bounds default to today and are replaced by the constructor's day_start and day_end
        /// before any data is loaded.
        /// </summary>
        private DateTime PeriodStart = DateTime.Today;
        private DateTime PeriodEnd = DateTime.Today;

        /// <summary>
        /// Stays null until the first ReloadWorkManual call, so the parameterless constructor
        /// leaves it null.
        /// </summary>
        private Hr_Time_Work_Manual workManual;

        private string filterCode = string.Empty;
        private string filterName = string.Empty;
        private string focusedValue = string.Empty;
        private string keyField = string.Empty;
        private string detailColumnName = string.Empty;
        private string groupColumnName = string.Empty;

        private bool autoExpand;
        private bool allowEditing = false;

        private string waitCaption = string.Empty;
        private string excludedBandNames = string.Empty;

        /// <summary>
        /// These flags are set to true by ReloadWorkManual when the matching row's checked value
        /// equals 24.
        /// </summary>
        private bool hasFirstShift;
        private bool hasSecondShift;
        private bool hasThirdShift;

        /// <summary>
        /// Set by ReloadWorkManual to a base of 21, plus one for each shift flag it sets, so it
        /// ends between 21 and 24.
        /// </summary>
        private int totalMinutes = 0;

        private WaitDialogForm waitDialog;

        private IContainer components;
        private GARRERIAGroupBox groupBox;
        private GARRERIAButton closeButton;
        private GARRERIAButton saveButton;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIAButton addButton;
        private GARRERIAButton deleteButton;
        private GARRERIAButton refreshButton;
        protected GARRERIADataGridAdvance grid;
        protected GARRERIATreeList treeList;
        protected SplitterControl split;
        private GARRERIAButton printButton;
        private GARRERIAButton exportButton;
        private GARRERIANumericCom hoursBox;
        private GARRERIANumericCom minutesBox;
        private GARRERIANumericCom endDayBox;
        private GARRERIAButton copyButton;
        private GARRERIACheckCom firstCheck;
        private GARRERIACheckCom overwriteCheck;
        #endregion

        #region Khởi tạo
        public FrmHr_Time_Work_Manual()
        {
            // Only creates the controls; no data is loaded and the period fields keep today's
            // date.
            InitializeComponent();
        }

        public FrmHr_Time_Work_Manual(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isdlg)
            : base(ftsmain, isdlg)
        {
            try
            {
                // Created first so the catch block can hide it if any later step throws.
                waitDialog = new WaitDialogForm(StringTable.Get(695002), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(197202)), new Size(320, 50));

                PeriodStart = day_start;
                PeriodEnd = day_end;
                
                // The key field and the detail column share the same name.
                keyField = StringTable.Get(3162);
                detailColumnName = StringTable.Get(3162);

                groupColumnName = StringTable.Get(10391);
                InitializeComponent();

                waitCaption = StringTable.Get(695559);
                excludedBandNames = StringTable.Get(655955);

                // Here and below, a nonzero IntConstants value turns the option on.
                this.ShowInTaskbar = (IntConstants.Get(265952) != 0);
               
                ((Control)groupBox).BringToFront();

                // This first call only creates workManual with today's dates. The call after the
                // period is selected is the one that loads data.
                ReloadWorkManual();

                LoadLayout(ftsmain);
                // Only changes the combo's selection; PeriodStart and PeriodEnd stay as passed in.
                SelectPeriodForMonth(PeriodStart, PeriodEnd);
                ReloadWorkManual();

                LoadManualWorkGrid();
                ConfigGrid();
                grid.ViewAdv.OptionsSelection.MultiSelect = (IntConstants.Get(265956) != 0);

                treeList.Visible = (IntConstants.Get(265960) != 0);
                autoExpand = (IntConstants.Get(265964) != 0);
                allowEditing = (IntConstants.Get(265968) != 0);

                BindTreeList();
                ConfigTreeList();
                
                // This guard keeps Nodes[0] from being read on an empty tree.
                if (treeList.Nodes.Count > 0)
                {
                    int result = treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                periodCombo.Enabled = (IntConstants.Get(265980) != 0);

                // Default editor values: hours 0, minutes 1, end day 23.
                hoursBox.NumericTextBox.EditValue = (Decimal)0;
                minutesBox.NumericTextBox.EditValue = (short)1;
                endDayBox.NumericTextBox.EditValue = (short)23;

                hoursBox.SetDecimalPlace(IntConstants.Get(265992));
                hoursBox.Min = 0;
                // Together with the decimal places set from configuration, this limits hours to
                // the range 0 to 9999.
                hoursBox.Max = 9999;

                overwriteCheck.CheckBox.Checked = (IntConstants.Get(266000) != 0);

                firstCheck.CheckBox.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(697013), StringTable.Get(697088));
                overwriteCheck.CheckBox.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(697215), StringTable.Get(697294));

                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                // The dialog may be null if the exception came from building it. After a failure
                // the form stays open, set up only as far as it got.
                if (waitDialog != null) { waitDialog.Hide(); }
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void SelectPeriodForMonth(DateTime dayStart, DateTime dayEnd)
        {
            ArrayList arrReportPeriod = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            periodCombo.Set(arrReportPeriod);
            // The first period is selected ahead of the search, so the combo still has a selection
            // when no period starts in dayStart's month.
            periodCombo.ComboBox.SelectedIndex = 0;
            //kiểm tra thời gian chấm công có phải bắt đầu trong tháng đang chọn
            int index = 0;
            // Searching from index 0 picks the first period whose start month equals dayStart's
            // month. The year is not compared.
            while (index < periodCombo.ComboBox.Properties.Items.Count)
            {
                if (((ReportPeriod)(periodCombo.ComboBox.Properties.Items[index])).DayStart.Month == dayStart.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = index;
                    break;
                }
                index++;
            }
        }
        private void ReloadWorkManual()
        {
            if (workManual == null)
                workManual = new Hr_Time_Work_Manual(GARRERIAMain, DateTime.Today, DateTime.Today, string.Empty, string.Empty);
            else
            {
                workManual.Day_Start = PeriodStart;
                workManual.Day_End = PeriodEnd;

                workManual.LoadData();
                // Worked example: base 21. If the first and third rows hold 24 and the second
                // holds 20 or is missing, the result is 21 + 2 = 23.
                totalMinutes = 21;
                // Find with two key values needs a two-column primary key on this table, given in
                // this order. When no row matches it returns null, and that shift is skipped.
                DataRow drW1 = workManual.DataSet.Tables[StringTable.Get(313705)].Rows.Find(new object[] { StringTable.Get(24628), StringTable.Get(688761) });
                if (drW1 != null)
                {
                    // IsNull is checked first because Convert.ToDecimal throws on DBNull. Only an
                    // exact value of 24 counts.
                    if (drW1.IsNull(StringTable.Get(313743)) == false && Convert.ToDecimal(drW1[StringTable.Get(313743)]) == 24)
                    {
                        hasFirstShift = true;  totalMinutes++;
                    }
                }
                DataRow drW2 = workManual.DataSet.Tables[StringTable.Get(313705)].Rows.Find(new object[] { StringTable.Get(24628), StringTable.Get(688784) });
                if (drW2 != null)
                {
                    if (drW2.IsNull(StringTable.Get(313743)) == false && Convert.ToDecimal(drW2[StringTable.Get(313743)]) == 24)
                    {
                        hasSecondShift = true; totalMinutes++;
                    }
                }
                DataRow drW3 = workManual.DataSet.Tables[StringTable.Get(313705)].Rows.Find(new object[] { StringTable.Get(24628), StringTable.Get(663643) });
                if (drW3 != null)
                {
                    if (drW3.IsNull(StringTable.Get(313743)) == false && Convert.ToDecimal(drW3[StringTable.Get(313743)]) == 24)
                    {
                        hasThirdShift = true; totalMinutes++;
                    }
                }
            }
        }

        private void ResetState()
        {
        }
        #endregion

        #region Xử lí sự kiện
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        #endregion

        #region event treelist
        public void FocusedNodeChanged(TreeListNode node)
        {
            // The node's record is read as a DataRowView, and the keyField column is stored as
            // text.
            focusedValue = ((DataRowView)treeList.GetDataRecordByNode(node))[keyField].ToString();
            // The indicator column is resized to fit the grid's current row count.
            grid.SetIndicatorWidth(grid.ViewAdv.RowCount);
        }
        #endregion


    }
}
