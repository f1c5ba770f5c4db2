/*
 * Runs a stored procedure that updates employee data for a period inside the caller's transaction,
 * then stores the server time of that run in a system variable. Any exception is logged and not
 * rethrown.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : ObjectBase
    {
        public static void Update_EmployeeNow(GARRERIAMain garreriaMain, DbTransaction tran, string listEmployeeId = "", bool isUpdate = true, bool isUpdateFuture = false)
        {
            try
            {
                // Runs when an id list is given or isUpdate is true; an empty list with isUpdate
                // false does nothing.
                if ((!Utils.IsNull(listEmployeeId, string.Empty)) || (isUpdate == true))
                {
                    var sql = "SP_Hr_Employee_Infor_In_Period_Update";
                    var dbcmd =
                        garreriaMain.DbMain.GetSqlStringCommand(sql);
                    dbcmd.CommandType = CommandType.StoredProcedure;
                    garreriaMain.DbMain.AddInParameter(dbcmd, "ListEmployeeId", DbType.String, listEmployeeId);
                    garreriaMain.DbMain.AddInParameter(dbcmd, "IsUpdateFuture", DbType.Boolean, isUpdateFuture);

                    var result = garreriaMain.DbMain.ExecuteNonQuery(dbcmd, tran);

                    // Stored only after the procedure returns without an exception.
                    garreriaMain.SystemVars.SetSystemVarString("Hr_Employee_Info_Last_Updated", Functions.GetShortDateTimeServer(garreriaMain).ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            catch (System.Exception ex)
            {
                // The caller is not told that the update failed.
                ExceptionManager.SaveLogError("Hr_Employee_Infor.Update_EmployeeNow", ex);
            }
        }
    }
}
