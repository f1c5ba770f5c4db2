// Names that Si_Ins_Employee_V1.cs read as InColumnName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class InColumnName
    {
        public const string IN_BRANCH_V2_COLUMN_ALL = "IN_BRANCH_V2_COLUMN_ALL";
    }
}
