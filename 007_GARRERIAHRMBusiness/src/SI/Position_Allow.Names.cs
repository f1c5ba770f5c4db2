// Names that Si_Ins_Employee.cs read as Position_Allow.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Position_Allow
    {
        public const string CP_POSITION_ALLOW = "CP_POSITION_ALLOW";
    }
}
