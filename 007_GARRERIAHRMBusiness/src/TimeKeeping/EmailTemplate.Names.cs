// Names that Hr_Time_Work_V4.Email.cs read as EmailTemplate.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EmailTemplate
    {
        public const string CustomerCare = "CustomerCare";
        public const string FooterTemplate = "FooterTemplate";
        public const string HoldingTemplate = "HoldingTemplate";
    }
}
