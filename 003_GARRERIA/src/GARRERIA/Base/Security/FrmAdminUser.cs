using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
    /// <summary>
    /// The user dialog under its older name: FrmAdminUser_New without the employee name (the
    /// callers of this name pass none).
    /// </summary>
    public class FrmAdminUser : FrmAdminUser_New
    {
        public FrmAdminUser(GARRERIAMain garreriaMain, string userId, string userName, string userGroupId,
            string organizationId, string employeeId, string passWord, bool active, bool flagedit, DataTable sec_user)
            : base(garreriaMain, userId, userName, userGroupId, organizationId, employeeId, string.Empty, passWord, active, flagedit, sec_user)
        {
        }
    }
}
