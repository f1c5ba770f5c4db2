/*
 * Saves employee records to the database or to JSON storage and runs follow-up steps after each
 * save. AddNew fills a new row with fixed defaults and a cached default status. The parameterless
 * UpdateData either saves the table itself when isUpdateAddress is set, or hands the save to the
 * base class. After a database save it calls SyncEmployeeToDm_Pr_Detail and adds the identity
 * info, and failures in those steps are swallowed. The overload that takes a DataSet and
 * transaction saves through the base class, then may queue device and web-login commands for one
 * customer type.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Runtime.InteropServices;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : ObjectBase
    {
        #region Basic Methods

        /// <summary>
        /// Builds a new row on top of the base row and sets country, accept status, status,
        /// creation time and the user's network name.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow["Employee_Country"] = GARRERIACountry.Global;
            newRow["Accept_Status"] = Hr_Employee_Accept_Status.Approved;
            // The default status is looked up only while the field is empty, and the result is
            // kept in the field, so later calls to AddNew reuse it without looking it up again.
            if (mEmployee_Status == string.Empty)
            {
                mEmployee_Status = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            }
            newRow["Employee_Status"] = mEmployee_Status;
            newRow["Hunting_Created_Date"] = DateTime.Now;
            newRow["Pc_Name"] = GARRERIAMain.UserInfo.Local_network;
            return newRow;
        }

        public override void UpdateData()
        {
            // When isUsingJsonData is set, nothing is written to the employee table; the object is
            // stored as JSON instead.
            if (!isUsingJsonData)
            {
                if (isUpdateAddress)
                {
                    DbTransaction tran = null;
                    try
                    {
                        // EndEdit commits pending edits before LogData and the RowState checks
                        // run, so both see the current values.
                        EndEdit();
                        LogData();
                        // With Is_VerNam set, the checked action follows the first row: Added
                        // checks add, Deleted checks delete, anything else checks edit. There is
                        // no check at all if both function references are null or the table is
                        // empty.
                        if (GARRERIAMain.SystemVars["Is_VerNam"].ToBool() == true)
                        {
                            if (mGARRERIAFunction != null || mMIRORIAFunction != null)
                                if (DataTable.Rows.Count > 0)
                                    if (DataTable.Rows[0].RowState == DataRowState.Added)
                                        GARRERIAMain.SecurityManager.CheckSecurity(mGARRERIAFunction, mMIRORIAFunction, DataAction.AddAction, "");
                                    else if (DataTable.Rows[0].RowState == DataRowState.Deleted)
                                        GARRERIAMain.SecurityManager.CheckSecurity(mGARRERIAFunction, mMIRORIAFunction, DataAction.DeleteAction, "");
                                    else
                                        GARRERIAMain.SecurityManager.CheckSecurity(mGARRERIAFunction, mMIRORIAFunction, DataAction.EditAction, "");
                        }
                        else
                            GARRERIAMain.SecurityManager.CheckSecurity(mGARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
                        // In multi-site mode the employee table and mDataLog, written to
                        // Hr_Employee_Change_Latest, share one transaction so they commit
                        // together. Offline mode opens its own connection. Online mode uses the
                        // DbMain online transaction, and tran stays null.
                        if (GARRERIAMain.IsMultiSite)
                        {
                            DbConnection cnn = GARRERIAMain.DbMain.CreateConnection();
                            using (cnn)
                            {
                                if (GARRERIAMain.DbMain.WorkingMode == DbWorkingMode.Offline)
                                {
                                    cnn.Open();
                                    if (GARRERIAMain.SystemVars["Is_FROMIS"].ToBool() == true)
                                        tran = cnn.BeginTransaction(IsolationLevel.ReadUncommitted);
                                    else
                                        tran = cnn.BeginTransaction();
                                }
                                else
                                    GARRERIAMain.DbMain.BeginTransactionOnline();
                                GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName, GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                                                                    GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                                                                    GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField), tran);
                                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("Hr_Employee_Change_Latest", mDataLog, "Change_Id"),
                                                                            GARRERIAMain.DbMain.CreateUpdateCommand("Hr_Employee_Change_Latest", mDataLog, "Change_Id", "Change_Id"),
                                                                            GARRERIAMain.DbMain.CreateDeleteCommand("Hr_Employee_Change_Latest", mDataLog, "Change_Id"), tran);
                                // The commit is reached only if both updates succeed; an exception
                                // jumps to the catch block before it.
                                if (GARRERIAMain.DbMain.WorkingMode == DbWorkingMode.Offline)
                                    tran.Commit();
                                else
                                    GARRERIAMain.DbMain.CommitTransactionOnline();
                                // Accepting changes after the commit clears row states, so a later
                                // save does not send the same rows again.
                                DataSet.Tables[TableName].AcceptChanges();
                            }
                        }
                        else
                        {
                            // Outside multi-site mode only the employee table is saved, with no
                            // explicit transaction and no change log write.
                            GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName, GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                                                            GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                                                            GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField), UpdateBehavior.Standard);
                            DataSet.Tables[TableName].AcceptChanges();
                        }
                    }
                    catch (Exception e)
                    {
                        // tran is non-null only in offline multi-site mode. A failing rollback is
                        // ignored so that the original exception is the one logged and rethrown.
                        try
                        {
                            if (tran != null)
                                tran.Rollback();
                        }
                        catch (Exception) { }

                        ExceptionManager.SaveLogError("Hr_Employee_Infor", e);
                        GARRERIAMain.ExceptionManager.HandlingDbException(e, DataTable, mTableNameOrig, IdField);
                        // A bare throw keeps the original stack trace for callers.
                        throw;
                    }
                }
                else
                {
                    base.UpdateData();
                }
                // These post-save steps run after either save path, and any exception is swallowed
                // so they never fail the save. This includes an empty table, where Rows[0] throws.
                try
                {
                    int i = GARRERIAMain.SyncEmployeeToDm_Pr_Detail(Employee_Id, DataTable, null);

                    Hr_Employee_Identity identity = new Hr_Employee_Identity(GARRERIAMain, false);
                    DataRow newRow = DataTable.Rows[0];
                    identity.AddInfoId(newRow);
                }
                catch { }
            }
            else
            {
                // If a key exists, the stored entry for Step_ID is updated. Otherwise a new GUID
                // is stored in FR_KEY_JSON and a new entry is added, so the next call takes the
                // update branch.
                HRMBusiness.Common.Json_Data jsonData = new Common.Json_Data(GARRERIAMain, false);
                if (FR_KEY_JSON != string.Empty)
                {
                    jsonData.UpdateJsonDataFromObjectBase(this, FR_KEY_JSON, Step_ID);
                }
                else
                {
                    FR_KEY_JSON = Guid.NewGuid().ToString();
                    jsonData.AddToTable(this, "", "", Guid.Parse(FR_KEY_JSON));
                }
            }
        }

        /// <summary>
        /// Saves inside a transaction owned by the caller, and the device commands below are
        /// enlisted in that same transaction.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            base.UpdateData(ds , transaction);
            try
            {
                // Commands are queued only for CustomerType.BribeRix, and only when exactly one
                // row is present and it is Added. Hr_Employee_Status_Change_Test must also be
                // present in ds and hold exactly one row, which supplies Card_No and Position_Id.
                if (GARRERIAMain.Customer == CustomerType.BribeRix)  // customer
                {
                    if (DataTable.Rows.Count == 1)
                    {
                        if (DataTable.Rows[0].RowState == DataRowState.Added)
                        {
                            if (ds.Tables["Hr_Employee_Status_Change_Test"] !=null)
                            {
                                if (ds.Tables["Hr_Employee_Status_Change_Test"].Rows.Count == 1)
                                {
                                    // them user vo
                                    GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands.AddUserCommands_Jalmeto(GARRERIAMain
                                        , ds.Tables["Hr_Employee_Status_Change_Test"].Rows[0]["Card_No"].ToString()
                                        , DataTable.Rows[0]["Full_Name"].ToString()
                                        , ds.Tables["Hr_Employee_Status_Change_Test"].Rows[0]["Position_Id"].ToString()
                                        , transaction);

                                    // The web login is built from the employee row's Employee_Id,
                                    // Employee_Country and Full_Name.
                                    GARRERIA.HRMBusiness.TimeKeeping.Hr_Device_Commands.AddUserLoginWeb_Jalmeto(GARRERIAMain
                                        , DataTable.Rows[0]["Employee_Id"].ToString()
                                        , DataTable.Rows[0]["Employee_Country"].ToString()
                                        , DataTable.Rows[0]["Full_Name"].ToString()
                                        , transaction);
                                }
                            }                            
                        }
                     }
                }
                // This call runs for every customer with a null transaction, outside the caller's
                // transaction, and its exceptions are swallowed along with those above.
                int i = GARRERIAMain.SyncEmployeeToDm_Pr_Detail(Employee_Id, DataTable, null);
            }
            catch
            {

            }
            
        }
        #endregion
    }
}
