/*
 * Form that shows manually entered ration time data for a date range taken from its caller. The
 * main constructor runs a fixed sequence under a wait dialog: it creates the business object,
 * loads the layout, picks the month in the period combo, and loads data for the stored start and
 * end dates. It then builds and configures the grid and tree list and finally adjusts the
 * controls. LoadRationData both creates the business object and later reloads it, and it reads
 * three key rows whose values set the flags, the counter and the caption padding fields.
 * SetControls and the tree-list handler rely on that loaded state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using GARRERIA.Base;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
    {
        /// <summary>
        /// Period bounds that LoadRationData copies into the business object before each reload.
        /// </summary>
        private DateTime StartDate;
        private DateTime EndDate;
        private Hr_Time_Work_Manual_Ration businessObject;
        private string firstText;
        private string comparisonText;
        /// <summary>
        /// Key value read from the focused tree-list node's row, using the column named in
        /// keyColumnName.
        /// </summary>
        private string focusedNodeKey;
        private string keyColumnName;
        private string leafColumnName;
        private string descriptionColumnName;
        private bool showTreeList;
        private bool allowEdit;

        private DateTime reportDate;
        private string windowTitle;
        private string captionText;
        /// <summary>
        /// These flags are set only by LoadRationData, each when its key row exists with STATUS 0;
        /// nothing in this class resets them to false.
        /// </summary>
        private bool hasFirstRecord;
        private bool hasSecondRecord;
        private bool hasThirdRecord;
        /// <summary>
        /// Reset to 0 on each data reload and then raised by one for each of the three key rows
        /// that is found with STATUS 0, so it ends in the range 0 to 3.
        /// </summary>
        private int totalMinutes;
        /// <summary>
        /// These start from constants in the constructor, and LoadRationData may overwrite each one
        /// with a value from a matching data row.
        /// </summary>
        private int captionPaddingLeft;
        private int captionPaddingRight;
        private int captionPaddingExtra;
        WaitDialogForm waitDialog;
        private OpenFileDialog openFileDialog;

        public string mPathFile;
        private string fileExtension;
        public int sheetindex;
        public DataTable tblExcelColumn;
        private string organizationId;

        private System.ComponentModel.IContainer components;
        private GARRERIAGroupBox groupBox;
        private GARRERIAButton btnFirst;
        private GARRERIAButton btnCancel;
        private GARRERIASingleComboCom monthCombo;
        private GARRERIAButton btnRefresh;
        private GARRERIAButton btnExport;
        private GARRERIAButton btnImport;
        protected GARRERIADataGridAdvance grid;
        protected GARRERIATreeList treeList;
        protected DevExpress.XtraEditors.SplitterControl split;
        private GARRERIAButton btnAdd;
        private GARRERIAButton btnEdit;
        private GARRERIANumericCom startDayNumeric;
        private GARRERIANumericCom endDayNumeric;
        private GARRERIAButton btnFilter;
        private GARRERIACheckCom checkFirstOption;
        private GARRERIACheckCom checkSecondOption;
        private GARRERIAComboCom comboEmployee;
        private GARRERIAButton btnPrint;
        private GARRERIAComboCom comboShift;
        private GARRERIAButton btnConfirm;
        #region construct function

        /// <summary>
        /// Parameterless constructor: it only sets default field values and builds the controls. It
        /// loads no data, creates no business object and shows no wait dialog.
        /// </summary>
        public FrmHr_Time_Work_Manual_Ration()
        {
            StartDate = DateTime.Today;
            EndDate = DateTime.Today;
            firstText = string.Empty;
            comparisonText = string.Empty;
            focusedNodeKey = string.Empty;
            keyColumnName = string.Empty;
            leafColumnName = string.Empty;
            descriptionColumnName = string.Empty;

            allowEdit = IntConstants.Get(268456) != 0;

            reportDate = DateTime.Today;
            windowTitle = string.Empty;
            captionText = string.Empty;
            captionPaddingLeft = IntConstants.Get(268460);
            captionPaddingRight = IntConstants.Get(268464);
            captionPaddingExtra = IntConstants.Get(268468);

            mPathFile = string.Empty;
            fileExtension = string.Empty;
            organizationId = string.Empty;
            InitializeComponent();
        }

        public FrmHr_Time_Work_Manual_Ration(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isdlg) : base(ftsmain, isdlg)
        {
            StartDate = DateTime.Today;
            EndDate = DateTime.Today;
            firstText = string.Empty;
            comparisonText = string.Empty;
            focusedNodeKey = string.Empty;
            keyColumnName = string.Empty;
            leafColumnName = string.Empty;
            descriptionColumnName = string.Empty;


            allowEdit = IntConstants.Get(268472) != 0;

            reportDate = DateTime.Today;
            windowTitle = string.Empty;
            captionText = string.Empty;
            captionPaddingLeft = IntConstants.Get(268476);
            captionPaddingRight = IntConstants.Get(268480);
            captionPaddingExtra = IntConstants.Get(268484);

            mPathFile = string.Empty;
            fileExtension = string.Empty;
            organizationId = string.Empty;
            try
            {
                // The wait dialog is created first so the catch block can hide it if any later
                // step throws.
                waitDialog = new WaitDialogForm("Đang tải dữ liệu...", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHRSTD_StudentHistory.Text", "Cập nhật số liệu hàng giờ"), new Size(300, 50));

                StartDate = day_start;
                EndDate = day_end;

                keyColumnName = StringTable.Get(3162);
                leafColumnName = StringTable.Get(3162);
                descriptionColumnName = StringTable.Get(10391);
                // Controls must exist before groupBox, the combos and the grids are used below, so
                // this call comes before any of them.
                InitializeComponent();

                windowTitle = StringTable.Get(700015);
                captionText = StringTable.Get(700561);

                this.ShowInTaskbar = IntConstants.Get(268496) != 0;

                groupBox.BringToFront();
                // On this first call businessObject is still null, so LoadRationData only creates
                // it with today's dates. The next line needs it to exist to read list_excluded.
                LoadRationData();
                windowTitle = StringJoiner.Concat(windowTitle, this.businessObject.list_excluded);

                LoadLayout(ftsmain);

                SelectPeriodByMonth(StartDate, EndDate);
                // Second call: the object now exists, so this one assigns StartDate and EndDate
                // and actually loads the data.
                LoadRationData();
                BuildBandedGrid();
                ConfigGrid();

                grid.ViewAdv.OptionsSelection.MultiSelect = IntConstants.Get(268500) != 0;
                treeList.Visible = IntConstants.Get(268504) != 0;
                showTreeList = IntConstants.Get(268508) != 0;
                allowEdit = IntConstants.Get(268512) != 0;
                BindTreeList();
                ConfigTreeList();

                // The first node gets focus only when there are at least two root nodes. With zero
                // or one node this step is skipped.
                if (treeList.Nodes.Count > 1)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }

                // SetControls binds the employee combo to businessObject.DataSet, so it must run
                // after the data load above.
                SetControls();
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                // If an exception occurs, the dialog is hidden and the exception is passed to the
                // main form's exception manager. The form is still returned, with whatever setup
                // had finished before the failure.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion



        public string PR_ORGANIZATION_ID
        {
            get { return organizationId; }
            set { organizationId = value; }
        }

        /// <summary>
        /// Fills the month combo with report periods and selects the first one whose DayStart month
        /// equals day_start's month. Only the month is compared, not the year. Example: with
        /// periods starting in January, February and March and day_start in March, index 2 is
        /// selected. If nothing matches, index 0 stays selected.
        /// </summary>
        private void SelectPeriodByMonth(DateTime day_start,DateTime day_end)
        {
            var reportPeriods = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);

            monthCombo.Set(reportPeriods);
            monthCombo.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < monthCombo.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod)monthCombo.ComboBox.Properties.Items[i]).DayStart.Month == day_start.Month)
                {
                    monthCombo.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// On the first call this only constructs the business object. On later calls it reloads
        /// data for the stored period and inspects three rows looked up by primary key.
        /// </summary>
        private void LoadRationData()
        {
            if (businessObject == null)
                businessObject = new Hr_Time_Work_Manual_Ration(GARRERIAMain, DateTime.Today, DateTime.Today, "", "");
            else
            {
                businessObject.Day_Start = StartDate;
                businessObject.Day_End = EndDate;
                businessObject.LoadData();
                var data = businessObject.DataSet.Tables[StringTable.Get(313705)];
                DataRow row = null;

                totalMinutes = 0;
                // Rows.Find with a two-value key requires the table to have a two-column primary
                // key, otherwise it throws. A row that is missing leaves the related flag, counter
                // and padding field unchanged.
                row = data.Rows.Find(new object[] { StringTable.Get(24628), StringTable.Get(671425) });

                if (row != null)
                {
                    // A row counts only when its STATUS value is 0. Then its flag is set, the
                    // counter goes up by one, and the padding field takes that row's value.
                    if (ShortCast.CastToInt16(row["STATUS"]) == 0)
                    {
                        hasFirstRecord = true;
                        totalMinutes++;
                        captionPaddingLeft = IntUnboxer.ToInt32(row[StringTable.Get(314453)]);
                    }
                }

                row = data.Rows.Find(new object[] { StringTable.Get(24628), StringTable.Get(688784) });

                if (row != null)
                {
                    if (ShortCast.CastToInt16(row["STATUS"]) == 0)
                    {
                        hasSecondRecord = true;
                        totalMinutes++;
                        captionPaddingExtra = IntUnboxer.ToInt32(row[StringTable.Get(314453)]);
                    }
                }

                row = data.Rows.Find(new object[] { StringTable.Get(24628), StringTable.Get(663643) });

                if (row != null)
                {
                    if (ShortCast.CastToInt16(row["STATUS"]) == 0)
                    {
                        hasThirdRecord = true;
                        totalMinutes++;
                        captionPaddingRight = IntUnboxer.ToInt32(row[StringTable.Get(314453)]);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the employee combo to the loaded DataSet and sets the start and end day numerics
        /// from constants. It disables the month combo, so the period stays the one chosen in the
        /// constructor, and hides the export, print, confirm, edit and import buttons.
        /// </summary>
        public void SetControls()
        {

            comboEmployee.Set(GARRERIAMain, StringTable.Get(80977), businessObject.DataSet, StringTable.Get(81609), StringTable.Get(81626), ComboComType.NameOnly, true);
            monthCombo.Enabled = false;
            startDayNumeric.NumericTextBox.EditValue = (short)IntConstants.Get(266104);
            endDayNumeric.NumericTextBox.EditValue = (short)IntConstants.Get(266108);
            checkSecondOption.CheckBox.Checked = false;
            checkFirstOption.CheckBox.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Manual.cb3193ee90a7525dc4d7c46d8485ee41e", "Nhập tự nhiên (Giữ dữ liệu cũ)");
            checkSecondOption.CheckBox.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Manual.cbcb06465002f8e14091c05d9f3ef130a", "Ghi rõ tên ở cột trái");

            btnExport.Visible = false;

            btnPrint.Visible = false;
            btnConfirm.Visible = false;
            btnEdit.Visible = false;
            btnImport.Visible = false;
            comboShift.Visible = IntConstants.Get(266136) != 0;
        }

        #region Override

        /// <summary>
        /// Passes straight to the base layout loader and adds nothing of its own.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        #endregion

        #region Tree List
        /// <summary>
        /// Stores the key of the newly focused node's data row, which is read as a DataRowView, and
        /// resizes the grid's row indicator to fit the current row count.
        /// </summary>
        public void FocusedNodeChanged(TreeListNode node)
        {
            focusedNodeKey = ((DataRowView)treeList.GetDataRecordByNode(node))[keyColumnName].ToString();
            grid.SetIndicatorWidth(grid.ViewAdv.RowCount);
        }

        #endregion
    }
}
