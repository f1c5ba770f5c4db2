// Names that the callers read as Hr_Time_Work_V3.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string __Day_Work = "__Day_Work";
        public const string __Employee_ID = "__Employee_ID";
    }
}
