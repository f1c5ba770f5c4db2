// Members the other pieces of Hr_Employee_Leave_About_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_New
    {
        private string c6d5e227f1271679c65f775d6f8a41b0d;
        private System.Data.DataTable c90f3a761f3e11e6a678edba04afee129;
        private int c6abd927167e02e36a1da798e72b65573;
        private System.Data.DataTable NewDataTable;
    }
}
