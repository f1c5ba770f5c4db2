// Names that Si_Ins_Employee.cs read as Si_Base_Object.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Si_Base_Object
    {
        public const int CUSTOMER_TELRIVAN = 0;
    }
}
