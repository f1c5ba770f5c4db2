// Names that Hr_Employee_Position_Edit.cs reads as Languages.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Languages
    {
        public const string END_POSITION = "END_POSITION";
        public const string UPDATE_CODE_HR = "";
    }
}
