// Names that Hr_Time_Work_V3_1.Run_SQL_Scripts.cs read as Approved.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Approved
    {
        public const string APPROVED = "APPROVED";
    }
}
