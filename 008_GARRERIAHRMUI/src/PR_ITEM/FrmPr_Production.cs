/*
 * Shows production figures for one reporting period in a DevExpress banded grid, in one of two
 * layouts chosen by the byItem constructor flag. One layout has a band per row of PR_PRODUCTION;
 * the other has a band per calendar day of the period, each holding two number columns from
 * PR_PRODUCTION_BY. The constructor runs setup in a fixed order: pick the period in the combo,
 * load data into the Pr_Production object, fill the organization and item pickers, build bands and
 * columns, apply view options and column styling, then load the saved layout. The hrtime object
 * owns the DataSet that every later method reads. The two period fields decide both which data
 * loads and which day bands exist. Buttons reload, save through hrtime.UpdateData, export to
 * Excel, open the period-lock dialog, and let admins save data and edit grid info.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.Data;
using System.Drawing;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using System.Collections;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.HRM;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Production : FrmBaseForm
    {
        #region Members variables and contructions

        /// <summary>
        /// Start of the selected period. It is set by the constructor and by a change in the period
        /// combo, and its Day is the first day band built in per-day mode.
        /// </summary>
        private DateTime reportOptionTwo;
        /// <summary>
        /// End of the selected period. Its Day is the last day band built in per-day mode, and it
        /// is pushed into hrtime on every reload.
        /// </summary>
        private DateTime reportPeriodDate;
        /// <summary>
        /// Business object holding the DataSet behind the grid and the pickers. LoadData creates it
        /// on its first call and only reconfigures and reloads it after that.
        /// </summary>
        private Pr_Production hrtime;
        private string _ITEM_ID;
        private string _PR_ORGANIZATION_ID;
        private bool _IS_DEF_HIDDEN;
        private string _PROCESS_UNID;
        private string _PROCESS_TYPE;
        private bool _IS_RATE;
        private bool _IS_HOLIDAY_RATE;
        private bool _IS_LOCK;
        /// <summary>
        /// Multiplier for the width of each date band (40 × this value). The default is 26. In
        /// per-item mode it is replaced by the PR_PRODUCTION row count. In per-day mode it is
        /// raised by 2 and 1 when the two rate parameters in GARRERIA_SYSPAR have PARTYPE 4.
        /// </summary>
        private int _DAY_COUNT;
        /// <summary>
        /// Wait dialog shown while the constructor loads. It is hidden at the end of the
        /// constructor or in its catch block.
        /// </summary>
        private WaitDialogForm wait;
        /// <summary>
        /// Chooses the layout. When true, the grid is built from PR_PRODUCTION with one band per
        /// DAY_START row. When false, it is built from PR_PRODUCTION_BY with one band per calendar
        /// day.
        /// </summary>
        private bool _BY_ITEM;
        private IContainer components;
        private GARRERIAGroupBox grpFilter;
        private GARRERIAButton btnClose;
        private GARRERIAButton btnSave;
        private GARRERIASingleComboCom cboReportPeriod;
        private GARRERIAButton btnProcess;
        private GARRERIAButton btnPrint;
        private GARRERIAButton btnSendDocument;
        protected GARRERIADataGridAdvance grid;
        protected SplitterControl split;
        private GARRERIAButton btnGridInfo;
        private GARRERIAButton btnChot;
        private GARRERIANameIDCom nbiPr_Item;
        private GARRERIAComboCom cboPr_Organization;
        private GARRERIAButton btnUpload;
        private GARRERIAButton btnGlobal;
        private GARRERIAButton btnData;

        /// <summary>
        /// Sets only field defaults and designer controls. No data is loaded and hrtime stays null,
        /// so any handler that touches hrtime needs the other constructor.
        /// </summary>
        public FrmPr_Production()
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            _ITEM_ID = string.Empty;
            _PR_ORGANIZATION_ID = string.Empty;
            _IS_DEF_HIDDEN = false;
            _PROCESS_UNID = string.Empty;
            _PROCESS_TYPE = string.Empty;
            _DAY_COUNT = 26;
            InitializeComponent();
        }
        /// <summary>
        /// Main entry point: stores the period, mode and organization, then builds the whole
        /// screen. Any exception during setup is passed to the background exception handler, so the
        /// form can still open with only part of its setup done.
        /// </summary>
        public FrmPr_Production(GARRERIAMain ftsmain
            , DateTime day_start
            , DateTime day_end
            , bool isdlg
            , bool byItem
            , string pr_organization_id)
            : base(ftsmain, isdlg)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            _ITEM_ID = string.Empty;
            _PR_ORGANIZATION_ID = string.Empty;
            _IS_DEF_HIDDEN = false;
            _PROCESS_UNID = string.Empty;
            _PROCESS_TYPE = string.Empty;
            _DAY_COUNT = 26;
            try
            {
                // Created inside the try block, so the catch below checks for null in case this
                // constructor itself threw.
                wait = new WaitDialogForm("Xin chờ giây lát...", GARRERIAMain.ResourceManager.GetLocalizedText("@PROCESSING", "Đang xử lý..."),
                    new Size(GlobalConsts.WAITDIALOGFORM_WIDTH, GlobalConsts.WAITDIALOGFORM_HEIGHT));
                // The period is stored before InitializeComponent and the loads, because
                // LoadReportPeriod, LoadData and BindingData all read these fields.
                reportOptionTwo = day_start;
                reportPeriodDate = day_end;
                _BY_ITEM = byItem;
                _PR_ORGANIZATION_ID = pr_organization_id;
                InitializeComponent();
                // In per-item mode the form Name gets a suffix. Name is the key passed to
                // LoadGridInfo, SaveGridInfo and the grid-info editor, so the two layouts keep
                // separate column settings.
                if (_BY_ITEM)
                {
                    Name = Name + "PR_ITEM_UNID";
                    cboPr_Organization.Visible = GlobalOptions.TM_COMP_GROUP_VISIBLE == 1;
                    nbiPr_Item.Visible = GlobalOptions.PR_ITEM_VISIBLE == 1;
                }

                ShowInTaskbar = GlobalConsts.SHOWINTASKBAR;
                groupBox.BringToFront();
                // The order matters. LoadData must create hrtime before the pickers and
                // BindingData read hrtime.DataSet. ConfigGrid must follow BindingData, because
                // ConfigColumns styles the columns that BindingData creates.
                LoadReportPeriod(reportOptionTwo, reportPeriodDate);
                LoadData();
                LoadData_cboPr_Organization();
                BindingData();
                ConfigGrid();
                LoadLayout(ftsmain);
                // Re-applies the multi-select option after LoadLayout, so the global option
                // decides multi-select whatever the base layout load sets.
                grid.ViewAdv.OptionsSelection.MultiSelect = GlobalOptions.IS_MULTISELECT;
                _IS_DEF_HIDDEN = GlobalOptions.IS_DEF_HIDDEN;
                cboReportPeriod.Enabled = GlobalOptions.TM_CHANGE_GROUP;

                wait.Hide();
            }
            catch (Exception ex)
            {
                if (wait != null)
                {
                    wait.Hide();
                }
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Fills the period combo from the monthly period list and selects the first entry whose
        /// DayStart month equals day_start's month. The year is not compared, so a March period of
        /// any year matches a March day_start, and the earliest in list order wins. If nothing
        /// matches, index 0 stays selected.
        /// </summary>
        void LoadReportPeriod(DateTime day_start, DateTime day_end)
        {
            System.Collections.ArrayList lists = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cboReportPeriod.Set(lists);
            cboReportPeriod.ComboBox.SelectedIndex = 0;
            for (Int32 i = 0; i < cboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)cboReportPeriod.ComboBox.Properties.Items[i];
                if (period.DayStart.Month == day_start.Month)
                {
                    cboReportPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// On the first call this creates hrtime with the period, organization, an empty item id
        /// and the mode, then returns at once. In that case _DAY_COUNT keeps its current value (26
        /// from the constructor). Later calls push the current period, item and organization into
        /// the existing object, reload it, and then recompute _DAY_COUNT.
        /// </summary>
        void LoadData()
        {
            if (hrtime == null)
            {
                hrtime = new Pr_Production(GARRERIAMain, reportOptionTwo, reportPeriodDate, _PR_ORGANIZATION_ID, string.Empty, _BY_ITEM);
                return;
            }
            else
            {
                hrtime._DAY_START = reportOptionTwo;
                hrtime._DAY_END = reportPeriodDate;
                hrtime._ITEM_ID = _ITEM_ID;
                hrtime._PR_ORGANIZATION_ID = _PR_ORGANIZATION_ID;
                hrtime.LoadData();
            }
            if (_BY_ITEM)
            {
                // Rows.Count includes rows marked Deleted. For example, 5 rows give _DAY_COUNT 5,
                // so BindingData makes each date band 40 × 5 = 200 wide.
                _DAY_COUNT = hrtime.DataSet.Tables["PR_PRODUCTION"].Rows.Count;
            }
            else
            {
                // Resets to 26 before adding the rate bonuses, so repeated reloads do not pile
                // them up. For example, if both HR_DAY_WORK and HR_DAY_HOLIDAY have PARTYPE 4, the
                // count is 26 + 2 + 1 = 29, and each day band is 1160 wide.
                _DAY_COUNT = 26;
                DataRow adanedRow = null;
                DataRowCollection rows = hrtime.DataSet.Tables["GARRERIA_SYSPAR"].Rows;
                object[] keys = new object[2];
                keys[0] = "PR_PRODUCTION";
                keys[1] = "HR_DAY_WORK";
                // Rows.Find with two keys works only if GARRERIA_SYSPAR has a two-column primary
                // key in this order; otherwise it throws instead of returning null.
                adanedRow = rows.Find(keys);
                if (adanedRow != null)
                {
                    // Convert.ToInt16 throws InvalidCastException if PARTYPE is DBNull. This
                    // method has no catch, so the exception goes to its caller.
                    if (Convert.ToInt16(adanedRow["PARTYPE"]) == 4)
                    {
                        // _IS_RATE and _IS_HOLIDAY_RATE are only ever set to true here. A later
                        // reload where the parameter no longer has PARTYPE 4 leaves them true.
                        _IS_RATE = true;
                        _DAY_COUNT = _DAY_COUNT + 2;
                    }
                }
                DataRowCollection rows2 = hrtime.DataSet.Tables["GARRERIA_SYSPAR"].Rows;
                object[] keys2 = new object[2];
                keys2[0] = "PR_PRODUCTION";
                keys2[1] = "HR_DAY_HOLIDAY";
                adanedRow = rows2.Find(keys2);
                if (adanedRow != null)
                {
                    if (Convert.ToInt16(adanedRow["PARTYPE"]) == 4)
                    {
                        _IS_HOLIDAY_RATE = true;
                        _DAY_COUNT = _DAY_COUNT + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the organization combo to the PR_ORGANIZATION table and the item picker to
        /// PR_OPERA_ID, both in hrtime.DataSet. It dereferences hrtime, so it must run after
        /// LoadData.
        /// </summary>
        private void LoadData_cboPr_Organization()
        {
            cboPr_Organization.Set(GARRERIAMain, "PR_ORGANIZATION_ID"
                , hrtime.DataSet, "PR_ORGANIZATION"
                , "PR_ORGANIZATION_ID"
                , ComboComType.NameOnly
                , true);
            nbiPr_Item.Set(GARRERIAMain
                , hrtime.DataSet
                , "PR_OPERA_ID"
                , true);
        }

        /// <summary>
        /// Both overrides pass the table name to the shared type lookup, which picks the list and
        /// edit-detail forms the base form opens for dictionary tables.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Overrides
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        private void BandedGridView_CustomDrawBandHeader(object sender, DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventArgs e)
        {

        }

        /// <summary>
        /// Colours only data cells (RowHandle ≥ 0, so group and filter rows are skipped) in columns
        /// whose Name contains "Day_". Values above 1 are Violet; values above 0 and up to 0.5 are
        /// YellowGreen; values of 0 or less are LightSeaGreen; values above 0.5 and up to 1 keep
        /// the default colour. Traces: 1.5 gives Violet, 0.5 gives YellowGreen (1 is not &gt; 1),
        /// 0.75 is unchanged, and 0 gives LightSeaGreen.
        /// </summary>
        private void BandedGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.Name.IndexOf("Day_") >= 0)
                    {
                        // A DBNull cell makes Convert.ToDecimal throw InvalidCastException, which
                        // the catch below sends to ProcessException.
                        decimal val = Convert.ToDecimal(grid.ViewAdv.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        if (val > 1)
                        {
                            e.Appearance.BackColor = Color.Violet;
                        }
                        else
                        {
                            if (!(val * 2 > 1))
                            {
                                if (val > 0)
                                {
                                    e.Appearance.BackColor = Color.YellowGreen;
                                }
                                else e.Appearance.BackColor = Color.LightSeaGreen;
                            }

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        #endregion

        #region Private methods

        /// <summary>
        /// Rebuilds the grid from hrtime.DataSet for the current mode. It creates the fixed number
        /// band first, then the date bands, then the total band, and only then adds columns into
        /// bands it looks up by name. COLUMN_WIDTH from SystemVars must be an integer string, or
        /// Convert.ToInt32 throws FormatException.
        /// </summary>
        void BindingData()
        {
            grid.DataSource = null;
            Int32 gBandWidth = 40;
            Int32 iColWidth = System.Convert.ToInt32(GARRERIAMain.SystemVars["COLUMN_WIDTH"].ToString());

            if (_BY_ITEM)
            {
                // Per-item mode: for each non-deleted PR_PRODUCTION row, the DAY_START text
                // becomes both the band's name and its caption.
                grid.CreateGrid(hrtime.DataSet, hrtime.DataSet.Tables["PR_PRODUCTION"], "PR_PRODUCTION");
                GridBand bandNo = grid.CreateBand("CAPTION_NO", GARRERIAMain.ResourceManager.GetLocalizedText("STT", "STT")
                    , GlobalConsts.GLOBCST_BOOL_YES);
                bandNo.AppearanceHeader.Font = new System.Drawing.Font(GlobalOptions.GRID_FONT, GlobalOptions.GRID_FONT_SIZE + 1, FontStyle.Bold);
                bandNo.AppearanceHeader.Options.UseFont = GlobalConsts.GLOBCST_BOOL_YES;
                bandNo.AppearanceHeader.Options.UseTextOptions = GlobalConsts.GLOBCST_BOOL_YES;
                bandNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                bandNo.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                bandNo.OptionsBand.FixedWidth = GlobalConsts.GLOBCST_BOOL_YES;
                // This band is fixed on the left and holds the CODE and NAME columns, so they stay
                // visible while the date bands scroll.
                bandNo.RowCount = 2;
                bandNo.Fixed = FixedStyle.Left;
                bandNo.Width = 45;
                bandNo.OptionsBand.ShowCaption = GlobalConsts.GLOBCST_BOOL_YES;
                foreach (DataRow row in hrtime.DataSet.Tables["PR_PRODUCTION"].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        GridBand bandDate = grid.CreateBand(row["DAY_START"].ToString(), row["DAY_START"].ToString()
                            , GlobalConsts.GLOBCST_BOOL_YES);

                        bandDate.AppearanceHeader.Font = new System.Drawing.Font(GlobalOptions.GRID_FONT, GlobalOptions.GRID_FONT_SIZE + 1, FontStyle.Bold);
                        bandDate.AppearanceHeader.Options.UseFont = GlobalConsts.GLOBCST_BOOL_YES;
                        bandDate.AppearanceHeader.Options.UseTextOptions = GlobalConsts.GLOBCST_BOOL_YES;
                        bandDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        bandDate.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                        bandDate.AppearanceHeader.ForeColor = Color.Black;
                        // Every date band gets the same width, 40 × _DAY_COUNT.
                        bandDate.Width = gBandWidth * _DAY_COUNT;
                    }
                }
                GridBand bandTotal = grid.CreateBand("TOTAL_DAY"
                    , GARRERIAMain.ResourceManager.GetLocalizedText("TOTAL_DAY", "Tổng"), GlobalConsts.GLOBCST_BOOL_YES);
                bandTotal.AppearanceHeader.Font = new System.Drawing.Font(GlobalOptions.GRID_FONT, GlobalOptions.GRID_FONT_SIZE + 1, FontStyle.Bold);
                bandTotal.AppearanceHeader.Options.UseFont = GlobalConsts.GLOBCST_BOOL_YES;
                bandTotal.AppearanceHeader.Options.UseTextOptions = GlobalConsts.GLOBCST_BOOL_YES;
                bandTotal.AppearanceHeader.ForeColor = Color.Black;
                bandTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                bandTotal.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                bandTotal.Width = 110;
                grid.SetTextColumn(hrtime.GetFieldInfo("CODE")
                    , true, bandNo, 80, HorzAlignment.Center);
                grid.SetTextColumn(hrtime.GetFieldInfo("NAME")
                    , true, bandNo, 200, HorzAlignment.Near);

                // This is a second pass because every band must exist before its column is placed
                // in it. The band is looked up by the trimmed DAY_START text, while it was created
                // untrimmed, so the two match only when DAY_START has no surrounding spaces.
                foreach (DataRow row in hrtime.DataSet.Tables["PR_PRODUCTION"].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        var temp = grid.ViewAdv.Bands[row["DAY_START"].ToString().Trim()];
                        // The field is PERIOD_Day_ plus DAY_START. ConfigColumns later matches the
                        // same pattern to set the caption.
                        grid.SetNumberColumn(hrtime.GetFieldInfo("PERIOD_Day_" + row["DAY_START"].ToString().Trim()), iColWidth
                            , temp, 10, 2);
                    }
                }
                grid.SetNumberColumn(hrtime.GetFieldInfo("TOTAL_DAY")
                    , 100, bandTotal, 10, 2);

                // Data is bound only after all columns exist. The cell-colour handler is attached
                // here, so it takes effect for this grid view.
                grid.BindData();
                grid.ViewAdv.RowCellStyle += new RowCellStyleEventHandler(BandedGridView_RowCellStyle);
            }else
            {
                // Per-day mode: one band per day number from the start day to the end day, all
                // within the start date's year and month.
                grid.CreateGrid(hrtime.DataSet, hrtime.DataSet.Tables["PR_PRODUCTION_BY"], "PR_PRODUCTION_BY");
                GridBand bandNo = grid.CreateBand("CAPTION_NO", GARRERIAMain.ResourceManager.GetLocalizedText("STT", "STT")
                    , GlobalConsts.GLOBCST_BOOL_YES);
                bandNo.AppearanceHeader.Font = new System.Drawing.Font(GlobalOptions.GRID_FONT, GlobalOptions.GRID_FONT_SIZE + 1, FontStyle.Bold);
                bandNo.AppearanceHeader.Options.UseFont = GlobalConsts.GLOBCST_BOOL_YES;
                bandNo.AppearanceHeader.Options.UseTextOptions = GlobalConsts.GLOBCST_BOOL_YES;
                bandNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                bandNo.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                bandNo.OptionsBand.FixedWidth = GlobalConsts.GLOBCST_BOOL_YES;
                bandNo.RowCount = 2;
                bandNo.Fixed = FixedStyle.Left;
                bandNo.Width = 80;
                bandNo.OptionsBand.ShowCaption = GlobalConsts.GLOBCST_BOOL_YES;
                // If the end Day is smaller than the start Day, for example when a period crosses
                // into the next month, the loop runs zero times and no day bands are made.
                int startDay = reportOptionTwo.Day;
                while (startDay <= reportPeriodDate.Day)
                {
                    string _dayWork;
                    // If startDay is past the end of reportOptionTwo's month, this throws
                    // ArgumentOutOfRangeException. For example, a February start with an end Day
                    // of 31 fails at day 29 or 30.
                    DateTime day = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, startDay);
                    // Maps the weekday to a localized name. The caption then looks up "DAY_" plus
                    // that name, falling back to the name itself.
                    if (day.DayOfWeek.Equals(DayOfWeek.Monday))
                    {
                        _dayWork = GARRERIAMain.ResourceManager.GetLocalizedText("Monday", "Monday");
                    }
                    else
                    {
                        if (day.DayOfWeek.Equals(DayOfWeek.Tuesday))
                        {
                            _dayWork = GARRERIAMain.ResourceManager.GetLocalizedText("Tuesday", "Tuesday");
                        }
                        else
                        {
                            if (day.DayOfWeek.Equals(DayOfWeek.Wednesday))
                            {
                                _dayWork = GARRERIAMain.ResourceManager.GetLocalizedText("Wednesday", "Wednesday");
                            }
                            else
                            {
                                if (day.DayOfWeek.Equals(DayOfWeek.Thursday))
                                {
                                    _dayWork = GARRERIAMain.ResourceManager.GetLocalizedText("Thursday", "Thursday");
                                }
                                else
                                {
                                    if (day.DayOfWeek.Equals(DayOfWeek.Friday))
                                    {
                                        _dayWork = GARRERIAMain.ResourceManager.GetLocalizedText("Friday", "Friday");
                                    }
                                    else
                                    {
                                        if (day.DayOfWeek.Equals(DayOfWeek.Saturday))
                                        {
                                            _dayWork = GARRERIAMain.ResourceManager.GetLocalizedText("Saturday", "Saturday");
                                        }
                                        else
                                        {
                                            if (day.DayOfWeek.Equals(DayOfWeek.Sunday))
                                            {
                                                _dayWork = GARRERIAMain.ResourceManager.GetLocalizedText("Sunday", "Sunday");
                                            }
                                            else
                                            {
                                                _dayWork = string.Empty;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The band name uses the day number without padding ("Day_5"), while the
                    // columns below use two digits ("PERIOD_0_05"). The caption is the day number,
                    // a line break, then the weekday text.
                    GridBand bandDate = grid.CreateBand("Day_" + startDay, startDay.ToString()
                        + "\n" + GARRERIAMain.ResourceManager.GetLocalizedText("DAY_" + _dayWork, _dayWork), GlobalConsts.GLOBCST_BOOL_YES);

                    bandDate.AppearanceHeader.Font = new System.Drawing.Font(GlobalOptions.GRID_FONT, GlobalOptions.GRID_FONT_SIZE + 1, FontStyle.Bold);
                    bandDate.AppearanceHeader.Options.UseFont = GlobalConsts.GLOBCST_BOOL_YES;
                    bandDate.AppearanceHeader.Options.UseTextOptions = GlobalConsts.GLOBCST_BOOL_YES;
                    bandDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    bandDate.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                    bandDate.AppearanceHeader.ForeColor = Color.Black;
                    bandDate.Width = gBandWidth * _DAY_COUNT;

                    startDay += 1;
                }
                GridBand bandTotal = grid.CreateBand("TOTAL_DAY"
                    , GARRERIAMain.ResourceManager.GetLocalizedText("TOTAL_DAY", "Tổng"), GlobalConsts.GLOBCST_BOOL_YES);
                bandTotal.AppearanceHeader.Font = new System.Drawing.Font(GlobalOptions.GRID_FONT, GlobalOptions.GRID_FONT_SIZE + 1, FontStyle.Bold);
                bandTotal.AppearanceHeader.Options.UseFont = GlobalConsts.GLOBCST_BOOL_YES;
                bandTotal.AppearanceHeader.Options.UseTextOptions = GlobalConsts.GLOBCST_BOOL_YES;
                bandTotal.AppearanceHeader.ForeColor = Color.Black;
                bandTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                bandTotal.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                bandTotal.Width = 110;
                grid.SetTextColumn(hrtime.GetFieldInfo("CODE")
                    , true, bandNo, 80, HorzAlignment.Center);
                grid.SetTextColumn(hrtime.GetFieldInfo("NAME")
                    , true, bandNo, 200, HorzAlignment.Near);
                // For each day, the two columns PERIOD_0_dd and PERIOD_1_dd go into band Day_d.
                // For example, day 5 places PERIOD_0_05 and PERIOD_1_05 in band Day_5.
                int dayStart = reportOptionTwo.Day;
                while (dayStart <= reportPeriodDate.Day)
                {
                    string dayWork = dayStart.ToString("00");
                    GridBand gridB = grid.ViewAdv.Bands["Day_" + dayStart.ToString()];
                    grid.SetNumberColumn(hrtime.GetFieldInfo("PERIOD_0_" + dayWork)
                        , iColWidth, gridB, 10, 2);
                    grid.SetNumberColumn(hrtime.GetFieldInfo("PERIOD_1_" + dayWork)
                        , iColWidth, gridB, 10, 2);
                    dayStart += 1;
                }
                // The total band holds TOTAL_DAY, TOTAL_SL and TOTAL_AMOUNT in this mode, but only
                // TOTAL_DAY in per-item mode.
                grid.SetNumberColumn(hrtime.GetFieldInfo("TOTAL_DAY")
                    , 100, bandTotal, 10, 2);

                grid.SetNumberColumn(hrtime.GetFieldInfo("TOTAL_SL")
                    , 120, bandTotal, 10, 2);

                grid.SetNumberColumn(hrtime.GetFieldInfo("TOTAL_AMOUNT")
                    , 120, bandTotal, 10, 2);

                grid.BindData();
                grid.ViewAdv.RowCellStyle += new RowCellStyleEventHandler(BandedGridView_RowCellStyle);
            }
        }
        /// <summary>
        /// Runs once per grid column after BindingData. CODE and NAME get fixed captions, widths
        /// and positions. UNID matches the exclusion list but neither named branch, so it gets only
        /// the shared header styling at the end.
        /// </summary>
        private void ConfigColumns()
        {
            foreach (BandedGridColumn gridColumn in grid.ViewAdv.Columns)
            {
                gridColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                // CODE, NAME and UNID get fixed settings; every other column is styled by mode: a
                // fixed 120 width in per-item mode, or the GARRERIA_SYSPAR row for that column name
                // in per-day mode.
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gridColumn.Name, "UNID,CODE,NAME"))
                {
                    if (_BY_ITEM)
                    {
                        // In per-item mode, the caption is replaced by the trimmed DAY_START of
                        // the row whose PERIOD_Day_ name matches this column. Each pass also sets
                        // a Sum summary using the column editor's display format string.
                        foreach (DataRow row in hrtime.DataSet.Tables["PR_PRODUCTION"].Rows)
                        {
                            if (gridColumn.Name == "PERIOD_Day_" + row["DAY_START"].ToString().Trim())
                            {
                                gridColumn.Caption = row["DAY_START"].ToString().Trim();
                            }
                            gridColumn.SummaryItem.SetSummary(SummaryItemType.Sum, "SỐ: " + gridColumn.ColumnEdit.DisplayFormat.FormatString + " LIỆU");
                            grid.ViewAdv.GroupSummary.Add(SummaryItemType.Sum, gridColumn.FieldName, gridColumn, "SỐ: " + gridColumn.ColumnEdit.DisplayFormat.FormatString + " LIỆU");
                        }
                        gridColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Bottom;
                        gridColumn.Width = 120;
                    }
                    else
                    {
                        DataRow gridInfo = null;
                        DataRowCollection rows = hrtime.DataSet.Tables["GARRERIA_SYSPAR"].Rows;
                        object[] keys = new object[2];
                        keys[0] = "PR_PRODUCTION";
                        keys[1] = gridColumn.Name;
                        gridInfo = rows.Find(keys);
                        // In per-day mode, a column is restyled only when GARRERIA_SYSPAR has a
                        // row for (PR_PRODUCTION, column name) with PARTYPE 1. Columns without
                        // such a row keep the width and settings from SetNumberColumn.
                        if ((gridInfo != null)
                            && (Convert.ToInt16(gridInfo["PARTYPE"]) == 1))
                        {
                            gridColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText("Day_" + gridColumn.Name, gridColumn.Name);
                            gridColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Bottom;
                            // Width comes from LIST_FORMAT, and ReadOnly is set when MANUA_INPUT
                            // equals 1. Both fields must convert to numbers, or an exception is
                            // thrown.
                            gridColumn.Width = Convert.ToInt32(gridInfo["LIST_FORMAT"]);
                            gridColumn.OptionsColumn.ReadOnly = (Convert.ToInt16(gridInfo["MANUA_INPUT"]) == 1);
                        }
                    }
                }
                else if (gridColumn.Name == "CODE")
                {
                    gridColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText("CAPTION_CODE", "Mã");
                    gridColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Bottom;
                    gridColumn.OptionsColumn.ReadOnly = false;
                    gridColumn.Width = 80;
                    // A VisibleIndex of 1 for CODE and 2 for NAME keeps the code before the name
                    // in the fixed band.
                    gridColumn.VisibleIndex = 1;
                }
                else if (gridColumn.Name == "NAME")
                {
                    gridColumn.Caption = GARRERIAMain.ResourceManager.GetLocalizedText("CAPTION_NAME", "Tên");
                    gridColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Bottom;
                    gridColumn.OptionsColumn.ReadOnly = false;
                    gridColumn.Width = 250;
                    gridColumn.VisibleIndex = 2;
                    
                }

                // Header font, centring and word wrap apply to every column, whichever branch ran
                // above.
                gridColumn.AppearanceHeader.Font = new System.Drawing.Font(GlobalOptions.GRID_FONT, GlobalOptions.GRID_FONT_SIZE + 1, FontStyle.Bold);
                gridColumn.AppearanceHeader.Options.UseFont = GlobalConsts.GLOBCST_BOOL_YES;
                gridColumn.AppearanceHeader.Options.UseTextOptions = GlobalConsts.GLOBCST_BOOL_YES;
                gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                gridColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                grid.ViewAdv.CustomDrawBandHeader += new BandHeaderCustomDrawEventHandler(BandedGridView_CustomDrawBandHeader);
            }
        }
        /// <summary>
        /// Sets view options, row focus and indicator width, then calls ConfigColumns.
        /// ShowFilterPanelMode is assigned three times, and the last value, Default, is the one in
        /// effect. When there are no rows, column filters are cleared; otherwise the first row gets
        /// focus.
        /// </summary>
        protected void ConfigGrid()
        {
            GridView grView = grid.ViewAdv;
            grView.OptionsView.ShowGroupPanel = GlobalConsts.GLOBCST_DEVEXPRESSS_FALSE;
            grView.OptionsView.ShowFooter = GlobalConsts.GLOBCST_DEVEXPRESSS_FALSE;
            grView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            grView.OptionsSelection.MultiSelect = GlobalOptions.IS_MULTISELECT;
            grView.OptionsView.EnableAppearanceEvenRow = GlobalConsts.GLOBCST_DEVEXPRESSS_TRUE;
            grView.OptionsView.EnableAppearanceOddRow = GlobalConsts.GLOBCST_DEVEXPRESSS_TRUE;
            grView.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            grView.OptionsView.ShowAutoFilterRow = GlobalConsts.GLOBCST_DEVEXPRESSS_TRUE;
            grView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Default;
            grView.OptionsView.AllowHtmlDrawHeaders = GlobalOptions.IS_HTML_HEADERS;
            if (grView.RowCount == 0)
            {
                grView.ClearColumnsFilter();
            }
            grView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            if (grView.RowCount > 0)
            {
                grView.FocusedRowHandle = 0;
            }
            // The row-indicator width is sized from the current row count.
            grid.SetIndicatorWidth(grView.RowCount);
            grid.Focus();
            ConfigColumns();

        }

        /// <summary>
        /// Only updates the two period fields. Nothing is reloaded and the bands are not rebuilt;
        /// the new period reaches hrtime when btnUpload calls LoadData.
        /// </summary>
        private void cboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod period = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                reportOptionTwo = period.DayStart; reportPeriodDate = period.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Save, Delete, ..
        /// <summary>
        /// Saves the base layout first, then this form's per-column settings.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            SaveLayoutFrm();
        }
        /// <summary>
        /// Runs only when the database working mode is 2 and the user is an admin. For each column
        /// it loads the stored settings under this form's Name and the table key "PR_PRODUCTION",
        /// which is used in both modes. It writes back only when a compared setting differs.
        /// </summary>
        private void SaveLayoutFrm()
        {
            if ((int)GARRERIAMain.DbMain.WorkingMode == 2)
            {
                if (Functions.IsAdmin(GARRERIAMain))
                {
                    System.Collections.IEnumerator ie = grid.ViewAdv.Columns.GetEnumerator();
                    while (ie.MoveNext())
                    {
                        GridColumn gridColumn = ((GridColumn)ie.Current);
                        IRequire item = gridColumn as IRequire;
                        bool required = false;
                        int itemSummary = 0;
                        if(item != null)
                        {
                            // Columns that implement IRequire give their Require flag both as a
                            // bool and as 1/0. Other columns count as not required.
                            itemSummary = item.Require ? 1 : 0;
                            required = item.Require;
                        }
                       
                        string sumType = string.Empty;
                        string sumFormat = string.Empty;
                        // A summary type string is produced only for Sum summaries. sumFormat is
                        // always saved empty.
                        bool isSum = (gridColumn.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum);

                        bool isFixed = (gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left);

                        if (isSum)
                        {
                            sumType = GARRERIAMain.GridManager.SummaryTypeString(gridColumn.SummaryItem.SummaryType);
                        }

                        GARRERIAGridColumnInfo gridInfo = GARRERIAMain.GridManager.LoadGridInfo(Name, "PR_PRODUCTION", gridColumn.FieldName);

                        // Skipping unchanged columns avoids a write per column on every close. The
                        // stored Enabled flag is compared with both AllowEdit and AllowFilter.
                        if ((gridInfo.VisibleIndex != gridColumn.VisibleIndex) || (gridInfo.Enabled != gridColumn.OptionsColumn.AllowEdit)
                            || (gridInfo.Visible != gridColumn.Visible) || (gridInfo.Width != gridColumn.Width)
                            || (gridInfo.Enabled != gridColumn.OptionsFilter.AllowFilter)
                            || (gridInfo.Require != required)
                            || gridInfo.FixColumn != isFixed
                            || (gridInfo.IsSum != isSum)
                            || (gridInfo.SumType != sumType))
                        {
                            GARRERIAMain.GridManager.SaveGridInfo(
                                Name
                                , "PR_PRODUCTION"
                                , gridColumn.FieldName
                                , gridColumn.OptionsColumn.AllowEdit
                                , gridColumn.Visible
                                , gridColumn.Width
                                , gridColumn.VisibleIndex
                                , itemSummary
                                , gridColumn.OptionsFilter.AllowFilter
                                , isFixed
                                , isSum
                                , sumType
                                , sumFormat
                                );
                        }
                    }
                }
            }
        }
        #endregion

        #region Button Events

        /// <summary>
        /// Commits hrtime's changes while a wait dialog is shown. On success it returns true. Any
        /// exception is swallowed after the dialog is hidden and disposed, and the method returns
        /// false.
        /// </summary>
        private bool SaveData()
        {
            WaitDialogForm wait = new WaitDialogForm("Xin chờ giây lát...", GARRERIAMain.ResourceManager.GetLocalizedText("@PROCESSING", "Đang xử lý..."),
               new Size(GlobalConsts.WAITDIALOGFORM_WIDTH, GlobalConsts.WAITDIALOGFORM_HEIGHT));
            try
            {
                hrtime.UpdateData();
                wait.Hide();
                wait.Dispose();
                return true;
            }
            catch (Exception)
            {
                wait.Hide();
                wait.Dispose();
                return false;
            }
        }

        private void ProcessData()
        {
            WaitDialogForm wait = new WaitDialogForm("Xin chờ giây lát...", GARRERIAMain.MsgManager.Localize("@PROCESSING"),
               new Size(GlobalConsts.WAITDIALOGFORM_WIDTH, GlobalConsts.WAITDIALOGFORM_HEIGHT));
            try
            {
                if (this.hrtime != null)
                {
                    wait.Hide();
                    wait.Dispose();
                }
            }
            catch
            {
                wait.Hide();
                wait.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("@MSG_UNDEFINED_PARAMETER"));
            }
        }

        private void ProcessLookup()
        {
        }

        private bool ValidateData()
        {
            return true;
        }

        /// <summary>
        /// Dispatches on the sender's Name. In the designer, btnClose, btnProcess and btnSave use
        /// this handler, while btnUpload has its own, so renaming any of these controls breaks its
        /// branch.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;
            if (name == "btnUpload")
            {
                ProcessData();
            }
            else if (name == "btnClose")
            {
                Close();
            }
            else if (name == "btnSave")
            {
                // After validation passes, SaveData runs and the success message is then shown
                // whatever SaveData returned.
                if (ValidateData())
                {
                    SaveData();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("@MSG_SAVE_SUCCESS"));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("@MSG_DATA_INVALID"));
                }
            }
            else if (name == "btnLookup")
            {
                ProcessLookup();
            }
            else if (name == "btnProcess")
            {
                ProcessData();
            }
        }

        /// <summary>
        /// Checks the lock permission first, then opens the lock dialog modally for the current
        /// period with type HR_TIME_WORK. Any exception, from the check or the dialog, shows the
        /// message keyed 285166 and is logged in the background.
        /// </summary>
        private void btnChot_Click(object sender, EventArgs e)
        {
            try
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_FRMPR_PRODUCTION_CMDLOCK, DataAction.ExecuteAction, "");
                FrmPr_Sa_Lock frm = new FrmPr_Sa_Lock(GARRERIAMain, reportOptionTwo, reportPeriodDate, Pr_Sa_Lock_Type.HR_TIME_WORK);
                DialogResult res = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("285166", "285166"));
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        #endregion

        #region Form events

        /// <summary>
        /// Exports the grid as currently shown, with its bands and columns, to an Excel file.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            grid.ExportToXLS();
        }

        private void btnData_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the existing hrtime with the current period and organization, which also
        /// recomputes _DAY_COUNT, then rebinds. The bands and columns stay as BindingData built
        /// them.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            LoadData();
            grid.BindData();
        }

        /// <summary>
        /// Opens the calculation list for PR_PRODUCTION_BY without waiting (Show, not ShowDialog),
        /// so this form stays usable while it is open.
        /// </summary>
        private void btnGlobal_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSys_Tran_Calculation_EditList frm = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, "PR_PRODUCTION_BY", GlobalOptions.SHOWDIALOG);
                frm.Show();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnSendDocument_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Admin only and after a Yes answer: saves data, closes this form, and then opens the
        /// grid-info editor modally for this form's Name. The editor title carries the Name suffix
        /// while it is open and is restored afterwards.
        /// </summary>
        private void btnGridInfo_Click(object sender, EventArgs e)
        {
            if (Functions.IsAdmin(GARRERIAMain))
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CONFIG_GRIDINFO", "Lưu dữ liệu và cấu hình lưới?")) == DialogResult.Yes)
                {
                    hrtime.UpdateData();
                    Close();
                    FrmSys_Gridinfo_EditList frm = new FrmSys_Gridinfo_EditList(GARRERIAMain, Name);
                    string originalTitle = frm.Text;
                    frm.Text = originalTitle + " - " + Name;
                    frm.ShowDialog();
                    frm.Text = originalTitle;
                }
            }
        }

        /// <summary>
        /// Runs the picker's lookup. If the value changed, EndCurrentEdit commits the pending edit
        /// on hrtime's table binding so the DataSet holds the new id. Both catch blocks pass the
        /// exception to the same handler.
        /// </summary>
        private void nbiPr_Item_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[hrtime.DataSet, hrtime.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// When focus leaves the picker, it resolves the typed code via ProcessMa and commits the
        /// binding edit only if the value changed.
        /// </summary>
        private void nbiPr_Item_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[hrtime.DataSet, hrtime.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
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
        /// Designer setup. groupBox comes from the base form and holds the grid with a splitter;
        /// grpFilter is docked at the top, 40 high, with the period, organization and item pickers
        /// and the buttons. The two SetChildIndex calls put groupBox at index 0, so it is docked
        /// last and fills the space below grpFilter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Production));
            this.grpFilter = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnGlobal = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnUpload = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboPr_Organization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.nbiPr_Item = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnChot = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnGridInfo = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSendDocument = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnProcess = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGridAdvance();
            this.split = new DevExpress.XtraEditors.SplitterControl();
            this.btnData = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.grid);
            this.groupBox.Controls.Add(this.split);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 40);
            this.groupBox.LookAndFeel.SkinName = "Office 2019 Colorful";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(1370, 560);
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.btnData);
            this.grpFilter.Controls.Add(this.btnGlobal);
            this.grpFilter.Controls.Add(this.btnUpload);
            this.grpFilter.Controls.Add(this.cboPr_Organization);
            this.grpFilter.Controls.Add(this.nbiPr_Item);
            this.grpFilter.Controls.Add(this.btnChot);
            this.grpFilter.Controls.Add(this.btnGridInfo);
            this.grpFilter.Controls.Add(this.btnSendDocument);
            this.grpFilter.Controls.Add(this.btnPrint);
            this.grpFilter.Controls.Add(this.btnClose);
            this.grpFilter.Controls.Add(this.btnProcess);
            this.grpFilter.Controls.Add(this.btnSave);
            this.grpFilter.Controls.Add(this.cboReportPeriod);
            this.grpFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFilter.Location = new System.Drawing.Point(0, 0);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(1370, 40);
            this.grpFilter.TabIndex = 0;
            // 
            // btnGlobal
            // 
            this.btnGlobal.HelpText = "";
            this.btnGlobal.Image = ((System.Drawing.Image)(resources.GetObject("btnGlobal.Image")));
            this.btnGlobal.Location = new System.Drawing.Point(1260, 7);
            this.btnGlobal.Name = "btnGlobal";
            this.btnGlobal.Size = new System.Drawing.Size(30, 25);
            this.btnGlobal.TabIndex = 11;
            this.btnGlobal.Click += new System.EventHandler(this.btnGlobal_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.HelpText = "";
            this.btnUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnUpload.Image")));
            this.btnUpload.Location = new System.Drawing.Point(700, 7);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(70, 25);
            this.btnUpload.TabIndex = 3;
            this.btnUpload.Text = "Xem";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // cboPr_Organization
            // 
            this.cboPr_Organization.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Organization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Organization.HelpText = "";
            this.cboPr_Organization.IsChanged = false;
            this.cboPr_Organization.LabelLength = 60;
            this.cboPr_Organization.LabelText = "Tổ chức";
            this.cboPr_Organization.Location = new System.Drawing.Point(210, 9);
            this.cboPr_Organization.Name = "cboPr_Organization";
            this.cboPr_Organization.Size = new System.Drawing.Size(220, 21);
            this.cboPr_Organization.TabIndex = 1;
            this.cboPr_Organization.Text = "Tổ chức";
            // 
            // nbiPr_Item
            // 
            this.nbiPr_Item.BackColor = System.Drawing.Color.Transparent;
            this.nbiPr_Item.DisplayName = "";
            this.nbiPr_Item.HelpText = "";
            this.nbiPr_Item.IsChanged = false;
            this.nbiPr_Item.LabelLength = 60;
            this.nbiPr_Item.LabelText = "Sản phẩm";
            this.nbiPr_Item.Location = new System.Drawing.Point(435, 9);
            this.nbiPr_Item.Name = "nbiPr_Item";
            this.nbiPr_Item.Size = new System.Drawing.Size(260, 21);
            this.nbiPr_Item.TabIndex = 2;
            this.nbiPr_Item.Text = "Sản phẩm";
            this.nbiPr_Item.TextIDLength = 80;
            this.nbiPr_Item.TextNameLength = 120;
            this.nbiPr_Item.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.nbiPr_Item_Lookup);
            this.nbiPr_Item.Leave += new System.EventHandler(this.nbiPr_Item_Leave);
            // 
            // btnChot
            // 
            this.btnChot.HelpText = "";
            this.btnChot.Image = ((System.Drawing.Image)(resources.GetObject("btnChot.Image")));
            this.btnChot.Location = new System.Drawing.Point(925, 7);
            this.btnChot.Name = "btnChot";
            this.btnChot.Size = new System.Drawing.Size(70, 25);
            this.btnChot.TabIndex = 6;
            this.btnChot.Text = "Chốt";
            this.btnChot.ToolTip = "Khóa số liệu kỳ";
            this.btnChot.Click += new System.EventHandler(this.btnChot_Click);
            // 
            // btnGridInfo
            // 
            this.btnGridInfo.HelpText = "";
            this.btnGridInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnGridInfo.Image")));
            this.btnGridInfo.Location = new System.Drawing.Point(1225, 7);
            this.btnGridInfo.Name = "btnGridInfo";
            this.btnGridInfo.Size = new System.Drawing.Size(30, 25);
            this.btnGridInfo.TabIndex = 10;
            this.btnGridInfo.Click += new System.EventHandler(this.btnGridInfo_Click);
            // 
            // btnSendDocument
            // 
            this.btnSendDocument.HelpText = "";
            this.btnSendDocument.Image = ((System.Drawing.Image)(resources.GetObject("btnSendDocument.Image")));
            this.btnSendDocument.Location = new System.Drawing.Point(1000, 7);
            this.btnSendDocument.Name = "btnSendDocument";
            this.btnSendDocument.Size = new System.Drawing.Size(70, 25);
            this.btnSendDocument.TabIndex = 7;
            this.btnSendDocument.Text = "Chi tiết";
            this.btnSendDocument.Click += new System.EventHandler(this.btnSendDocument_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1075, 7);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(70, 25);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "Xuất Excel";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(1295, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.HelpText = "";
            this.btnProcess.Image = ((System.Drawing.Image)(resources.GetObject("btnProcess.Image")));
            this.btnProcess.Location = new System.Drawing.Point(775, 7);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(70, 25);
            this.btnProcess.TabIndex = 4;
            this.btnProcess.Text = "Tính";
            this.btnProcess.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(850, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Lưu";
            this.btnSave.Click += new System.EventHandler(this.Button_Click);
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelLength = 70;
            this.cboReportPeriod.LabelText = "Kỳ báo cáo";
            this.cboReportPeriod.Location = new System.Drawing.Point(5, 9);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(200, 21);
            this.cboReportPeriod.TabIndex = 0;
            this.cboReportPeriod.Text = "Kỳ báo cáo";
            this.cboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(6, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(1364, 560);
            this.grid.TabIndex = 0;
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(0, 0);
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(6, 560);
            this.split.TabIndex = 1;
            this.split.TabStop = false;
            // 
            // btnData
            // 
            this.btnData.HelpText = "";
            this.btnData.Image = ((System.Drawing.Image)(resources.GetObject("btnData.Image")));
            this.btnData.Location = new System.Drawing.Point(1150, 7);
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(70, 25);
            this.btnData.TabIndex = 9;
            this.btnData.Text = "Xuất Excel";
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            // 
            // FrmPr_Production
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1370, 600);
            this.Controls.Add(this.grpFilter);
            this.Name = "FrmPr_Production";
            this.Text = "Sản lượng sản xuất";
            this.Controls.SetChildIndex(this.grpFilter, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
