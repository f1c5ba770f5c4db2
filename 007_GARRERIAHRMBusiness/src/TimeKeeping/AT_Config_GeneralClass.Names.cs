// Names that Hr_Plan_OverTime_New.LoadDataByOrg_API.cs read as AT_Config_GeneralClass.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class AT_Config_GeneralClass
    {
        public const string TableName = "TableName";
    }
}
