// The statement that LoadData ("1": the rows) and LoadEmptyData ("2": the empty model) ask
// GetSQLString for; no piece of the class holds it.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_Sec_User
    {
        private string GetSQLString(string mode)
        {
            string sql = "SELECT * FROM " + this.TableName;
            return mode == "2" ? sql + " WHERE 1 = 0" : sql;
        }
    }
}
