/*
 * Loads, checks and creates rows of a strategic staffing table for the organizations the current
 * user may see, extending ObjectBase with this table's column list, queries and defaults. A
 * constructor registers the columns through LoadFields and, unless told to start empty or handed a
 * DataSet, runs LoadData. LoadData builds the select text, narrows it to the DayStart–DayEnd
 * window when both are set, and then pulls in lookup tables through LoadOtherDm. DayStart, DayEnd
 * and Pr_Org_Id are shared state: LoadData reads the dates, and AddNew writes all three into each
 * new row. CopyData refills the table from rows chosen by a date pair and stamps the copies with
 * the current window, while CheckBusinessRules rejects added or modified rows that lack an
 * organization or business unit.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Common
{
    public class Hrm_Bi_Strategic_Staffing : ObjectBase
    {
        /// <summary>
        /// Written into the STRATEGIC_STAFFING_TYPE column of every row made by AddNew. It is
        /// public, static and not readonly, so changing it affects new rows of every instance in
        /// the process.
        /// </summary>
        public static string STRATEGIC_STAFFING_TYPE = "HCH";

        /// <summary>
        /// Defaults to the date at construction. LoadData treats a DayStart equal to today as no
        /// start given, so the date clause is applied only when both this and DayEnd differ from
        /// today. AddNew and CopyData also write this value into DAY_START.
        /// </summary>
        private DateTime dayStart = DateTime.Today;
        public DateTime DayStart
        {
            get { return dayStart; }
            set { dayStart = value; }
        }

        /// <summary>
        /// Has the same default and the same role as dayStart, and AddNew and CopyData write it
        /// into DAY_END. The constructor's LoadData runs while both dates still hold their
        /// defaults, so that first load normally adds no date clause. To filter by dates, set both
        /// properties and then call LoadData again.
        /// </summary>
        private DateTime dayEnd = DateTime.Today;
        public DateTime DayEnd
        {
            get { return dayEnd; }
            set { dayEnd = value; }
        }

        /// <summary>
        /// AddNew copies this into PR_ORG_ID of each new row. If it is left empty, those rows fail
        /// CheckBusinessRules, so the caller must set it or fill the column before the rules run.
        /// </summary>
        private string pr_org_id = string.Empty;
        public string Pr_Org_Id
        {
            get { return pr_org_id; }
            set { pr_org_id = value; }
        }

        /// <summary>
        /// Loads rows at once and only then registers the columns, so LoadData runs before
        /// LoadFields here.
        /// </summary>
        public Hrm_Bi_Strategic_Staffing(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIAMain.TABLE_HRM_BI_STRATEGIC_STAFFING)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true the query is skipped and rows are left to a later LoadData or
        /// LoadEmptyData. The column list is registered either way.
        /// </summary>
        public Hrm_Bi_Strategic_Staffing(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIAMain.TABLE_HRM_BI_STRATEGIC_STAFFING)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Behaves like the two-argument form, but also passes nodanhmuc through to the base
        /// constructor unchanged.
        /// </summary>
        public Hrm_Bi_Strategic_Staffing(GARRERIAMain ftsmain, bool nodanhmuc, bool isempty)
            : base(ftsmain, GARRERIAMain.TABLE_HRM_BI_STRATEGIC_STAFFING, nodanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller. No query runs here; only the column list is
        /// registered.
        /// </summary>
        public Hrm_Bi_Strategic_Staffing(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, GARRERIAMain.TABLE_HRM_BI_STRATEGIC_STAFFING)
        { LoadFields(); }

        /// <summary>
        /// Like the previous constructor, but the base also receives tablename together with this
        /// table's constant name.
        /// </summary>
        public Hrm_Bi_Strategic_Staffing(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIAMain.TABLE_HRM_BI_STRATEGIC_STAFFING)
        { LoadFields(); }

        /// <summary>
        /// Builds FieldCollection from a new list on each call, so a second call replaces the
        /// registration instead of adding duplicates. Each entry pairs a column name with its
        /// DbType and a flag. The flag is true for the fourteen columns from ID through REASON and
        /// false for all the rest. Entries follow the order written here, not the numeric order of
        /// the STATE columns.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORG_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BU_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STRATEGIC_STAFFING_TYPE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TITLE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LABOUR_QUALITY_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STRATEGIC_STAFFING_CATEGORY_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STRATEGIC_STAFFING_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STRATEGIC_STAFFING_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON", DbType.String, true));
            // STATE_1 to STATE_31 are Int32 columns registered in sequence. The rest of the series
            // comes further down, after the update columns.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_1", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_2", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_3", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_4", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_5", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_6", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_7", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_8", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_9", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_10", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_11", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_12", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_13", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_14", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_15", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_16", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_17", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_18", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_19", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_20", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_21", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_22", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_23", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_24", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_25", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_26", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_27", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_28", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_29", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_30", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_31", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_TYPE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY_USER", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY_IP", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY_MACHINE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY_SOFTWARE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY_FUNCTION", DbType.String, false));
            // The numbered STATE series resumes here at 32 and runs to 80, all Int32 with the flag
            // false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_32", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_33", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_34", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_35", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_36", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_37", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_38", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_39", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_40", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_41", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_42", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_43", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_44", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_45", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_46", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_47", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_48", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_49", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_50", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_51", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_52", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_53", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_54", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_55", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_56", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_57", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_58", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_59", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_60", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_61", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_62", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_63", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_64", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_65", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_66", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_67", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_68", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_69", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_70", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_71", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_72", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_73", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_74", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_75", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_76", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_77", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_78", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_79", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATE_80", DbType.Int32, false));
            // Five ID and value string pairs, UD1 to UD5.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD1_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD1_VALUE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD2_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD2_VALUE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD3_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD3_VALUE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD4_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD4_VALUE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD5_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UD5_VALUE", DbType.String, false));
            // Creation and deletion columns follow. IS_DELETED is registered as a string, not as a
            // boolean or an integer.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_USER", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_IP", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_MACHINE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DELETED", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_USER", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_IP", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_MACHINE", DbType.String, false));
            // ID is given as a single-quoted name in ExcludedFieldList.
            this.ExcludedFieldList = "'ID'";
        }

        /// <summary>
        /// Reloads the rows for the current filter and then makes sure the lookup tables exist. It
        /// starts from SELECT_BY_FILTER, adds the date window if both dates were set, applies the
        /// organization filter and binds the two date parameters. It then fills the DataSet under
        /// TableName and refreshes the DataTable reference.
        /// </summary>
        public override void LoadData()
        {
            // Emptying the existing table first means the fill starts from no rows rather than
            // mixing with the previous load. On the first call DataTable may still be null, hence
            // the check.
            if (this.DataTable != null) this.DataTable.Clear();
            string sql = Hrm_Bi_Strategic_Staffing_Cmd.SELECT_BY_FILTER;
            // Both tests must pass, so the clause is added only when DayStart and DayEnd each
            // differ from today. The comparison uses the date at the moment LoadData runs, so
            // defaults taken before midnight no longer match after it. For example, with DayStart
            // set to the first of the month and DayEnd left at today, no date clause is added at
            // all.
            if (!DayStart.Equals(DateTime.Today))
                if (!DayEnd.Equals(DateTime.Today))
                    sql += "\nAND " + Hrm_Bi_Strategic_Staffing_Cmd.DB_TABLE + ".DAY_START >= @TIME_START1 AND " + Hrm_Bi_Strategic_Staffing_Cmd.DB_TABLE + ".DAY_END <= @TIME_START2";

            // The organization filter from ObjectBase names the bare PR_ORG_ID column. Each
            // occurrence is rewritten as the table-qualified column before TextReplace merges the
            // filter into the statement.
            Tools.Common.TextReplace(ref sql, ObjectBase.GetPrOrganizationFilter(this.GARRERIAMain).Replace("PR_ORG_ID", Hrm_Bi_Strategic_Staffing_Cmd.DB_TABLE + ".PR_ORG_ID"));
            
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are bound on every call, whether or not the date clause was added
            // above.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TIME_START1", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TIME_START2", DbType.DateTime, DayEnd);

            // The fill goes under TableName and the table is read back by that same name, so
            // DataTable points at the table the fill produced.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The lookup tables are loaded after the main rows, and LoadOtherDm skips any that the
            // DataSet already holds.
            LoadOtherDm();
        }

        /// <summary>
        /// Fills the table through SELECT_EMPTY, with no organization filter and no parameters, and
        /// still loads the lookup tables. Unlike LoadData, it does not clear the existing table
        /// first.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = Hrm_Bi_Strategic_Staffing_Cmd.SELECT_EMPTY;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Adds each lookup table to the DataSet only when no table of that name is present, so
        /// after the first load these tables keep their first contents across reloads. The
        /// organization table is a DataTable.Copy of the shared one held by GARRERIAMain, which
        /// copies its schema and rows, so edits here do not reach the shared table.
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no table of that name, and that is the only
            // case in which a table is added.
            if (DataSet.Tables.IndexOf(GARRERIAMain.TABLE_PR_HR_ORGANIZATION) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            if (DataSet.Tables.IndexOf(GARRERIAMain.TABLE_PR_HR_POSITION) < 0)
            {
                // Position rows come from Pr_Hr_Position_Cmd.SELECT_BY_FILTER through TableManager
                // and are stored under TABLE_PR_HR_POSITION.
                string sqlpos = Pr_Hr_Position_Cmd.SELECT_BY_FILTER;
                DataTable tablepos = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIAMain.TABLE_PR_HR_POSITION, Pr_Hr_Position_Cmd.DB_TABLE, string.Empty, sqlpos);
            }

            if (DataSet.Tables.IndexOf(GARRERIAMain.TABLE_HRM_BI_JOB_TITLE) < 0)
            {
                string sqlcf = Hrm_Bi_Job_Title_Cmd.SELECT_BY_FILTER;
                DataTable tablecf = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIAMain.TABLE_HRM_BI_JOB_TITLE, Hrm_Bi_Job_Title_Cmd.DB_TABLE, string.Empty, sqlcf);
            }

            if (DataSet.Tables.IndexOf(GARRERIAMain.TABLE_VIEW_JOB_TRAN_POSITION) < 0)
            {
                // Reads only view rows whose status differs from Job_Tran_Status.CANCEL. The
                // constant is written into the text between single quotes rather than passed as a
                // parameter.
                string sqlcf = "select * from " + View_Job_Tran_Position_Cmd.DB_TABLE
                            + " where " + View_Job_Tran_Position_Cmd.STATUS + " <> '" + Job_Tran_Status.CANCEL + "'";

                DataTable tablecf = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIAMain.TABLE_VIEW_JOB_TRAN_POSITION, Hrm_Bi_Job_Title_Cmd.DB_TABLE, string.Empty, sqlcf);
            }

            if (DataSet.Tables.IndexOf(GARRERIAMain.TABLE_HRM_STRATEGIC_STAFFING_TYPE) < 0)
            {
                // The staffing type table is loaded through LoadLocalizedTable rather than through
                // a select command.
                DataTable tablecf = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.TABLE_HRM_STRATEGIC_STAFFING_TYPE, Hrm_Strategic_Staffing_Type_Cmd.DB_TABLE, string.Empty);
            }
        }

        /// <summary>
        /// Assigns this table's CRUD function constant to the inherited mMIRORIAFunction field.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HRM_BI_STRATEGIC_STAFFING;
        }

        /// <summary>
        /// Override phương thức CheckBusinessRules() của lớp cha.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, and an exception there stops this loop before it starts.
            base.CheckBusinessRules();
            // count is the row number reported with an error. It starts at 2 and goes up for every
            // row, including unchanged and deleted ones, so the row at index 0 reports 2 and the
            // row at index 3 reports 5. The first failing row throws, so at most one error is
            // reported per call.
            int count = 2;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Only added or modified rows are checked; unchanged rows pass even if their
                // organization or business unit is empty. Deleted rows are skipped.
                if (dr.RowState != DataRowState.Unchanged && dr.RowState != DataRowState.Deleted)
                {
                    // DBNull.ToString() yields an empty string, and Trim empties a blank one, so
                    // null, empty and blank values are all rejected. Organization is tested before
                    // business unit, so a row missing both reports PR_ORG_ID.
                    if (dr["PR_ORG_ID"].ToString().Trim().Equals(string.Empty))
                        throw new GARRERIA.Base.Systems.GARRERIAException("Organization must not be empty.", "PR_ORG_ID", count, this.TableName);
                    // AddNew does not set BU_ID, so every new row must be given a business unit
                    // before these rules pass.
                    if (dr["BU_ID"].ToString().Trim().Equals(string.Empty))
                        throw new GARRERIA.Base.Systems.GARRERIAException("Business unit must not be empty.", "BU_ID", count, this.TableName);
                }
                // The counter goes up outside the state check, which keeps the number in step with
                // the row's position in the table.
                count++;
            }
        }

        /// <summary>
        /// Lets the base create the row, then fills defaults from this object's state: the
        /// organization, the date window and the static type. CONTRACT_TYPE_ID is also set to 1.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["PR_ORG_ID"] = Pr_Org_Id;
            dr["DAY_START"] = DayStart;
            dr["DAY_END"] = DayEnd;
            dr["STRATEGIC_STAFFING_TYPE"] = STRATEGIC_STAFFING_TYPE;
            dr["CONTRACT_TYPE_ID"] = 1;
            // Ends any edit still open on the row before it is returned.
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Replaces the table's contents with copies of rows that SELECT_LAST_DAY finds for
        /// day_start and day_end under the organization filter. The arguments only choose the
        /// source rows; each copy gets this object's DayStart and DayEnd, so set those properties
        /// to the target window first. For example, with the arguments naming last period and
        /// DayStart and DayEnd naming this period, each matching row of last period reappears with
        /// this period's dates.
        /// </summary>
        public void CopyData(DateTime day_start, DateTime day_end)
        {
            string sql = Hrm_Bi_Strategic_Staffing_Cmd.SELECT_LAST_DAY;
            // Here the organization filter is added after AND rather than merged with TextReplace
            // as in LoadData. PR_ORG_ID is table-qualified the same way.
            sql = sql + "\nAND " + ObjectBase.GetPrOrganizationFilter(this.GARRERIAMain).Replace("PR_ORG_ID", Hrm_Bi_Strategic_Staffing_Cmd.DB_TABLE + ".PR_ORG_ID");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, day_end);

            // DeleteAll runs before any copy is added, and it is skipped when no table has been
            // loaded yet.
            if (this.DataTable != null)
                DeleteAll();

            // The source rows are read into a DataTable returned by LoadDataTable. Only the copies
            // made below are added through this object's AddNew.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, GARRERIA.HRMBusiness.Common.Hrm_Bi_Strategic_Staffing_Cmd.DB_TABLE);

            if (dt.Rows.Count > 0)
                foreach (DataRow drcopy in dt.Rows)
                {
                    // Whatever ID AddNew placed in the new row is saved before the row's values
                    // are replaced.
                    DataRow dr = this.AddNew();
                    Guid id = GARRERIAMain.Tools.TypeConvert.ToGuid(dr["ID"]);
                    // ItemArray assigns by position, so the source query must return its columns
                    // in the same order as this table. An array longer than the table's column
                    // count throws ArgumentException. Every copied value, including organization,
                    // type and CONTRACT_TYPE_ID, overwrites what AddNew set.
                    dr.ItemArray = (object[])drcopy.ItemArray.Clone();
                    // Putting back the saved ID keeps the copy from carrying the source row's key.
                    // The dates are then reset to this object's window.
                    dr["ID"] = id;
                    dr["DAY_START"] = DayStart;
                    dr["DAY_END"] = DayEnd;
                    dr.EndEdit();
                }
        }
    }
}
