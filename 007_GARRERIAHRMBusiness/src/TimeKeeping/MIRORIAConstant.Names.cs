// Names that Hr_Employee_Tardiness_Leave_Early.cs read as MIRORIAConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class MIRORIAConstant
    {
        public const string StatusId_Da_Reject = "StatusId_Da_Reject";
    }
}
