// Names that Json_Data.ObjectBaseConversion.cs reads as GARRERIA_DataType.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class GARRERIA_DataType
    {
        public const System.Data.DbType Bool = System.Data.DbType.Boolean;
        public const System.Data.DbType Booleans = System.Data.DbType.Boolean;
        public const System.Data.DbType DateTime = System.Data.DbType.DateTime;
        public const System.Data.DbType Double = System.Data.DbType.Double;
        public const System.Data.DbType Guid = System.Data.DbType.Guid;
        public const System.Data.DbType Int = System.Data.DbType.Int32;
        public const System.Data.DbType Long = System.Data.DbType.Int64;
        public const System.Data.DbType Short = System.Data.DbType.Int16;
    }
}
