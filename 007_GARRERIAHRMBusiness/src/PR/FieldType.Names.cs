// Names that Pr_Employee_Salary_New.cs, Pr_Employee_Salary_Base.cs, Pr_Employee_Salary_12_Month.UpdateAndAddNew.cs ... read as FieldType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FieldType
    {
        public const System.Data.DbType BigIntID = System.Data.DbType.AnsiString;
        public const System.Data.DbType Date = System.Data.DbType.AnsiString;
        public const System.Data.DbType DateTime = System.Data.DbType.AnsiString;
        public const System.Data.DbType GUID = System.Data.DbType.AnsiString;
        public const System.Data.DbType Guid = System.Data.DbType.AnsiString;
        public const System.Data.DbType IntID = System.Data.DbType.AnsiString;
        public const System.Data.DbType IntStringID = System.Data.DbType.AnsiString;
        public const System.Data.DbType String = System.Data.DbType.AnsiString;
        public const System.Data.DbType StringID = System.Data.DbType.AnsiString;
        public const System.Data.DbType UInt = System.Data.DbType.AnsiString;
    }
}
