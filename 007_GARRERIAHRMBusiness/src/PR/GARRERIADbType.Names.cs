// Names that Pr_Employee_Salary.AddNewAndImport.cs read as GARRERIA.Base.Systems.GARRERIADbType.X.
namespace GARRERIA.Base.Systems
{
    internal static partial class GARRERIADbType
    {
        public const System.Data.DbType DateTime = System.Data.DbType.DateTime;
        public const System.Data.DbType Guid = System.Data.DbType.Guid;
        public const System.Data.DbType String = System.Data.DbType.String;
    }
}
