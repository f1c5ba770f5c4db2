// Names that Dm_Time_Device.EnrollTimeLogFromDate.cs read as Dm_Time_Work_Type_List.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Dm_Time_Work_Type_List
    {
        public const int Unknown = 0;
    }
}
