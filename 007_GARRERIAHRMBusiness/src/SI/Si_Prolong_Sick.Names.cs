// Names that Hr_Ins_Salary.cs read as Si_Prolong_Sick.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Si_Prolong_Sick
    {
        public const string TableName = "TableName";
    }
}
