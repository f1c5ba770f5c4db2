// Names that Pr_Employee_Salary_Eva.UpdateAndAddNew.cs read as FieldTypeEnum.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldTypeEnum
    {
        public const System.Data.DbType DateTime = System.Data.DbType.DateTime;
        public const System.Data.DbType Guid = System.Data.DbType.Guid;
        public const System.Data.DbType String = System.Data.DbType.String;
    }
}
