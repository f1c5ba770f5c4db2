// Names that Hr_Ins_Salary.cs read as M_HR_ORGANIZATION.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class M_HR_ORGANIZATION
    {
        public const string TableName = "TableName";
    }
}
