// Names that Si_Ins_Employee_V1.cs read as Cif_Customer.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Cif_Customer
    {
        public const int M15_GARRENIA_ALL = 0;
    }
}
