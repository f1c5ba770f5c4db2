// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Interview_Plan_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Interview_Plan_Constant
    {
        public const string CLASS_NAME = "CLASS_NAME";
        public const string DAY_START = "DAY_START";
        public const string TASK_NAME = "TASK_NAME";
    }
}
