// Names that callers read as Crm_Employee_Contract_Rate.X.
namespace GARRERIA.HRMBusiness.CRM
{
    partial class Crm_Employee_Contract_Rate
    {
        public const string EMPTY = "EMPTY";
        public const string SQL_ORDERBY = "";
        public const string SQL_SELECT = "";
        public const string SQL_SELECTEMPTY = "";
        public const string TABLE = "TABLE";
    }
}
