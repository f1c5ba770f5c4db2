// The DataSet tables that Pr_Employee_Salary_Base_Detail_Edit loads its lookups into and reads back
// (each holds its own table's name); none of its pieces declares them.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Base_Detail_Edit
    {
        private const string TableName_Hr_Employee = "Hr_Employee";
        private const string TableName_Hr_Employee_Personal = "Hr_Employee_Personal";
    }
}
