/*
 * Checks and caches whether salary data for a period is locked, sums a numeric column over the
 * in-memory rows of an organization group, copies a row with fresh identity, order and audit
 * values, and locks or unlocks salary records through a stored procedure. Both lock checks query
 * the same lock type string and write the shared field c7cce5f38e3c7a5dcedaf7de1c7c4083d.
 * GetTotalValueByGroup and CopyRecord both work on DataTable, and CopyRecord adds its new row
 * there. A small leave_reason holder pairs a leave id and column name with a day count.
 */
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : GARRERIA.Base.Classes.ObjectBase
    {
        #region Work Method
        //check has data lock salaryns_finish
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                //init parameters :
                Pr_Sa_Lock objlock = new Pr_Sa_Lock(GARRERIAMain, false);
                // The lock record is built from the period held in the two fields and from the
                // salary lock type with the suffix field appended; the static check below receives
                // the same type string, so both refer to the same lock kind.
                objlock.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;
                objlock.Day_End = c8243badc6a5905726e2f04ab7b07a33a;
                objlock.Pr_SaLockType = Pr_Sa_Lock_Type.PR_SALARY + c70d6f5559b639748edaab1992ccf65d2;
                //search or create object :
                objlock.LoadData();
                try
                {
                    objlock.UpdateData();
                }
                catch { }
                // The static check is run against start_date, not the stored period, and its
                // result is kept in the shared field as well as returned.
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(GARRERIAMain,
                    start_date, Pr_Sa_Lock_Type.PR_SALARY + c70d6f5559b639748edaab1992ccf65d2);
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch
            {
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = false;
                return true;
            }
        }
        //check has data lock salaryns_finish
        public bool CheckLockSalary(DateTime start_date)
        {
            try
            {
                // Runs the same query as Check_LockData, but without loading or saving the lock
                // record first and without storing the result on success.
                return Pr_Sa_Lock.Check_LockData(GARRERIAMain,
                    start_date, Pr_Sa_Lock_Type.PR_SALARY + c70d6f5559b639748edaab1992ccf65d2);
            }
            catch
            {
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = false;
                return true;
            }
        }
        //LayTongTheoChucVu
        public decimal GetTotalValueByGroup(string pr_organization_id, string fieldname)
        {
            decimal total = 0;
            System.Data.DataRow rowt;
            try
            {
                foreach (System.Data.DataRow row in DataTable.Rows)
                {
                    rowt = row;
                    // Deleted rows are skipped because reading their current values throws. The
                    // group test below is a prefix match, so an id of "01" also takes in rows
                    // under "0101" and "0102", and an empty id takes in every row.
                    if (rowt.RowState != System.Data.DataRowState.Deleted)
                    {
                        //noi bo nhom chức vụ
                        if (rowt[db_pr_organization.Pr_OrganizationID].ToString().StartsWith(pr_organization_id))
                        {
													// A null value is skipped; a non-numeric value throws and ends the
													// loop through the empty catch, so the method
													// returns only the part summed before that row.
													if (!Convert.IsDBNull(rowt[fieldname]))
														total += Convert.ToDecimal(rowt[fieldname]);
                        }
                    }
                }
            }
            catch
            {
            }
            return total;
        }
        //Copy from database(parent) Rows customer
        public override System.Data.DataRow CopyRecord(System.Data.DataRow row)
        {
            if (row != null)
            {
                System.Data.DataRow drnew;
                drnew = DataTable.NewRow();
                bool blPass = false;
                // Cloning the value array gives the new row every column of the source; the steps
                // below then overwrite the identity, order, audit and asset line fields.
                drnew.ItemArray = row.ItemArray.Clone() as object[];
                //pr_salaryns_id
                if (DataTable.Columns.IndexOf(PrSalaryNSInfo.Fields.PrSalaryNSId) >= 0)
                {
                    //is uniqueidentifier
                    if (DataTable.Columns[PrSalaryNSInfo.Fields.PrSalaryNSId].DataType ==
                        System.Type.GetType("System.Guid"))
                        drnew[PrSalaryNSInfo.Fields.PrSalaryNSId] = System.Guid.NewGuid();
                    else
                        drnew[PrSalaryNSInfo.Fields.PrSalaryNSId] = MainGlobal.GetIDNumber(
                            TableName, GARRERIAMain);
                    blPass = true;
                }
                // The id field is reset so the copy does not carry the source's key: numeric types
                // get 0, String gets an empty string, and other types keep the cloned value.
                if (IdFieldType == HRMLinkApp.Lib.Utility.Util_EnumDataHelper.TypeID.Integer || IdFieldType ==
                    HRMLinkApp.Lib.Utility.Util_EnumDataHelper.TypeID.Long || IdFieldType == HRMLinkApp.Lib.Utility.
                    Util_EnumDataHelper.TypeID.Short)
                {
                    drnew[IdField] = 0;
                }
                else if (IdFieldType == HRMLinkApp.Lib.Utility.Util_EnumDataHelper.TypeID.String)
                {
                    drnew[IdField] = System.String.Empty;
                }
                //indexid
                if (DataTable.Columns.IndexOf(PrSalaryNSInfo.Fields.IndexID) >= 0)
                {
                    // Places the copy after the current last order; for example, a last order of 7
                    // gives the copy an IndexID of 8.
                    drnew[PrSalaryNSInfo.Fields.IndexID] = GetLastOrder() + 1;
                }
                //role
                if (DataTable.Columns.IndexOf(PrSalaryNSInfo.Fields.Role) >= 0)
                {
                    // Only slots 14 to 18 are filled. string.Concat treats the null slots as
                    // empty, so the role is the user ID, login, client IP, login and machine name
                    // joined with no separator, then cut to its first 500 characters.
                    string[] arrRole = new string[20];
                    arrRole[14] = GARRERIAMain.UserInfo.UserID; //hc_user
                    arrRole[15] = _userlogin;              //hu_user
                    arrRole[16] = GARRERIAMain.UserInfo.ClientIP; //hc_user_machines
                    arrRole[17] = _userlogin;                //hu_user_machines
                    arrRole[18] = GARRERIAMain.UserInfo.ClientMachineName; //hc_user_dept
                    string strRole = string.Concat(arrRole);
                    drnew[PrSalaryNSInfo.Fields.Role] = (strRole.Length > 500) ? strRole.Substring(0, 500) : strRole;
                }
                //lastupdate
                if (DataTable.Columns.IndexOf(PrSalaryNSInfo.Fields.LastUpdate) >= 0)
                {
                    // The timestamp comes from the server through GARRERIAMain rather than from
                    // the local clock.
                    drnew[PrSalaryNSInfo.Fields.LastUpdate] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                }
                if (!blPass)
                {
                    // Reached only when the table has no PrSalaryNSId column; if GenerateNewId
                    // returns an empty id, IdField keeps the value set above.
                    if (IdFieldType == HRMLinkApp.Lib.Utility.Util_EnumDataHelper.TypeID.String_Guid)
                    {
                        string strID = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.GenerateNewId(TableName);
                        if (strID != System.String.Empty)
                        {
                            drnew[IdField] = strID;
                        }
                    }
                }
                //assetline
                drnew[Database.keyAssetlinecode] = string.Empty;
                // The copy is added to DataTable before it is returned, so the caller gets a row
                // that is already part of the table; a null source returns null and adds nothing.
                DataTable.Rows.Add(drnew);
                return drnew;
            }
            return null;
        }

        public static bool GetUsp_UpdateSalaryNSLock(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string ListPrkey, bool isLock, ref string msg)
        {
            try
            {
                // The procedure name is qualified with the configured schema and run as a stored
                // procedure, not as text.
                string strCommmandText = Database.Schema + ".USP_UpdateSalaryNSLock";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(strCommmandText);
                dbCommand.CommandType = CommandType.StoredProcedure;

                garreriaMain.DbMain.AddInParameter(dbCommand, "@ListPrkey", DbType.String, ListPrkey);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@isLock", DbType.Boolean, isLock);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@UserID", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@UserIP", DbType.String, garreriaMain.UserInfo.Local_network);
                // This output parameter, up to 10000 characters, is how the procedure reports its
                // outcome.
                garreriaMain.DbMain.AddOutParameter(dbCommand, "@Msg", DbType.String, 10000);

                object scalarResult = garreriaMain.DbMain.ExecuteScalar(dbCommand);

                // The procedure reports through @Msg rather than through a result value. An empty
                // message means success, and any text means failure; the caller receives that text
                // through the ref parameter.
                msg = dbCommand.Parameters["@Msg"].Value.ToString();
                if (msg == System.String.Empty)
                    return true;
                else
                    return false;
            }
            catch (Exception exp)
            {
                // The exception text is added after whatever msg already held, so a caller that
                // passes in a non-empty string gets both.
                msg += exp.Message;
                return false;
            }
        }
        #endregion

        #region contruction leave list
        /// <summary>
        /// Holds one leave type with its column name and day count. Only the day count can change
        /// after construction, so a caller can add days to an existing entry.
        /// </summary>
        public class leave_reason
        {
            private string _leave_id = string.Empty;
            private string _column_name = string.Empty;
            private decimal _leave_num_day;
            public leave_reason(string leave_id, string column_name, decimal leave_num_day)
            {
                _leave_id = leave_id;
                _column_name = column_name;
                _leave_num_day = leave_num_day;
            }
            public string Leave_ID
            {
                get { return _leave_id; }
            }
            public string Column_Name
            {
                get { return _column_name; }
            }
            public decimal Leave_Num_Day
            {
                get { return _leave_num_day; }
                set { _leave_num_day = value; }
            }

        }
        #endregion
    }
}
