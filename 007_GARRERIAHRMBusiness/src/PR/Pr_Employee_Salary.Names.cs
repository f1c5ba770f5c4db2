// Names that the callers read as Pr_Employee_Salary.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary
    {
        /// <summary>Columns that Pr_Employee_Salary_NS reads by the member's name (ToString()).</summary>
        public enum Pr_Employee_Salary_Column
        {
            Employee_Id,
            From_Date,
            Group_By,
            Organization_ID,
            Salary_Amount_Basic,
            Salary_Coefficient,
            Salary_Number_Day,
            Salary_Type_Default,
            To_Date
        }

        public const string COLUMN_AUTO_GTNPT = "COLUMN_AUTO_GTNPT";
        public const string COLUMN_AUTO_SA_ADD_BUSSINESS = "COLUMN_AUTO_SA_ADD_BUSSINESS";
        public const string COLUMN_AUTO_SA_ADD_LONGEVITY = "COLUMN_AUTO_SA_ADD_LONGEVITY";
        public const string COLUMN_AUTO_SA_ADD_OTHER = "COLUMN_AUTO_SA_ADD_OTHER";
        public const string COLUMN_AUTO_SA_ADD_PARDON = "COLUMN_AUTO_SA_ADD_PARDON";
        public const string COLUMN_AUTO_SA_ADD_SELLING = "COLUMN_AUTO_SA_ADD_SELLING";
        public const string COLUMN_AUTO_SA_ADD_TRAVEL = "COLUMN_AUTO_SA_ADD_TRAVEL";
        public const string COLUMN_AUTO_SA_BASIC_INS = "COLUMN_AUTO_SA_BASIC_INS";
        public const string COLUMN_AUTO_SA_GROSS = "COLUMN_AUTO_SA_GROSS";
        public const string COLUMN_AUTO_SA_GTGC = "COLUMN_AUTO_SA_GTGC";
        public const string COLUMN_AUTO_SA_INSURANCE = "COLUMN_AUTO_SA_INSURANCE";
        public const string COLUMN_AUTO_SA_MAX_SI = "COLUMN_AUTO_SA_MAX_SI";
        public const string COLUMN_AUTO_SA_PAY_TAX = "COLUMN_AUTO_SA_PAY_TAX";
        public const string COLUMN_AUTO_SA_REDUCE_FEE_CO = "COLUMN_AUTO_SA_REDUCE_FEE_CO";
        public const string COLUMN_AUTO_SA_REDUCE_FEE_PE = "COLUMN_AUTO_SA_REDUCE_FEE_PE";
        public const string COLUMN_AUTO_SA_REDUCE_HI_CO = "COLUMN_AUTO_SA_REDUCE_HI_CO";
        public const string COLUMN_AUTO_SA_REDUCE_HI_PE = "COLUMN_AUTO_SA_REDUCE_HI_PE";
        public const string COLUMN_AUTO_SA_REDUCE_SI_CO = "COLUMN_AUTO_SA_REDUCE_SI_CO";
        public const string COLUMN_AUTO_SA_REDUCE_SI_PE = "COLUMN_AUTO_SA_REDUCE_SI_PE";
        public const string COLUMN_AUTO_SA_REDUCE_UI_CO = "COLUMN_AUTO_SA_REDUCE_UI_CO";
        public const string COLUMN_AUTO_SA_REDUCE_UI_PE = "COLUMN_AUTO_SA_REDUCE_UI_PE";
        public const string COLUMN_AUTO_SA_RENBEVAN_OT_MORE = "COLUMN_AUTO_SA_RENBEVAN_OT_MORE";
        public const string COLUMN_AUTO_SA_SAL_LNPV = "COLUMN_AUTO_SA_SAL_LNPV";
        public const string COLUMN_AUTO_SA_SUB_BASIC = "COLUMN_AUTO_SA_SUB_BASIC";
        public const string COLUMN_AUTO_SA_SUB_OTHER = "COLUMN_AUTO_SA_SUB_OTHER";
        public const string COLUMN_AUTO_SA_TAXABLE_INCOME = "COLUMN_AUTO_SA_TAXABLE_INCOME";
        public const string COLUMN_COUNT_WORK_BONUS_DAY = "COLUMN_COUNT_WORK_BONUS_DAY";
        public const string COLUMN_EXPRESSION_PREFIX = "COLUMN_EXPRESSION_PREFIX";
        public const string COLUMN_LOCK = "COLUMN_LOCK";
        public const string COLUMN_TMP_PREFIX = "COLUMN_TMP_PREFIX";
        public const string COLUMN_WORK_DAY_INDEX = "COLUMN_WORK_DAY_INDEX";
        public const string DATATYPE = "DATATYPE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string INDEX_ROW = "INDEX_ROW";
        public const string IS_ROW_TOTAL = "IS_ROW_TOTAL";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TYPE_ROW = "TYPE_ROW";
        public const string fFrameWorkId = "fFrameWorkId";
        public const string pr_Employee_Salary_Table_name = "pr_Employee_Salary_Table_name";
    }
}
