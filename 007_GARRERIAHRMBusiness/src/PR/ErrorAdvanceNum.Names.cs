// Names that the callers read as ErrorAdvanceNum.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class ErrorAdvanceNum
    {
        public const string Error = "Error";
        public const string GetUsp_WewayGetTable = "GetUsp_WewayGetTable";
        public const string No_ApiData = "No_ApiData";
        public const string No_JsonData = "No_JsonData";
        public const string OK = "OK";
    }
}
