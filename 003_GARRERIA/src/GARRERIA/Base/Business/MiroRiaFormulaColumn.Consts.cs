namespace GARRERIA.Base.Business
{
    /// <summary>Values MiroRiaFormulaColumn compares with: Const_Check is the column of the updated
    /// table that marks a row, Const_Cal_Pos_Type_Decimal the position type that needs no extra pass.</summary>
    internal static class CommonData
    {
        public const string Const_Check = "Check";
        public const string Const_Cal_Pos_Type_Decimal = "Decimal";
    }

    /// <summary>Tokens of the formula syntax read by MiroRiaFormulaColumn: a column reference is
    /// written in square brackets ("[A]+[B]"), expanded values are joined with "+".
    /// DOT_DOT_REG_EX and REPLACE_DATE_TIME are not stated by the callers and carry their own name.</summary>
    internal static class MiroRiaConst
    {
        public const string OPEN_BRAC = "[";
        public const string CLOSE_BRAC = "]";
        public const string PLUS_REG_EX = "+";
        public const string DOT_DOT_REG_EX = "DOT_DOT_REG_EX";
        public const string REPLACE_DATE_TIME = "REPLACE_DATE_TIME";
    }

    public partial class MiroRiaFormulaColumn
    {
        private sealed partial class ColumnDecimalReader
        {
            internal string AggregateTargetColumn;
        }
    }
}
