// Names that the callers read as ErrorAdvanceNum.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class ErrorAdvanceNum
    {
        // Result codes of WeWay_SendSalaryDay beside No_APIWeway (6) and No_CompanyCode (10) of
        // Salary_Advance_Type.cs: OK is 0, the others distinct codes.
        public const short Error = -1;
        public const short GetUsp_WewayGetTable = 7;
        public const short No_ApiData = 8;
        public const short No_JsonData = 9;
        public const short OK = 0;
    }
}
