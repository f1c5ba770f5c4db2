// Names that callers read as Hr_Employee_Temp.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Temp
    {
        public static class MapColumn
        {
            public const string OvertimeIndex = "OvertimeIndex";
        }
    }
}
