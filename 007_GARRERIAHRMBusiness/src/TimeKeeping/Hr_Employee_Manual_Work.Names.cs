// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Employee_Manual_Work.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Employee_Manual_Work
    {
        public const string EFFECTIVE_STATUS = "EFFECTIVE_STATUS";
        public const string RELEVANT_DATE = "RELEVANT_DATE";
    }
}
