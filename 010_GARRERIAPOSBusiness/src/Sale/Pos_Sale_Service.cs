/*
 * Reads and saves POS sale service records for the current organization, and records when each
 * service's status changes. LoadData builds one SQL query: when no custom condition is set, it is
 * limited to rows whose RECEIVED_DATE falls between Start_day and End_day. It then adds the lookup
 * tables to the same DataSet. UpdateData saves inside one transaction, either a local
 * DbTransaction or the online transaction. For each added or modified row it writes a transaction
 * log entry and stamps the status time on the linked phone log record. Pos_Sale_Service_Status
 * supplies the three status codes and their localized labels.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.POSBusiness.Sale
{
    public class Pos_Sale_Service : ObjectBase
    {
        #region Field

        /// <summary>
        /// Both bounds default to today, so a load with no condition returns only services received
        /// today until the caller sets a wider range.
        /// </summary>
        private DateTime mStart_day = DateTime.Today;
        private DateTime mEnd_day = DateTime.Today;
        public DateTime Start_day
        {
            get
            {
                return mStart_day;
            }
            set
            {
                mStart_day = value;
            }
        }
        public DateTime End_day
        {
            get
            {
                return mEnd_day;
            }
            set
            {
                mEnd_day = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// LoadData runs before LoadFields, so the first query is built before the field list is
        /// registered.
        /// </summary>
        public Pos_Sale_Service(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_SALE_SERVICE")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true skips the query, so the object starts with no rows loaded; the field list
        /// is still registered.
        /// </summary>
        public Pos_Sale_Service(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "POS_SALE_SERVICE")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller already holds and runs no query.
        /// </summary>
        public Pos_Sale_Service(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_SALE_SERVICE")
        {
            LoadFields();
        }


        #endregion

        #region Extend Methods



        /// <summary>
        /// PR_KEY is the only field registered with the extra true argument. PR_KEY_PHONE is the
        /// link that UpdateData follows to the phone log record it stamps.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_SERVICE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVED_DATE", System.Data.DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUCCESS_DATE", System.Data.DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULTS", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_SERVICE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_PHONE", System.Data.DbType.Guid));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.POS_SALE_SERVICE;
        }

        /// <summary>
        /// The query is built in pieces. For example, with no Condittion and IsOrganizationFilter
        /// set, it becomes "select &lt;fields&gt; from POS_SALE_SERVICE where &lt;organization
        /// filter&gt; AND RECEIVED_DATE BETWEEN &lt;START_DAY&gt; AND &lt;END_DAY&gt; order by
        /// &lt;IdField&gt;".
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = "select * from " + TableName;
            if (FieldList.Length > 0)
            {
                sqlCommand = "select " + FieldList + " from " + TableName;
            }
            // Filter theo Organization
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    // Both branches append an organization clause, so every query built here is
                    // limited by organization, with or without a custom condition.
                    sqlCommand += " where " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    sqlCommand += " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sqlCommand += " where " + GetOrganizationFilter();
                }
                else
                {
                    sqlCommand += " where " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            // This test and the one before AddInParameter must stay in step; otherwise the command
            // would name START_DAY and END_DAY without binding them, or bind parameters it never
            // uses.
            if (Condittion.Length == 0)
            {
                sqlCommand += " AND RECEIVED_DATE BETWEEN " + GARRERIAMain.BuildParameterName("START_DAY") + " AND " + GARRERIAMain.BuildParameterName("END_DAY");
            }
            if (IdField.Length > 0)
            {
                sqlCommand += " order by " + IdField;
            }
            // Clearing first means a reload does not keep rows from the previous query alongside
            // the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }




            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (Condittion.Length == 0)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "START_DAY", DbType.Date, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "END_DAY", DbType.Date, End_day);
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            LoadOtherDm();

        }

        /// <summary>
        /// Each lookup is loaded only when the DataSet lacks it, so repeated LoadData calls do not
        /// reload them. DM_PR_DETAIL uses the condition 0=1, which matches no row, so only its
        /// columns are loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("POS_SALE_SERVICE_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "POS_SALE_SERVICE_TYPE", "SERVICE_TYPE_ID,SERVICE_TYPE_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS", "0=1");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads the service types and organizations unconditionally; DM_PR_DETAIL is not
        /// reloaded here.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "POS_SALE_SERVICE_TYPE", "SERVICE_TYPE_ID,SERVICE_TYPE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
        }

        public override void UpdateData()
        {
            DbTransaction tran = null;
            try
            {
                using (DbConnection connection = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Local)
                    {
                        connection.Open();
                        tran = connection.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    // The copy keeps each row's state as it was before the save, and the loop
                    // below reads that state to pick out the added and modified rows.
                    DataTable dt = DataTable.Copy();
                    this.UpdateData(tran);
                    // Only added or modified rows are logged, and each one stamps the current time
                    // for its status.
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Unchanged)
                        {
                            // Both keys are cast straight to Guid, so a row with no PR_KEY_PHONE
                            // throws here. The catch then rolls the whole save back and rethrows.
                            Functions.TransactionLogging(tran, GARRERIAMain, (Guid)dr["PR_KEY_PHONE"], (Guid)dr["PR_KEY"], "POS_SALE_SERVICE", dr["STATUS_SERVICE"].ToString());
                            UpdatePrDetailPhoneLog(tran, GARRERIAMain, (Guid)dr["PR_KEY_PHONE"], dr["STATUS_SERVICE"].ToString());
                        } 
                    }
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Local)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception)
            {
                // Any error from Rollback is swallowed so that the original exception is the one
                // rethrown.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                throw;
            }
        }

        /// <summary>
        /// Uses a fresh Dm_Pr_Detail_Phone_Log object and acts only when exactly one row is found
        /// for the key. It writes the current time as text in dd/MM/yyyy - HH:mm:ss form into the
        /// column for the given status. It saves with the caller's transaction, so the stamp
        /// commits or rolls back together with the service rows.
        /// </summary>
        public void UpdatePrDetailPhoneLog(DbTransaction tran, GARRERIAMain garreriaMain, Guid prKeyPhoneLog, string statusId)
        {
            Dm_Pr_Detail_Phone_Log d = new Dm_Pr_Detail_Phone_Log(garreriaMain, true);
            d.LoadDataByID(prKeyPhoneLog);
            if (d.DataTable.Rows.Count == 1)
            {
                string statusTimeText = string.Format("{0:dd/MM/yyyy - HH:mm:ss}", DateTime.Now);
                // Statuses are matched by exact, case-sensitive string equality. Any other status
                // sets no column, but the row is still ended and saved below.
                if (statusId == Pos_Sale_Service_Status.PENDING)
                {
                    d.DataTable.Rows[0]["PSS_PENDING_DATE_TIME"] = statusTimeText;
                }
                else if (statusId == Pos_Sale_Service_Status.APPROVED)
                {
                    d.DataTable.Rows[0]["PSS_APPROVED_DATE_TIME"] = statusTimeText;
                }
                else if (statusId == Pos_Sale_Service_Status.CANCEL)
                {
                    d.DataTable.Rows[0]["PSS_CANCEL_DATE_TIME"] = statusTimeText;
                }
                d.DataTable.Rows[0].EndEdit();
                d.UpdateData(tran);
            }
        }

        #endregion
    }

    /// <summary>
    /// The codes are stored in STATUS_SERVICE, and each also forms the suffix of its label's
    /// resource key.
    /// </summary>
    public static class Pos_Sale_Service_Status
    {
        #region Field
        public static string APPROVED = "APPROVED";
        public static string PENDING = "PENDING";
        public static string CANCEL = "CANCEL";
        #endregion

        #region Extend Methods
        /// <summary>
        /// With is_all, an "ALL" item comes first. The three statuses always follow in the order
        /// APPROVED, PENDING, CANCEL. The second argument of each GetLocalizedText call is the
        /// fallback text.
        /// </summary>
        public static List<ItemCombobox> GetPos_Sale_Service_StatusList(GARRERIAMain ftsmain, bool is_all = false)
        {
            List<ItemCombobox> result = new List<ItemCombobox>();
            if (is_all)
            {
                result.Add(new ItemCombobox("ALL", ftsmain.ResourceManager.GetLocalizedText("Pos_Sale_Service_Status_ALL", "Tất cả")));
            }
            result.Add(new ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText("Pos_Sale_Service_Status_" + APPROVED, "Đã hoàn thành")));
            result.Add(new ItemCombobox(PENDING, ftsmain.ResourceManager.GetLocalizedText("Pos_Sale_Service_Status_" + PENDING, "Đã tạo lệnh và chờ thực hiện")));
            result.Add(new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText("Pos_Sale_Service_Status_" + CANCEL, "Huỷ bỏ")));
            return result;
        }

        /// <summary>
        /// Uses the same resource keys and fallback texts as the list above. Any other code,
        /// including null, returns an empty string.
        /// </summary>
        public static string GetPos_Sale_Service_StatusName(GARRERIAMain ftsmain, string construction_id)
        {

            switch (construction_id)
            {
                case "APPROVED": return ftsmain.ResourceManager.GetLocalizedText("Pos_Sale_Service_Status_" + APPROVED, "Đã hoàn thành");
                case "PENDING": return ftsmain.ResourceManager.GetLocalizedText("Pos_Sale_Service_Status_" + PENDING, "Đã tạo lệnh và chờ thực hiện");
                case "CANCEL": return ftsmain.ResourceManager.GetLocalizedText("Pos_Sale_Service_Status_" + CANCEL, "Huỷ bỏ");

                default: return string.Empty;
            }
        }
        #endregion
    }
}
