// Names that Pr_Employee_Salary_Eva_NS.LockAndCopyRecord.cs read as SmartTypeCode.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SmartTypeCode
    {
        public const System.Data.DbType Guid = System.Data.DbType.AnsiString;
        public const System.Data.DbType Int32 = System.Data.DbType.AnsiString;
        public const System.Data.DbType Int64 = System.Data.DbType.AnsiString;
        public const System.Data.DbType UInt32 = System.Data.DbType.AnsiString;
    }
}
