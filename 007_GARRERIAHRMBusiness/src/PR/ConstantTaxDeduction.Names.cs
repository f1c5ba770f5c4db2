// Names that Pr_Pit_Data.AddNewUpdateData.cs read as ConstantTaxDeduction.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConstantTaxDeduction
    {
        public const string ID = "ID";
        public const string REFERENCE_DATE = "REFERENCE_DATE";
    }
}
