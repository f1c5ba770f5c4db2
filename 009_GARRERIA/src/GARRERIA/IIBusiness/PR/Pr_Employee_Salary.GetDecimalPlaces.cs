namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary
    {
        /// <summary>
        /// The decimal places of a column for calculation (not for the grid), as the .11 piece asks
        /// GetDecimalPlaces(column, false).
        /// </summary>
        public short GetDecimalPlaces(string name_columns)
        {
            return GetDecimalPlaces(name_columns, false);
        }
    }
}
