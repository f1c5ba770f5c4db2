// Names that Hr_Employee_Matrix.cs reads as GARRERIA.Base.Classes.GlobalStaticName.X.
namespace GARRERIA.Base.Classes
{
    internal static class GlobalStaticName
    {
        public const string TABLE_NAME_DATALOG = "TABLE_NAME_DATALOG";
    }
}
