// Names that Pr_Pit_Detail.CreateData.cs read as NewDataInfo.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class NewDataInfo
    {
        public static class PIT
        {
            public static class Pr_Pit_Detail
            {
                public const string CreateData = "CreateData";
                public const string CreateData_DayEnd = "CreateData_DayEnd";
            }
        }
    }
}
