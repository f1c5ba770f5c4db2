// Members the other pieces of Import_CV_Employee use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_CV_Employee
    {
        private System.DateTime _NVL;
        private decimal decImportValue;
        private System.DateTime dtDateParse;
        private const string COMMA = ",";
    }
}
