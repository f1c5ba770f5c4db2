// Names that Hr_Employee_Info_View_Now.CheckBusinessRules.cs reads as HRMMessages.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMMessages
    {
        public const string MSG000000020 = "MSG000000020";
        public const string MSG000000021 = "MSG000000021";
    }
}
