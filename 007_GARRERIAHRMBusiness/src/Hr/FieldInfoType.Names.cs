// Names that Hr_Employee_Temp_Import.DataRulesImport.cs reads as FieldInfoType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldInfoType
    {
        public const System.Data.DbType NUMERIC = System.Data.DbType.Decimal;
        public const System.Data.DbType STRING_UPPER = System.Data.DbType.String;
    }
}
