// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_List_Absent.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_List_Absent
    {
        public const string HR_ABSENT_ID = "HR_ABSENT_ID";
    }
}
