// Names that Hr_Insurance_History_View.cs read as _.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class _
    {
        public const string ACTIVE = "ACTIVE";
        public const string AMOUNT_ACCIDENT_COM = "AMOUNT_ACCIDENT_COM";
        public const string AMOUNT_COM = "AMOUNT_COM";
        public const string AMOUNT_EMPLOYEE = "AMOUNT_EMPLOYEE";
        public const string AMOUNT_UNEMPLOYMENT_COM = "AMOUNT_UNEMPLOYMENT_COM";
        public const string AMOUNT_UNEMPLOYMENT_EMPLOYEE = "AMOUNT_UNEMPLOYMENT_EMPLOYEE";
        public const string DATE_FIELD = "DATE_FIELD";
        public const string DATE_FROM = "DATE_FROM";
        public const string DATE_TO = "DATE_TO";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FROM_DATE01 = "FROM_DATE01";
        public const string FROM_DATE02 = "FROM_DATE02";
        public const string FROM_DATE03 = "FROM_DATE03";
        public const string FROM_DATE04 = "FROM_DATE04";
        public const string FROM_DATE05 = "FROM_DATE05";
        public const string HR = "HR";
        public const string INSURANCE_BOOK = "INSURANCE_BOOK";
        public const string INSURANCE_ID = "INSURANCE_ID";
        public const string INSURANCE_NUMBER = "INSURANCE_NUMBER";
        public const string INT_DAY = "INT_DAY";
        public const string INT_MOM = "INT_MOM";
        public const string INT_YEAR = "INT_YEAR";
        public const string MT_INSURANCE_ID = "MT_INSURANCE_ID";
        public const string NA = "NA";
        public const string NUM_MONTH = "NUM_MONTH";
        public const string NUM_MONTH_MUL = "NUM_MONTH_MUL";
        public const string NUM_MONTH_PAID = "NUM_MONTH_PAID";
        public const string PERCENT_ACCIDENT_COM = "PERCENT_ACCIDENT_COM";
        public const string PERCENT_COM = "PERCENT_COM";
        public const string PERCENT_EMPLOYEE = "PERCENT_EMPLOYEE";
        public const string PERCENT_RANK = "PERCENT_RANK";
        public const string PERCENT_UNEMPLOYMENT_COM = "PERCENT_UNEMPLOYMENT_COM";
        public const string PERCENT_UNEMPLOYMENT_EMPLOYEE = "PERCENT_UNEMPLOYMENT_EMPLOYEE";
        public const string REASON_CODE = "REASON_CODE";
        public const string REASON_TYPE = "REASON_TYPE";
        public const string SALARY = "SALARY";
        public const string SALARY_RANK = "SALARY_RANK";
        public const string TO_DATE01 = "TO_DATE01";
        public const string TO_DATE02 = "TO_DATE02";
        public const string TO_DATE03 = "TO_DATE03";
        public const string TO_DATE04 = "TO_DATE04";
        public const string TO_DATE05 = "TO_DATE05";
        public const string TRAN_TYPE = "TRAN_TYPE";
        public const string VALUE01 = "VALUE01";
        public const string VALUE02 = "VALUE02";
        public const string VALUE03 = "VALUE03";
        public const string VALUE04 = "VALUE04";
        public const string VALUE05 = "VALUE05";
    }
}
