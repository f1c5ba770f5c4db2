// Names that Hr_Employee_Priority.SetManager.cs reads as Job_Tran_Config_Employee_Step_Type.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Job_Tran_Config_Employee_Step_Type
    {
        public const int TYPE_SETMANAGER = 0;
    }
}
