// Names that Hr_Plan_OverTime_New.LoadDataByOrg.cs read as Hr_Org_Position.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Org_Position
    {
        public const string Position_Id = "Position_Id";
    }
}
