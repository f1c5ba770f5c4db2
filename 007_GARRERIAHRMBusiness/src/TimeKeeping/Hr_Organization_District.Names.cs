// Names that Hr_Employee_Situation_Month.cs read as Hr_Organization_District.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Organization_District
    {
        public const string DUTY_SECTOR_WHERE = "";
        public const string DUTY_SECTOR_WHERE_ORG = "";
    }
}
