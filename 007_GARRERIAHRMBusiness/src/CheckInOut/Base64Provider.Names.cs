// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Base64Provider.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Base64Provider
    {
        public const string NO_TE = "NO_TE";
    }
}
