namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>Marks a property of a time keeping object that maps to a column of its table.</summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public sealed class SQLPropertyAttribute : System.Attribute
    {
    }
}
