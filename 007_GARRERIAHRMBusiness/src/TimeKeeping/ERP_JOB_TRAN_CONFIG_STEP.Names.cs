// Names that Hr_Switch_Shift_Plan.cs read as ERP_JOB_TRAN_CONFIG_STEP.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ERP_JOB_TRAN_CONFIG_STEP
    {
        public const string TABLENAME = "TABLENAME";
    }
}
