// Hr_Employee_Politics.cs reaches its database as DbMain: the database of the program main.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Politics
    {
        private Microsoft.Practices.EnterpriseLibrary.Data.Database DbMain { get { return GARRERIAMain.DbMain; } }
    }
}
