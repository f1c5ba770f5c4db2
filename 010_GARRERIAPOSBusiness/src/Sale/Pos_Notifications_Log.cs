/*
 * Reads and creates rows of POS_NOTIFICATIONS_LOG, joined with detail, organization and branch
 * names for display. The public settings Start_day, End_day, is_send_email and Notifications_type
 * must be set before LoadData, which turns them into bound parameters of its query. Fr_key must be
 * set before AddNew, which copies it into each new row. LoadData, LoadDataByID and LoadEmptyData
 * share one select list and the same joins, so the table keeps one column shape unless FieldList
 * overrides the select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;

namespace GARRERIA.POSBusiness.Sale
{
    public class Pos_Notifications_Log : ObjectBase
    {
        /// <summary>
        /// Write-only from outside; only AddNew reads it.
        /// </summary>
        private Guid fr_key;
        public Guid Fr_key
        {
            set { fr_key = value; }
        }
        /// <summary>
        /// Defaults to today; when End_day is also left at today, LoadData's inclusive BETWEEN
        /// limits DATE_SENT to a single day. Field initializers run before any constructor body, so
        /// these defaults are already set when the first constructor calls LoadData.
        /// </summary>
        private DateTime mStart_day = DateTime.Today; 
        public DateTime Start_day
        {
            get { return mStart_day; }
            set { mStart_day = value; }
        }
        private DateTime mEnd_day = DateTime.Today;
        public DateTime End_day
        {
            get { return mEnd_day; }
            set { mEnd_day = value; }
        }
        /// <summary>
        /// An empty value means no type filter; any other value adds an equality filter on
        /// NOTIFICATIONS_TYPE.
        /// </summary>
        public string Notifications_type = string.Empty;
        /// <summary>
        /// Bound as a Boolean parameter against IS_SEND_EMAIL, and only when Condittion is empty;
        /// with the default false, only rows matching false are selected.
        /// </summary>
        public bool is_send_email;
        #region Constructors
        /// <summary>
        /// Loads immediately with the default settings: when Condittion is empty, this returns
        /// today's rows whose IS_SEND_EMAIL matches false, for any notification type.
        /// </summary>
        public Pos_Notifications_Log(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_NOTIFICATIONS_LOG")
        {
            LoadData();
            LoadFields();
        }

        public Pos_Notifications_Log(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "POS_NOTIFICATIONS_LOG")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Pos_Notifications_Log(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_NOTIFICATIONS_LOG")
        {
            LoadFields();
        }

        public Pos_Notifications_Log(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "POS_NOTIFICATIONS_LOG")
        {
            LoadFields();
        }
        #endregion

        #region Methods Override
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the Guid key; FR_KEY receives the Guid set through Fr_key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPUTER", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPUTER_IP", System.Data.DbType.String));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTIFICATIONS_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTIFICATIONS_TYPE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SEND_EMAIL", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SEND_SMS", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE_SEND", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_TO", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_CC", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_BCC", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_SENT", System.Data.DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_SENT", System.Data.DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LABEL_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LABEL_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTT_STATUS", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SMS_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVEDTS", System.Data.DbType.Date));

            // These three names come from the joins in the select and are not stored in this
            // table.
            ExcludedFieldList = "PR_DETAIL_NAME,ORGANIZATION_NAME, LABEL_NAME";
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.POS_NOTIFICATIONS_LOG;
        }

        /// <summary>
        /// The SQL is assembled in a fixed order so that every AND clause comes after the where
        /// that the organization branch always opens, and the order by comes last.
        /// </summary>
        public override void LoadData()
        {
            string filter_pr_detail = string.Empty;
            // The detail-table predicate for the user's organization is reused against the log's
            // ORGANIZATION_ID by replacing every occurrence of the text PR_DETAIL_ID.
            filter_pr_detail = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", GARRERIAMain.UserInfo.OrganizationID);
            filter_pr_detail = filter_pr_detail.Replace("PR_DETAIL_ID", "POS_NOTIFICATIONS_LOG.ORGANIZATION_ID");
            
            // For LABEL_NAME, a null or empty LABEL_ID fails the <> '' test and yields the fixed
            // literal, while a non-empty LABEL_ID with no branch match yields null through the
            // LEFT JOIN.
            string sql = @"select POS_NOTIFICATIONS_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME, DM_ORGANIZATION.ORGANIZATION_NAME, 
CASE WHEN POS_NOTIFICATIONS_LOG.LABEL_ID <> '' THEN DM_BRANCH.LABEL_NAME ELSE N'Gas Tổng Công ty' END as LABEL_NAME
from " + TableName + @" LEFT JOIN DM_PR_DETAIL
ON POS_NOTIFICATIONS_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID
LEFT JOIN DM_ORGANIZATION
ON POS_NOTIFICATIONS_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID
LEFT JOIN DM_BRANCH
ON POS_NOTIFICATIONS_LOG.LABEL_ID = DM_BRANCH.LABEL_ID
                ";

            if (FieldList.Length > 0)
            {
                // A non-empty FieldList drops all three joins, but the clauses appended below are
                // still added after it.
                sql = "select " + FieldList + " from " + TableName;
            }

            if (Condittion.Length > 0)
            {
                
                if (IsOrganizationFilter)
                {
                    sql = sql + " where " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sql = sql + " where " + GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            // The date range and email flag apply only when no Condittion is set, so a caller's
            // Condittion replaces them entirely.
            if (Condittion.Length == 0)
            {
                sql = sql + " AND IS_SEND_EMAIL = " + GARRERIAMain.BuildParameterName("IS_SEND_EMAIL")
                    + " AND DATE_SENT BETWEEN " + GARRERIAMain.BuildParameterName("START_DAY") +
                    " AND " + GARRERIAMain.BuildParameterName("END_DAY");
            }
            if (Notifications_type != string.Empty)
            {
                sql = sql + " AND NOTIFICATIONS_TYPE = " + GARRERIAMain.BuildParameterName("NOTIFICATIONS_TYPE");
            }
            // The organization predicate derived above is appended in every case, on top of
            // whatever filters came before it.
            sql = sql + " AND " + filter_pr_detail;
            if (IdField.Length > 0)
            {
                sql = sql + " order by " + IdField;
            }

            if (this.DataTable != null)
                this.DataTable.Clear();

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Parameters are added under the same tests that added their placeholders, so the two
            // always match; a change to one test must be made to both.
            if (Condittion.Length == 0)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DAY", DbType.Date, Start_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DAY", DbType.Date, End_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "IS_SEND_EMAIL", DbType.Boolean, is_send_email);                
            }
            if (Notifications_type != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "NOTIFICATIONS_TYPE", DbType.String, Notifications_type);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            LoadOtherDm();
        }

        /// <summary>
        /// Loads one row by its key with the same joined columns as LoadData, but applies none of
        /// LoadData's organization, date or type filters.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = @"select POS_NOTIFICATIONS_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME, DM_ORGANIZATION.ORGANIZATION_NAME,
 CASE WHEN POS_NOTIFICATIONS_LOG.LABEL_ID <> '' THEN DM_BRANCH.LABEL_NAME ELSE N'Gas Tổng Công ty' END as LABEL_NAME 
 from " + TableName + @" LEFT JOIN DM_PR_DETAIL
ON POS_NOTIFICATIONS_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID
LEFT JOIN DM_ORGANIZATION
ON POS_NOTIFICATIONS_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID
LEFT JOIN DM_BRANCH
ON POS_NOTIFICATIONS_LOG.LABEL_ID = DM_BRANCH.LABEL_ID 
 where " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);

            if (this.DataTable != null)
                this.DataTable.Clear();

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // Reassigned because the load may have created the table inside the DataSet.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

        }

        /// <summary>
        /// where 1=0 returns the joined column layout with no rows, so new rows are added against
        /// the same shape as loaded data.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = @"select POS_NOTIFICATIONS_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME, DM_ORGANIZATION.ORGANIZATION_NAME,
CASE WHEN POS_NOTIFICATIONS_LOG.LABEL_ID <> '' THEN DM_BRANCH.LABEL_NAME ELSE N'Gas Tổng Công ty' END as LABEL_NAME 
 from " + TableName + @" LEFT JOIN DM_PR_DETAIL
ON POS_NOTIFICATIONS_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID
LEFT JOIN DM_ORGANIZATION
ON POS_NOTIFICATIONS_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID
LEFT JOIN DM_BRANCH
ON POS_NOTIFICATIONS_LOG.LABEL_ID = DM_BRANCH.LABEL_ID 
 where 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();

        }

        /// <summary>
        /// Adds no lookup tables beyond the base behaviour.
        /// </summary>
        public override void LoadOtherDm()
        {
            base.LoadOtherDm();
            
        }
        public override void RefreshDm()
        {
            base.RefreshDm();  
        }

        /// <summary>
        /// Each new row gets FR_KEY from the value last assigned through Fr_key, so set Fr_key
        /// before adding rows.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["FR_KEY"] = fr_key;
            return dr;
        }

        #endregion
    }
}
