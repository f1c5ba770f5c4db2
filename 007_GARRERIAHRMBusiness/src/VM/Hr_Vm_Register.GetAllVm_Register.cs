/*
 * Looks up vehicle registrations and available vehicles for a period. Each method builds a token
 * array of column names, filter conditions and an ordering. GARRERIAMain.GenSelectCommand turns
 * that array into SQL text, and DbMain binds values to the "@"-prefixed column-name parameters
 * before the results are loaded. The two register lookups differ only in the status value they
 * bind, APPROVAL or WAIT, and both return null instead of an empty result. LoadHr_Vm_Vehicle reads
 * the active vehicle list, then uses the registrations in the period to remove or re-mark vehicles
 * in memory before returning the list.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        /// <summary>
        /// Returns the registrations for one key and vehicle with status APPROVAL within the given
        /// times, wrapped in a new Hr_Vm_Register whose DataSet and DataTable hold the rows.
        /// Returns null when nothing matches, so callers must check for null rather than for zero
        /// rows.
        /// </summary>
        public Hr_Vm_Register GetAllVm_Register(string pr_key, string vehice_id, DateTime time_start, DateTime time_end)
        {
            // The new instance only carries the result; the current instance supplies the
            // GARRERIAMain connection and query builder.
            Hr_Vm_Register dset = new Hr_Vm_Register(GARRERIAMain, true);

            // The leading entries are the selected columns. The condition tokens follow the "*"
            // entry, and the array ends with an ascending TIME_START ordering. Each "@" name here
            // must match a name passed to AddInParameter below, or the command will have an
            // unbound parameter.
            string[] param = new string[]{Hr_Vm_Register_Cols_Name.PR_KEY,
                                      Hr_Vm_Register_Cols_Name.VEHICE_KEY,
                                      Hr_Vm_Register_Cols_Name.STATUS,
                                      Hr_Vm_Register_Cols_Name.TIME_START,
                                      Hr_Vm_Register_Cols_Name.TIME_END,
                                      "*",
                                      "wb", "=", Hr_Vm_Register_Cols_Name.PR_KEY, "@" + Hr_Vm_Register_Cols_Name.PR_KEY, "AND",
                                      "wb", "=", Hr_Vm_Register_Cols_Name.VEHICE_KEY, "@" + Hr_Vm_Register_Cols_Name.VEHICE_KEY, "AND",
                                      "wb", "=", Hr_Vm_Register_Cols_Name.STATUS, "@" + Hr_Vm_Register_Cols_Name.STATUS, "AND",
                                      "wb", ">=", Hr_Vm_Register_Cols_Name.TIME_START, "@" + Hr_Vm_Register_Cols_Name.TIME_START, "AND",
                                      "we", "<=", Hr_Vm_Register_Cols_Name.TIME_END, "@" + Hr_Vm_Register_Cols_Name.TIME_END, "AND",
                                      "(",
                                      "wb", ">=", Hr_Vm_Register_Cols_Name.TIME_START, "@" + Hr_Vm_Register_Cols_Name.TIME_END, "OR",
                                      "we", "<=", Hr_Vm_Register_Cols_Name.TIME_END, "@" + Hr_Vm_Register_Cols_Name.TIME_START, 
                                      ")",
                                      "ORDER_BY", Hr_Vm_Register_Cols_Name.TIME_START, "A"};

            string select = GARRERIAMain.GenSelectCommand(param);

            DbCommand dtCmd = GARRERIAMain.DbMain.GetSqlStringCommand(select);

            // Parameter names are the bare column names, matching the "@"-prefixed placeholders in
            // the token array.
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.PR_KEY, DbType.String, pr_key);
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.VEHICE_KEY, DbType.String, vehice_id);
            // The status is not a method argument: this lookup always binds APPROVAL, which is the
            // only difference from Tbl_Vm_Register_Wait.
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.STATUS, DbType.String, Hr_Vm_Register_Status.APPROVAL);
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.TIME_START, DbType.DateTime, time_start);
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.TIME_END, DbType.DateTime, time_end);

            // Rows are loaded into the table named by dset.TableName inside dset.DataSet.
            GARRERIAMain.DbMain.LoadDataSet(dtCmd, dset.DataSet, dset.TableName);

            // The loaded table is copied into DataTable so callers can read rows without going
            // through the DataSet.
            dset.DataTable = dset.DataSet.Tables[dset.TableName];

            if (dset.DataTable.Rows.Count > 0)
                return dset;
            else
                return null;
        }

        /// <summary>
        /// Same filters and ordering as GetAllVm_Register, but binds status WAIT and returns a bare
        /// DataTable named "Hr_Vm_Register" instead of a wrapping object.
        /// </summary>
        public DataTable Tbl_Vm_Register_Wait(string pr_key, string vehice_id, DateTime time_start, DateTime time_end)
        {
            string[] param = new string[]{Hr_Vm_Register_Cols_Name.PR_KEY,
                                      Hr_Vm_Register_Cols_Name.VEHICE_KEY,
                                      Hr_Vm_Register_Cols_Name.STATUS,
                                      Hr_Vm_Register_Cols_Name.TIME_START,
                                      Hr_Vm_Register_Cols_Name.TIME_END,
                                      "*",
                                      "wb", "=", Hr_Vm_Register_Cols_Name.PR_KEY, "@" + Hr_Vm_Register_Cols_Name.PR_KEY, "AND",
                                      "wb", "=", Hr_Vm_Register_Cols_Name.VEHICE_KEY, "@" + Hr_Vm_Register_Cols_Name.VEHICE_KEY, "AND",
                                      "wb", "=", Hr_Vm_Register_Cols_Name.STATUS, "@" + Hr_Vm_Register_Cols_Name.STATUS, "AND",
                                      "wb", ">=", Hr_Vm_Register_Cols_Name.TIME_START, "@" + Hr_Vm_Register_Cols_Name.TIME_START, "AND",
                                      "we", "<=", Hr_Vm_Register_Cols_Name.TIME_END, "@" + Hr_Vm_Register_Cols_Name.TIME_END, "AND",
                                      "(",
                                      "wb", ">=", Hr_Vm_Register_Cols_Name.TIME_START, "@" + Hr_Vm_Register_Cols_Name.TIME_END, "OR",
                                      "we", "<=", Hr_Vm_Register_Cols_Name.TIME_END, "@" + Hr_Vm_Register_Cols_Name.TIME_START, 
                                      ")",
                                      "ORDER_BY", Hr_Vm_Register_Cols_Name.TIME_START, "A"};

            string select = GARRERIAMain.GenSelectCommand(param);

            DbCommand dtCmd = GARRERIAMain.DbMain.GetSqlStringCommand(select);

            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.PR_KEY, DbType.String, pr_key);
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.VEHICE_KEY, DbType.String, vehice_id);
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.STATUS, DbType.String, Hr_Vm_Register_Status.WAIT);
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.TIME_START, DbType.DateTime, time_start);
            GARRERIAMain.DbMain.AddInParameter(dtCmd, Hr_Vm_Register_Cols_Name.TIME_END, DbType.DateTime, time_end);
            DataTable __tmp = GARRERIAMain.DbMain.LoadDataTable(dtCmd, "Hr_Vm_Register");
            DataTable __2 = GARRERIAMain.DbMain.LoadDataTable(dtCmd, "Hr_Vm_Register");

            // An empty result is reported as null, as in GetAllVm_Register.
            if (__2.Rows.Count > 0)
                return __2;
            else
                return null;
        }

        /// <summary>
        /// Builds the list of vehicles shown for a period. It starts from vehicles that are active
        /// with status OK or REGIS. Registrations in the period then either remove a vehicle from
        /// the list or set its STATUS to WAIT. The changes are accepted before the table is
        /// returned.
        /// </summary>
        public DataTable LoadHr_Vm_Vehicle(DateTime _time_start, DateTime _time_end)
        {
            DataTable __Ok;
            
            // The filter values are written into the tokens as quoted literals, so this command
            // needs no AddInParameter calls.
            string[] param = new string[]{Hr_Vm_Vehicle_Cols_Name.PR_KEY,
                                      Hr_Vm_Vehicle_Cols_Name.PLATE_NO,
                                      Hr_Vm_Vehicle_Cols_Name.STATUS,
                                      Hr_Vm_Vehicle_Cols_Name.ACTIVE,
                                      "*",
                                      "wb", "=", Hr_Vm_Vehicle_Cols_Name.ACTIVE, "'Y'", "AND",
                                      "(",
                                      "wb", "=", Hr_Vm_Vehicle_Cols_Name.STATUS, "'OK'", "OR",
                                      "wb", "=", Hr_Vm_Vehicle_Cols_Name.STATUS, "'REGIS'", 
                                      ")"};
           
            string select = GARRERIAMain.GenSelectCommand(param);
            
            DbCommand dtCmd = GARRERIAMain.DbMain.GetSqlStringCommand(select);

            __Ok = GARRERIAMain.DbMain.LoadDataTable(dtCmd, "Hr_Vm_Vehicle");

            #region __Ok Key

            // A primary key on PR_KEY is required for Rows.Find below; without it Find throws
            // instead of looking up the vehicle.
            __Ok.PrimaryKey = new DataColumn[] { __Ok.Columns[Hr_Vm_Vehicle_Cols_Name.PR_KEY] };

            #endregion

            #region __LoadRes_tmp

            DataTable __Load_Regis_tmp;

            // Unlike the register lookups, this query has no key, vehicle or status condition, so
            // it reads registrations of every vehicle and status for the period.
            string[] paramDel = new string[]{Hr_Vm_Register_Cols_Name.PR_KEY,
                                      Hr_Vm_Register_Cols_Name.VEHICE_KEY,
                                      Hr_Vm_Register_Cols_Name.TIME_START,
                                      Hr_Vm_Register_Cols_Name.TIME_END,
                                      Hr_Vm_Register_Cols_Name.STATUS,
                                      "*",
                                      "wb", ">=", Hr_Vm_Register_Cols_Name.TIME_START, "@" + Hr_Vm_Register_Cols_Name.TIME_START, "AND",
                                      "we", "<=", Hr_Vm_Register_Cols_Name.TIME_END, "@" + Hr_Vm_Register_Cols_Name.TIME_END, "AND",
                                      "(",
                                      "wb", ">=", Hr_Vm_Register_Cols_Name.TIME_START, "@" + Hr_Vm_Register_Cols_Name.TIME_END, "OR",
                                      "we", "<=", Hr_Vm_Register_Cols_Name.TIME_END, "@" + Hr_Vm_Register_Cols_Name.TIME_START, 
                                      ")",
                                      "ORDER_BY", Hr_Vm_Register_Cols_Name.TIME_START, "A"};

            string selectDel = GARRERIAMain.GenSelectCommand(paramDel);

            DbCommand dtCmdDel = GARRERIAMain.DbMain.GetSqlStringCommand(selectDel);

            // Only the two time placeholders appear in paramDel, so only these two values are
            // bound.
            GARRERIAMain.DbMain.AddInParameter(dtCmdDel, Hr_Vm_Register_Cols_Name.TIME_START, DbType.DateTime, _time_start);
            GARRERIAMain.DbMain.AddInParameter(dtCmdDel, Hr_Vm_Register_Cols_Name.TIME_END, DbType.DateTime, _time_end);
            
            __Load_Regis_tmp = GARRERIAMain.DbMain.LoadDataTable(dtCmdDel, "Hr_Vm_Register");

            // Registrations are visited in ascending TIME_START order, and each one affects at
            // most the single vehicle row whose PR_KEY equals its VEHICE_KEY.
            foreach (DataRow row in __Load_Regis_tmp.Rows)
            {
                // The vehicle key is compared as a string; registrations for vehicles not in the
                // active OK/REGIS list get no match and are skipped.
                DataRow rowUpdate = __Ok.Rows.Find(row[Hr_Vm_Register_Cols_Name.VEHICE_KEY].ToString());
                if (rowUpdate != null)
                {
                    // The web path decides by TRAN_STATUS against Job_Tran_Status values, while
                    // the other path decides by the registration STATUS against
                    // Hr_Vm_Register_Status values.
                    if (this.GARRERIAMain.IsWeb)
                    {
                        // An approved transaction removes the vehicle from the list; CHECK or
                        // CHECKED keeps it but marks it WAIT.
                        if (row[Hr_Vm_Register_Cols_Name.TRAN_STATUS].ToString() == Job_Tran_Status.APPROVED)
                        {
                            rowUpdate.Delete();
                            rowUpdate.EndEdit();
                        }
                        else if (row[Hr_Vm_Register_Cols_Name.TRAN_STATUS].ToString() == Job_Tran_Status.CHECK || row[Hr_Vm_Register_Cols_Name.TRAN_STATUS].ToString() == Job_Tran_Status.CHECKED)
                        {
                            // Other TRAN_STATUS values leave the vehicle row unchanged.
                            rowUpdate[Hr_Vm_Vehicle_Cols_Name.STATUS] = Hr_Vm_Vehicle_Status.WAIT;
                            rowUpdate.EndEdit();
                        }
                    }
                    else
                    {
                        // An APPROVAL registration removes the vehicle, a WAIT registration marks
                        // it WAIT, and any other status leaves it as loaded.
                        if (row[Hr_Vm_Register_Cols_Name.STATUS].ToString() == Hr_Vm_Register_Status.APPROVAL)
                        {
                            rowUpdate.Delete();
                            rowUpdate.EndEdit();
                        }
                        else if (row[Hr_Vm_Register_Cols_Name.STATUS].ToString() == Hr_Vm_Register_Status.WAIT)
                        {
                            rowUpdate[Hr_Vm_Vehicle_Cols_Name.STATUS] = Hr_Vm_Vehicle_Status.WAIT;
                            rowUpdate.EndEdit();
                        }
                    }
                }
            }
            #endregion

            // AcceptChanges drops the deleted rows from the table and marks the WAIT edits as
            // unchanged. The caller therefore gets only the remaining vehicles, with no pending
            // changes that an update would write back.
            __Ok.AcceptChanges();

            return __Ok;
        }

	}
}
