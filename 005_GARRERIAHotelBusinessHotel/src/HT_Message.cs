/*
 * Wraps the HT_MESSAGE table of guest messages as an ObjectBase business object. Constructors set
 * the organization filter, optionally query rows and then declare the field list through
 * LoadFields. LoadData and LoadEmptyData fill the message table joined to DM_GUEST for guest
 * names, then call LoadOtherDm, which adds DM_GUEST, DM_ROOM and DM_ORGANIZATION lookup tables to
 * the same DataSet only when they are missing; RefreshDm reloads them unconditionally. The folio
 * constructor replaces DM_GUEST with just the guests linked to one folio. IsMessage checks a folio
 * for pending messages, and Update2Pending and Update2Received switch one message's status by
 * direct SQL, logging the update and wrapping it in a transaction in multi-site mode.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Global;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Message : ObjectBase
    {
        /// <summary>
        /// Folio key, set only by the three-argument constructor and bound as a Guid parameter by
        /// ReLoadGuest to limit DM_GUEST to that folio's guests.
        /// </summary>
        private object mPr_Key_Folio;

        /// <summary>
        /// Function Init Table
        /// </summary>
        /// <param name="ftsmain"></param>
        public Ht_Message(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_MESSAGE")
        {
            // Set before LoadData because LoadData reads IsOrganizationFilter when a Condittion is
            // present to decide whether to add the organization filter.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        public Ht_Message(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_MESSAGE")
        {
            IsOrganizationFilter = true;
            // With isempty true no rows are queried and only the field structure is declared.
            if (!isempty)
                LoadData();
            LoadFields();
        }
				
        public Ht_Message(GARRERIAMain ftsmain, bool isempty, object pr_key_folio)
            : base(ftsmain, "HT_MESSAGE")
        {
            IsOrganizationFilter = true;
            if (!isempty)
                LoadData();
            // Must be stored before ReLoadGuest runs, since that query binds mPr_Key_Folio as its
            // only parameter.
            mPr_Key_Folio = pr_key_folio;
            // Runs after LoadData, so the folio's guest list replaces the full DM_GUEST table that
            // LoadOtherDm loaded; with isempty true it only adds the folio's guests.
            ReLoadGuest();
            LoadFields();
        }

        /// <summary>
        /// Function
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Ht_Message(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HT_MESSAGE")
        {
            // Works on the caller's DataSet and queries nothing itself; only the field list is
            // built.
            IsOrganizationFilter = true;
            LoadFields();
        }

        private void ReLoadGuest()
        {
            // The existing DM_GUEST rows are cleared first because LoadDataSet fills the same
            // named table, and old guests would otherwise stay mixed with the folio's guests.
            if (DataSet.Tables.IndexOf("DM_GUEST") >= 0)
            {
                DataSet.Tables["DM_GUEST"].Clear();
            }

            // The right outer joins keep the HT_FOLIO row even when no guest is linked, which
            // gives one row with all guest columns null; a folio with two guests gives two rows,
            // and an unknown folio key gives none.
            string sql = "select DM_GUEST.GUEST_ID," +
                         "DM_GUEST.GUEST_LAST_NAME," +
                         "DM_GUEST.GUEST_FIRST_NAME," +
                         "DM_GUEST.GUEST_TITLE " +
                         "from DM_GUEST RIGHT OUTER JOIN HT_FOLIO_GUEST " +
                         "ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID " +
                         "RIGHT OUTER JOIN HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY " +
                         "where HT_FOLIO.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_FOLIO") + "";
            DbCommand dbcm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcm, "PR_KEY_FOLIO", DbType.Guid, mPr_Key_Folio);
            GARRERIAMain.DbMain.LoadDataSet(dbcm, DataSet, "DM_GUEST");
        }

        /// <summary>
        /// Function to Init Structure of tables
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on every call so repeated calls do not duplicate entries; PR_KEY
            // is the only field passed the extra true argument.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_FIRST_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_LAST_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MESSAGE_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MESSAGE_HOUR", DbType.Int16));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MESSAGE_MINUTE", DbType.Int16));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MESSAGE_TIME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MESSAGE_DESCRIPTION", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SENDER_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SENDER_PHONE", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVED_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVED_HOUR", DbType.Int16));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVED_MINUTE", DbType.Int16));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVED_TIME", DbType.String));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MESSAGE_STATUS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            // These two names are the columns LoadData takes from DM_GUEST through the join rather
            // than from HT_MESSAGE.*.
            ExcludedFieldList = "GUEST_FIRST_NAME,GUEST_LAST_NAME";
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet lacks it, so a shared DataSet or a
            // folio-specific DM_GUEST already present is kept; RefreshDm is the call that forces a
            // reload.
            if (DataSet.Tables.IndexOf("DM_GUEST") < 0)
            {
                // The 1=1 condition loads every guest, while rooms and organizations below are
                // limited to ACTIVE=1.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GUEST",
                                                    "GUEST_ID,GUEST_LAST_NAME,GUEST_FIRST_NAME,GUEST_TITLE",
                                                    "1=1");
            }

            if (DataSet.Tables.IndexOf("DM_ROOM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM",
                                                "ROOM_ID,ROOM_NAME",
                                                "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {

                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                                                "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE",
                                                "ACTIVE=1");

            }
        }

        /// <summary>
        /// Function to load all records in table and assign to a dataset
        /// </summary>
        public override void LoadData()
        {
            // The inner join drops any message whose GUEST_ID has no DM_GUEST row, so such
            // messages never reach the loaded table.
            string sql1 = "SELECT HT_MESSAGE.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME " +
            "FROM HT_MESSAGE INNER JOIN DM_GUEST ON HT_MESSAGE.GUEST_ID = DM_GUEST.GUEST_ID ";

            //if this field has been chosen specially then back appropriate fields, else FieldList equal ""
            string sql = sql1;
            // A non-empty FieldList replaces the join entirely, selecting from TableNameOrig
            // without the guest name columns.
            if (FieldList.Length != 0)
                sql = "select " + FieldList + " from " + TableNameOrig;

            // With Condittion ROOM_ID='101' and IsOrganizationFilter true the query ends "where
            // ROOM_ID='101' and " plus the organization filter; with no Condittion the
            // organization filter is added whatever IsOrganizationFilter holds.
            if (Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                    sql = sql + " where " + Condittion + " and " + GetOrganizationFilter();
                else
                    sql = sql + " where " + Condittion;
            }
            else
            {
                sql = sql + " where " + GetOrganizationFilter();
            }

            if (IdField.Length != 0)
                sql = sql + " order by " + IdField;
            // Clearing before the reload keeps rows from an earlier load from staying next to the
            // new ones.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);

            // Lookup tables are added after the messages so they share the same DataSet.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows, so the table receives the joined query's columns, guest
            // names included, with zero records.
            string sql1 = "SELECT HT_MESSAGE.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME " +
            "FROM HT_MESSAGE INNER JOIN DM_GUEST ON HT_MESSAGE.GUEST_ID = DM_GUEST.GUEST_ID " +
            "WHERE 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql1), DataSet, TableName);
            // DataTable is assigned here, unlike in LoadData, so code using DataTable after an
            // empty load sees the newly filled table.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void RefreshDm()
        {
            // Reloads all three lookups without checking whether they exist, so changes made since
            // the first load are read.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GUEST",
                                                    "GUEST_ID,GUEST_LAST_NAME,GUEST_FIRST_NAME,GUEST_TITLE",
                                                    "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM",
                                                "ROOM_ID,ROOM_NAME",
                                                "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                                                "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE",
                                                "ACTIVE=1");
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_MESSAGE;
        }

        public override System.Data.DataRow AddNew()
        {
            // New messages start PENDING with the current hour and minute padded to two digits, so
            // 9:05 gives "09" and "05", and with no received date.
            DataRow dtrModel = base.AddNew();
            dtrModel["MESSAGE_STATUS"] = HotelEnum.MessageStatus.PENDING.ToString();
            dtrModel["MESSAGE_HOUR"] = DateTime.Now.Hour.ToString().PadLeft(2, '0');
            dtrModel["MESSAGE_MINUTE"] = DateTime.Now.Minute.ToString().PadLeft(2, '0');
            dtrModel["RECEIVED_DATE"] = DBNull.Value;
            // EndEdit ends the edit on the row with these defaults before it is returned.
            dtrModel.EndEdit();
            return dtrModel;
        }

        #region Custom Functions

        /// <summary>
        /// Returns true when any guest linked to the folio has a PENDING message; TOP 1 stops at
        /// the first match.
        /// </summary>
        public static bool IsMessage(GARRERIAMain ftsmain, object pr_key_folio)
        {
            // The WHERE conditions on HT_FOLIO.PR_KEY and MESSAGE_STATUS discard the null-filled
            // rows the outer joins would keep, so a folio with no guests or no pending messages
            // returns no row.
            string sql = "SELECT TOP 1 HT_FOLIO.PR_KEY " +
                "FROM  HT_MESSAGE RIGHT OUTER JOIN DM_GUEST ON HT_MESSAGE.GUEST_ID = DM_GUEST.GUEST_ID " +
                "RIGHT OUTER JOIN HT_FOLIO LEFT OUTER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID " +
                "WHERE HT_FOLIO.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY_FOLIO") +
                " AND HT_MESSAGE.MESSAGE_STATUS = '" + HotelEnum.MessageStatus.PENDING.ToString() + "'";

            DbCommand dbcm = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbcm, "PR_KEY_FOLIO", DbType.Guid, pr_key_folio);
            object returnvalue = ftsmain.DbMain.ExecuteScalar(dbcm);
            // ExecuteScalar gives null when no row comes back; both null and DBNull count as no
            // pending message.
            if ((returnvalue != null) && (returnvalue != DBNull.Value))
                return true;
            return false;
        }

        /// <summary>
        /// Resets one message to PENDING, clears RECEIVED_DATE and sets received hour and minute to
        /// 0.
        /// </summary>
        public void Update2Pending(object pr_key)
        {
            string sql = "UPDATE HT_MESSAGE SET " +
                        "MESSAGE_STATUS = '" + HotelEnum.MessageStatus.PENDING.ToString() + "'," +
                        "RECEIVED_DATE = NULL," +
                        "RECEIVED_HOUR = 0," +
                        "RECEIVED_MINUTE = 0 " +
                        "WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand dbcm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcm, "PR_KEY", DbType.Guid, pr_key);
            // In multi-site mode the update is first written to the data log and then executed;
            // otherwise it runs alone with no log entry.
            if (GARRERIAMain.IsMultiSite)
            {
                DbTransaction ts = null;
                try
                {
                    using (DbConnection con = GARRERIAMain.DbMain.CreateConnection())
                    {
                        // Offline mode opens a local connection with its own transaction; online
                        // mode uses the transaction DbMain manages, and ts stays null.
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                        {
                            con.Open();
                            ts = con.BeginTransaction();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.BeginTransactionOnline();
                        }

                        //////////////////////////////////////////
                        //lưu log của data bằng cách convert query sang command method


                        Command commandtosave = new Command(dbcm.CommandText, dbcm.CommandTimeout, dbcm.CommandType,
                                                            null, UpdateRowSource.None);
                        // Each parameter is copied into the Command so the log holds the PR_KEY
                        // value as well as the SQL text.
                        foreach (DbParameter par in dbcm.Parameters)
                        {
                            commandtosave.Parameters.Add(new Parameter(par.DbType, par.Direction, par.ParameterName,
                                                                       par.Size, par.SourceColumn,
                                                                       par.SourceColumnNullMapping, par.SourceVersion,
                                                                       par.Value));
                        }
                        // The log insert and the update both receive ts, so in offline mode they
                        // commit or roll back together.
                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", commandtosave, ts);

                        GARRERIAMain.DbMain.ExecuteNonQuery(dbcm, ts);

                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                        {
                            ts.Commit();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // In online mode ts is null and DbMain's transaction is rolled back; the
                        // empty catch swallows a failure so the original error is still rethrown.
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                            ts.Rollback();
                        else
                            GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
                    catch (Exception)
                    {
                    }
                    // Whatever happens during rollback, the caller gets the first exception
                    // wrapped in GARRERIAException.
                    throw new GARRERIAException(ex);
                }
            }
            else
            {
                GARRERIAMain.DbMain.ExecuteNonQuery(dbcm);
            }
        }

        /// <summary>
        /// Marks one message RECEIVED with the date, hour and minute at call time; logging and
        /// transaction handling match Update2Pending.
        /// </summary>
        public void Update2Received(object pr_key)
        {
            // Unlike PR_KEY, the date and time are written into the SQL text itself, so the logged
            // command carries them as literals; at 14:07 the query sets RECEIVED_HOUR = 14 and
            // RECEIVED_MINUTE = 07.
            string sql = "UPDATE HT_MESSAGE SET " +
                        "MESSAGE_STATUS = '" + HotelEnum.MessageStatus.RECEIVED.ToString() + "'," +
                        "RECEIVED_DATE = " + Functions.ParseDate(DateTime.Now) + "," +
                        "RECEIVED_HOUR = " + DateTime.Now.Hour.ToString().PadLeft(2, '0') + "," +
                        "RECEIVED_MINUTE =" + DateTime.Now.Minute.ToString().PadLeft(2, '0') + " " +
                        "WHERE PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand dbcm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcm, "PR_KEY", DbType.Guid, pr_key);
            // Multi-site mode logs and then executes inside one transaction; single-site mode runs
            // the update alone.
            if (GARRERIAMain.IsMultiSite)
            {
                DbTransaction ts = null;
                try
                {
                    using (DbConnection con = GARRERIAMain.DbMain.CreateConnection())
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                        {
                            con.Open();
                            ts = con.BeginTransaction();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.BeginTransactionOnline();
                        }

                        //////////////////////////////////////////
                        //lưu log của data bằng cách convert query sang command method


                        Command commandtosave = new Command(dbcm.CommandText, dbcm.CommandTimeout, dbcm.CommandType,
                                                            null, UpdateRowSource.None);
                        foreach (DbParameter par in dbcm.Parameters)
                        {
                            commandtosave.Parameters.Add(new Parameter(par.DbType, par.Direction, par.ParameterName,
                                                                       par.Size, par.SourceColumn,
                                                                       par.SourceColumnNullMapping, par.SourceVersion,
                                                                       par.Value));
                        }
                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", commandtosave, ts);

                        GARRERIAMain.DbMain.ExecuteNonQuery(dbcm, ts);

                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                        {
                            ts.Commit();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                            ts.Rollback();
                        else
                            GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
                    catch (Exception)
                    {
                    }
                    // The rollback's own failure is ignored so the first exception is the one
                    // rethrown.
                    throw new GARRERIAException(ex);
                }
            }
            else
            {
                GARRERIAMain.DbMain.ExecuteNonQuery(dbcm);
            }
        }
        #endregion
    }
}
