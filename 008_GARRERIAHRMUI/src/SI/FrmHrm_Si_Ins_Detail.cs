/*
 * Shows and edits one employee social insurance record on top of the detail edit form base. The
 * full constructor stores the transaction type, reason type, employee id, period id and record id.
 * It then builds the layout, calls LoadData, binds and sets the controls, and finally enables tab
 * pages, group boxes and toolbar buttons from the transaction type and the edit flag. LoadData and
 * the constructor share the employeeInsurance object, which is also the base form's DataObject.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;

using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;

namespace GARRERIA.HRMUI.SI
{
    public partial class FrmHrm_Si_Ins_Detail : FrmDataEditDetail
    {
        /// <summary>
        /// Created by the first LoadData call and kept as the typed view of DataObject. Later calls
        /// reuse it instead of creating a new one.
        /// </summary>
        private Si_Employee_Insurance employeeInsurance = null;
        private System.ComponentModel.IContainer components;
        private GARRERIAGroupBox groupHeader;
        private GARRERIATextCom txtEmployeeNo;
        private GARRERIADateCom dateStart;
        private GARRERIADateCom dateEnd;
        private GARRERIATextCom textBox1;
        private GARRERIATextCom txtInsuredNo;
        private GARRERIATextCom txtEmployeeName;
        private GARRERIATextCom txtAccount;
        private GARRERIAMemoCom memoNote;
        private GARRERIAComboCom cmbInsuranceType;
        private GARRERIAGroupBox grpIncreaseDetail;
        private GARRERIAGroupBox grpAdjustDetail;
        private GARRERIANumericCom numPersonalRate;
        private GARRERIANumericCom numCompanyRate;
        private GARRERIANumericCom numBaseAmount;
        private GARRERIANumericCom numCapAmount;
        private GARRERIANumericCom numPersonalAmount;
        private GARRERIANumericCom numCompanyAmount;
        private GARRERIANumericCom numAdjustPersonal;
        private GARRERIANumericCom numAdjustCompany;
        private GARRERIANumericCom numRetroAmount;
        private GARRERIANumericCom numLateAmount;
        private GARRERIADateCom dateReportStart;
        private GARRERIADateCom dateReason;
        private GARRERIAComboCom cmbTranType;
        private GARRERIACheckCom checkBox1;
        private GARRERIACheckCom checkBox2;
        private GARRERIACheckCom checkBox3;
        private GARRERIATabControl tabDetails;
        private XtraTabPage pageIncrease;
        private GARRERIAComboCom cmbIncreaseReason;
        private GARRERIATextCom textBox2;
        private GARRERIATextCom textBox3;
        private GARRERIAComboCom cmbEmployeeType;
        private GARRERIAComboCom cmbContractType;
        private GARRERIATextCom textBox4;
        private GARRERIADateCom dateIncreaseDate;
        private GARRERIAButton btnIncreaseCalc;
        private XtraTabPage pageReduction;
        private GARRERIAComboCom cmbReductionReason;
        private GARRERIACheckCom checkBox4;
        private GARRERIADateCom dateReduction;
        private XtraTabPage pageAdjust;
        private GARRERIAComboCom cmbAdjustReason;
        private GARRERIADateCom dateAdjustFrom;
        private GARRERIADateCom dateAdjustTo;
        private GARRERIAComboCom cmbAdjustType;
        private GARRERIAComboCom cmbAdjustUnit;
        private XtraTabPage pageBase;
        private GARRERIATextCom textBox5;
        private GARRERIAComboCom cmbBaseUnit;
        private GARRERIAComboCom cmbBaseLevel;
        private GARRERIAComboCom cmbBaseGrade;
        private GARRERIAComboCom cmbBank;
        /// <summary>
        /// These four strings come from the full constructor, and LoadData copies them onto
        /// employeeInsurance. currentBookNo holds the employee id that was passed in.
        /// </summary>
        string tranType = string.Empty;
        string reasonType = string.Empty;
        string currentBookNo = string.Empty;
        string insPeriodId = string.Empty;

        #region Constructors

        /// <summary>
        /// Khởi tạo một instance mới của đối tượng <see cref="FrmHrm_Si_Ins_Detail"/> class.
        /// </summary>
        public FrmHrm_Si_Ins_Detail()
            : base()
        {
            // Designer path: builds the controls only, with no record id or filter values, and
            // loads no data.
            InitializeComponent();
        }

        /// <summary>
        /// The filter values are stored before InitializeComponent and LoadData run, because
        /// LoadData reads them. At the end, is_Edit decides whether the main panel can be edited
        /// and which save buttons are shown.
        /// </summary>
        public FrmHrm_Si_Ins_Detail(GARRERIAMain ftsmain, Boolean SaveandClose, object id, string condition, string siTranType, string siReasonType, string employeeid, string ins_period_id, bool is_Edit)
            : base(ftsmain, SaveandClose, condition)
        {
            tranType = string.Empty;
            reasonType = string.Empty;
            currentBookNo = string.Empty;
            insPeriodId = string.Empty;

            // In LoadData, IdValue decides whether a single record is loaded by id or the object's
            // general load runs.
            this.IdValue = id;
            tranType = siTranType;
            currentBookNo = employeeid;
            insPeriodId = ins_period_id;
            reasonType = siReasonType;
            InitializeComponent();
            // Setup order is layout, then data, then binding, so BinControls sees the DataObject
            // that LoadData created.
            this.LoadLayout();
            this.LayoutItems();
            this.LoadData();
            this.BinControls();
            this.SetControls();
            // Every tab page and group starts from a constant-driven default, and the
            // transaction-type blocks below may overwrite some of these.
            pageBase.PageEnabled = Resources.IntConstants.Get(52784) != 0;
            pageIncrease.PageEnabled = Resources.IntConstants.Get(52788) != 0;
            pageAdjust.PageEnabled = Resources.IntConstants.Get(52792) != 0;
            pageReduction.PageEnabled = Resources.IntConstants.Get(52796) != 0;
            this.grpIncreaseDetail.Enabled = Resources.IntConstants.Get(52800) != 0;
            grpAdjustDetail.Enabled = Resources.IntConstants.Get(52804) != 0;
            this.dateReason.Enabled = Resources.IntConstants.Get(52808) != 0;
            this.cmbTranType.Enabled = Resources.IntConstants.Get(52812) != 0;

            // The INCREASE test stands alone, while REDUCTION and the two adjustment types form an
            // if/else-if pair. The caption becomes the text of the page for the matched type and
            // is left unchanged when no type matches. For example, with ADJ_REDUCTION both earlier
            // tests fail, and the adjust branch sets pageAdjust, both groups and the caption.
            if (Resources.StringComparer.AreEqual(tranType, Si_Tran_Type.INCREASE))
            {
                pageIncrease.PageEnabled = Resources.IntConstants.Get(52816) != 0;
                grpIncreaseDetail.Enabled = Resources.IntConstants.Get(52820) != 0;
                this.Text = pageIncrease.Text;
            }

            if (Resources.StringComparer.AreEqual(tranType, Si_Tran_Type.REDUCTION))
            {
                pageReduction.PageEnabled = Resources.IntConstants.Get(52824) != 0;
                grpIncreaseDetail.Enabled = Resources.IntConstants.Get(52828) != 0;
                this.Text = pageReduction.Text;
            }

            else if (Resources.StringComparer.AreEqual(tranType, Si_Tran_Type.ADJ_INCREASE) || Resources.StringComparer.AreEqual(tranType, Si_Tran_Type.ADJ_REDUCTION))
            {
                pageAdjust.PageEnabled = Resources.IntConstants.Get(52832) != 0;
                grpIncreaseDetail.Enabled = Resources.IntConstants.Get(52836) != 0;
                grpAdjustDetail.Enabled = Resources.IntConstants.Get(52840) != 0;
                this.Text = pageAdjust.Text;
            }

            // A read-only view disables the whole main panel. In that case the toolbar sets only
            // the Save button's visibility, while edit mode sets both Save and Save-and-Close.
            this.palMain.Enabled = is_Edit;
            if (!is_Edit)
            {
                // The integer constant is cast straight to a DevExpress bar item visibility value.
                this.toolbar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(52844);
            }
            else
            {
                this.toolbar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(52848);
                this.toolbar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Resources.IntConstants.Get(52852);
            }
        }

        /// <summary> Loads the data. </summary>
        public override void LoadData()
        {
            // The first call, made from the constructor, only creates the business object and
            // assigns it to DataObject. The filters are applied and data is loaded only on later
            // calls, once the object exists.
            if (employeeInsurance == null)
            {
                this.DataObject = new Si_Employee_Insurance(this.GARRERIAMain, Resources.IntConstants.Get(51156) != 0);
                this.employeeInsurance = Resources.EmployeeInsuranceCast.Cast(this.DataObject);
            }
            else
            {
                // The constructor's filter values are copied onto the object on each call before
                // it loads.
                employeeInsurance.Tran_Type = tranType;
                employeeInsurance.EMPLOYEE_ID = currentBookNo;
                employeeInsurance.Ins_Reason_Type = reasonType;
                employeeInsurance.Ins_Period = insPeriodId;
                // With an id, LoadDataByID fetches that single record. Without one, the object's
                // own LoadData runs instead.
                if (IdValue != null)
                {
                    this.employeeInsurance.LoadDataByID(IdValue);
                }
                else
                {
                    this.employeeInsurance.LoadData();
                }
            }
        }
        #endregion
    }
}
