/*
 * Holds membership card rows from DM_MEMBERSHIP in an ObjectBase-managed DataSet, along with their
 * field list, lookup data and new-row defaults. Each constructor sets the filter condition and
 * then loads rows and fields, loads fields only, or attaches to a DataSet it is handed.
 * LoadOtherDm and RefreshDm add the active membership classes to the same DataSet for lookups. The
 * static ChangeId renames a membership ID directly in the database. It does this across
 * DM_MEMBERSHIP, POS_SALE and MEMBERSHIP_LOG inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.POS
 {
     /// <summary>
     /// Thẻ hội viên
     /// </summary>
     public class Dm_Membership : ObjectBase
     {
         /// <summary>
         /// Stores the filter condition and then loads the matching rows before building the field
         /// list, so the object is ready for editing as soon as it is constructed.
         /// </summary>
         public Dm_Membership(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "DM_MEMBERSHIP")
        {
            Condittion = condition;
            LoadData();
            LoadFields();
        }

         /// <summary>
         /// Passing isempty as true skips LoadData, which leaves the table without rows while the
         /// field list is still built, for example when only new rows will be added.
         /// </summary>
         public Dm_Membership(GARRERIAMain ftsmain, string condition, bool isempty)
                 : base(ftsmain, "DM_MEMBERSHIP")
        {
            Condittion = condition;
            if (!isempty)
            { LoadData(); }
            LoadFields();
        }

         /// <summary>
         /// Attaches to a DataSet the caller already holds instead of querying, so no rows are
         /// loaded here.
         /// </summary>
         public Dm_Membership(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, "DM_MEMBERSHIP")
        {
            Condittion = condition;
            LoadFields();
        }

         public override void LoadOtherDm()
         {
             // The guard loads the class lookup only once per DataSet, so other objects sharing
             // the DataSet reuse it rather than reloading it.
             if (DataSet.Tables.IndexOf("DM_MEMBERSHIP_CLASS") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MEMBERSHIP_CLASS", "MEMBERSHIP_CLASS_ID,MEMBERSHIP_CLASS_NAME,MEMBERSHIP_CLASS_PARENT_ID", "ACTIVE=1");
                 // Find looks up the row whose key is "00000" and returns null when there is none,
                 // in which case no renaming is done.
                 DataRow dr = DataSet.Tables["DM_MEMBERSHIP_CLASS"].Rows.Find("00000");
                 if (dr != null)
                 {
                     dr["MEMBERSHIP_CLASS_NAME"] = GARRERIAMain.MsgManager.Localize("MEMBERSHIP_CLASS_ALL");
                     // AcceptChanges marks the renamed row as unchanged, so the display-only name
                     // is not treated as a pending edit.
                     dr.AcceptChanges();
                 }
             }
         }

         public override void RefreshDm()
         {
             // The lookup is loaded here only when it is missing, the same as in LoadOtherDm, so a
             // refresh leaves a table that is already loaded untouched.
             if (DataSet.Tables.IndexOf("DM_MEMBERSHIP_CLASS") < 0)
             {
                 GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MEMBERSHIP_CLASS", "MEMBERSHIP_CLASS_ID,MEMBERSHIP_CLASS_NAME,MEMBERSHIP_CLASS_PARENT_ID", "ACTIVE=1");
                 DataRow dr = DataSet.Tables["DM_MEMBERSHIP_CLASS"].Rows.Find("00000");
                 if (dr != null)
                 {
                     dr["MEMBERSHIP_CLASS_NAME"] = GARRERIAMain.MsgManager.Localize("MEMBERSHIP_CLASS_ALL");
                     dr.AcceptChanges();
                 }
             }
         }

         public override void LoadFields()
         {
             // Rebuilds the list on each call, so the registered fields are exactly those added
             // below. MEMBERSHIP_ID is the only field registered with the flag set to true.
             FieldCollection = new List<FieldInfo>();
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_ID", DbType.String, true));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_NAME", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_CLASS_ID", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOB", DbType.Date, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHELF", DbType.Date, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_CODE", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_PASSWORD", DbType.String, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRSTLOGIN", DbType.Boolean, false));

             // The birthday and log notification flags for SMS and e-mail, each paired with an
             // Int32 year field.
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_SMS_DOB", DbType.Boolean, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_SMS_LOG", DbType.Boolean, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR_SMS_DOB", DbType.Int32, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_EMAIL_DOB", DbType.Boolean, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_EMAIL_LOG", DbType.Boolean, false));
             FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR_EMAIL_DOB", DbType.Int32, false));
         }


         public override DataRow AddNew()
         {
             // The base AddNew supplies the new row, and this method then fills in the
             // membership-specific defaults.
             DataRow dr = base.AddNew();
             // Every new member starts with the same fixed default password, which is stored in
             // encrypted form.
             dr["MEMBERSHIP_PASSWORD"] = Functions.Encrypt("123");
             dr["SEND_SMS_DOB"] = 0;
             dr["SEND_SMS_LOG"]=0;
             dr["YEAR_SMS_DOB"]=0;
             // EndEdit closes the edit that is open on the row, so the defaults are in place
             // before the caller gets the row back.
             dr.EndEdit();
             return dr;
         }

         public void ResetPassword()
         {
             // Only the first row of the loaded table is reset. On an empty table nothing happens,
             // and the change stays in memory until the object is saved.
             if (DataTable.Rows.Count > 0)
             {
                 DataTable.Rows[0]["MEMBERSHIP_PASSWORD"] = Functions.Encrypt("123");
             }
         }

        /// <summary>
        /// All three statements use the same pair of parameters, old ID to new ID. The member row
        /// is updated first, followed by its sales and then its log entries.
        /// </summary>
        public static void ChangeId(GARRERIAMain ftsmain, string oldmembership_id, string newmembership_id)
         {
             DbCommand cmd1 = ftsmain.DbMain.GetSqlStringCommand("update DM_MEMBERSHIP set MEMBERSHIP_ID = " + ftsmain.BuildParameterName("NEW_MEMBERSHIP_ID") + " where MEMBERSHIP_ID = " + ftsmain.BuildParameterName("OLD_MEMBERSHIP_ID"));
             ftsmain.DbMain.AddInParameter(cmd1, "NEW_MEMBERSHIP_ID", DbType.String, newmembership_id);
             ftsmain.DbMain.AddInParameter(cmd1, "OLD_MEMBERSHIP_ID", DbType.String, oldmembership_id);
             DbCommand cmd2 = ftsmain.DbMain.GetSqlStringCommand("update POS_SALE set MEMBERSHIP_ID = " + ftsmain.BuildParameterName("NEW_MEMBERSHIP_ID") + " where MEMBERSHIP_ID = " + ftsmain.BuildParameterName("OLD_MEMBERSHIP_ID"));
             ftsmain.DbMain.AddInParameter(cmd2, "NEW_MEMBERSHIP_ID", DbType.String, newmembership_id);
             ftsmain.DbMain.AddInParameter(cmd2, "OLD_MEMBERSHIP_ID", DbType.String, oldmembership_id);
             DbCommand cmd3 = ftsmain.DbMain.GetSqlStringCommand("update MEMBERSHIP_LOG set MEMBERSHIP_ID = " + ftsmain.BuildParameterName("NEW_MEMBERSHIP_ID") + " where MEMBERSHIP_ID = " + ftsmain.BuildParameterName("OLD_MEMBERSHIP_ID"));
             ftsmain.DbMain.AddInParameter(cmd3, "NEW_MEMBERSHIP_ID", DbType.String, newmembership_id);
             ftsmain.DbMain.AddInParameter(cmd3, "OLD_MEMBERSHIP_ID", DbType.String, oldmembership_id);
             
             // trans is assigned only in offline mode. In online mode it stays null, and the work
             // runs inside the transaction opened by BeginTransactionOnline.
             DbTransaction trans = null;
             try
             {
                 using (DbConnection conn = ftsmain.DbMain.CreateConnection())
                 {
                     // In offline mode the method opens its own connection and starts a local
                     // transaction on it, and the using block closes that connection when done.
                     if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                     {
                         conn.Open();
                         trans = conn.BeginTransaction();
                     }
                     else
                     {
                         ftsmain.DbMain.BeginTransactionOnline();
                     }

                     // On a multi-site setup, each command and its parameter values are copied
                     // into a Global.Command. That copy is written through Data_Log.InsertDataLog
                     // in the same transaction, just before the command runs.
                     if (ftsmain.IsMultiSite)
                     {
                         GARRERIA.Global.Command gcmd = new GARRERIA.Global.Command(cmd1.CommandText, cmd1.CommandTimeout, cmd1.CommandType, null, UpdateRowSource.None);
                         foreach (DbParameter dp in cmd1.Parameters)
                             gcmd.Parameters.Add(new Global.Parameter(dp.DbType, dp.Direction, dp.ParameterName, dp.Size, dp.SourceColumn, dp.SourceColumnNullMapping, dp.SourceVersion, dp.Value));
                         GARRERIA.Base.Business.Data_Log.InsertDataLog(ftsmain, "COMMAND", gcmd, trans);
                     }
                     ftsmain.DbMain.ExecuteNonQuery(cmd1, trans);
                     if (ftsmain.IsMultiSite)
                     {
                         GARRERIA.Global.Command gcmd = new GARRERIA.Global.Command(cmd2.CommandText, cmd2.CommandTimeout, cmd2.CommandType, null, UpdateRowSource.None);
                         foreach (DbParameter dp in cmd2.Parameters)
                             gcmd.Parameters.Add(new Global.Parameter(dp.DbType, dp.Direction, dp.ParameterName, dp.Size, dp.SourceColumn, dp.SourceColumnNullMapping, dp.SourceVersion, dp.Value));
                         GARRERIA.Base.Business.Data_Log.InsertDataLog(ftsmain, "COMMAND", gcmd, trans);
                     }
                     ftsmain.DbMain.ExecuteNonQuery(cmd2, trans);
                     if (ftsmain.IsMultiSite)
                     {
                         GARRERIA.Global.Command gcmd = new GARRERIA.Global.Command(cmd3.CommandText, cmd3.CommandTimeout, cmd3.CommandType, null, UpdateRowSource.None);
                         foreach (DbParameter dp in cmd3.Parameters)
                             gcmd.Parameters.Add(new Global.Parameter(dp.DbType, dp.Direction, dp.ParameterName, dp.Size, dp.SourceColumn, dp.SourceColumnNullMapping, dp.SourceVersion, dp.Value));
                         GARRERIA.Base.Business.Data_Log.InsertDataLog(ftsmain, "COMMAND", gcmd, trans);
                     }
                     ftsmain.DbMain.ExecuteNonQuery(cmd3, trans);
                     
                     // The commit must match the mode chosen at the start: the local transaction
                     // offline, or the online transaction otherwise.
                     if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                     { trans.Commit(); }
                     else
                     { ftsmain.DbMain.CommitTransactionOnline(); }
                 }
                 
             }
             catch (Exception ex)
             {
                 // Any failure of the rollback itself is ignored, so the exception that propagates
                 // is the one from the original error.
                 try
                 { trans.Rollback(); }
                 catch (Exception)
                 {
                 }
                 
                 // The first error is rethrown wrapped, so callers always see a GARRERIAException.
                 throw new GARRERIAException(ex); 
             }
         }

         /// <summary>
         /// Ties this object to the DM_MEMBERSHIP function entry for permission handling.
         /// </summary>
         public override void SetRole()
         {
             base.GARRERIAFunction = GARRERIAFunctionCollection.DM_MEMBERSHIP;
         }
     }
}
