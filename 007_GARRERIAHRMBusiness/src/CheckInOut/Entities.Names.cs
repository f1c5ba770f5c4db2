// Names that Hr_Time_Checkinout_Map.AutoApproval.cs read as Entities.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class Entities
    {
        public static class TemplateEmail
        {
            public const string TEMP_WELLCOME = "TEMP_WELLCOME";
        }
    }
}
