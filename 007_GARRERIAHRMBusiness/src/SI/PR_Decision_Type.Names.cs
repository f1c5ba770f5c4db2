// Names that Hr_Ins_Salary.cs read as PR_Decision_Type.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class PR_Decision_Type
    {
        public const string TableName = "TableName";
    }
}
