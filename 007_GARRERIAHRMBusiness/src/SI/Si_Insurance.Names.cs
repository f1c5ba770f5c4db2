// Names that Hr_Insurance_View.cs read as Si_Insurance.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Si_Insurance
    {
        public const string COLUMN_NAME_EXCEL = "COLUMN_NAME_EXCEL";
    }
}
