namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// Values of the VISIBLE column of a report's field list (sys_reportfield): 1 shows the field.
    /// </summary>
    public enum C_VISIBLE : short
    {
        YES = 1
    }
}
