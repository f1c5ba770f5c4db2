// Names that Hr_Switch_Shift_Plan.cs read as ERP_JOB_TRAN_FN.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ERP_JOB_TRAN_FN
    {
        public const string DESCRIPTION = "DESCRIPTION";
        public const string MANAGE_USER_ID = "MANAGE_USER_ID";
    }
}
