// Names that Hr_Plan_OverTime_New.EmailServices.cs read as Job_Tran_Config2.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Job_Tran_Config2
    {
        public const string SQLGetAllExcute = "";
    }
}
