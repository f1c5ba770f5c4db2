// More members the pieces of Hr_Employee_Leave_About_New use and no piece of the first commit declares:
// the working tables and lists the leave checks fill and read.
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_New
    {
        private DataTable _DataTable;
        private DataRow[] _Dm_Type_Free;
        private DataTable _ds_Hr_Employee_Leave_About;
        private string _employeeIdParam = string.Empty;
        private Dictionary<int, DataTable> _sabbatical;
        private string _sabbaticalLeaveTypes = string.Empty;
        private DataTable c1fcc5cf8b762fc0b5c194556c957e20d;
        private string c6d049716a7af9de74a85402403d18c3c = string.Empty;
        private string c7997ce08e2789922a15a3c724e840047 = string.Empty;
        private int enableXinLeaveHoursAhead;
        private string upd = string.Empty;
    }
}
