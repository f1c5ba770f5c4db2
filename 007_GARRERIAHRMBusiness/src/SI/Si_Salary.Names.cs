// Names that Hr_Insurance_View.cs read as Si_Salary.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Si_Salary
    {
        public const string COLUMN_NAME = "COLUMN_NAME";
    }
}
