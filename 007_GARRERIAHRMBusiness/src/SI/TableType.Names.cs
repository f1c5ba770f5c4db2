// Names that Hr_Payment_Period.cs read as TableType.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class TableType
    {
        public const string C_Company = "C_Company";
    }
}
