// Names that Hr_Employee_Situation_Month.cs read as SysColumns.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SysColumns
    {
        public const string CO_ORGANIZATION_PK = "CO_ORGANIZATION_PK";
        public const string EG_CO_ORGANIZATION_LEVEL_PK = "EG_CO_ORGANIZATION_LEVEL_PK";
    }
}
