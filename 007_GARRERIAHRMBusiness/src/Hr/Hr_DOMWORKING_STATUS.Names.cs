// Names that Hr_Employee_Leave_New_Day.cs reads as Hr_DOMWORKING_STATUS.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_DOMWORKING_STATUS
    {
        public const string ARE_FINISHED = "ARE_FINISHED";
        public const string IS_IN_CONTRACT = "IS_IN_CONTRACT";
    }
}
