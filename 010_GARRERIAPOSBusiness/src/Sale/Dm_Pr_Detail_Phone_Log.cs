/*
 * Loads, creates and updates call-log rows of DM_PR_DETAIL_PHONE_LOG through the ObjectBase data
 * object, with extra columns joined in from party, organization, notification and sale tables. The
 * date range and Check value set on the object or in the constructor decide which rows LoadData
 * reads, so they must be set before it runs. When new rows are checked before saving, each gets a
 * TRAN_NO built from its date and party (or phone), and a CLASS_CALL_ID that depends on the calls
 * already stored under that number. Static helpers look up parties by phone, attach a party to a
 * logged call, and record call-out outcomes inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Controls;

namespace GARRERIA.POSBusiness.Sale
{
    public class Dm_Pr_Detail_Phone_Log : ObjectBase
    {
        /// <summary>
        /// Start_date and End_date default to today and are read only by LoadData as the START_DATE
        /// and END_DATE parameters, so a plain instance loads today's calls.
        /// </summary>
        private DateTime start_date = DateTime.Today;
        public DateTime Start_date
        {
            get { return start_date; }
            set { start_date = value; }
        }
        private DateTime end_date = DateTime.Today;
        public DateTime End_date
        {
            get { return end_date; }
            set { end_date = value; }
        }
        /// <summary>
        /// Backing value for Check, written into LoadData's SQL as "IS_VNPT = value"; when it is 0
        /// LoadData also adds the Condittion and organization filters.
        /// </summary>
        private short check;
        /// <summary>
        /// 1 = VNPT , 0 = NCC
        /// </summary>
        public short Check
        {
            get { return check; }
            set { check = value; }
        }

        /// <summary>
        /// Loads data for the default range (today, Check 0) and then registers the field list.
        /// </summary>
        public Dm_Pr_Detail_Phone_Log(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PR_DETAIL_PHONE_LOG")
        {
            this.LoadData(); this.LoadFields();
        }
        /// <summary>
        /// With isempty true no query runs, so the object only has its field list; the static
        /// helpers use this form and then call LoadDataByID.
        /// </summary>
        public Dm_Pr_Detail_Phone_Log(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_PR_DETAIL_PHONE_LOG")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        public Dm_Pr_Detail_Phone_Log(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_PR_DETAIL_PHONE_LOG")
        {
            LoadFields();
        }
        /// <summary>
        /// The range and Check are assigned before LoadData because LoadData reads them to build
        /// its query and parameters.
        /// </summary>
        public Dm_Pr_Detail_Phone_Log(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd, short icheck)
            : base(ftsmain, "DM_PR_DETAIL_PHONE_LOG")
        {
            check = icheck;
            start_date = dayStart;
            end_date = dayEnd;
            this.LoadData(); this.LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling LoadFields again never adds the same
            // field twice.
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PHONE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DAY", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_START", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_END", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_CALLING", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LINK_RECORD", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_CALL", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_SMS", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUM_SMS_SC", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUM_MAIL_SC", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_TONGDAI", DbType.Int16, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_ORDER", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_SERVICE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_ORDER", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_SERVICE", DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_POS_SALE", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_POS_SALE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PSO_PENDING_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PSO_APPROVED_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PSO_CANCEL_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PSO_INVOICE_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PSS_PENDING_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PSS_APPROVED_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PSS_CANCEL_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PCS_DELIVERY_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PCS_SERVICE_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PCS_OTHER_DATE_TIME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_VNPT", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLASS_CALL_ID", DbType.String, false));
            // These thirteen names are exactly the columns that LoadData and LoadEmptyData compute
            // from joins, casts or constants instead of reading from DM_PR_DETAIL_PHONE_LOG
            // itself.
            this.ExcludedFieldList = "TRAN_DAY,PR_DETAIL_NAME,ADDRESS,ORGANIZATION_NAME,IS_SMS,NUM_SMS_SC,NUM_MAIL_SC,STATUS_ORDER,STATUS_SERVICE,PR_KEY_ORDER,PR_KEY_SERVICE,IS_POS_SALE,PR_KEY_POS_SALE";
        }
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // Each new row gets its TRAN_DATE here, which CheckBusinessRules later needs in order
            // to build TRAN_NO.
            row["TRAN_DATE"] = Functions.GetDateTimeServer(this.GARRERIAMain);
            return row;
        }
        public override void LoadData()
        {
            // The text PR_DETAIL_ID in the returned condition is rewritten to the log's qualified
            // ORGANIZATION_ID column. The qualifier is needed because DM_PR_DETAIL, which also has
            // a PR_DETAIL_ID, is joined in the query.
            string filterDM_Organization = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID);
            filterDM_Organization = filterDM_Organization.Replace("PR_DETAIL_ID", "DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID");
            // OUTER APPLY keeps every log row even when nothing matches. IS_SMS is 1 when any
            // POS_NOTIFICATIONS_LOG row has FR_KEY equal to the log's PR_KEY. NUM_SMS_SC counts
            // those rows that have SMS set without email, and NUM_MAIL_SC those that have both
            // set. Because COUNT without GROUP BY returns one row, both counts come out as 0, not
            // NULL, when nothing matches. The order, service and sale columns come from the
            // earliest linked row of each table. PR_KEY_POS_SALE is always an empty string.
            string strSQL = @"SELECT DM_PR_DETAIL_PHONE_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL.ADDRESS, Convert(date,TRAN_DATE,101) TRAN_DAY,DM_ORGANIZATION.ORGANIZATION_NAME, 
 CASE WHEN TBL.PR_KEY IS NULL THEN CAST( 0 AS smallint) ELSE CAST( 1 AS smallint) END AS IS_SMS,
 TBL_SMS_SC.NUM_SMS_SC,TBL_MAIL_SC.NUM_MAIL_SC, 
 POS_ORDER.STATUS_ID STATUS_ORDER,POS_SERVICE.STATUS_SERVICE STATUS_SERVICE,POS_ORDER.PR_KEY PR_KEY_ORDER,POS_SERVICE.PR_KEY PR_KEY_SERVICE,
CASE WHEN POS_SALE.PR_KEY IS NULL THEN CAST( 0 AS smallint) ELSE CAST( 1 AS smallint) END AS IS_POS_SALE,'' PR_KEY_POS_SALE
FROM DM_PR_DETAIL_PHONE_LOG 
 LEFT JOIN  DM_PR_DETAIL on DM_PR_DETAIL_PHONE_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID 
 LEFT JOIN DM_ORGANIZATION on DM_PR_DETAIL_PHONE_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID 
 
 OUTER APPLY (SELECT TOP 1 PR_KEY FROM POS_NOTIFICATIONS_LOG WHERE DM_PR_DETAIL_PHONE_LOG.PR_KEY = POS_NOTIFICATIONS_LOG.FR_KEY) TBL 
 OUTER APPLY (SELECT COUNT(PR_KEY) AS NUM_SMS_SC FROM POS_NOTIFICATIONS_LOG WHERE DM_PR_DETAIL_PHONE_LOG.PR_KEY = POS_NOTIFICATIONS_LOG.FR_KEY AND IS_SEND_SMS = 1 AND IS_SEND_EMAIL = 0) TBL_SMS_SC
 OUTER APPLY (SELECT COUNT(PR_KEY) AS NUM_MAIL_SC FROM POS_NOTIFICATIONS_LOG WHERE DM_PR_DETAIL_PHONE_LOG.PR_KEY = POS_NOTIFICATIONS_LOG.FR_KEY AND IS_SEND_SMS = 1 AND IS_SEND_EMAIL = 1) TBL_MAIL_SC
 OUTER APPLY (select top 1 STATUS_ID,PR_KEY  FROM POS_SALE_ORDER WHERE PR_KEY_PHONE = DM_PR_DETAIL_PHONE_LOG.PR_KEY ORDER BY POS_SALE_ORDER.TRAN_DATE) POS_ORDER
 OUTER APPLY (select top 1 STATUS_SERVICE,PR_KEY  FROM POS_SALE_SERVICE WHERE PR_KEY_PHONE = DM_PR_DETAIL_PHONE_LOG.PR_KEY ORDER BY POS_SALE_SERVICE.SUCCESS_DATE) POS_SERVICE
OUTER APPLY (select top 1 PR_KEY  FROM POS_SALE WHERE PR_KEY_PHONE = DM_PR_DETAIL_PHONE_LOG.PR_KEY ORDER BY POS_SALE.TRAN_DATE) POS_SALE
WHERE DM_PR_DETAIL_PHONE_LOG.TRAN_DATE >=  " + this.GARRERIAMain.BuildParameterName("START_DATE") + @" AND DM_PR_DETAIL_PHONE_LOG.TRAN_DATE <=" + this.GARRERIAMain.BuildParameterName("END_DATE") + @" AND IS_VNPT = " + Convert.ToInt16(this.check).ToString();
            // Only Check 0 adds the caller's Condittion and an organization filter; that filter
            // comes from GetOrganizationFilter when IsOrganizationFilter is set, or otherwise from
            // IdManager for TableNameOrig.
            if (this.check == 0)
            {
                if (this.Condittion.Length > 0)
                {
                    if (this.IsOrganizationFilter)
                        strSQL = strSQL + " AND " + this.Condittion + " AND " + GetOrganizationFilter();
                    else
                        strSQL = strSQL + " AND " + this.Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
                else
                {
                    if (this.IsOrganizationFilter)
                        strSQL = strSQL + " AND " + GetOrganizationFilter();
                    else
                        strSQL = strSQL + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            // The organization condition built above is added for every Check value.
            strSQL = strSQL + " AND " + filterDM_Organization;
            // Newest calls by TIME_START come first, but only when an IdField is set.
            if (this.IdField.Length > 0)
                strSQL = strSQL +" "+ " order by TIME_START desc";

            // Emptying the table first stops the fill from adding to rows left over from an
            // earlier load.
            if (DataTable != null)
                DataTable.Clear();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // START_DATE is sent as a Date, so its time part is not used.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.Date, start_date);
            // End_date plus 23 hours 59 minutes stretches the upper bound to 23:59 of that day
            // when End_date has no time part, as DateTime.Today has none.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, end_date.AddHours(23).AddMinutes(59));
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            // The reference is taken again from the DataSet by name because the fill may have
            // created the table.
            this.DataTable = this.DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but gives the same column set as LoadData, with constants
            // of matching types standing in for the joined columns, so new rows can be added to a
            // table of the right shape.
            string strSQL = @"select DM_PR_DETAIL_PHONE_LOG.*,'' PR_DETAIL_NAME,'' ADDRESS,Convert(date,TRAN_DATE,101) TRAN_DAY
                            , '' AS ORGANIZATION_NAME,CAST( 0 AS smallint) as IS_SMS,CAST( 0 AS smallint) as NUM_SMS_SC ,CAST( 0 AS smallint) as NUM_MAIL_SC,
'' AS STATUS_ORDER,'' AS STATUS_SERVICE,'' AS PR_KEY_ORDER,'' AS PR_KEY_SERVICE,CAST( 0 AS smallint) as IS_POS_SALE,'' AS PR_KEY_POS_SALE 
 from DM_PR_DETAIL_PHONE_LOG where 1=0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        public override void LoadDataByID(object idvalue)
        {
            // Loads a single row by its key with only PR_DETAIL_NAME joined and ADDRESS blank. The
            // count, order and sale columns of LoadData are not selected here.
            string strSQL = @"SELECT DM_PR_DETAIL_PHONE_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME,'' ADDRESS,Convert(date,TRAN_DATE,101) TRAN_DAY FROM  DM_PR_DETAIL_PHONE_LOG 
                  left join DM_PR_DETAIL on DM_PR_DETAIL_PHONE_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID  
                  WHERE " + this.IdField + " = " + this.GARRERIAMain.BuildParameterName(this.IdField);
            if (DataTable != null) DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The key is sent as a typed parameter of IdFieldType; the static helpers pass a Guid
            // built from the log's PR_KEY.
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Every load ends with this call; here it does nothing.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in DataTable.Rows)
            {
                // Only rows added since the last save get a TRAN_NO and CLASS_CALL_ID, so rows
                // already stored keep theirs.
                if (row.RowState == DataRowState.Added)
                {
                    string tranNo = string.Empty;
                    if (row["PR_DETAIL_ID"].ToString().Length > 0)
                    {
                        // yyMMdd gives six digits, two each for year, month and day. A row with
                        // PR_DETAIL_ID "A01" therefore gets those six digits followed by A01, and
                        // every call with the same party on the same day shares one TRAN_NO.
                        tranNo = ((DateTime)row["TRAN_DATE"]).ToString("yyMMdd") + row["PR_DETAIL_ID"].ToString();
                    }
                    else
                    {
                        // With no party set, the phone number takes the party's place, so calls on
                        // the same day from one unknown number are grouped together.
                        tranNo = ((DateTime)row["TRAN_DATE"]).ToString("yyMMdd") + row["PHONE"].ToString();
                    }
                    // The class has to be worked out before the UPDATE below, because that UPDATE
                    // copies it onto the rows already stored with this TRAN_NO.
                    string classClassId = GetClassCall(tranNo, row["TYPE_CALL"].ToString());
                    row["CLASS_CALL_ID"] = classClassId;
                    row["TRAN_NO"] = tranNo;
                    try
                    {
                        // Rewrites CLASS_CALL_ID on stored rows that share this TRAN_NO, so an
                        // earlier inbound row turns into CALL_IN_OUT once an outbound call with
                        // the same number appears.
                        UpdateTranNo(classClassId, tranNo);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Updates by TRAN_NO rather than by key, so all stored rows of the group change at once; a
        /// row not yet saved is not touched.
        /// </summary>
        public void UpdateTranNo(string classClassId, string tranNo)
        {
            string strSQL = "UPDATE DM_PR_DETAIL_PHONE_LOG SET CLASS_CALL_ID = " + this.GARRERIAMain.DbMain.BuildParameterName("CLASS_CALL_ID")
                + " WHERE TRAN_NO = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_NO");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "CLASS_CALL_ID", DbType.String, classClassId);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranNo);
            this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }
        /// <summary>
        /// The starting value follows the call's own type. If any stored row with the same TRAN_NO
        /// has the other type, the result becomes CALL_IN_OUT. For example, an outbound call whose
        /// TRAN_NO already has an inbound row gives CALL_IN_OUT. A TypeCall matching neither
        /// constant runs no query and returns an empty string.
        /// </summary>
        public string GetClassCall(string tranNo, string TypeCall)
        {
            string classClassId = string.Empty;
            DataTable dt = new DataTable();
            if (TypeCall == Type_Call._1)
            {
                classClassId = Class_Call.CALL_IN;
                // The literal compared with TYPE_CALL is the opposite type, Type_Call._2, so this
                // query finds the outbound calls in the same group.
                string strSQL = @"SELECT DISTINCT CLASS_CALL_ID FROM DM_PR_DETAIL_PHONE_LOG  WHERE TRAN_NO = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_NO") + " AND TYPE_CALL = '" + Type_Call._2 + "'";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranNo ?? string.Empty);
                dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "CLASS_CALL");
            }
            else if (TypeCall == Type_Call._2)
            {
                classClassId = Class_Call.CALL_OUT;
                string strSQL = @"SELECT DISTINCT CLASS_CALL_ID FROM DM_PR_DETAIL_PHONE_LOG  WHERE TRAN_NO = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_NO") + " AND TYPE_CALL = '" + Type_Call._1 + "'";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranNo ?? string.Empty);
                dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "CLASS_CALL");
            }
            // For a type matching neither constant, dt is still the empty table created above, so
            // this check is false.
            if (dt.Rows.Count > 0)
            {
                classClassId = Class_Call.CALL_IN_OUT;
            }
            return classClassId;
        }
        public override void RefreshDm()
        {
            // Loads the four organization columns into this object's DataSet with the condition
            // 1=1, which matches every row.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        public bool Get_Detail_Info(string phone, ref string pr_detail_id, ref string pr_detail_name)
        {
            // The phone-to-party table is loaded once into DataSet as DM_PR_DETAIL_INFO and reused
            // by later calls on the same object, so rows added to the database afterwards are not
            // seen here.
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL_INFO") < 0)
            {
                string filterPr_Detail = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID);
                // Same rewrite as in LoadData, qualified this time with DM_PR_DETAIL_PHONE because
                // DM_PR_DETAIL is joined here too.
                filterPr_Detail = filterPr_Detail.Replace("PR_DETAIL_ID", "DM_PR_DETAIL_PHONE.PR_DETAIL_ID");
                string strSQL = @"SELECT DM_PR_DETAIL_PHONE.PHONE, DM_PR_DETAIL_PHONE.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME 
 FROM DM_PR_DETAIL_PHONE 
 left join DM_PR_DETAIL on DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID WHERE " + filterPr_Detail;
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), this.DataSet, "DM_PR_DETAIL_INFO");
            }

            // The scan stops at the first exact, case-sensitive string match. When it returns
            // false, both ref arguments keep the values the caller passed in.
            foreach (DataRow row in this.DataSet.Tables["DM_PR_DETAIL_INFO"].Rows)
            {
                if (row["PHONE"].ToString() == phone)
                {
                    pr_detail_id = row["PR_DETAIL_ID"].ToString();
                    pr_detail_name = row["PR_DETAIL_NAME"].ToString();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lây pr_key của tin nhắn .
        /// </summary>
        public static string GetPr_KeySMS(GARRERIAMain garreriaMain, string fr_key)
        {
            string strSQL = @"Select pr_key from POS_NOTIFICATIONS_LOG where fr_key = " + garreriaMain.BuildParameterName("FR_KEY");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
            garreriaMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, fr_key);
            // ExecuteScalar gives the first column of the first row, so when several notifications
            // share this FR_KEY only one key is returned; no row or a NULL yields an empty string.
            object notificationKey = garreriaMain.DbMain.ExecuteScalar(cmd);
            if ((notificationKey != null) && (notificationKey != DBNull.Value))
            {
                return notificationKey.ToString();
            }
            return String.Empty;
        }
        /// <summary>
        /// Hàm cập nhật lại thông tin trên thông tin cuộc gọi
        /// </summary>
        public static void UpdatePr_Detail_Id(GARRERIAMain garreriaMain, string phone, string pr_detail_id, string pr_key_phone_log)
        {
            try
            {
                // The row is only changed when DM_PR_DETAIL_PHONE lists this phone under the given
                // party.
                if (CheckPhoneOfPr_Detail(garreriaMain, phone, pr_detail_id))
                {
                    Dm_Pr_Detail_Phone_Log objDm = new Dm_Pr_Detail_Phone_Log(garreriaMain, true);
                    // A key string that is not in Guid format makes this constructor throw, and
                    // the catch below takes it.
                    Guid pr_key = new Guid(pr_key_phone_log);
                    objDm.LoadDataByID(pr_key);
                    if (objDm.DataTable.Rows.Count == 1)
                    {
                        // PR_DETAIL_ID is filled only when the stored phone matches and no party
                        // is set yet, so a party already on the log is never overwritten.
                        if (pr_detail_id != String.Empty
                            && phone == objDm.DataTable.Rows[0]["PHONE"].ToString()
                            && objDm.DataTable.Rows[0]["PR_DETAIL_ID"].ToString() == String.Empty)
                        {
                            objDm.DataTable.Rows[0]["PR_DETAIL_ID"] = pr_detail_id;
                            // EndEdit ends any edit still open on the row before UpdateData saves
                            // the changes.
                            objDm.DataTable.Rows[0].EndEdit();
                            objDm.UpdateData();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
           
        }
         ///<summary>
        ///Hàm kiểm tra số điện thoại có thuộc đại lý hay không
        /// </summary>
        public static bool CheckPhoneOfPr_Detail(GARRERIAMain garreriaMain, string phone, string pr_detail_id)
        {
            string strSQL = @"SELECT PHONE FROM DM_PR_DETAIL_PHONE WHERE PR_DETAIL_ID = " + garreriaMain.DbMain.BuildParameterName("PR_DETAIL_ID")
                + " AND PHONE = " + garreriaMain.DbMain.BuildParameterName("PHONE");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
            garreriaMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
            garreriaMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone);
            // A row holding a PHONE that equals the parameter cannot be NULL, so any non-null
            // scalar means the pair exists.
            if (garreriaMain.DbMain.ExecuteScalar(cmd) != null)
            {
                return true;
            }
            return false;
        }
       /// <summary>
        /// Hàm udate lại trang thái cuộc gọi bán lâu.
       /// </summary>
        public static void Pos_CallOutLogging(GARRERIAMain garreriaMain, Guid prkeyPhone, string StatusId, string Notes)
        {
            // tran stays null in online mode, where the transaction is opened through
            // BeginTransactionOnline, and that null is what the two calls below receive.
            DbTransaction tran = null;
            try
            {
                    using (DbConnection connect = garreriaMain.DbMain.CreateConnection())
                    {
                        if (garreriaMain.DbMain.WorkingMode == WorkingMode.Offline)
                        {
                            // In offline mode this method opens its own connection and
                            // transaction, which both steps below share.
                            connect.Open();
                            tran = connect.BeginTransaction();
                        }
                        else
                        {
                            garreriaMain.DbMain.BeginTransactionOnline();
                        }
                        // The transaction log entry is written before the log row is updated, and
                        // both are committed together.
                        Functions.TransactionLogging(tran, garreriaMain, prkeyPhone, prkeyPhone, "POS_CALLOUT_SERVICE", StatusId);
                        UpdatePrDetailPhoneLog(tran, garreriaMain, prkeyPhone, StatusId, Notes);
                        if (garreriaMain.DbMain.WorkingMode == WorkingMode.Offline)
                        {
                            tran.Commit();
                        }
                        else
                        {
                            garreriaMain.DbMain.CommitTransactionOnline();
                        }
                    }
            }
            catch (Exception)
            {
                try
                {
                    // A failure during rollback is discarded so that the throw below rethrows the
                    // original exception.
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                throw;
            }
             
        }
        /// <summary>
        /// Hàm update lai trang thai cuộc gọi bán lẻ.
        /// </summary>
        public static void UpdatePrDetailPhoneLog(DbTransaction tran, GARRERIAMain garreriaMain, Guid prKeyPhoneLog, string statusId, string Note)
        {
            // The row is loaded through a separate empty instance so that no date-range query runs
            // first.
            Dm_Pr_Detail_Phone_Log objDP = new Dm_Pr_Detail_Phone_Log(garreriaMain, true);
            objDP.LoadDataByID(prKeyPhoneLog);
            if (objDP.DataTable.Rows.Count == 1)
            {
                // The stamp is local time as text, day first, for example 05/03/… - 14:07:09.
                string info = string.Format("{0:dd/MM/yyyy - HH:mm:ss}", DateTime.Now);
                // Setting one of the three PCS columns and clearing the other two leaves at most
                // one of them filled. A status matching none of the three leaves them as they
                // were, but NOTES is still overwritten below.
                if (statusId == Pos_CallOut_Service_Type.DELIVERY)
                {
                    objDP.DataTable.Rows[0]["PCS_DELIVERY_DATE_TIME"] = info;
                    objDP.DataTable.Rows[0]["PCS_SERVICE_DATE_TIME"] = string.Empty;
                    objDP.DataTable.Rows[0]["PCS_OTHER_DATE_TIME"] = string.Empty;
                }
                else if (statusId == Pos_CallOut_Service_Type.SERVICE)
                {
                    objDP.DataTable.Rows[0]["PCS_DELIVERY_DATE_TIME"] = string.Empty;
                    objDP.DataTable.Rows[0]["PCS_SERVICE_DATE_TIME"] = info;
                    objDP.DataTable.Rows[0]["PCS_OTHER_DATE_TIME"] = string.Empty;
                }
                else if (statusId == Pos_CallOut_Service_Type.OTHER)
                {
                    objDP.DataTable.Rows[0]["PCS_DELIVERY_DATE_TIME"] = string.Empty;
                    objDP.DataTable.Rows[0]["PCS_SERVICE_DATE_TIME"] = string.Empty;
                    objDP.DataTable.Rows[0]["PCS_OTHER_DATE_TIME"] = info;
                }
                objDP.DataTable.Rows[0]["NOTES"] = Note;
                objDP.DataTable.Rows[0].EndEdit();
                // UpdateData receives the transaction passed in, which is null in online mode.
                objDP.UpdateData(tran);
            }
        }
        
        /// <summary>
        /// Lấy ra thông tin Pr_Detail và OrganizationId
        /// </summary>
        public static Object[] GetPr_DetailInfo(GARRERIAMain garreriaMain, string phone)
        {
            // Both slots stay null when neither lookup finds a match.
            Object[] result = new Object[2];
            // Only active phone rows count. The organization is matched on the first six
            // characters of PR_DETAIL_ID, so "ABCDEF123" maps to organization "ABCDEF". The left
            // join leaves ORGANIZATION_ID as DBNull when no such organization exists.
            string strSQL = @"SELECT top 1 A.PR_DETAIL_ID,DM_ORGANIZATION.ORGANIZATION_ID FROM DM_PR_DETAIL_PHONE P
            inner join DM_PR_DETAIL A on P.PR_DETAIL_ID = A.PR_DETAIL_ID 
              LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = LEFT(P.PR_DETAIL_ID, 6)
            WHERE P.ACTIVE = 1 AND P.PHONE = " + garreriaMain.BuildParameterName("PHONE") + " ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
            garreriaMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone ?? string.Empty);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "PRDETAIL");
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    result[0] = dt.Rows[0]["PR_DETAIL_ID"];
                    result[1] = dt.Rows[0]["ORGANIZATION_ID"];
                }
            }
            else 
            {
                // With no party found, an active employee's mobile number is tried instead, and
                // slot 0 then holds EMPLOYEE_ID instead of a party id.
                strSQL = @"select TOP 1 HR_EMPLOYEE_INFO.EMPLOYEE_ID,HR_EMPLOYEE_INFO.ORGANIZATION_ID from HR_EMPLOYEE_INFO
        WHERE HR_EMPLOYEE_INFO.MOBILE_PHONE = " + garreriaMain.BuildParameterName("PHONE") + " AND HR_EMPLOYEE_INFO.ACTIVE = 1";
                cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
                garreriaMain.DbMain.AddInParameter(cmd, "PHONE", DbType.String, phone ?? string.Empty);
                dt = garreriaMain.DbMain.LoadDataTable(cmd, "PRDETAIL");
                if (dt.Rows.Count>0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        result[0] = dt.Rows[0]["EMPLOYEE_ID"];
                        result[1] = dt.Rows[0]["ORGANIZATION_ID"];
                    }
                }
            }
            return result;
        }
    }
}
