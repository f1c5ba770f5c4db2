using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.Recruitment

{
    public partial class FrmHr_Candidates_Position : GARRERIA.Base.Forms.FrmBase2

    {
        public Hr_Candidates_Position_Manager hr_can_position_manager;
        private object RecordKey = null;
        readonly string TransactionCode = "R";
        private FrmBase2ListingTree ListingTree;
        private IContainer Components = null;
        private GARRERIATextCom CodeTextBox;
        private GARRERIATextCom NameTextBox;
        private GARRERIADateCom FirstDatePicker;
        private GARRERIAComboCom FirstComboBox;
        private GARRERIATextCom ContactTextBox;
        private GARRERIAMemoCom FirstMemo;
        private GARRERIANameIDCom DepartmentLookup;
        private GARRERIATextCom FourthTextBox;
        private GARRERIAComboCom SecondComboBox;
        private GARRERIANameIDCom PositionLookup;
        private GARRERIATextCom FifthTextBox;
        private GARRERIACheckCom FirstCheckBox;
        private GARRERIATextCom SecondNameTextBox;
        private GARRERIAGroupBox FirstGroupBox;
        private GARRERIAGroupBox Level2Group;
        private GARRERIAMemoCom SecondMemo;
        private GARRERIACheckCom SecondCheckBox;
        private GARRERIATextCom BatchTextBox;
        private GARRERIAComboCom GradeComboBox;
        private GARRERIATextCom EighthTextBox;
        private GARRERIATextCom HighlightTextBox;
        private GARRERIATextCom NoteTextBox;
        private GARRERIAGroupBox Level3Group;
        private GARRERIAMemoCom ThirdMemo;
        private GARRERIACheckCom ThirdCheckBox;
        private GARRERIATextCom CommentTextBox;
        private GARRERIAComboCom FourthComboBox;
        private GARRERIATextCom RateTextBox;
        private GARRERIATextCom ApplicantTextBox;
        private GARRERIATextCom FourteenthTextBox;
        private GARRERIATextCom FifteenthTextBox;
        private GARRERIATextCom PhoneTextBox;
        private GARRERIATextCom AddressTextBox;
        private GARRERIATextCom EighteenthTextBox;
        private GARRERIAButton ActionButton;
        private GARRERIADateCom DeadlineDateBox;
        private GARRERIATextCom NineteenthTextBox;
        private GARRERIATextCom ChannelTextBox;
        private GARRERIATextCom ReferenceTextBox;
        private GARRERIADateCom ThirdDatePicker;
        private GARRERIADateCom FourthDatePicker;
        private GARRERIADateCom FifthDatePicker;
        private GARRERIANumericCom FirstNumericBox;
        private GARRERIANumericCom SecondNumericBox;
        private GARRERIANumericCom ThirdNumericBox;
        private GARRERIANumericCom FourthNumericBox;
        private GARRERIANumericCom FifthNumericBox;
        private GARRERIANumericCom SixthNumericBox;
        private GARRERIANumericCom SeventhNumericBox;
        private GARRERIANumericCom EighthNumericBox;
        private GARRERIANumericCom NinthNumericBox;
        private GARRERIANumericCom TenthNumericBox;
        #region constructor
        public FrmHr_Candidates_Position()

        {
            InitializeComponent();
        }
        public FrmHr_Candidates_Position(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            TransactionCode = "R";
            InitializeComponent();

            FrmSelectTransaction frmST = new FrmSelectTransaction(GARRERIAMain, TransactionCode);
            if (frmST.OK)
            {
                TranId = frmST.TranId;
            }
            else
            {
                frmST.ShowDialog();
                if (frmST.OK)
                {
                    TranId = frmST.TranId;
                }
                else
                {
                    throw new GARRERIAException("");
                }
            }
            frmST.Close();

            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();

            FocusControl = CodeTextBox;
            CodeTextBox.Enabled = true;
            if ((bool)GARRERIAMain.SystemVars["GARRERIA_SYS_USER_IN_EXECUTE"])
            {
                NewRecord();
            }
            else
            {
                if ((bool)GARRERIAMain.SystemVars["GARRERIA_SYS_ADMIN"])
                {
                    NextRecord();
                }
            }
        }
        public FrmHr_Candidates_Position(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            TransactionCode = "R";
            InitializeComponent();

            TranId = tranid;
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();

            FocusControl = CodeTextBox;
            CodeTextBox.Enabled = true;

            if ((bool)GARRERIAMain.SystemVars["GARRERIA_SYS_USER_IN_EXECUTE"])
            {
                NewRecord();
            }
            else
            {
                if ((bool)GARRERIAMain.SystemVars["GARRERIA_SYS_ADMIN"])
                {
                    NextRecord();
                }
            }

        }
        public FrmHr_Candidates_Position(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            TransactionCode = "R";
            InitializeComponent();

            TranId = tranid;
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();

            FocusControl = CodeTextBox;
            CodeTextBox.Enabled = true;
            if ((bool)GARRERIAMain.SystemVars["GARRERIA_SYS_USER_IN_EXECUTE"])
            {
                NewRecord();
            }
            else
            {
                if ((bool)GARRERIAMain.SystemVars["GARRERIA_SYS_ADMIN"])
                {
                    NextRecord();
                }
            }

        }

        public FrmHr_Candidates_Position(GARRERIAMain ftsmain, string tran_id, Guid pr_key)
            : base(ftsmain)
        {
            TransactionCode = "R";
            TranId = tran_id;
            RecordKey = pr_key;

            InitializeComponent();
            Name = Name + "_" + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();


            SetControls();
            hr_can_position_manager.LoadRecordWithPrkey(pr_key);
            LayoutItems();

            FocusControl = CodeTextBox;
            CodeTextBox.Enabled = true;
        }

        #endregion

        public override void LoadData()

        {

            ObjectManager = (ManagerBase) new Hr_Candidates_Position_Manager(GARRERIAMain, TranId);

            hr_can_position_manager = (Hr_Candidates_Position_Manager)ObjectManager;
        }

        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)

            {
                UpdateRecord();
                if (RecordKey != null)
                {
                    string wherelist = "'" + RecordKey.ToString() + "'";
                    string deparment_org_id = hr_can_position_manager.hr_master.ListLevel;
                    (new FrmHr_Rc_Result_Print(GARRERIAMain, wherelist, "", "PR597310", deparment_org_id)).ShowDialog();
                }
            }

        }

        public override void BindGrid()
        {
            grid.CreateGrid(

               hr_can_position_manager.hr_detail.DataSet,
               hr_can_position_manager.hr_detail.DataTable,
               hr_can_position_manager.hr_detail.TableName);
            grid.SetTextColumn(

               hr_can_position_manager.hr_detail.GetFieldInfo("education_level_code"), false, false);
            grid.SetTextColumn(
               hr_can_position_manager.hr_detail.GetFieldInfo("education_skill"), false, false);
            grid.SetTextColumn(
               hr_can_position_manager.hr_detail.GetFieldInfo("foreign_language_name"), false, false);
            grid.SetTextColumn(
               hr_can_position_manager.hr_detail.GetFieldInfo("foring_language_lever"), false, false);

            grid.SetComboMultiColumn(
               hr_can_position_manager.hr_detail.GetFieldInfo("education_level_description"),
               hr_can_position_manager.hr_detail.DataSet.Tables["SEC880001_hre_categories"],
               "CODE", "education_level_description", ComboComType.NameOnly, false);

            grid.SetTextColumn(
               hr_can_position_manager.hr_detail.GetFieldInfo("certificate_name"), false, false);
            grid.SetTextColumn(
               hr_can_position_manager.hr_detail.GetFieldInfo("educatedetail_summary"), false, false);
            grid.SetCheckColumn(
               hr_can_position_manager.hr_detail.GetFieldInfo("force_edu_level"));
            grid.BindData();
        }
    }
}
