/*
 * Holds the shared state for HR reporting: a start and end date for the period, the codes for
 * active and off-work employee status, three DataSets for timekeeping, salary and HRM summary
 * data, headcount totals, and a set of localized label strings. The constructor sets the main
 * application object first, then reads the status codes, calls LoadOtherDm, and resolves each
 * label through the resource manager. The dates, totals and DataSets start at defaults and are set
 * by callers through public fields and properties.
 */
using System;
using System.Text;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : ObjectBase
    {
        #region Properties
        /// <summary>
        /// Both dates default to the moment the object is built, so a period nobody sets spans no
        /// time. These fields are public, and Day_Start and Day_End read and write the same
        /// storage.
        /// </summary>
        public System.DateTime mDay_Start = DateTime.Now;
        public System.DateTime mDay_End = DateTime.Now;
        public string Employee_Status_Active = String.Empty;
        public string Employee_Status_WorkOff = String.Empty;
        /// <summary>
        /// Each DataSet stays null until a caller assigns it; nothing in this class fills it.
        /// </summary>
        public DataSet DataSetTimeTimekeeping;
        public DataSet DataSetSalary;
        public DataSet DataSetHrmSummary;
        public bool isCompare = false;
        /// <summary>
        /// Starts with the built-in resource default, and the constructor then replaces it with the
        /// localized text for the same key, using that default as the fallback.
        /// </summary>
        private string mstrTimekeepingContract = global::GARRERIA.HRMBusiness.Common.Resources.lbl_TimekeepingContract;
        /// <summary>
        /// This field and the salary-total and employee-label fields below hold empty strings until
        /// the constructor's lookups fill them.
        /// </summary>
        private string mstrTotalSalaryEmployee = String.Empty;
        private string mstrTotalSalaryTotal = String.Empty;
        private string mstrTotalSalaryTrialEmployee = String.Empty;
        private string mstrTotalSalaryApprentice = String.Empty;
        private string mstrTotalSalaryTemporaryEmployee = String.Empty;
        private string mstrTotalSalaryTemporaryEmployee3People = String.Empty;
        private string mstrTotalSalaryShortTermEmployee = String.Empty;
        private string mstrTotalSalaryEmployeeLongTerm = String.Empty;
        private string mstrTotalSalaryUntilEmployee = String.Empty;
        private string mstrTotalSalaryCNKTCKHD12 = String.Empty;
        private string mstrTotalSalaryKhoan = String.Empty;
        private string mstrTotalSalarySPKhoan = String.Empty;
        private string mstrOfEmployee = String.Empty;
        private string mstrOfEmployeeTrial = String.Empty;
        private string mstrOfEmployeeApprentice = String.Empty;
        #endregion
        #region Constructors

        public BI_Data(GARRERIAMain ftsmain)
            : base(ftsmain, "BI_Data")
        {
            // Set before the status and label lookups below, because all of them read
            // GARRERIAMain.
            base.GARRERIAMain = ftsmain;
            // Both status codes are read once, here, from Hr_Default_Values for this application
            // instance. They stay public fields, so later writes can change them.
            Employee_Status_Active = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            Employee_Status_WorkOff = Hr_Default_Values.GetEmployee_Status_WorkOff(GARRERIAMain);

            //Load cac khai bao ket noi den Danh mục bang luong hay cac Danm muc dung chung.
            LoadOtherDm();

            // Each label is looked up by its resource key, and the matching Resources entry is
            // passed as the text to use when no localized text is found.
            mstrTimekeepingContract = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TimekeepingContract", Resources.lbl_TimekeepingContract);
            mstrTotalSalaryEmployee = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryEmployee", Resources.lbl_TotalSalaryEmployee);

            mstrTotalSalaryTotal = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryTotal", Resources.lbl_TotalSalaryTotal);

            // Keys and field names do not match one to one. For example, lbl_TotalSalaryPTan fills
            // mstrTotalSalaryTrialEmployee and lbl_TotalSalaryNVThuViec fills
            // mstrTotalSalaryTemporaryEmployee, so edit keys and fields in pairs.
            mstrTotalSalaryTrialEmployee = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryPTan", Resources.lbl_TotalSalaryPTan);
            mstrTotalSalaryApprentice = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryHViec", Resources.lbl_TotalSalaryHViec);
            mstrTotalSalaryTemporaryEmployee = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryNVThuViec", Resources.lbl_TotalSalaryNVThuViec);
            mstrTotalSalaryTemporaryEmployee3People = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryTemporaryEmployee3People", Resources.lbl_TotalSalaryTemporaryEmployee3People);
            mstrTotalSalaryShortTermEmployee = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryLDNganHan", Resources.lbl_TotalSalaryLDNganHan);
            mstrTotalSalaryEmployeeLongTerm = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryLDDaiHan", Resources.lbl_TotalSalaryLDDaiHan);
            mstrTotalSalaryUntilEmployee = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryLDXacDinh", Resources.lbl_TotalSalaryLDXacDinh);
            mstrTotalSalaryCNKTCKHD12 = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryCNKTCKHD12", Resources.lbl_TotalSalaryCNKTCKHD12);
            mstrTotalSalaryKhoan = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalaryKhoan", Resources.lbl_TotalSalaryKhoan);
            mstrTotalSalarySPKhoan = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_TotalSalarySPKhoan", Resources.lbl_TotalSalarySPKhoan);

            mstrOfEmployee = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_OfEmployee", Resources.lbl_OfEmployee);
            mstrOfEmployeeTrial = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_OfEmployeeTrial", Resources.lbl_OfEmployeeTrial);
            mstrOfEmployeeApprentice = GARRERIAMain.ResourceManager.GetLocalizedText("lbl_OfEmployeeApprentice", Resources.lbl_OfEmployeeApprentice);

        }
        #endregion
        #region public Properties
        /// <summary>
        /// The three headcount totals start at zero. Their properties only store and return the
        /// value and check nothing, so negative counts are accepted.
        /// </summary>
        private int mintTotalEmployee = 0;
        public int TotalEmployee
        {
            get
            {
                return mintTotalEmployee;
            }
            set
            {
                mintTotalEmployee = value;
            }
        }

        private int mintTotalEmployeeOFF = 0;
        public int TotalEmployeeOFF
        {
            get
            {
                return mintTotalEmployeeOFF;
            }
            set
            {
                mintTotalEmployeeOFF = value;
            }
        }
        private int mintTotalPrOrganization = 0;
        public int TotalPrOrganization
        {
            get
            {
                return mintTotalPrOrganization;
            }
            set
            {
                mintTotalPrOrganization = value;
            }
        }
        /// <summary>
        /// No check here keeps Day_Start at or before Day_End, so callers must set them in order.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return mDay_Start;
            }
            set
            {
                mDay_Start = value;
            }
        }

        public DateTime Day_End
        {
            get
            {
                return mDay_End;
            }
            set
            {
                mDay_End = value;
            }
        }
        #endregion
    }
}
