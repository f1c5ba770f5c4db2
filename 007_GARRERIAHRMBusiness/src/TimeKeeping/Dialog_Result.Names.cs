// Names that Dm_Time_Device.EnrollTimeLogFromDate.cs read as Dialog_Result.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Dialog_Result
    {
        public const string Yes = "Yes";
    }
}
