// Names that Hr_Employee_Temp_Import.ObjectListSave.cs reads as FieldTypes.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldTypes
    {
        public const System.Data.DbType DateTime = System.Data.DbType.DateTime;
        public const System.Data.DbType Guid = System.Data.DbType.Guid;
        public const System.Data.DbType Integer = System.Data.DbType.Int32;
        public const System.Data.DbType String = System.Data.DbType.String;
    }
}
