/*
 * Holds one period of detail records: the constructor stores the start date, end date and type
 * string, reads rounding and salary-type settings from system variables, then loads fields and
 * data and fetches an exchange rate for the start date. The public properties expose the period
 * and type after construction.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.PIT
{
    [Serializable]
    public partial class Pr_Pit_Detail : ObjectBase
    {
        /// <summary>
        /// Marked as not serialized, so a deserialized copy holds null here.
        /// </summary>
        [NonSerialized]
        private Pr_Sa_Lock pr_sa_lock_bus;
        private DateTime mDay_Start = DateTime.Today;
        private DateTime mDay_End = DateTime.Today;
        private string lblthang = string.Empty;
        public decimal exchange_rate;

        public int DECIMAL_AMOUNT;
        public int numdigit = 0;
        public int total_numdigit = 0;

        public bool Is_Cal_UnionFee_AfterPit;

        public decimal Amount_reduction_Pit_Area; // so renbevan the trinh giam thue tnd
        private String mTypeData = "";

        private String mListOrganization = "";
        public string Salary_Type_Is_Union_Fee = string.Empty;
        public string Salary_Type_ForPit = "";
        public string Salary_Type_RateRecieved = "";
        private string Salary_Type_For_Pit_Area = "";
        public string Salary_Type_For_Dependents = "";
        public DateTime mDateCheckSalaryChange = new DateTime(2010, 12, 31);

        public Pr_Pit_Detail(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, String typedata)
            : base(ftsmain, MapTableCode._PR_PIT_DETAIL)
        {
            mDay_Start = day_start;
            mDay_End = day_end;
            this.mTypeData = typedata;
            // Read outside the try block, so a missing or non-numeric setting makes the
            // constructor throw, while the same value read again below falls back to 0.
            DECIMAL_AMOUNT = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("decimal_amount").ToString());
            // The empty catch stops at the first failing read and keeps the defaults for every
            // later field. For example, if "decimaltotal" fails, total_numdigit stays 0, the
            // salary-type strings stay empty and Is_Cal_UnionFee_AfterPit stays false.
            try
            {
                numdigit = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("decimal_amount").ToString());
                total_numdigit = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("decimaltotal").ToString());
                Salary_Type_RateRecieved = GARRERIAMain.SystemVars.GetSystemVar("salary_type_ratereceived").ToString();
                Is_Cal_UnionFee_AfterPit = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("PIT_cal_union_fee_after_tax").ToString());
                Salary_Type_For_Pit_Area = GARRERIAMain.SystemVars.GetSystemVar("SALARY_TYPE_FOR_PIT_AREA").ToString();
                Salary_Type_ForPit = GARRERIAMain.SystemVars.GetSystemVar("salary_type_for_pit").ToString();
            }
            catch { }
            // These calls run only after the dates, type and settings are assigned. The exchange
            // rate uses the start date only.
            LoadFields();
            LoadData();
            exchange_rate = GetExchangeRate(mDay_Start);
        }
        #region Thuoc tinh
        /// <summary>
        /// The setter changes only the stored value and does not reload the data the constructor
        /// loaded.
        /// </summary>
        public DateTime Day_Start
        {
            get { return mDay_Start; }
            set { mDay_Start = value; }
        }

        public DateTime Day_End
        {
            get { return mDay_End; }
            set { mDay_End = value; }
        }

        public String TypeData
        {
            get { return mTypeData; }
            set { mTypeData = value; }
        }
        #endregion
    }
}
