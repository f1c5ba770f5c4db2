// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_List_Workday_Category.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_List_Workday_Category
    {
        public const string WORK_DAY_ID = "WORK_DAY_ID";
    }
}
