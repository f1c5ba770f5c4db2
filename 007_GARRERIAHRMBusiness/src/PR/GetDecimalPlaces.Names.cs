// Names that Pr_Pit_Data.6.cs read as GetDecimalPlaces.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GetDecimalPlaces
    {
        public static class Pr_Data_Config
        {
            public const string FormName = "FormName";
        }
    }
}
