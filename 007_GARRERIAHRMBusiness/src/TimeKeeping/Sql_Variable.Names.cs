// Names that Hr_Shift_Plan_V2.ShiftUpdateAndImport.cs read as Sql_Variable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Sql_Variable
    {
        public const string ColName = "ColName";
        public const string ColSplit = "ColSplit";
        public const string Equal = "Equal";
        public const string FinishInsert = "";
        public const string FinishLunch = "FinishLunch";
        public const string FinishPara = "FinishPara";
        public const string Insert = "";
        public const string ParaInsert = "";
        public const string ParaLunch = "ParaLunch";
        public const string Paragh = "Paragh";
    }
}
