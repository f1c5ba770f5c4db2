// Names that Hr_Plan_OverTime_New_V1_Detail.cs read as Job_Tran_Config_Employee_StepTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Job_Tran_Config_Employee_StepTable
    {
        public const string Config_Employee_Name = "Config_Employee_Name";
    }
}
