// Names that Hr_Time_Work_Manual_Ration.cs, Hr_Shift_Plan_V3.cs read as Globals.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Globals
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
    }
}
