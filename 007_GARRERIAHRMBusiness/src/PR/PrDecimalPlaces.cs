// The one-argument GetDecimalPlaces that pieces of these payroll classes call: the decimal places
// of a column as the data (not the grid) shows it, from each class's GetDecimalPlaces(column, is_grid).
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1
    {
        public short GetDecimalPlaces(string name_columns)
        {
            return GetDecimalPlaces(name_columns, false);
        }
    }

    public partial class Pr_Employee_Salary_Year
    {
        public short GetDecimalPlaces(string name_columns)
        {
            return GetDecimalPlaces(name_columns, false);
        }
    }

    public partial class Pr_Employee_Salary_Eva_N
    {
        public short GetDecimalPlaces(string name_columns)
        {
            return GetDecimalPlaces(name_columns, false);
        }
    }
}
