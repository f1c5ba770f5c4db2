// Names that Hr_Employee_Info_View_Now.CheckBusinessRules.cs reads as BusinessMessages.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class BusinessMessages
    {
        public const string MSG000000002 = "MSG000000002";
        public const string MSG000000003 = "MSG000000003";
        public const string MSG000000182 = "MSG000000182";
        public const string MSG000000215 = "MSG000000215";
        public const string MSG000000272 = "MSG000000272";
    }
}
