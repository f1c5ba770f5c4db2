// Names that Si_Ins_Employee_V1.cs read as INTableName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class INTableName
    {
        public const string IN_BRANCH_V2_TABLE = "IN_BRANCH_V2_TABLE";
    }
}
