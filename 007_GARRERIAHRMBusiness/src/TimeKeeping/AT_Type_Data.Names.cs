// Names that Hr_Plan_OverTime_New.LoadDataByOrg_API.cs read as AT_Type_Data.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class AT_Type_Data
    {
        public const string SQL_GetData_ByKey = "";
    }
}
