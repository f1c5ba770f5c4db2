// More members the pieces of Hr_Employee_Leave_About_Web use and no piece of the first commit declares:
// the working tables, lists and texts the leave checks fill and read, and the database as DbMain.
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_Web
    {
        private string c6d049716a7af9de74a85402403d18c3c = string.Empty;
        private string c7997ce08e2789922a15a3c724e840047 = string.Empty;
        private DataTable c7ad9d09f4012c907efa8c03549ba330a;
        private DataTable dataNotIsUpload;
        private DataTable dtEmpsDetailCant;
        private DataTable dtLeaveAbout;
        private DataTable listLeaveAbout;
        private Dictionary<int, DataTable> mDictSabbaticals;
        private DataTable mDtHoliday_Timesheet;
        private string mPayroll_Symboy = string.Empty;
        private string mRegistry_Code = string.Empty;
        private DataTable mdtFabric;
        private string messageLeaveAbout = string.Empty;
        private DataRow[] mrsFabric;
        private string tb_Tran_SpecialLeave = "tb_Tran_SpecialLeave";
        private string Group_MonthlyLeave = string.Empty;

        // The database of the program main, under the name the pieces give it.
        private Microsoft.Practices.EnterpriseLibrary.Data.Database DbMain { get { return GARRERIAMain.DbMain; } }
    }
}
