namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Sort expressions the report viewer uses on the report fields (written from the callers: the
    /// value is the column the name states).
    /// </summary>
    internal static class PrincipalClass
    {
        internal const string sCSort_FIELD_POSITION_HEADER_COLUM = "FIELD_POSITION_HEADER_COLUM";
    }
}
