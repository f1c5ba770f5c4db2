/*
 * Shows a training course record for editing: each full constructor fixes a transaction id, builds
 * a Hr_Training_Course_Manager from it, then binds the header controls and the detail grid to that
 * manager's data before layout and focus are applied. The selecting constructor asks for a
 * transaction through FrmSelectTransaction and aborts construction if none is chosen. The other
 * constructors take the id directly. After setup, system variables can move the form to a new
 * record or to the next record, while the Guid constructor loads one record by key and sets a mode
 * instead. PrintRecord calls UpdateRecord and then opens a report for the course code shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Training;
using Resources;

namespace GARRERIA.HRMUI.Training
{
    public partial class FrmHr_Training_Course : FrmBase2
    {
        #region "Defination"
        /// <summary>
        /// Set only in LoadData from the cast of ObjectManager, and read by BindGrid,
        /// BindHeaderControls-era setup and the key-loading constructor, so it is null until
        /// LoadData has run; LoadData replaces it each time it is called.
        /// </summary>
        public Hr_Training_Course_Manager hr_training_course_manager;
        private bool isDesignLoaded;
        private IContainer components;
        private GARRERIATextCom codeText;
        private GARRERIADateCom startDate;
        private GARRERIATextCom nameText;
        private GARRERIADateCom endDate;
        private GARRERIADateCom planDate;
        private GARRERIADateCom approveDate;
        private GARRERIADateCom closeDate;
        private GARRERIANumericCom hoursNumeric;
        private GARRERIANumericCom costNumeric;
        private GARRERIANameIDCom primaryNameId;
        private GARRERIAComboCom statusCombo;
        private GARRERIAGroupBox mainGroup;
        private GARRERIADateCom periodFromDate;
        private GARRERIADateCom periodToDate;
        private GARRERIAGroupBox detailGroup;
        private GARRERIAGroupBox costGroup;
        private GARRERIAGroupBox evaluationGroup;
        private GARRERIATextCom remarkText;
        private GARRERIAMemoCom descriptionMemo;
        private GARRERIATextCom venueText;
        private GARRERIANumericCom capacityNumeric;
        private GARRERIAGroupBox scheduleGroup;
        private GARRERIANumericCom minScoreNumeric;
        private GARRERIANumericCom maxScoreNumeric;
        private GARRERIANumericCom passScoreNumeric;
        private GARRERIAGroupBox resultGroup;
        private GARRERIANumericCom attendanceNumeric;
        private GARRERIANumericCom absenceNumeric;
        private GARRERIANumericCom lateNumeric;
        private GARRERIANumericCom earlyLeaveNumeric;
        private GARRERIAComboCom typeCombo;
        private GARRERIAComboCom levelCombo;
        private GARRERIAComboCom categoryCombo;
        private GARRERIAComboCom deliveryCombo;
        private GARRERIAComboCom resultCombo;
        private GARRERIANumericCom durationNumeric;
        private GARRERIACheckListCom checkListCom;
        private GARRERIATextCom noteText;
        private GARRERIANumericCom ratingNumeric;
        private GARRERIAComboCom ownerCombo;
        private GARRERIANameIDCom secondaryNameId;
        /// <summary>
        /// Evaluated as a field initializer before any constructor body runs, so it is ready when
        /// the selecting constructor passes it to FrmSelectTransaction.
        /// </summary>
        private readonly string transactionCode = StringTable.Get(47932);
        #endregion

        #region "Fucntion"
        /// <summary>
        /// Runs InitializeComponent alone: no TranId is set and LoadData never runs, so
        /// hr_training_course_manager stays null and any member that reads it would fail on this
        /// instance.
        /// </summary>
        public FrmHr_Training_Course()
        {
            InitializeComponent();
        }
        public FrmHr_Training_Course(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            // If the selection form already reports OK on construction, its TranId is taken
            // without showing the dialog.
            FrmSelectTransaction selectForm = new FrmSelectTransaction(GARRERIAMain, transactionCode);
            if (selectForm.OK)
            {
                TranId = selectForm.TranId;
            }
            else
            {
                // The dialog is shown modally only when no selection was ready. If the user still
                // leaves it without OK, the GARRERIAException with an empty message stops
                // construction, so no form exists without a TranId.
                selectForm.ShowDialog();
                if (selectForm.OK)
                {
                    TranId = selectForm.TranId;
                }
                else
                    throw new GARRERIAException(string.Empty);
            }
            // Reached only on the two success paths, because the failure path has already thrown.
            selectForm.Close();
            // The form name carries the TranId, so forms opened for different transactions get
            // different names.
            Name = StringConcatenator2.Concatenate(Name, StringTable.Get(6469), TranId);
            // LoadData must come first because it creates the manager that BindHeaderControls and
            // BindGrid read, and it needs TranId to have been set just above.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = codeText;
            // The code editor is enabled only when the configured integer is nonzero. Each
            // constructor reads its own constant for this.
            codeText.Enabled = IntConstants.ReadInt(21532) != 0;

            // NewRecord takes precedence. NextRecord runs only when the first flag is false and
            // the second is true, and if both are false the form stays on whatever LoadData
            // produced.
            if (BoolUnboxer.Unbox(GARRERIAMain.SystemVars[StringTable.Get(47955)]))
            {
                NewRecord();
            }
            else if (BoolUnboxer.Unbox(GARRERIAMain.SystemVars[StringTable.Get(47992)]))
            {
                NextRecord();
            }
        }
        /// <summary>
        /// Takes the transaction id from the caller instead of the selection dialog. The setup
        /// sequence and trailing record-navigation check match the selecting constructor.
        /// </summary>
        public FrmHr_Training_Course(GARRERIAMain ftsmain, string transubclass, string tranid)
        : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            Name = StringConcatenator2.Concatenate(Name, StringTable.Get(6469), TranId);
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = codeText;
            codeText.Enabled = IntConstants.ReadInt(21536) != 0;

            if (BoolUnboxer.Unbox(GARRERIAMain.SystemVars[StringTable.Get(47955)]))
            {
                NewRecord();
            }
            else if (BoolUnboxer.Unbox(GARRERIAMain.SystemVars[StringTable.Get(47992)]))
            {
                NextRecord();
            }

        }
        /// <summary>
        /// Same sequence as the constructor above, with the id supplied directly and a different
        /// constant deciding whether the code editor is enabled.
        /// </summary>
        public FrmHr_Training_Course(GARRERIAMain ftsmain, string tranid)
        : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            Name = StringConcatenator2.Concatenate(Name, StringTable.Get(6469), TranId);
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = codeText;
            codeText.Enabled = IntConstants.ReadInt(21540) != 0;

            if (BoolUnboxer.Unbox(GARRERIAMain.SystemVars[StringTable.Get(47955)]))
            {
                NewRecord();
            }
            else if (BoolUnboxer.Unbox(GARRERIAMain.SystemVars[StringTable.Get(47992)]))
            {
                NextRecord();
            }

        }
        /// <summary>
        /// Opens one specific record. TranId is assigned before InitializeComponent, and LoadLayout
        /// runs before SetControls here, whereas the other constructors use the reverse order.
        /// </summary>
        public FrmHr_Training_Course(GARRERIAMain ftsmain, string tran_id, Guid pr_key)
        : base(ftsmain)
        {
            TranId = tran_id;
            InitializeComponent();
            Name = StringConcatenator2.Concatenate(Name, StringTable.Get(6469), TranId);
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();

            // The record is loaded by primary key only after the header controls and grid are
            // bound, so the bound controls display it. The system-variable jumps to a new or next
            // record are not applied on this path.
            hr_training_course_manager.LoadRecordWithPrkey(pr_key);
            // The mode is set after the load, and its value comes from a configured integer cast
            // to DataMode.
            Mode = (DataMode)IntConstants.ReadInt(21544);

            LayoutItems();
            FocusControl = codeText;
            codeText.Enabled = IntConstants.ReadInt(21548) != 0;
        }

        #endregion

        #region "Controls function"

        /// <summary>
        /// Builds a fresh manager keyed by the current TranId and keeps a typed reference alongside
        /// the base-class ObjectManager. Calling it again discards the previous manager objects.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new Hr_Training_Course_Manager(GARRERIAMain, TranId);
            hr_training_course_manager = HrTrainingCourseManagerCast.Cast(ObjectManager);
        }
        public override void PrintRecord()
        {

            // Nothing happens unless the toolbar allows printing.
            if (ToolBar.PrintEnable)
            {
                // UpdateRecord runs before the code is read, so the report is requested for the
                // code as it stands after that call.
                UpdateRecord();
                string training_course_trans_id = string.Empty;
                // An empty code editor yields an empty string. The string form of EditValue is used
                // as the course transaction id for the report.
                training_course_trans_id = Convert.ToString(((DevExpress.XtraEditors.BaseEdit)codeText.Textbox).EditValue);
                // With an empty code, for example on an unsaved new record, no report form is
                // opened.
                if (StringComparer2.NotEqual(training_course_trans_id, string.Empty))
                {
                    object oTranclassid = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4761));
                    // The report form receives the course code and an empty string for its last
                    // argument. It is shown modally, so PrintRecord returns only after it closes.
                    FrmRpt_Training_Print printForm = new FrmRpt_Training_Print(GARRERIAMain, StringTable.Get(42459), training_course_trans_id, string.Empty);
                    printForm.ShowDialog();
                }
            }
        }
        #endregion

        #region "Lay out"

        /// <summary>
        /// Creates the grid on the detail table held by the manager, then configures columns one by
        /// one through their field info. Boolean options come from configured integers, where
        /// nonzero means true, and number columns take the integer as read. BindData is called only
        /// after every column is set.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(hr_training_course_manager.hr_training_course_detail.DataSet,
           hr_training_course_manager.hr_training_course_detail.DataTable, hr_training_course_manager.hr_training_course_detail.TableName);
            grid.SetLookupTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42498)), IntConstants.ReadInt(19504) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42537)), IntConstants.ReadInt(19508) != 0, IntConstants.ReadInt(19512) != 0);
            grid.SetLookupTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42580)), IntConstants.ReadInt(19516) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42615)), IntConstants.ReadInt(19520) != 0, IntConstants.ReadInt(19524) != 0);

            // Date columns here and further down share the same format string from the string
            // table.
            grid.SetDateTimeColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(18832)), StringTable.Get(42654));
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42687)), IntConstants.ReadInt(19528) != 0, IntConstants.ReadInt(19532) != 0);
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42698)), IntConstants.ReadInt(19536));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42729)), IntConstants.ReadInt(19540));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42756)), IntConstants.ReadInt(19544));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42793)), IntConstants.ReadInt(19548));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42820)), IntConstants.ReadInt(19552));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42853)), IntConstants.ReadInt(19556));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42894)), IntConstants.ReadInt(19560));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42935)), IntConstants.ReadInt(19564));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(42972)), IntConstants.ReadInt(19568));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43017)), IntConstants.ReadInt(19572));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43062)), IntConstants.ReadInt(19576));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43097)), IntConstants.ReadInt(19580));
            grid.SetNumberColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43136)), IntConstants.ReadInt(19584));
            grid.SetDateTimeColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43175)), StringTable.Get(42654));
            grid.SetDateTimeColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43214)), StringTable.Get(42654));
            // Unlike the other columns, this check-list column draws its choices from a table in
            // the header object's DataSet, not from the detail data, using two column names of
            // that table. That table must exist once the manager is loaded.
            grid.SetComboCheckList(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(3162)),
                hr_training_course_manager.hr_training_course.DataSet.Tables[StringTable.Get(3119)],
                StringTable.Get(3199), StringTable.Get(3162), ComboComType.NameOnly, IntConstants.ReadInt(19592) != 0);
            grid.SetLookupTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43249)), IntConstants.ReadInt(19596) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43276)), IntConstants.ReadInt(19600) != 0, IntConstants.ReadInt(19604) != 0);
            grid.SetLookupTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43307)), IntConstants.ReadInt(19608) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43334)), IntConstants.ReadInt(19612) != 0, IntConstants.ReadInt(19616) != 0);
            grid.SetLookupTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43365)), IntConstants.ReadInt(19620) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43392)), IntConstants.ReadInt(19624) != 0, IntConstants.ReadInt(19628) != 0);
            grid.SetLookupTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43423)), IntConstants.ReadInt(19632) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43450)), IntConstants.ReadInt(19636) != 0, IntConstants.ReadInt(19640) != 0);
            grid.SetLookupTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43481)), IntConstants.ReadInt(19644) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(43508)), IntConstants.ReadInt(19648) != 0, IntConstants.ReadInt(19652) != 0);
            grid.SetTextColumn(hr_training_course_manager.hr_training_course_detail.GetFieldInfo(StringTable.Get(10931)), IntConstants.ReadInt(19656) != 0, IntConstants.ReadInt(19660) != 0);

            // Binds the grid to its data only after all column definitions are in place, so the
            // bound grid uses the configured editors.
            grid.BindData();
        }
        #endregion "Lay out"
    }
}
