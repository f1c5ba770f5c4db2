// Names that Pr_Pit_Data.CreateDataPit.cs read as ConstantDB.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConstantDB
    {
        public const string Dept_TableSchema_ColType_Pos = "Dept_TableSchema_ColType_Pos";
    }
}
