/*
 * Business object for the DM_PR_DETAIL table. It registers the table's columns, loads rows into
 * the shared DataSet in several ways (by type filter, by free-text search, by a single ID, or with
 * a sale-cycle forecast), adds lookup tables beside those rows, and validates and saves edited
 * rows. Loading takes one of three paths: a PR_DETAIL_TYPE_ID filter when a type was given, the
 * joined query with organization and employee columns when GARRERIAMain.IsGas is set, or the base
 * class otherwise. Lookup tables are added to the same DataSet by name through LoadOtherDm and are
 * normally skipped once present. CheckBusinessRules finds rows in DM_PR_DETAIL_CLASS and
 * DM_ACCOUNT through GetDm. Static helpers compute an account balance and record a first sale date
 * without needing an instance.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Security.Cryptography;
using System.Security;
using System.Data;
using System.Data.Common;
using System.Web.SessionState;
using System.Runtime.InteropServices.ComTypes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using Microsoft.Win32;
namespace GARRERIA.Base.Business
{
	public partial class Dm_Pr_Detail: ObjectBase
	{
        /// <summary>
        /// Only CheckBusinessRules reads this flag. While it is false and IsGas is set, any added
        /// or modified row whose type is PrDetailType.EMPLOYEE fails validation.
        /// </summary>
        private bool is_Update_Employee = false;
        /// <summary>
        /// Write-only switch. Set it to true before saving through this object to let employee-type
        /// rows pass the gas check in CheckBusinessRules.
        /// </summary>
        public bool Is_Update_Employee
        {
            set { is_Update_Employee = value; }
        }

        /// <summary>
        /// Write-only. A non-empty value sends the next LoadData or LoadDataBySearch down the
        /// type-filtered query, and AddNew stamps the value on new rows.
        /// </summary>
        public string PrDetailType
        {
            set { mPrDetailType = value; }
        }
        /// <summary>
        /// An empty string selects the other load paths. The filtered queries bind a null value as
        /// an empty string.
        /// </summary>
        private string mPrDetailType = string.Empty;

        /// <summary>
        /// Raw SQL fragment that is appended after a WHERE condition, so it must begin with a
        /// connector such as " AND ...". The gas branch of LoadData adds it to the main query. The
        /// DM_PR_DETAIL_CLASS lookup reuses it after renaming DM_PR_DETAIL to DM_PR_DETAIL_CLASS.
        /// </summary>
        public string list_pr_detail_class = string.Empty;
        /// <summary>
        /// When false, CheckBusinessRules does nothing at all, including the base class checks.
        /// </summary>
        public bool is_check_business = true;
		/// <summary>
		/// Clears Condittion before LoadData, so the WHERE clause is built from the organization
		/// filter alone. Fields are registered after the data is loaded.
		/// </summary>
		public Dm_Pr_Detail(GARRERIAMain ftsmain,string prdetailtype):base(ftsmain,"dm_pr_detail")
		{
            mPrDetailType = prdetailtype;
            this.Condittion = string.Empty;
            this.LoadData();
            this.LoadFields();
		}

        /// <summary>
        /// Same as the first constructor, except that isempty = true skips LoadData and leaves only
        /// the field list ready, for callers that fill or add rows themselves.
        /// </summary>
        public Dm_Pr_Detail(GARRERIAMain ftsmain, bool isempty, string prdetailtype)
            : base(ftsmain, "dm_pr_detail")
        {
            mPrDetailType = prdetailtype;
            this.Condittion = string.Empty;
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
		/// <summary>
		/// Wraps a table that is already in a caller's DataSet. Nothing is queried; only the field
		/// list is built.
		/// </summary>
		public Dm_Pr_Detail(GARRERIAMain ftsmain, DataSet ds, string tablename,string prdetailtype):base(ftsmain,ds,tablename)
		{
            mPrDetailType = prdetailtype;
            this.Condittion = string.Empty;
            this.LoadFields();
		}

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it twice does not
        /// duplicate entries. The DbType given for each column decides how its values are typed.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // PR_DETAIL_ID is the only column registered with true as the last argument; every
            // other call passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_DETAIL_ID",System.Data.DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_DETAIL_NAME",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_DETAIL_NAME_EN",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REC_PR_DETAIL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REF_PR_DETAIL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CH_PR_DETAIL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_CLASS_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_CLASS1_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_TYPE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ADDRESS",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CONTACT_PERSON",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PHONE",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FAX",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMAIL",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TAX_FILE_NUMBER",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"BANK_BRANCH",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"BANK_ACCOUNT",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"BANK_NAME",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_ACCOUNT_ID",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_ACCOUNT_ID1",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PRICE_LEVEL_ID",System.Data.DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ACTIVE",System.Data.DbType.Boolean,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"USER_ID",System.Data.DbType.String,false));   
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRY_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS_LOT", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STREET_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRIAL_ZONE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMUNE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_NONE_VAT", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOW_DEBT", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREDIT_LIMIT", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MOBILE_PHONE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTACT_POSITION", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SKYPE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WEBSITE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PUBLIC", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_MODIFY", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_YOUTH_MEMBER", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "YOUTH_MEMBER_CARD", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNION_CARD", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_DIRECTOR_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASM_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_MANAGER_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLASS_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_CLASS_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_PRICE_LEVEL_ID", System.Data.DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVINCE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISTRICT_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMUNE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HAMLET_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STREET_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_TRANSACTION", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL_TO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL_CC", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_DOB", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_PR_DETAIL", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRIORITY_LEVEL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_SPECIALIZED_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_PURPOSE_USE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_SELL_FIRST", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_BUILDING", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS_DELIVERY", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISTANCE_DELIVERY", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COORDINATE_CUSTOMER_X", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COORDINATE_CUSTOMER_Y", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_CONTRACT_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS1", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS2", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CYCLE_USER", System.Data.DbType.Int16, false));
            // The columns from DATE_ITEM_NEAREST onward are mostly values computed by the load
            // queries, such as the forecast figures and the joined organization and employee
            // columns. The ExcludedFieldList below names them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ITEM", System.Data.DbType.String, false)); 
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_ITEM_NEAREST", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_FORECAST", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUM_DAY_FORECAST", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CYCLE_AUTO", System.Data.DbType.Int16, false));                

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID_EMPLOYEE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID_EMPLOYEE_TEXT", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MOBILE_PHONE_EMPLOYEE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_PHONE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ITEM_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_PHONE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_EMAIL", System.Data.DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME_TDV", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MOBILE_PHONE_TDV", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SELECTS", System.Data.DbType.Int16, false));

            // PASSWORD is filled from PR_DETAIL_ID by UpdateData when it is left empty.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PASSWORD", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ADMIN", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IDENTITY_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PASSPORT_NO", System.Data.DbType.String, false));


            // Each column listed here comes from a SELECT alias or a join in LoadData,
            // LoadDataByID, LoadEmptyData or LoadData_Cycle_Warning rather than being a plain
            // DM_PR_DETAIL column. EMPLOYEE_NAME is both registered above and listed here.
            ExcludedFieldList = "DATE_ITEM_NEAREST,DATE_FORECAST,SUM_DAY_FORECAST,CYCLE_AUTO,ORGANIZATION_NAME,EMPLOYEE_NAME,POSITION_ID_EMPLOYEE,POSITION_ID_EMPLOYEE_TEXT,MOBILE_PHONE_EMPLOYEE,LIST_PHONE,LIST_ITEM_NAME,ORGANIZATION_PHONE,ORGANIZATION_EMAIL,EMPLOYEE_NAME_TDV,MOBILE_PHONE_TDV,SELECTS";
        }
        /// <summary>
        /// Default lookups for this table: only the two class lists. LoadOtherDm1 loads the wider
        /// set an editing screen needs.
        /// </summary>
        public override void LoadOtherDm()
        {
            this.LoadOtherDm("DM_PR_DETAIL_CLASS");
            this.LoadOtherDm("DM_PR_DETAIL_CLASS1");
        }

        /// <summary>
        /// Loads every lookup an editing form can bind to. Each name goes through the switch below,
        /// so tables that are already present are not queried again.
        /// </summary>
        public void LoadOtherDm1()
        {
            this.LoadOtherDm("DM_PR_DETAIL_CLASS");
            this.LoadOtherDm("DM_PR_DETAIL_CLASS1");
            this.LoadOtherDm("DM_PR_DETAIL_CLASS2");
            this.LoadOtherDm("DM_POSITION");
            this.LoadOtherDm("DM_ACCOUNT");
            this.LoadOtherDm("DM_PRICE_LEVEL");
            this.LoadOtherDm("DM_PROVINCES");
            this.LoadOtherDm("DM_INDUSTRIAL_ZONE");
            this.LoadOtherDm("DM_DISTRICTS");
            this.LoadOtherDm("DM_REGION");
            this.LoadOtherDm("DM_INDUSTRY");
            this.LoadOtherDm("DM_PRIORITY_LEVEL");
            this.LoadOtherDm("DM_GROUP_PURPOSE_USE");
            this.LoadOtherDm("DM_SPECIALIZED");
        }
        /// <summary>
        /// Adds one named lookup table to this.DataSet. Almost every case checks Tables.IndexOf
        /// first, so a second call is free and does not refresh stale rows; RefreshDm does that.
        /// Names that match no case are ignored silently.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            // ToUpper makes the name match case-insensitive, so "dm_region" and "DM_REGION" load
            // the same table.
            switch (tablename.ToUpper())
            {
                case "DM_PRIORITY_LEVEL":
                    // IndexOf returns -1 when no table with that name exists in the DataSet, which
                    // is the only case that loads.
                    if (this.DataSet.Tables.IndexOf("DM_PRIORITY_LEVEL") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRIORITY_LEVEL", "PRIORITY_LEVEL_ID,PRIORITY_LEVEL_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_POSITION":
                    if (this.DataSet.Tables.IndexOf("DM_POSITION") < 0)
                    {
                        // Loaded with a direct query instead of LoadLocalizedTable so the rows
                        // keep POSITION_INDEX_VIEW order for display.
                        String querypostion1 = "SELECT POSITION_ID,POSITION_NAME FROM DM_POSITION WHERE ACTIVE = 1 ORDER BY POSITION_INDEX_VIEW";
                        DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(querypostion1);
                        this.GARRERIAMain.DbMain.LoadDataSet(cmd1, this.DataSet, "DM_POSITION");
                    }
                    break;
                case "DM_POSITION_EMPLOYEE":
                    if (this.DataSet.Tables.IndexOf("DM_POSITION_EMPLOYEE") < 0)
                    {
                        // Same source as DM_POSITION but under a separate table name, leaving out
                        // positions whose GROUP_POSITION_ID is 'KH', so both lists can sit in one
                        // DataSet.
                        String querypostion1 = "SELECT POSITION_ID,POSITION_NAME FROM DM_POSITION WHERE ACTIVE = 1 AND GROUP_POSITION_ID != 'KH' ORDER BY POSITION_INDEX_VIEW";
                        DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(querypostion1);
                        this.GARRERIAMain.DbMain.LoadDataSet(cmd1, this.DataSet, "DM_POSITION_EMPLOYEE");
                    }
                    break;
                case "DM_GROUP_PURPOSE_USE":
                    if (this.DataSet.Tables.IndexOf("DM_GROUP_PURPOSE_USE") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_GROUP_PURPOSE_USE", "GROUP_PURPOSE_USE_ID,GROUP_PURPOSE_USE_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_SPECIALIZED":
                    if (this.DataSet.Tables.IndexOf("DM_SPECIALIZED") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_SPECIALIZED", "SPECIALIZED_ID,SPECIALIZED_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_PR_DETAIL_CLASS":
                    // Unlike the other cases, this one runs again on every call while
                    // list_pr_detail_class is non-empty, so the class list always follows the
                    // current filter.
                    if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS") < 0 || list_pr_detail_class != string.Empty)
                    {
                        if (list_pr_detail_class == string.Empty)
                            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
                        else
                        {
                            // The fragment is appended after "WHERE ACTIVE = 1". For example, "
                            // AND DM_PR_DETAIL.PR_DETAIL_CLASS_ID IN ('01','02')" becomes " AND
                            // DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_ID IN ('01','02')".
                            String query = "SELECT PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME FROM DM_PR_DETAIL_CLASS  WHERE ACTIVE = 1  " + list_pr_detail_class.Replace("DM_PR_DETAIL", "DM_PR_DETAIL_CLASS");
                            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                            // Clearing first stops LoadDataSet from adding the filtered rows on
                            // top of the rows left by an earlier load.
                            if (DataSet.Tables["DM_PR_DETAIL_CLASS"] != null)
                                DataSet.Tables["DM_PR_DETAIL_CLASS"].Clear();
                            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_PR_DETAIL_CLASS");
                        }
                    }
                    break;
                case "DM_PR_DETAIL_CLASS1":
                    if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS1") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL_CLASS1", "PR_DETAIL_CLASS1_ID,PR_DETAIL_CLASS1_NAME", "ACTIVE=1");
                        // A primary key is set so that Rows.Find can look up a class by
                        // PR_DETAIL_CLASS1_ID.
                        this.DataSet.Tables["DM_PR_DETAIL_CLASS1"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["DM_PR_DETAIL_CLASS1"].Columns["PR_DETAIL_CLASS1_ID"] };
                    }
                    break;
                case "DM_ACCOUNT":
                    if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_ITEM,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_PRICE_LEVEL":
                    if (this.DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_PROVINCES":
                    if (this.DataSet.Tables.IndexOf("DM_PROVINCES") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PROVINCES", "PROVINCE_ID,PROVINCE_NAME,REGION_ID", "ACTIVE=1");
                        // The key on PROVINCE_ID lets callers use Rows.Find on provinces. The
                        // district, zone and region tables get no key here.
                        this.DataSet.Tables["DM_PROVINCES"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["DM_PROVINCES"].Columns["PROVINCE_ID"] };
                    }
                    break;
                case "DM_DISTRICTS":
                    if (this.DataSet.Tables.IndexOf("DM_DISTRICTS") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_DISTRICTS", "DISTRICT_ID,DISTRICT_NAME,PROVINCE_ID", "ACTIVE=1");
                        
                    }
                    break;
                case "DM_INDUSTRIAL_ZONE":
                    if (this.DataSet.Tables.IndexOf("DM_INDUSTRIAL_ZONE") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_INDUSTRIAL_ZONE", "INDUSTRIAL_ZONE_ID,INDUSTRIAL_ZONE_NAME,PROVINCE_ID", "ACTIVE=1");
                    }
                    break;
                case "DM_COMMUNES":
                    if (this.DataSet.Tables.IndexOf("DM_COMMUNES") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COMMUNES", "COMMUNES_ID,COMMUNES_NAME,DISTRICT_ID", "ACTIVE=1");                       
                    }
                    break;
                case "DM_STREETS":
                    if (this.DataSet.Tables.IndexOf("DM_STREETS") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_STREETS", "STREET_ID,STREET_NAME,DISTRICT_ID", "ACTIVE=1");                        
                    }
                    break;
                case "DM_HAMLETS":
                    if (this.DataSet.Tables.IndexOf("DM_HAMLETS") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_HAMLETS", "HAMLET_ID,HAMLET_NAME,COMMUNE_ID", "ACTIVE=1");
                    }
                    break;
                case "DM_REGION":
                    if (this.DataSet.Tables.IndexOf("DM_REGION") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_REGION", "REGION_ID,REGION_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_INDUSTRY":
                    if (this.DataSet.Tables.IndexOf("DM_INDUSTRY") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_INDUSTRY", "INDUSTRY_ID,INDUSTRY_NAME", "ACTIVE=1");
                    }
                    break;
                case "HR_EMPLOYEE_INFO":
                    if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                    {

                        // Loads every column ("*") of the active employees.
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "*", "ACTIVE=1");

                    }
                    break;
                case "DM_REC_PR_DETAIL":
                    if (this.DataSet.Tables.IndexOf("DM_REC_PR_DETAIL") < 0)
                    {
                     
                        // Loads ID and name of all DM_PR_DETAIL rows, ordered by ID, through an
                        // explicit command.
                        this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "DM_REC_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1", "SELECT PR_DETAIL_ID,PR_DETAIL_NAME FROM DM_PR_DETAIL ORDER BY PR_DETAIL_ID");

                    }
                    break;
                case "DM_PR_DETAIL_PHONE":
                    if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL_PHONE") < 0)
                    {
                        // The organization filter from IdManager refers to a bare PR_DETAIL_ID.
                        // Both joined tables have that column, so each PR_DETAIL_ID token in the
                        // filter is qualified with DM_PR_DETAIL_PHONE.
                        string condittion = this.GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", this.GARRERIAMain.UserInfo.OrganizationID);
                        condittion = condittion.Replace("PR_DETAIL_ID", "DM_PR_DETAIL_PHONE.PR_DETAIL_ID");

                        string query = " select DM_PR_DETAIL_PHONE.PHONE,DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL_PHONE.PR_DETAIL_ID from DM_PR_DETAIL_PHONE " +
                                       " LEFT JOIN DM_PR_DETAIL ON DM_PR_DETAIL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                                       " where " + condittion ;
                        DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                        this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_PR_DETAIL_PHONE");
                    }
                    break;
                case "PR_DETAIL_ITEM":
                    if (this.DataSet.Tables.IndexOf("PR_DETAIL_ITEM") < 0)
                    {
                        // "1=1" loads every PR_DETAIL_ITEM row, with no ACTIVE filter.
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_DETAIL_ITEM", "ITEM_ID,ITEM_NAME", "1=1");
                    }
                    break;
                case "DM_ORGANIZATION":
                    if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "ACTIVE=1");
                    }
                    break;
                case "POS_NOTIFICATIONS_CONFIG":
                    if (this.DataSet.Tables.IndexOf("POS_NOTIFICATIONS_CONFIG") < 0)
                    {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "POS_NOTIFICATIONS_CONFIG", "NOTIFICATIONS_ID,FORM_SMS", "ACTIVE=1 AND NOTIFICATIONS_TYPE = 'CHU_DONG'");
                    }
                    break;
                    
            }
        }

        /// <summary>
        /// Reloads DM_POSITION with an extra caller predicate, always querying whatever is already
        /// loaded. The condition must be a non-empty SQL boolean expression, because it is joined
        /// with "and" before ORDER BY.
        /// </summary>
        public void LoadDm_Position(string condition)
        {
            String querypostion1 = "SELECT POSITION_ID,POSITION_NAME FROM DM_POSITION WHERE ACTIVE = 1 and " + condition + " ORDER BY POSITION_INDEX_VIEW";
            DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(querypostion1);
            // Existing rows are cleared so that the new, narrower list replaces the old one
            // instead of being merged into it.
            if (DataSet.Tables["DM_POSITION"] != null)
                DataSet.Tables["DM_POSITION"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd1, this.DataSet, "DM_POSITION");
        }

        /// <summary>
        /// condition is the parenthesized list after IN, for example "('01','02')". An empty string
        /// does nothing and leaves any loaded class list as it was.
        /// </summary>
        public void LoadDm_PR_DETAIL_CLASS(string condition)
        {
            if (condition != string.Empty)
            {
                String query = "SELECT PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME FROM DM_PR_DETAIL_CLASS  WHERE ACTIVE = 1  AND PR_DETAIL_CLASS_ID IN " + condition;
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                if (DataSet.Tables["DM_PR_DETAIL_CLASS"] != null)
                    DataSet.Tables["DM_PR_DETAIL_CLASS"].Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_PR_DETAIL_CLASS");
            }
        }
        /// <summary>
        /// Reloads the main lookups without the IndexOf guard used by LoadOtherDm, so values edited
        /// elsewhere become visible. DM_POSITION is read into its existing table without clearing
        /// it first.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_ITEM,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PROVINCES", "PROVINCE_ID,PROVINCE_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_DISTRICTS", "DISTRICT_ID,DISTRICT_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_REGION", "REGION_ID,REGION_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_INDUSTRY", "INDUSTRY_ID,INDUSTRY_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_GROUP_PURPOSE_USE", "GROUP_PURPOSE_USE_ID,GROUP_PURPOSE_USE_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRIORITY_LEVEL", "PRIORITY_LEVEL_ID,PRIORITY_LEVEL_NAME", "ACTIVE=1");
            String querypostion1 = "SELECT POSITION_ID,POSITION_NAME FROM DM_POSITION WHERE ACTIVE = 1 ORDER BY POSITION_INDEX_VIEW";
            DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(querypostion1);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd1, this.DataSet, "DM_POSITION");
        }

        /// <summary>
        /// Ties this object to the DM_PR_DETAIL entry of GARRERIAFunctionCollection, which the base
        /// class uses for permission checks.
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_PR_DETAIL;
        }

        /// <summary>
        /// Chooses between three loads. A set PrDetailType gives a parameterized type filter. IsGas
        /// gives the joined query, with or without list_pr_detail_class. Otherwise base.LoadData
        /// runs. Only the gas paths call LoadOtherDm afterwards.
        /// </summary>
        public override void LoadData()
        {
            if (mPrDetailType != string.Empty)
            {
                // The CAST columns add DATE_ITEM_NEAREST, DATE_FORECAST, SUM_DAY_FORECAST and
                // CYCLE_AUTO with fixed null or zero values, giving the forecast fields a column
                // to bind to. The type value is passed as a parameter, not spliced into the text.
                string query1 = "select *,CAST(null as date) as DATE_ITEM_NEAREST,CAST(null as date) as DATE_FORECAST,CAST(0 as int) as SUM_DAY_FORECAST,CAST(0 as int) as CYCLE_AUTO from DM_PR_DETAIL WHERE PR_DETAIL_TYPE_ID=" + this.GARRERIAMain.BuildParameterName("PR_DETAIL_TYPE_ID") + " order by PR_DETAIL_ID";
                DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(query1);
                this.GARRERIAMain.DbMain.AddInParameter(cmd1, "PR_DETAIL_TYPE_ID", DbType.String, mPrDetailType ?? string.Empty);
                base.LoadDataByCommand(cmd1);
                return;
            }          

            // The gas path ignores base.LoadData and builds its own query, because it needs
            // organization and employee columns joined in.
            if (this.GARRERIAMain.IsGas)
            {
                if (this.list_pr_detail_class != string.Empty)
                {
                    // OUTER APPLY finds the DM_ORGANIZATION row whose ID equals the first six
                    // characters of PR_DETAIL_ID. For example, "0100010005" matches organization
                    // "010001". That row is left-joined to active employees whose position is in
                    // group 'NV_CHT'. TOP 1 keeps one row per customer even when several employees
                    // match. Customers without a match keep their row with null organization
                    // columns.
                    string query = "select DM_PR_DETAIL.*,null as DATE_ITEM_NEAREST,null as DATE_FORECAST,CAST(0 as int) as SUM_DAY_FORECAST,CAST(0 as int) as CYCLE_AUTO,DM_ORGANIZATION.ORGANIZATION_NAME,DM_ORGANIZATION.PHONE AS ORGANIZATION_PHONE,DM_ORGANIZATION.EMAIL ORGANIZATION_EMAIL,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,HR_EMPLOYEE_INFO.POSITION_ID POSITION_ID_EMPLOYEE,HR_EMPLOYEE_INFO.INFO_EXTRA_STRING_1 POSITION_ID_EMPLOYEE_TEXT,HR_EMPLOYEE_INFO.MOBILE_PHONE MOBILE_PHONE_EMPLOYEE,EMPLOYEE_NAME_TDV,MOBILE_PHONE_TDV,CAST(0 as int) as SELECTS" +
               " from DM_PR_DETAIL " +
               " OUTER APPLY" +
               " (select TOP 1 EMP.EMPLOYEE_NAME EMPLOYEE_NAME_TDV, EMP.MOBILE_PHONE MOBILE_PHONE_TDV, DM_ORGANIZATION.* from DM_ORGANIZATION" +
                    " LEFT JOIN (" +
                        " SELECT * FROM (" +
                            " SELECT EMPLOYEE_NAME, MOBILE_PHONE, ORGANIZATION_ID, POSITION_ID" +
                            " FROM HR_EMPLOYEE_INFO" +
                            " WHERE HR_EMPLOYEE_INFO.ACTIVE = 1 AND (SELECT COUNT(POSITION_ID) FROM DM_POSITION WHERE HR_EMPLOYEE_INFO.POSITION_ID = DM_POSITION.POSITION_ID AND GROUP_POSITION_ID = 'NV_CHT') >= 1" +
                        " )TBL" +
                    " )EMP ON DM_ORGANIZATION.ORGANIZATION_ID = EMP.ORGANIZATION_ID" +
                " WHERE LEFT(DM_PR_DETAIL.PR_DETAIL_ID, 6) = DM_ORGANIZATION.ORGANIZATION_ID" +
               " )DM_ORGANIZATION" +
               " LEFT JOIN HR_EMPLOYEE_INFO ON DM_PR_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID AND HR_EMPLOYEE_INFO.ACTIVE = 1";
                    // A non-empty FieldList replaces the whole joined query with a plain select
                    // from the base table, so the joined columns are then absent.
                    if (FieldList.Length > 0)
                        query = "select " + FieldList + " from " + TableNameOrig;

                    // The WHERE clause always holds an organization restriction.
                    // IsOrganizationFilter selects GetOrganizationFilter; otherwise the IdManager
                    // string for the user's organization is used. Condittion, when set, is ANDed
                    // in front of it.
                    if (Condittion.Length > 0)
                    {
                        if (IsOrganizationFilter == true)
                            query = query + " where " + Condittion + " AND " + GetOrganizationFilter();
                        else
                            query = query + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    }
                    else
                    {
                        if (IsOrganizationFilter == true)
                            query = query + " where " + GetOrganizationFilter();
                        else
                            query = query + " where " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    }
                    // Added after the organization filter and before ORDER BY, which is why the
                    // fragment must start with a connector such as AND.
                    query += this.list_pr_detail_class;
                    if (IdField.Length > 0)
                        query = query + " order by " + IdField;
                    // Old rows are cleared so the new result replaces them instead of being merged
                    // into them.
                    if (DataTable != null)
                        DataTable.Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, TableName);
                    
                    // Loads the two class lookups, and reloads DM_PR_DETAIL_CLASS through the same
                    // list_pr_detail_class filter.
                    this.LoadOtherDm();
                    return;
                }
                else
                {
                    // Same joined query as the filtered branch above, without appending
                    // list_pr_detail_class.
                    string query = "select DM_PR_DETAIL.*,null as DATE_ITEM_NEAREST,null as DATE_FORECAST,CAST(0 as int) as SUM_DAY_FORECAST,CAST(0 as int) as CYCLE_AUTO,DM_ORGANIZATION.ORGANIZATION_NAME,DM_ORGANIZATION.PHONE AS ORGANIZATION_PHONE,DM_ORGANIZATION.EMAIL ORGANIZATION_EMAIL,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,HR_EMPLOYEE_INFO.POSITION_ID POSITION_ID_EMPLOYEE,HR_EMPLOYEE_INFO.INFO_EXTRA_STRING_1 POSITION_ID_EMPLOYEE_TEXT,HR_EMPLOYEE_INFO.MOBILE_PHONE MOBILE_PHONE_EMPLOYEE,EMPLOYEE_NAME_TDV,MOBILE_PHONE_TDV,CAST(0 as int) as SELECTS" +
               " from DM_PR_DETAIL " +
               " OUTER APPLY" +
               " (select TOP 1 EMP.EMPLOYEE_NAME EMPLOYEE_NAME_TDV, EMP.MOBILE_PHONE MOBILE_PHONE_TDV, DM_ORGANIZATION.* from DM_ORGANIZATION" +
                    " LEFT JOIN (" +
                        " SELECT * FROM (" +
                            " SELECT EMPLOYEE_NAME, MOBILE_PHONE, ORGANIZATION_ID, POSITION_ID" +
                            " FROM HR_EMPLOYEE_INFO" +
                            " WHERE HR_EMPLOYEE_INFO.ACTIVE = 1 AND (SELECT COUNT(POSITION_ID) FROM DM_POSITION WHERE HR_EMPLOYEE_INFO.POSITION_ID = DM_POSITION.POSITION_ID AND GROUP_POSITION_ID = 'NV_CHT') >= 1" +
                        " )TBL" +
                    " )EMP ON DM_ORGANIZATION.ORGANIZATION_ID = EMP.ORGANIZATION_ID" +
               " WHERE LEFT(DM_PR_DETAIL.PR_DETAIL_ID, 6) = DM_ORGANIZATION.ORGANIZATION_ID" +
               " )DM_ORGANIZATION" +
               " LEFT JOIN HR_EMPLOYEE_INFO ON DM_PR_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID AND HR_EMPLOYEE_INFO.ACTIVE = 1";

                    if (FieldList.Length > 0)
                        query = "select " + FieldList + " from " + TableNameOrig;

                    if (Condittion.Length > 0)
                    {
                        if (IsOrganizationFilter == true)
                            query = query + " where " + Condittion + " AND " + GetOrganizationFilter();
                        else
                            query = query + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    }
                    else
                    {
                        if (IsOrganizationFilter == true)
                            query = query + " where " + GetOrganizationFilter();
                        else
                            query = query + " where " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                    }
                    if (IdField.Length > 0)
                        query = query + " order by " + IdField;
                    if (DataTable != null)
                        DataTable.Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, TableName);
                    this.LoadOtherDm();
                    return;
                }
            }
            // Non-gas installations with no type filter use the generic table load.
            base.LoadData();
        }

        /// <summary>
        /// In gas mode, loads one row by ID with the joined organization and employee columns. For
        /// customers it rebuilds PHONE, MOBILE_PHONE and LIST_ITEM_NAME from the child tables
        /// DM_PR_DETAIL_PHONE and PR_DETAIL_ITEM. Other installations use the base load.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            if (this.GARRERIAMain.IsGas)
            {
                // LIST_PHONE and LIST_ITEM_NAME start as empty strings, giving the values filled
                // in below a column to go into. The ID is bound as a parameter typed by
                // IdFieldType.
                string query = " select DM_PR_DETAIL.*,DM_ORGANIZATION.ORGANIZATION_NAME,DM_ORGANIZATION.PHONE AS ORGANIZATION_PHONE,DM_ORGANIZATION.EMAIL ORGANIZATION_EMAIL,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,HR_EMPLOYEE_INFO.POSITION_ID POSITION_ID_EMPLOYEE,HR_EMPLOYEE_INFO.INFO_EXTRA_STRING_1 POSITION_ID_EMPLOYEE_TEXT,HR_EMPLOYEE_INFO.MOBILE_PHONE MOBILE_PHONE_EMPLOYEE,'' AS LIST_PHONE,'' AS LIST_ITEM_NAME,EMPLOYEE_NAME_TDV,MOBILE_PHONE_TDV,CAST(0 as int) as SELECTS" +
               " from DM_PR_DETAIL " +
                " OUTER APPLY" +
               " (select TOP 1 EMP.EMPLOYEE_NAME EMPLOYEE_NAME_TDV, EMP.MOBILE_PHONE MOBILE_PHONE_TDV, DM_ORGANIZATION.* from DM_ORGANIZATION" +
                    " LEFT JOIN (" +
                        " SELECT * FROM (" +
                            " SELECT EMPLOYEE_NAME, MOBILE_PHONE, ORGANIZATION_ID, POSITION_ID" +
                            " FROM HR_EMPLOYEE_INFO" +
                            " WHERE HR_EMPLOYEE_INFO.ACTIVE = 1 AND (SELECT COUNT(POSITION_ID) FROM DM_POSITION WHERE HR_EMPLOYEE_INFO.POSITION_ID = DM_POSITION.POSITION_ID AND GROUP_POSITION_ID = 'NV_CHT') >= 1" +
                        " )TBL" +
                    " )EMP ON DM_ORGANIZATION.ORGANIZATION_ID = EMP.ORGANIZATION_ID" +
               " WHERE LEFT(DM_PR_DETAIL.PR_DETAIL_ID, 6) = DM_ORGANIZATION.ORGANIZATION_ID" +
               " )DM_ORGANIZATION" +
               " LEFT JOIN HR_EMPLOYEE_INFO ON DM_PR_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID AND HR_EMPLOYEE_INFO.ACTIVE = 1 where " + this.IdField + " = " + this.GARRERIAMain.BuildParameterName(this.IdField);


               // Clearing before the load leaves the table with only the requested row.
               if(DataTable != null)
                    DataTable.Clear();
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);    
                // The reference is taken again from the DataSet in case LoadDataSet created the
                // table rather than filling an existing one.
                DataTable = DataSet.Tables[TableName];
                
                if (DataTable.Rows.Count > 0)
                {
                    String query_detail = "";
                    // Only rows of type PrDetailType.CUSTOMER get their phone and item summaries
                    // rebuilt; other types keep the stored values.
                    if (DataTable.Rows[0]["PR_DETAIL_TYPE_ID"].ToString() == GARRERIA.Base.Business.PrDetailType.CUSTOMER)
                    {
                        // Each row carries one number plus an IS_MOBILE flag. The loop sorts them
                        // into two "; "-separated lists. For example, rows 0901 (mobile), 0281
                        // (fixed) and 0902 (mobile) give MOBILE_PHONE "0901; 0902" and PHONE
                        // "0281".
                        query_detail = "select PHONE,IS_MOBILE from DM_PR_DETAIL_PHONE where " + this.IdField + " = " + this.GARRERIAMain.BuildParameterName(this.IdField);
                        cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query_detail);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
                        DataTable detail_table = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE");
                        string PHONE = string.Empty;
                        string MOBILE_PHONE = string.Empty;
                        foreach (DataRow rowdetail in detail_table.Rows)
                        {
                            if (Convert.ToBoolean(rowdetail["IS_MOBILE"]) == true)
                            {

                                if (MOBILE_PHONE == string.Empty)
                                    MOBILE_PHONE = rowdetail["PHONE"].ToString();
                                else
                                    MOBILE_PHONE = MOBILE_PHONE + "; " + rowdetail["PHONE"].ToString();
                            }
                            else
                            {
                                if (PHONE == string.Empty)
                                    PHONE = rowdetail["PHONE"].ToString();
                                else
                                    PHONE = PHONE + "; " + rowdetail["PHONE"].ToString();
                            }
                        }

                        // Item names are joined as a bulleted block. Items A and B give "- A", a
                        // line break, then "- B".
                        query_detail = "select ITEM_NAME from PR_DETAIL_ITEM where " + this.IdField + " = " + this.GARRERIAMain.BuildParameterName(this.IdField);
                        cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query_detail);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
                        DataTable detail_item = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "PR_DETAIL_ITEM");
                        string ITEM_NAME = string.Empty;
                        foreach (DataRow rowdetail in detail_item.Rows)
                        {
                            if (ITEM_NAME == string.Empty)
                                ITEM_NAME = "- " + rowdetail["ITEM_NAME"].ToString();
                            else
                                ITEM_NAME = ITEM_NAME + System.Environment.NewLine + "- " + rowdetail["ITEM_NAME"].ToString();
                        }

                        if (ITEM_NAME != string.Empty)
                        {
                            // Assigning and then calling AcceptChanges keeps the row Unchanged, so
                            // this display-only value does not by itself make the record look
                            // edited.
                            if(DataTable.Rows[0]["LIST_ITEM_NAME"].ToString().Trim()!=ITEM_NAME)
                            {
                                DataTable.Rows[0]["LIST_ITEM_NAME"] = ITEM_NAME;
                                DataTable.Rows[0].EndEdit();
                                // Only the DataSet-wide AcceptChanges is needed for the row state;
                                // the table call before it covers the same row.
                                this.DataTable.AcceptChanges();
                                this.DataSet.AcceptChanges();
                            }
                        }

                        // The values are compared after Trim, so stored text that differs only in
                        // outer spaces is not rewritten. When a rebuilt value does differ, the row
                        // becomes Modified and a later save writes it back. With no phone rows, a
                        // non-empty stored PHONE is replaced by an empty string.
                        if (DataTable.Rows[0]["PHONE"].ToString().Trim() != PHONE)
                        {
                            DataTable.Rows[0]["PHONE"] = PHONE;
                            DataTable.Rows[0].EndEdit();
                        }
                        if (DataTable.Rows[0]["MOBILE_PHONE"].ToString().Trim() != MOBILE_PHONE)
                        {
                            DataTable.Rows[0]["MOBILE_PHONE"] = MOBILE_PHONE;
                            DataTable.Rows[0].EndEdit();
                        }
                     }
                   
                }
                // Runs even when no row was found, so the lookup tables are still there for the
                // form.
                LoadOtherDm();
            }
            else
                base.LoadDataByID(idvalue);
        }

        /// <summary>
        /// Loads the gas customer list and forecasts each customer's next purchase from up to three
        /// of their most recent sales since cycle_date. The counts and dates go into computed
        /// columns: SO_LAN_LAY, TIME_START and KHOANG_CHU_KY are added here if missing.
        /// </summary>
        public void LoadData_Cycle_Warning(DateTime cycle_date)
        {
            // Same joined organization and employee query as LoadData, except that the forecast
            // columns are cast to date, giving the DATE_FORECAST and DATE_ITEM_NEAREST assignments
            // below typed columns.
            string query = "select DM_PR_DETAIL.*,CAST(null as date) as DATE_ITEM_NEAREST,CAST(null as date)  as DATE_FORECAST,CAST(0 as int) as SUM_DAY_FORECAST,CAST(0 as int) as CYCLE_AUTO,DM_ORGANIZATION.ORGANIZATION_NAME,DM_ORGANIZATION.PHONE AS ORGANIZATION_PHONE,DM_ORGANIZATION.EMAIL ORGANIZATION_EMAIL,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,HR_EMPLOYEE_INFO.POSITION_ID POSITION_ID_EMPLOYEE,HR_EMPLOYEE_INFO.INFO_EXTRA_STRING_1 POSITION_ID_EMPLOYEE_TEXT,HR_EMPLOYEE_INFO.MOBILE_PHONE MOBILE_PHONE_EMPLOYEE,EMPLOYEE_NAME_TDV,MOBILE_PHONE_TDV,CAST(0 as int) as SELECTS" +
               " from DM_PR_DETAIL " +
               " OUTER APPLY" +
               " (select TOP 1 EMP.EMPLOYEE_NAME EMPLOYEE_NAME_TDV, EMP.MOBILE_PHONE MOBILE_PHONE_TDV, DM_ORGANIZATION.* from DM_ORGANIZATION" +
                    " LEFT JOIN (" +
                        " SELECT * FROM (" +
                            " SELECT EMPLOYEE_NAME, MOBILE_PHONE, ORGANIZATION_ID, POSITION_ID" +
                            " FROM HR_EMPLOYEE_INFO" +
                            " WHERE HR_EMPLOYEE_INFO.ACTIVE = 1 AND (SELECT COUNT(POSITION_ID) FROM DM_POSITION WHERE HR_EMPLOYEE_INFO.POSITION_ID = DM_POSITION.POSITION_ID AND GROUP_POSITION_ID = 'NV_CHT') >= 1" +
                        " )TBL" +
                    " )EMP ON DM_ORGANIZATION.ORGANIZATION_ID = EMP.ORGANIZATION_ID" +
               " WHERE LEFT(DM_PR_DETAIL.PR_DETAIL_ID, 6) = DM_ORGANIZATION.ORGANIZATION_ID" +
               " )DM_ORGANIZATION" +
               " LEFT JOIN HR_EMPLOYEE_INFO ON DM_PR_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID AND HR_EMPLOYEE_INFO.ACTIVE = 1";
            if (FieldList.Length > 0)
                query = "select " + FieldList + " from " + TableNameOrig;

            if (Condittion.Length > 0)
            {
                // The organization condition is rewritten to compare the first six characters of
                // PR_DETAIL_ID, because the joined DM_ORGANIZATION row is matched on that prefix.
                if (IsOrganizationFilter == true)
                    query = query + " where " + Condittion.Replace("ORGANIZATION_ID", "LEFT(DM_PR_DETAIL.PR_DETAIL_ID, 6)") + " AND " + GetOrganizationFilter();
                else
                    query = query + " where " + Condittion.Replace("ORGANIZATION_ID", "LEFT(DM_PR_DETAIL.PR_DETAIL_ID, 6)") + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
            {
                if (IsOrganizationFilter == true)
                    query = query + " where " + GetOrganizationFilter();
                else
                    query = query + " where " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }

            if (IdField.Length > 0)
                query = query + " order by " + IdField;
            // Clearing first keeps the forecast loop from finding rows left over from an earlier
            // load.
            if (DataTable != null)
                DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, TableName);
            // Rows.Find in the loop below needs a primary key on PR_DETAIL_ID.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_DETAIL_ID"] };

            LoadOtherDm();

            // The three working columns are added only once. New rows get SO_LAN_LAY = 0, the
            // value the loop treats as "no sale seen yet".
            if (!DataTable.Columns.Contains("SO_LAN_LAY"))
            {
                DataColumn dc = new DataColumn("SO_LAN_LAY", System.Type.GetType("System.Int32"));
                dc.DefaultValue = 0;
                DataTable.Columns.Add(dc);

                dc = new DataColumn("TIME_START", System.Type.GetType("System.DateTime"));
                DataTable.Columns.Add(dc);

                dc = new DataColumn("KHOANG_CHU_KY", System.Type.GetType("System.Int32"));
                dc.DefaultValue = 0;
                DataTable.Columns.Add(dc);
            }
            // The sales query gets the same organization restriction, with PR_DETAIL_ID qualified
            // to the sales view. Condittion is reused with the table name swapped to
            // POS_SALE_VIEW_GAS.
            string condittion = this.GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", this.GARRERIAMain.UserInfo.OrganizationID);
            condittion = condittion.Replace("PR_DETAIL_ID", "POS_SALE_VIEW_GAS.PR_DETAIL_ID");

            if (Condittion.Length > 0)
                condittion = condittion + " and " + Condittion.Replace("DM_PR_DETAIL","POS_SALE_VIEW_GAS");

            // The server clock, not the local one, is the end of the sales window and the base for
            // days remaining.
            DateTime now = Functions.GetDateTimeServer(GARRERIAMain);

            // GROUP BY on customer and date collapses several sales on one day into a single row.
            // DESC order delivers each customer's newest sale first, which the counter logic below
            // relies on.
            query = " SELECT PR_DETAIL_ID,TRAN_DATE FROM POS_SALE_VIEW_GAS WHERE tran_date >= " + this.GARRERIAMain.BuildParameterName("START_DATE") + " AND tran_date <= " + this.GARRERIAMain.BuildParameterName("END_DATE") + " and POS_SALE_VIEW_GAS.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X' AND QUANTITY_WH >0  AND " + condittion +
                          "  group by PR_DETAIL_ID,TRAN_DATE ORDER BY TRAN_DATE DESC";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, cycle_date);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, now);

            DataTable sale_table = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "PR_DETAIL_VIEW");

            // SO_LAN_LAY counts how many of a customer's sales have been seen, newest first, and
            // after the third one later rows are ignored. Worked example with sales on days 100,
            // 81 and 67 and now = day 105: first, CYCLE_AUTO 60, forecast day 160, 55 days left;
            // second, cycle 19, forecast 119, 14 left; third, gap 14 is shorter, so cycle 14,
            // forecast 114, 9 left.
            foreach (DataRow rowsale in sale_table.Rows)
            {
                // Sales of customers that are not in the loaded list return null and are skipped.
                DataRow pr_detail_row = DataTable.Rows.Find(rowsale["PR_DETAIL_ID"].ToString());
                if (pr_detail_row != null)
                {
                    // Newest sale: it becomes DATE_ITEM_NEAREST, and the cycle starts at a default
                    // of 60 days.
                    if (Convert.ToInt32(pr_detail_row["SO_LAN_LAY"]) == 0)
                    {
                        pr_detail_row["SO_LAN_LAY"] = 1;
                        pr_detail_row["DATE_ITEM_NEAREST"] = rowsale["TRAN_DATE"];
                        pr_detail_row["TIME_START"] = rowsale["TRAN_DATE"];
                        pr_detail_row["CYCLE_AUTO"] = 60;
                        pr_detail_row["DATE_FORECAST"] = Convert.ToDateTime(pr_detail_row["DATE_ITEM_NEAREST"]).AddDays(60);

                        // TimeSpan.Days drops the fractional day, and it is negative once the
                        // forecast date has passed.
                        TimeSpan span = Convert.ToDateTime(pr_detail_row["DATE_FORECAST"]) - now;
                        pr_detail_row["SUM_DAY_FORECAST"] = span.Days;
                        pr_detail_row.EndEdit();
                    }
                    else if (Convert.ToInt32(pr_detail_row["SO_LAN_LAY"]) == 1)
                    {
                        // Second-newest sale: the cycle becomes the gap in days between the newest
                        // sale and this one, and the forecast moves to newest + gap.
                        pr_detail_row["SO_LAN_LAY"] = 2;
                        pr_detail_row["TIME_START"] = rowsale["TRAN_DATE"];
                        pr_detail_row["CYCLE_AUTO"] = (Convert.ToDateTime(pr_detail_row["DATE_ITEM_NEAREST"]) - Convert.ToDateTime(rowsale["TRAN_DATE"])).Days;

                        pr_detail_row["DATE_FORECAST"] = Convert.ToDateTime(pr_detail_row["DATE_ITEM_NEAREST"]).AddDays(Convert.ToInt32(pr_detail_row["CYCLE_AUTO"]));

                        TimeSpan span = Convert.ToDateTime(pr_detail_row["DATE_FORECAST"]) - now;
                        pr_detail_row["SUM_DAY_FORECAST"] = span.Days;
                        pr_detail_row.EndEdit();
                    }
                    else if (Convert.ToInt32(pr_detail_row["SO_LAN_LAY"]) == 2)
                    {
                        pr_detail_row["SO_LAN_LAY"] = 3;
                        // Third sale: gap between the second and third sales. The cycle keeps the
                        // shorter of this gap and the one found above, so the forecast never moves
                        // later at this step.
                        int khoang_cycle = (Convert.ToDateTime(pr_detail_row["TIME_START"]) - Convert.ToDateTime(rowsale["TRAN_DATE"])).Days;
                        if(khoang_cycle<Convert.ToInt32(pr_detail_row["CYCLE_AUTO"]))
                            pr_detail_row["CYCLE_AUTO"] = khoang_cycle;
                        
                        pr_detail_row["DATE_FORECAST"] = Convert.ToDateTime(pr_detail_row["DATE_ITEM_NEAREST"]).AddDays(Convert.ToInt32(pr_detail_row["CYCLE_AUTO"]));
                        TimeSpan span = Convert.ToDateTime(pr_detail_row["DATE_FORECAST"]) - now;
                        pr_detail_row["SUM_DAY_FORECAST"] = span.Days;
                        pr_detail_row.EndEdit();
                    }                    
                }
            }
        }
        /// <summary>
        /// Builds an empty table with the same columns as the gas load, including the computed and
        /// joined ones filled with empty defaults. "where 1=0" returns the schema and no rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = "select *,CAST(null as date) as DATE_ITEM_NEAREST,CAST(null as date) as DATE_FORECAST,CAST(0 as int) as SUM_DAY_FORECAST,CAST(0 as int) as CYCLE_AUTO, " +
                           " '' as ORGANIZATION_NAME,'' AS EMPLOYEE_NAME,'' as POSITION_ID_EMPLOYEE,'' AS POSITION_ID_EMPLOYEE_TEXT, '' as MOBILE_PHONE_EMPLOYEE,'' AS LIST_PHONE,'' AS LIST_ITEM_NAME,'' AS ORGANIZATION_PHONE,'' AS ORGANIZATION_EMAIL,'' as EMPLOYEE_NAME_TDV,'' as MOBILE_PHONE_TDV,CAST(0 as int) as SELECTS" +
                           " from " + this.TableNameOrig + " where 1=0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm(); 
        }

        /// <summary>
        /// Fills the defaults a new row needs to pass CheckBusinessRules. In gas mode the type is
        /// forced to "00", which in turn makes a mobile phone number mandatory.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            // Overwritten just below in gas mode, whatever PrDetailType was set.
            newrow["PR_DETAIL_TYPE_ID"] = mPrDetailType;
            if (GARRERIAMain.IsGas)
            {
                newrow["PR_DETAIL_TYPE_ID"] = "00";
                newrow["PR_DETAIL_CLASS_ID"] = "15";
            }
            // Every new row starts with IS_NONE_VAT set.
            newrow["IS_NONE_VAT"] = 1;
            newrow.EndEdit();
            return newrow;
        }

        /// <summary>
        /// Deletes the record first. In gas mode it then removes the phone and item rows stored
        /// under the same ID through their own business objects.
        /// </summary>
        public override void DeleteInData(object id)
        {
            base.DeleteInData(id);
            if (GARRERIAMain.IsGas)
            {
                try
                {
                    // Any exception from these child deletes is caught and dropped, so a failure
                    // there leaves the main delete in place.
                    Dm_Pr_Detail_Phone ob_Pr_Detail_Phone = new Dm_Pr_Detail_Phone(this.GARRERIAMain, true);
                    ob_Pr_Detail_Phone.DeleteInData(id);
                    Pr_Detail_Item ob_pr_Detail_Item = new Pr_Detail_Item(GARRERIAMain, true);
                    ob_pr_Detail_Item.DeleteInData(id);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Before the base save, an empty or null PASSWORD is set to the row's own PR_DETAIL_ID; a
        /// row with ID "A01" and no password is saved with password "A01".
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                // Reading a field of a Deleted row throws in ADO.NET, so those rows are skipped.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (row["PASSWORD"] == DBNull.Value || row["PASSWORD"].ToString() == string.Empty)
                    row["PASSWORD"] = row["PR_DETAIL_ID"];
            }
            base.UpdateData();
        }
        /// <summary>
        /// Checks every added or modified row in order and throws GARRERIAException at the first
        /// rule it breaks, naming the column and the row's position. Nothing runs when
        /// is_check_business is false.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if (is_check_business == true)
            {
                base.CheckBusinessRules();
                // rowindex advances for every row, including unchanged and deleted ones, so it
                // matches the row's position in DataTable.Rows.
                int rowindex = 0;
                DateTime now = Functions.GetDateTimeServer(this.GARRERIAMain);
                foreach (DataRow rowdata in DataTable.Rows)
                {
                    // Only Added and Modified rows are checked and stamped with DATE_MODIFY.
                    if ((rowdata.RowState == DataRowState.Added) || (rowdata.RowState == DataRowState.Modified))
                    {
                        // The stamp is written before the checks, so a row that then fails still
                        // carries the new DATE_MODIFY.
                        rowdata["DATE_MODIFY"] = now;
                        if (rowdata["PR_DETAIL_ID"].ToString() == string.Empty)
                            throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID", rowindex);

                        if (rowdata["PR_DETAIL_TYPE_ID"].ToString() == string.Empty)
                            throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_TYPE_ID", this.TableName, "PR_DETAIL_TYPE_ID", rowindex);

                        // Employee-type rows are blocked here unless Is_Update_Employee was set.
                        // The message is a literal text, not a message key.
                        if (GARRERIAMain.IsGas && rowdata["PR_DETAIL_TYPE_ID"].ToString() == GARRERIA.Base.Business.PrDetailType.EMPLOYEE && is_Update_Employee == false)
                            throw new GARRERIAException(null, "Không thể thêm và sửa nhân viên từ danh mục đối tượng", this.TableName, "PR_DETAIL_TYPE_ID", rowindex);

                        // The class must exist in the DM_PR_DETAIL_CLASS lookup. Rows.Find matches
                        // on that table's primary key, so an empty class ID also fails.
                        if (this.GetDm("DM_PR_DETAIL_CLASS").Rows.Find(rowdata["PR_DETAIL_CLASS_ID"]) == null)
                            throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_CLASS_ID", this.TableName, "PR_DETAIL_CLASS_ID", rowindex);

                        // Account IDs are optional. Only a non-empty value is looked up in
                        // DM_ACCOUNT.
                        if(rowdata["PR_ACCOUNT_ID"].ToString()!=string.Empty)
                        if (this.GetDm("DM_ACCOUNT").Rows.Find(rowdata["PR_ACCOUNT_ID"]) == null)
                            throw new GARRERIAException(null, "MSG_INVALID_PR_ACCOUNT_ID", this.TableName, "PR_ACCOUNT_ID", rowindex);

                        if (rowdata["PR_ACCOUNT_ID1"].ToString() != string.Empty)
                        if (this.GetDm("DM_ACCOUNT").Rows.Find(rowdata["PR_ACCOUNT_ID1"]) == null)
                            throw new GARRERIAException(null, "MSG_INVALID_PR_ACCOUNT_ID1", this.TableName, "PR_ACCOUNT_ID1", rowindex);
                        // System variable holding the class IDs whose rows must carry an address.
                        // It is read once per checked row.
                        string pr_detail_class_id = GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_CLASS_CHECK_ID").ToString();
                        if (GARRERIAMain.IsGas)
                        {
                            // Gas customers of type "00" need a mobile number at least 9
                            // characters long; "09123456", with 8 characters, is rejected.
                            if (rowdata["PR_DETAIL_TYPE_ID"].ToString() == "00")
                            {
                                if (rowdata["MOBILE_PHONE"].ToString() == string.Empty)
                                    throw new GARRERIAException(null, "MSG_INVALID_MOBILE_PHONE", this.TableName, "MOBILE_PHONE", rowindex);

                                if (rowdata["MOBILE_PHONE"].ToString().Length < 9)
                                    throw new GARRERIAException(null, "Số điện thoại có độ dài nhỏ hơn 9 ", this.TableName, "MOBILE_PHONE", rowindex);
                            }
                            
                            // In gas mode, a row marked IS_YOUTH_MEMBER must also have UNION_CARD
                            // filled.
                            if (Convert.ToBoolean(rowdata["IS_YOUTH_MEMBER"]) == true && rowdata["UNION_CARD"].ToString() == string.Empty)
                                throw new GARRERIAException(null, "MSG_INVALID_YOUTH_MEMBER_CARD", this.TableName, "UNION_CARD", rowindex);
                        }
                        // Rows whose class is in the configured list need an ADDRESS. Outside gas
                        // mode they also need province, district, commune and street, checked in
                        // that order.
                        if (pr_detail_class_id != string.Empty && Functions.InListAbsolute(rowdata["PR_DETAIL_CLASS_ID"].ToString(), pr_detail_class_id))
                        {
                            if (rowdata["ADDRESS"].ToString() == string.Empty)
                                throw new GARRERIAException(null, "MSG_INVALID_ADDRESS", this.TableName, "ADDRESS", rowindex);
                            if (!GARRERIAMain.IsGas)
                            {
                                if (rowdata["PROVINCE_ID"].ToString() == string.Empty)
                                {
                                    throw new GARRERIAException(null, "MSG_INVALID_PROVINCE_ID", this.TableName, "PROVINCE_ID", rowindex);
                                }
                                if (rowdata["DISTRICT_ID"].ToString() == string.Empty)
                                    throw new GARRERIAException(null, "MSG_INVALID_DISTRICT_ID", this.TableName, "DISTRICT_ID", rowindex);

                                if (rowdata["COMMUNE_ID"].ToString() == string.Empty)
                                    throw new GARRERIAException(null, "MSG_INVALID_COMMUNE_ID", this.TableName, "COMMUNE_ID", rowindex);

                                if (rowdata["STREET_ID"].ToString() == string.Empty)
                                    throw new GARRERIAException(null, "MSG_INVALID_STREET_ID", this.TableName, "STREET_ID", rowindex);
                            }
                        }
                    }
                    rowindex++;
                }
            }
        }

        /// <summary>
        /// Returns the first DM_PR_DETAIL row with this tax number, or null when there is none. The
        /// row belongs to a new standalone DataTable, not to this object's DataSet. A null argument
        /// is searched as an empty string.
        /// </summary>
        public DataRow GetRowByTaxFileNumber(string value)
        {
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_PR_DETAIL WHERE TAX_FILE_NUMBER=" + this.GARRERIAMain.BuildParameterName("TAX_FILE_NUMBER"));
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TAX_FILE_NUMBER", DbType.String, value ?? string.Empty);
            DataTable table = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL");
            if (table.Rows.Count > 0)
                return table.Rows[0];
            return null;
        }

        /// <summary>
        /// Always returns zero. Use the static GetCustomerBalance for an actual figure.
        /// </summary>
        public decimal BALANCE
        {
            get
            {
                return decimal.Zero;
            }
        }
        /// <summary>
        /// Looks up the earliest sale date in POS_SALE_VIEW for this customer (ITEM_CLASS_ID '01',
        /// OP_TYPE 'X'), stores it in DATE_SELL_FIRST, and returns true. With no such sale, MIN
        /// yields NULL and the method returns false without touching date_Sell_First.
        /// </summary>
        public static bool GetDate_Sell_First(GARRERIAMain garreriaMain, string pr_detail_id, ref DateTime date_Sell_First)
        {
            try
            {
                DbCommand cmd;
                string query = "select MIN(tran_date) tran_date from POS_SALE_VIEW where PR_DETAIL_ID = " + garreriaMain.DbMain.BuildParameterName("PR_DETAIL_ID") + " and  POS_SALE_VIEW.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X'  ";
                cmd = cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
                garreriaMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                object firstSellDate = garreriaMain.DbMain.ExecuteScalar(cmd);
                // ExecuteScalar gives DBNull when MIN runs over zero rows and null when no row
                // comes back, so both mean "never sold".
                if (firstSellDate != null && firstSellDate != DBNull.Value)
                {
                    // The ref value is set before the update runs. If the update then throws, the
                    // catch returns false while date_Sell_First already holds the date.
                    date_Sell_First = Convert.ToDateTime(firstSellDate);
                    query = "update DM_PR_DETAIL set DATE_SELL_FIRST = " + garreriaMain.DbMain.BuildParameterName("DATE_SELL_FIRST") + " where PR_DETAIL_ID = " + garreriaMain.DbMain.BuildParameterName("PR_DETAIL_ID");
                    cmd = cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
                    garreriaMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                    garreriaMain.DbMain.AddInParameter(cmd, "DATE_SELL_FIRST", DbType.DateTime, date_Sell_First);

                    garreriaMain.DbMain.ExecuteNonQuery(cmd);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // Any exception, from the query or from the update, is reported only as false.
                return false;            
            }            
        }

        /// <summary>
        /// Loads rows whose name, ID, tax number, phone, mobile or address contains searchstring,
        /// restricted like LoadData. When PrDetailType is set, it loads the whole type instead and
        /// does not use searchstring.
        /// </summary>
        public void LoadDataBySearch(string searchstring)
        {
            if (mPrDetailType != string.Empty)
            {
                string query1 = "select * from DM_PR_DETAIL WHERE PR_DETAIL_TYPE_ID=" + this.GARRERIAMain.BuildParameterName("PR_DETAIL_TYPE_ID") + " order by PR_DETAIL_ID";
                DbCommand cmd1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(query1);
                this.GARRERIAMain.DbMain.AddInParameter(cmd1, "PR_DETAIL_TYPE_ID", DbType.String, mPrDetailType ?? string.Empty);
                base.LoadDataByCommand(cmd1);
                return;
            }
            // "where 1=1" lets every later condition be added with a leading AND. The FieldList
            // form also restricts to active rows, which the default form does not.
            string query = "select * from " + TableNameOrig + " where 1=1 ";
            if (FieldList.Length > 0)
                query = "select " + FieldList + " from " + TableNameOrig + " where  active =1 ";
            string searchparam = this.GARRERIAMain.BuildParameterName("SEARCH_STRING");
            // The same parameter is used in all six LIKE tests, so the text is bound once.
            query = query + " AND  (PR_DETAIL_NAME LIKE " + searchparam + " OR PR_DETAIL_ID LIKE " + searchparam + " OR TAX_FILE_NUMBER LIKE " + searchparam + " OR PHONE LIKE " + searchparam + " OR MOBILE_PHONE LIKE " + searchparam + " OR ADDRESS LIKE " + searchparam + ")";
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter == true)
                    query = query + " and " + Condittion + " AND " + GetOrganizationFilter();
                else
                    query = query + " and " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
            {
                if (IsOrganizationFilter == true)
                    query = query + " and " + GetOrganizationFilter();
                else
                    query = query + " and " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            query = query + " order by PR_DETAIL_ID";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The text is wrapped in % on both sides, so "090" matches any value that contains it
            // anywhere. A % or _ typed in the text keeps its LIKE meaning.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "SEARCH_STRING", DbType.String, "%" + searchstring + "%");
            if (DataTable != null)
                DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];            
        }

        /// <summary>
        /// Returns the debit-minus-credit balance of one account for one customer. It adds
        /// BALANCE_VIEW amounts up to DayStartOfCurrentYear to LEDGER_VIEW amounts from
        /// DayStartOfFirstYear on. Opening debits 500, credits 200, ledger debits 300 and credits
        /// 100 give 500.
        /// </summary>
        public static decimal GetCustomerBalance(GARRERIAMain ftsmain, string account_id, string pr_detail_id, string tran_id, object pr_key)
        {
            decimal sum = 0;
            // Each SUM is a separate query. A NULL sum, meaning no rows, leaves the total
            // unchanged. Unboxing with (decimal) needs the database to return the SUM as a
            // decimal.
            string query = "select SUM(AMOUNT) FROM BALANCE_VIEW WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT_ID") + "  and PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID") + " AND TRAN_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id ?? string.Empty);
            object partialSum = ftsmain.DbMain.ExecuteScalar(cmd);
            if (partialSum != null && partialSum != DBNull.Value)
                sum += (decimal)partialSum;

            query = "select SUM(AMOUNT) FROM BALANCE_VIEW WHERE DEBIT_CREDIT='CRD' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT_ID") + "  and PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID") + " AND TRAN_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear);
            cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id ?? string.Empty);
            partialSum = ftsmain.DbMain.ExecuteScalar(cmd);
            if (partialSum != null && partialSum != DBNull.Value)
                sum -= (decimal)partialSum;

            // The ledger lines of the document being edited are left out: a line is dropped only
            // when both its TRAN_ID and its PR_KEY equal the given values, so the balance shows
            // what stood before that document.
            query = "select SUM(AMOUNT) FROM LEDGER_VIEW WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT_ID") + "  and PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID") + " AND TRAN_DATE >= " + Functions.ParseDate(ftsmain.DayStartOfFirstYear) + " and (TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + "  or PR_KEY <> " + ftsmain.BuildParameterName("PR_KEY")  + ")";
            cmd = ftsmain.DbMain.GetSqlStringCommand(query); 
            ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tran_id ?? string.Empty);
            // pr_key is bound as a Guid exactly as passed, without the empty-string substitution
            // used for the string parameters.
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key);
            partialSum = ftsmain.DbMain.ExecuteScalar(cmd);
            if (partialSum != null && partialSum != DBNull.Value)
                sum += (decimal)partialSum;

            query = "select SUM(AMOUNT) FROM LEDGER_VIEW WHERE DEBIT_CREDIT='CRD' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT_ID") + "  and PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID") + " AND TRAN_DATE >= " + Functions.ParseDate(ftsmain.DayStartOfFirstYear) + " and (TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + "  or PR_KEY <> " + ftsmain.BuildParameterName("PR_KEY") + ")";
            cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tran_id ?? string.Empty);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key);
            partialSum = ftsmain.DbMain.ExecuteScalar(cmd);
            if (partialSum != null && partialSum != DBNull.Value)
                sum -= (decimal)partialSum;

            return sum;
        }

        /// <summary>
        /// Same as the other GetDate_Sell_First, but it reads SALE_VIEW and both reads and writes
        /// inside the caller's transaction, so the first sale of a document being saved in that
        /// transaction is visible. It returns nothing, and errors are discarded, leaving the
        /// caller's transaction to continue.
        /// </summary>
        public static void GetDate_Sell_First(GARRERIAMain garreriaMain, string pr_detail_id, DbTransaction tran)
        {
            try
            {
                string query = "select MIN(tran_date) tran_date from SALE_VIEW where PR_DETAIL_ID = " + garreriaMain.DbMain.BuildParameterName("PR_DETAIL_ID") + " and  SALE_VIEW.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X'  ";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
                garreriaMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id ?? string.Empty);
                DataTable dt_sale = garreriaMain.DbMain.LoadDataTable(cmd, "TBL_SALE", tran);
                // MIN over no rows gives one row with a NULL date, which this test treats as "no
                // sale". Reading "TRAN_DATE" finds the lower-case alias because DataTable column
                // lookup ignores case.
                if (dt_sale.Rows.Count > 0 && dt_sale.Rows[0]["TRAN_DATE"] != DBNull.Value && dt_sale.Rows[0]["TRAN_DATE"] != null)
                {
                    DateTime tran_date = Convert.ToDateTime(dt_sale.Rows[0]["TRAN_DATE"]);
                    query = "update DM_PR_DETAIL set DATE_SELL_FIRST = " + garreriaMain.DbMain.BuildParameterName("DATE_SELL_FIRST") + " where PR_DETAIL_ID = " + garreriaMain.DbMain.BuildParameterName("PR_DETAIL_ID");
                    cmd = cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
                    garreriaMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                    garreriaMain.DbMain.AddInParameter(cmd, "DATE_SELL_FIRST", DbType.DateTime, tran_date);
                    // Passing tran ties the update to the same transaction as the read, so it
                    // commits or rolls back with the caller's work.
                    garreriaMain.DbMain.ExecuteNonQuery(cmd, tran);
                }
            }
            catch (Exception)
            {
            }
        }
	}
}
