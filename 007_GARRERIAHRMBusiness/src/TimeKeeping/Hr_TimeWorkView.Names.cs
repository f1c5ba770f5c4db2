// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as Hr_TimeWorkView.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_TimeWorkView
    {
        public const string UpdateAT = "";
    }
}
