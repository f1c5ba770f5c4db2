// Names that Si_Ins_Employee_V1.cs read as SIColumnName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SIColumnName
    {
        public const string SI_CLASS_INS_COLUMN = "SI_CLASS_INS_COLUMN";
        public const string SI_WAGE_RANK_COLUMN_ALL = "SI_WAGE_RANK_COLUMN_ALL";
    }
}
