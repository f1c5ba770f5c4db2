/*
 * Loads the leave-reason category table and records a sync check for one web leave row. SyncCheck
 * takes that row, formats a Job_Transaction insert, hands it to a Job_Transaction object with the
 * row's location, then saves under the caller's transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web:ObjectBase
    {

        public DataTable GetDmLeaveReason() {
            var sql = @"select * from Hr_Category_Leave_Reasons ";

            return this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), "Hr_Category_Leave_Reasons"); 
        }

        /// <summary>
        /// Static twin for callers holding only a GARRERIAMain; it returns every row under the same
        /// table name.
        /// </summary>
        public static DataTable GetDmLeaveReason(GARRERIAMain garreriaMain)
        {
            var sql = @"select * from Hr_Category_Leave_Reasons ";

            return garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand(sql), "Hr_Category_Leave_Reasons");
        }


        public void SyncCheck(DbTransaction tran)
        {
            GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction objTran = null;
            // Exactly one loaded row is required; zero or several rows skip the sync.
            if(this.DataTable.Rows.Count == 1)
            {
                var row = this.DataTable.Rows[0];
                // A nonzero sync_action selects the second constructor argument's true case.
                objTran = new JobOfferManagement.Job_Transaction(this.GARRERIAMain, (row["sync_action"].ToInt(0) != 0));

                // Invariant culture keeps created_date in yyyyMMdd HH:mm:ss.fff whatever the
                // server locale; Code is a fresh GUID per call.
                var sqlJobTran = string.Format(CultureInfo.InvariantCulture, @"Insert into Job_Transaction ([Code],[TransactionDate], [RefCode],[CheckType],[Action],[CreatedBy],[CreatedDate])
Values('{0}','{1:yyyyMMdd HH:mm:ss.fff}','{2}','{3}','{4}',{5},GETDATE())", Guid.NewGuid().ToString(), row["created_date"], row["leave_code"], "Hr_Employees_Leave_Web", "Add", row["user_create"]);
                var rowTran = objTran.SycnCheck(row, row["location_code"].AsString(), sqlJobTran, "", "");
           
                // Saving goes through the caller's transaction rather than a new one.
                objTran.UpdateData(tran);
            }
        }

    }
}
