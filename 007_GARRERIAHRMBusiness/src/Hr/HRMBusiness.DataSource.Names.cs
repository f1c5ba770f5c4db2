// Names that Hr_Employee_Contract.7.cs reads as GARRERIA.HRMBusiness.DataSource.X.
namespace GARRERIA.HRMBusiness
{
    internal static class DataSource
    {
        internal static class Custom
        {
            internal static class DataSource
            {
                public const string List_Separate = "List_Separate";
            }
        }
    }
}
