/*
 * Maintains notification configuration rows in POS_NOTIFICATIONS_CONFIG, each holding a
 * notification type, SMS and email forms, recipient lists and target organizations. Constructors
 * either query the database or reuse a DataSet the caller supplies, and every constructor ends in
 * LoadFields, which registers the columns this object handles. LoadData and LoadEmptyData both
 * fill the table inside the shared DataSet and then call LoadOtherDm, which adds report-class,
 * branch and SMS-template lookup tables to that same DataSet. CheckBusinessRules validates added
 * or modified rows and stamps their modification date. Get_list_Temp returns the output entries
 * for one transaction id as combo items.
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
    public class Pos_Notifications_Config : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Queries rows first and registers fields second; the query built in LoadData reads
        /// FieldList, Condittion and IdField but not FieldCollection, so this order works.
        /// </summary>
        public Pos_Notifications_Config(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_NOTIFICATIONS_CONFIG")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs, and the table stays unfilled until a Load method is
        /// called; the fields are registered either way.
        /// </summary>
        public Pos_Notifications_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "POS_NOTIFICATIONS_CONFIG")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller and runs no query here, so the rows are
        /// whatever the caller already loaded.
        /// </summary>
        public Pos_Notifications_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_NOTIFICATIONS_CONFIG")
        {
            LoadFields();
        }

        public Pos_Notifications_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "POS_NOTIFICATIONS_CONFIG")
        {
            LoadFields();
        }
        #endregion

        #region Methods Override
        /// <summary>
        /// Creates a new list on every call, so calling it again replaces the entries instead of
        /// duplicating them.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // NOTIFICATIONS_ID is the only field registered with the extra true argument; every
            // other entry below omits it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTIFICATIONS_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTIFICATIONS_TYPE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INDEX_TYPE", System.Data.DbType.Int16));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_REPORT", System.Data.DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORM_SMS", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORM_EMAIL", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SEND_EMAIL", System.Data.DbType.Int16));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SEND_SMS", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LINK_API_SMS", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_TO_OTHER", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_CC", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_BCC", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOBILE_PHONE_OTHER", System.Data.DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_MODIFIED", System.Data.DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BLOCK_TIME_SEND", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_TV", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORG", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_PR_DETAIL_CLASS_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SEND_CHT", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SEND_QLKH", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LABEL_ID", System.Data.DbType.String));

            // ORGANIZATION_NAME is not stored in this table; LoadData fills it from the
            // DM_ORGANIZATION join, and it is named here as excluded.
            ExcludedFieldList = "ORGANIZATION_NAME";


        }

        /// <summary>
        /// Builds one SQL string in stages: the base select, an optional column override, a where
        /// clause that always carries an organization predicate, then an optional order by.
        /// </summary>
        public override void LoadData()
        {

            // The LEFT JOIN keeps configuration rows whose ORGANIZATION_ID has no match in
            // DM_ORGANIZATION; for those rows ORGANIZATION_NAME comes back null.
            string sql = @"select POS_NOTIFICATIONS_CONFIG.*,DM_ORGANIZATION.ORGANIZATION_NAME from " + TableName + @" LEFT JOIN DM_ORGANIZATION ON POS_NOTIFICATIONS_CONFIG.ORGANIZATION_ID = DM_ORGANIZATION.ORGANIZATION_ID";

            if (FieldList.Length > 0)
            {
                // A non-empty FieldList replaces the whole select and drops the join, so
                // ORGANIZATION_NAME is absent from the result in that case.
                sql = "select " + FieldList + " from " + TableName;
            }

            // Every branch below opens a where clause, so the query is always filtered by
            // organization, with Condittion ANDed in front of that filter when it is set.
            if (Condittion.Length > 0)
            {
                
                if (IsOrganizationFilter)
                {
                    sql = sql + " where " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    // The string returned by IdManager.GetStringValue is inserted verbatim as a
                    // SQL predicate; it is requested with this table name and the user's
                    // organization id.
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

            if (IdField.Length > 0)
            {
                // With an empty IdField no order by is added.
                sql = sql + " order by " + IdField;
            }

            // Clearing first keeps the rows of an earlier load from remaining beside the freshly
            // loaded ones.
            if (this.DataTable != null)
                this.DataTable.Clear();

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // Lookup tables are loaded after the main table, into the same DataSet.
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);

        }

        public override void LoadEmptyData()
        {
            // where 1=0 returns the column layout with no rows; the empty-string ORGANIZATION_NAME
            // gives the result the same column set as LoadData's joined query.
            string sql = @"select POS_NOTIFICATIONS_CONFIG.*,'' ORGANIZATION_NAME from " + TableName + @" where 1=0";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // The DataTable reference is reassigned because LoadDataSet may have just created this
            // table inside the DataSet.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();

        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not already hold it, so repeated
        /// loads reuse the first copy; RefreshDm reloads all three unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS") < 0)//Loai bao cao
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_BRANCH") < 0)//Chi nhanh
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRANCH", "LABEL_ID,LABEL_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_TEMPLATESMS") < 0)//Template SMS
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TEMPLATESMS", "TEMPLATE_ID,TEMPLATE_NAME", "ACTIVE=1");
            }

        }

        /// <summary>
        /// Reloads all three lookup tables, active rows only, whether or not the DataSet already
        /// holds them.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");//Loai bao cao
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRANCH", "LABEL_ID,LABEL_NAME", "ACTIVE=1");//Chi nhanh
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TEMPLATESMS", "TEMPLATE_ID,TEMPLATE_NAME", "ACTIVE=1");//Template SMS
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.POS_NOTIFICATIONS_CONFIG;
        }

        public override DataRow AddNew()
        {            
            return base.AddNew();
        }
        /// <summary>
        /// Luat chung
        /// </summary>
        public override void CheckBusinessRules()
        {
            //1. va 2. Kiem tra rong
            base.CheckBusinessRules();
            // pos counts every row, including unchanged and deleted ones, so it equals the row's
            // index in DataTable.Rows; each exception carries it to identify the failing row.
            int pos = 0;
            foreach (DataRow r in DataTable.Rows)
            {
                // Only added and modified rows are checked and stamped; the first failed rule
                // throws and ends the loop, so later rows are not checked.
                if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                {
                    if (r["NOTIFICATIONS_TYPE"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_NOTIFICATIONS_TYPE_NOT_NULL", this.TableName, "NOTIFICATIONS_TYPE", pos);
                    }
                    if (r["FORM_SMS"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_FORM_SMS_NOT_NULL", this.TableName, "FORM_SMS", pos);
                    }                     
                    if (r["LIST_ORG"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_LIST_ORG_NOT_NULL", this.TableName, "LIST_ORG", pos);
                    }
                    // A blank MOBILE_PHONE_OTHER is allowed; when filled, it holds numbers
                    // separated by semicolons, and each piece must pass Functions.Is_Phone.
                    if(r["MOBILE_PHONE_OTHER"].ToString().Trim() != string.Empty)
                    {
                        // Pieces are not trimmed, and a trailing or doubled separator yields an
                        // empty piece; for example "0901;" splits into "0901" and "", and both
                        // pieces go to Is_Phone.
                        string[] so_dien_thoai = r["MOBILE_PHONE_OTHER"].ToString().Split(';');

                        for (int j = 0; j < so_dien_thoai.Length; j++)
                        {
                            if (Functions.Is_Phone(so_dien_thoai[j]) == false)
                            {
                                throw new GARRERIAException(null, "Định dạng SĐT " + so_dien_thoai[j] + " bị sai", this.TableName, "MOBILE_PHONE_OTHER", pos);
                            }
                        }                        
                    }

                    // The date from Functions.GetDateTimeServer is written only after every check
                    // on this row passes; if a later row throws, rows earlier in the loop already
                    // carry the new date.
                    r["DATE_MODIFIED"] = Functions.GetDateTimeServer(GARRERIAMain);
                }
                pos++;
            }
        }

        #endregion


        /// <summary>
        /// Returns the active output entries for tran_id that the user's organization can see, each
        /// as a PR_KEY string paired with OUTPUT_NAME.
        /// </summary>
        public List<ItemCombobox> Get_list_Temp(string tran_id)
        {
            List<ItemCombobox> l = new List<ItemCombobox>();
            DataTable dmOrganization = null;
            // Loads active organizations with their parent and type columns as input to the parent
            // lookup below.
            if (dmOrganization == null || dmOrganization.Columns.IndexOf("ORGANIZATION_TYPE") < 0)
                dmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");

            string idparentOrgchain = Dm_Organization.GetIndependantParentOrganization(dmOrganization, GARRERIAMain.UserInfo.OrganizationID);//ton tai hoach toan

            string sql = string.Empty;

            // A row matches when ORGANIZATION_ID is empty, equals the user's organization, or
            // equals that parent; only active rows are returned, in PR_KEY order.
            sql = "select PR_KEY,OUTPUT_NAME,IS_COPY from SYS_TRAN_OUTPUT_NO_TRAN where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") +
                     " and (ORGANIZATION_ID='' OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") +
                     " OR ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("PARENT_ORGANIZATION_ID") + ") and active=1 ORDER BY PR_KEY";
           
            DbCommand dbCommond = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommond, "TRAN_ID", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommond, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommond, "PARENT_ORGANIZATION_ID", DbType.String, idparentOrgchain);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommond, "SYS_TRAN_OUTPUT");
            foreach (DataRow r in dt.Rows)
            {
                // PR_KEY is formatted with "0.#", so 12 becomes "12" and 12.34 becomes "12.3".
                l.Add(new ItemCombobox(Convert.ToDecimal(r["pr_key"]).ToString("0.#"), r["output_name"].ToString()));
            }
            return l;
        }
        
        
    }
}
