// Members the pieces of Hr_Notifications_Config use and no piece of the first commit declares.
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Notifications_Config
    {
        private bool c09252092d3d31f9563096616bd1d5e0c;

        /// <summary>Saves the changed rows of the mail server table loaded beside this one (rows found by Id).</summary>
        private void UpdateMasterMailServer()
        {
            DataTable table = DataSet.Tables["tblMasterMailServer"];
            if (table == null || table.GetChanges() == null)
                return;
            GARRERIAMain.DbMain.UpdateTable(table,
                GARRERIAMain.DbMain.CreateInsertCommand("tblMasterMailServer", table),
                GARRERIAMain.DbMain.CreateUpdateCommand("tblMasterMailServer", table, "Id"),
                GARRERIAMain.DbMain.CreateDeleteCommand("tblMasterMailServer", table, "Id"));
        }
    }
}
