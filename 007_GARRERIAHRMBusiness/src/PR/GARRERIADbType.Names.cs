// Names that Pr_Employee_Salary.4.cs read as GARRERIA.Base.Systems.GARRERIADbType.X.
namespace GARRERIA.Base.Systems
{
    internal static partial class GARRERIADbType
    {
        public const int DateTime = 0;
        public const int Guid = 0;
        public const string String = "String";
    }
}
