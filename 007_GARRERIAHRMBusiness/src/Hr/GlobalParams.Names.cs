// Names that Job_Production_Order.cs reads as GlobalParams.X.
namespace GARRERIA.HRMBusiness.Hr
{
    internal static class GlobalParams
    {

        internal static class Instance
        {
            public const string DatabaseSchema = "DatabaseSchema";
        }
    }
}
