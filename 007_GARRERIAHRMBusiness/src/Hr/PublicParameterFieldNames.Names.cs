// Names that Hr_Employee_Leave_About_Web.LoadDataByStep.cs reads as PublicParameterFieldNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class PublicParameterFieldNames
    {
        public const string PublicParameterEndDate = "PublicParameterEndDate";
        public const string PublicParameterStartDate = "PublicParameterStartDate";
    }
}
