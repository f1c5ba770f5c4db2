namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Actual_WorkingDays
    {
        /// <summary>
        /// The column that holds the organization of the user who added the row (the name it states).
        /// </summary>
        private const string OrderField = "OrderField";
    }
}
