/*
 * Reads and creates rows of the SMS_NOTIFICATIONS_LOG table, joined to DM_PR_DETAIL and
 * DM_ORGANIZATION for display names, through the ObjectBase data-access pattern. Constructors may
 * run LoadData first, and every constructor then calls LoadFields to register the column list.
 * LoadData builds its SQL from the base class filter state (FieldList, Condittion,
 * IsOrganizationFilter, IdField) plus this class's date range, email flag and notification type,
 * then binds the matching parameters, so the SQL text and the parameter calls must stay in step.
 * LoadDataByID and LoadEmptyData reuse the same join for one row or for an empty schema, and
 * AddNew stamps new rows with the key set through Fr_key.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace GARRERIA.AccBusiness.Prints
{
    public class SMS_Notifications_Log : ObjectBase
    {
        #region private field

        /// <summary>
        /// Write-only through Fr_key and read only by AddNew; it stays Guid.Empty until Fr_key is
        /// set.
        /// </summary>
        private Guid fr_key;
        /// <summary>
        /// Both bounds default to today, so an unchanged range matches only rows whose DATE_SENT is
        /// today.
        /// </summary>
        private DateTime mStart_day = DateTime.Today;
        private DateTime mEnd_day = DateTime.Today;
        /// <summary>
        /// An empty string means no type filter; any other value adds an equality clause and its
        /// parameter in LoadData.
        /// </summary>
        public String Notifications_type = String.Empty;
        #endregion

        public Guid Fr_key
        {
            set { fr_key = value; }
        }

        public DateTime Start_day
        {
            get { return mStart_day; }
            set { mStart_day = value; }
        }

        public DateTime End_day
        {
            get { return mEnd_day; }
            set { mEnd_day = value; }
        }
        /// <summary>
        /// Bound as a Boolean to IS_SEND_EMAIL only when Condittion is empty; the default false
        /// selects rows not flagged for email.
        /// </summary>
        public bool is_send_email;
        #region Constructor
        /// <summary>
        /// The query runs before any caller can set the date range, email flag or type, so this
        /// first load uses their defaults.
        /// </summary>
        public SMS_Notifications_Log(GARRERIAMain ftsmain) : base(ftsmain, "SMS_NOTIFICATIONS_LOG")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query and leaves only the field list set up.
        /// </summary>
        public SMS_Notifications_Log(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, "SMS_NOTIFICATIONS_LOG")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds, without querying the database.
        /// </summary>
        public SMS_Notifications_Log(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "SMS_NOTIFICATIONS_LOG")
        {
            LoadFields();
        }

        public SMS_Notifications_Log(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, "SMS_NOTIFICATIONS_LOG")
        {
            LoadFields();
        }
        #endregion

        #region Property

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
			{
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_KEY",DbType.Guid,true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"FR_KEY",DbType.Guid,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TRAN_ID",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"COMPUTER",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"COMPUTER_IP",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NOTIFICATIONS_ID",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NOTIFICATIONS_TYPE",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_DETAIL_ID",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_DETAIL_NAME",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"USER_ID",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"COMMENTS",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IS_SEND_EMAIL",DbType.Int16,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IS_SEND_SMS",DbType.Int16,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PHONE_SEND",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SEND_TO",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SEND_CC",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"SEND_BCC",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DATE_SENT",DbType.Date,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TIME_SENT",DbType.Date,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ORGANIZATION_ID",DbType.String,false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ORGANIZATION_NAME",DbType.String,false)
			};

            // These two columns come from the joined DM_ tables, not from SMS_NOTIFICATIONS_LOG
            // itself.
            ExcludedFieldList = "PR_DETAIL_NAME,ORGANIZATION_NAME";
        }

        #endregion
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.SMS_NOTIFICATIONS_LOG;
        }

        public override void LoadData()
        {
            // Takes the organization condition that IdManager returns for DM_PR_DETAIL and renames
            // its PR_DETAIL_ID column to this table's ORGANIZATION_ID, so it can be appended
            // further down.
            var roleOwnerOrg = GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL",GARRERIAMain.UserInfo.OrganizationID );
            roleOwnerOrg = roleOwnerOrg.Replace("PR_DETAIL_ID", "SMS_NOTIFICATIONS_LOG.ORGANIZATION_ID");
            string sql = "select SMS_NOTIFICATIONS_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME,DM_ORGANIZATION.ORGANIZATION_NAME from " + TableName +
                         " LEFT JOIN DM_PR_DETAIL ON SMS_NOTIFICATIONS_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID LEFT JOIN DM_ORGANIZATION ON SMS_NOTIFICATIONS_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID";
            // A custom FieldList replaces the joined select, so the two name columns are not
            // loaded in that case.
            if (FieldList.Length > 0)
            {
                sql = "select " + FieldList + " from " + TableName;
            }
            // A single WHERE clause is written here on every path, so each clause added later can
            // begin with AND.
            if (Condittion.Length > 0)
            {
                sql = IsOrganizationFilter
                    ? sql + " where " + Condittion + " AND " + GetOrganizationFilter()
                    : sql + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
            {
                sql = IsOrganizationFilter
                    ? sql + " where " + GetOrganizationFilter()
                    : sql + " where " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
            }

            // Worked example: with no Condittion and default values, the SQL gains "AND
            // IS_SEND_EMAIL = p AND DATE_SENT BETWEEN p AND p", and the parameters are bound to
            // false, today and today.
            if (Condittion.Length == 0)
            {
                sql = sql + " AND IS_SEND_EMAIL = " + GARRERIAMain.BuildParameterName("IS_SEND_EMAIL") +
                      " AND DATE_SENT BETWEEN " + GARRERIAMain.BuildParameterName("START_DAY") + " AND " + GARRERIAMain.BuildParameterName("END_DAY");
            }
            // The same test on Notifications_type guards the parameter below, so the placeholder
            // and its value appear together.
            if (Notifications_type != String.Empty)
            {
                sql = sql + " AND NOTIFICATIONS_TYPE = " + GARRERIAMain.BuildParameterName("NOTIFICATIONS_TYPE");
            }
            // Appended on every path, including custom Condittion and FieldList queries.
            sql = sql + " AND "+roleOwnerOrg;
            if (IdField.Length > 0)
            {
                sql = sql + " order by " + IdField;
            }
            // Clears the old rows so they are not kept alongside the new results in the same
            // table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Must use the same test as the date and flag clause above, or the command would hold
            // placeholders with no bound values.
            if (Condittion.Length == 0)
            {
                  GARRERIAMain.DbMain.AddInParameter(cmd,"START_DAY",DbType.Date, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd,"END_DAY",DbType.Date, End_day);
                GARRERIAMain.DbMain.AddInParameter(cmd,"IS_SEND_EMAIL",DbType.Boolean, is_send_email);
            }
            if (Notifications_type != String.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "NOTIFICATIONS_TYPE", DbType.String, Notifications_type);
            }   

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            LoadOtherDm();
        }

        /// <summary>
        /// Ignores Condittion, the organization filters and the date range, and selects purely by
        /// IdField, with its value typed by IdFieldType.
        /// </summary>
        public override void LoadDataByID(Object idvalue)
        {
            string sql = "select SMS_NOTIFICATIONS_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME,DM_ORGANIZATION.ORGANIZATION_NAME from " + TableName +
                         " LEFT JOIN DM_PR_DETAIL ON SMS_NOTIFICATIONS_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID LEFT JOIN DM_ORGANIZATION ON SMS_NOTIFICATIONS_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID " +
                         " where " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            
            // Reassigns DataTable from the DataSet so it points at the loaded table even when it
            // was null before this call.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The "where 1=0" condition returns no rows but still yields the full joined column
            // schema, including both name columns.
            string sql = "select SMS_NOTIFICATIONS_LOG.*,DM_PR_DETAIL.PR_DETAIL_NAME,DM_ORGANIZATION.ORGANIZATION_NAME from " + TableName +
                         " LEFT JOIN DM_PR_DETAIL ON SMS_NOTIFICATIONS_LOG.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID LEFT JOIN DM_ORGANIZATION ON SMS_NOTIFICATIONS_LOG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID where 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }


        public override void LoadOtherDm()
        {
            base.LoadOtherDm();
        }
        public override void RefreshDm()
        {
            base.RefreshDm();
        }

        /// <summary>
        /// Adds FR_KEY from the Fr_key setter to the base row; if Fr_key was never set, the row
        /// gets Guid.Empty.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow ndrow = base.AddNew();
            ndrow["FR_KEY"] = fr_key;

            return ndrow;
        }
    }
}
