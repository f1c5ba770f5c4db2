// Names that Hr_Employee_Contract_Appendix_V2.cs reads as HRM_Message.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRM_Message
    {
        public const string TEMPLATE_ID_NOT_EMPTY = "TEMPLATE_ID_NOT_EMPTY";
    }
}
