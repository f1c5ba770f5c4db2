// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_List_Holiday.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_List_Holiday
    {
        public const string FROM_DATE = "FROM_DATE";
        public const string TO_DATE = "TO_DATE";
    }
}
