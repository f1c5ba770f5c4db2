/*
 * Maps one table into a shared DataSet, along with the lookup tables it needs. The constructors
 * decide whether rows are queried now, and every constructor then builds the column list. LoadData
 * and LoadEmptyData each run a query into the table named TableName, refresh the DataTable
 * reference and then call LoadOtherDm. LoadOtherDm adds an organization table, a copied
 * organization table and twenty typed lookup tables to the same DataSet, each only when that name
 * is not already there. The string overload of LoadOtherDm reloads one of three of those lookup
 * tables with a type the caller picks.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_Extend : ObjectBase
    {
        /// <summary>
        /// Queries rows first through LoadData, which also pulls in the lookup tables, and then
        /// builds the field list.
        /// </summary>
        public Hr_Employee_Info_Extend(GARRERIAMain ftsmain) :
            base (ftsmain, Hr_Employee_Info_Extend_Constants.TABLE_NAME)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no query runs here, so neither the main table nor the lookup
        /// tables from LoadOtherDm are filled by this constructor; only the field list is built.
        /// </summary>
        public Hr_Employee_Info_Extend(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, Hr_Employee_Info_Extend_Constants.TABLE_NAME)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller supplies and runs no query, so rows and lookup tables are
        /// whatever that DataSet already holds.
        /// </summary>
        public Hr_Employee_Info_Extend(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds,Hr_Employee_Info_Extend_Constants.TABLE_NAME)
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, except that the caller's tablename is also passed to
        /// the base alongside the constant table name.
        /// </summary>
        public Hr_Employee_Info_Extend(GARRERIAMain ftsmain, DataSet ds, string tablename) :
            base(ftsmain, ds, tablename, Hr_Employee_Info_Extend_Constants.TABLE_NAME)
        {
            LoadFields();
        }

        /// <summary>
        /// Each call replaces FieldCollection with a new list, so calling it again rebuilds the
        /// list rather than appending duplicates. Every entry comes from FieldManager with the
        /// table name, a column constant, a DbType and a key flag. The flag is true when the
        /// matching integer IsKey constant is nonzero, so an IsKey of 1 gives true and 0 gives
        /// false.
        /// </summary>
        public override void LoadFields()
        {

            FieldCollection = new List<FieldInfo>();

            // The first column registered, as Int32; its key flag comes from its IsKey constant
            // like every other column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.HR_HR_EMPLOYEE_INFO_EXTEND_ID,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.HR_HR_EMPLOYEE_INFO_EXTEND_ID_IsKey != 0));

			// The ID_n columns that follow are all registered as Int32, each with its own IsKey
			// constant.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_2,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_2_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_5,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_5_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_6,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_6_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_7,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_7_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_8,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_8_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_11,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_11_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_12,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_12_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_13,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_13_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_15,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_15_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_16,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_16_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_17,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_17_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_18,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_18_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_19,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_19_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_20,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_20_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_21,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_21_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_23,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_23_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_24,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_24_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_25,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_25_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_26,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_26_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_27,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_27_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_28,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_28_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_29,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_29_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_30,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_30_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_31,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_31_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_32,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_32_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_33,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_33_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_34,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_34_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_35,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_35_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_36,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_36_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_37,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_37_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_38,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_38_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_39,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_39_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_40,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_40_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_41,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_41_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_42,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_42_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_43,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_43_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_44,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_44_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_45,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_45_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_46,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_46_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_47,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_47_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_48,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_48_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_49,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_49_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.ID_50,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.ID_50_IsKey != 0));

			// Organization column, Int32, added after the ID_n block.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.HR_ORGANIZATION_ID,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.HR_ORGANIZATION_ID_IsKey != 0));

			// Audit columns: the user columns are AnsiString, a non-Unicode string type, and the
			// date columns are DateTime.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.CREATED_BY,
                DbType.AnsiString,
                Hr_Employee_Info_Extend_Constants.CREATED_BY_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.CREATED_DATE,
                DbType.DateTime,
                Hr_Employee_Info_Extend_Constants.CREATED_DATE_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.MODIFIED_BY,
                DbType.AnsiString,
                Hr_Employee_Info_Extend_Constants.MODIFIED_BY_IsKey != 0));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.MODIFIED_DATE,
                DbType.DateTime,
                Hr_Employee_Info_Extend_Constants.MODIFIED_DATE_IsKey != 0));

			// HR_PR_ORGANIZATION_ID is the last column added, as Int32.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
			    Hr_Employee_Info_Extend_Constants.HR_PR_ORGANIZATION_ID,
                DbType.Int32,
                Hr_Employee_Info_Extend_Constants.HR_PR_ORGANIZATION_ID_IsKey != 0));


            // Assigned only after the collection is complete, taking the list straight from the
            // constants class.
            ExcludedFieldList = Hr_Employee_Info_Extend_Constants.EXCLUDED_FIELD_LIST;

        }

        /// <summary>
        /// Builds the select text, appends a condition when the user has organizations listed,
        /// fills the table and then loads the lookup tables, in that order.
        /// </summary>
        public override void LoadData()
        {
            string sql = Hr_Employee_Info_Extend_Constants.SQL_STRING;

            // An empty ListPrOrganizationID means no extra condition is appended and the query
            // runs as written. Because the condition is joined with " AND ", SQL_STRING must
            // already end in a WHERE clause that can take another condition.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
            {
                // The filter is built for the employee short name, and then every occurrence of
                // the employee table name in it is replaced with "tbl". The condition therefore
                // refers to the alias tbl, which SQL_STRING has to define. For example, a filter
                // containing the employee table name followed by a column becomes tbl followed by
                // that column; the replacement is ordinal and case-sensitive.
                sql += $" AND {this.GetPrOrganizationFilter(Hr_Employee_Constants.TABLE_NAME_SHORT).Replace(Hr_Employee_Constants.TABLE_NAME, "tbl")}";
            }

            // The command has no parameters; all criteria are in the text.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Clearing first means a reload does not add the new rows next to those from an
            // earlier load. On the first load DataTable can still be null, so it is checked.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Fills or creates the table named TableName inside the shared DataSet.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // The reference is read again after the fill because on the first load the table only
            // exists once LoadDataSet has created it.
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded after the main table, and only those not yet in the
            // DataSet.
            LoadOtherDm();

        }

        /// <summary>
        /// Follows the same clear, fill and re-read sequence as LoadData, but uses SQL_STRING_EMPTY
        /// and appends no organization condition.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = Hr_Employee_Info_Extend_Constants.SQL_STRING_EMPTY;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            // Even the empty load adds any missing lookup tables, so the caller still gets them.
            LoadOtherDm();
        }

        /// <summary>
        /// Sets mMIRORIAFunction to this table's CRUD entry; nothing else happens here.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO_EXTEND;
        }

        /// <summary>
        /// Calls EndEdit on the row the base returns, which ends its pending edit so the values set
        /// so far are committed to the row before the caller gets it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dtRow = base.AddNew();
            dtRow.EndEdit();
            return dtRow;
        }

        /// <summary>
        /// Adds no rules of its own and only runs the base checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Every lookup table is guarded by an IndexOf check, so later calls to LoadData keep the
        /// tables already present instead of querying them again. Tables loaded earlier stay
        /// unchanged until they are removed or the string overload reloads them.
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists, so the load runs only once per
            // DataSet.
            if (DataSet.Tables.IndexOf(Hr_Organization_Constants.TABLE_NAME) < 0)
            {
                // The organization filter is joined with " AND " to the PR organization filter,
                // whose employee table name is replaced by the organization short name so the
                // condition fits this table. The key column and ORGANIZATION_NAME are also passed
                // to TableManager.
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Organization_Constants.TABLE_NAME, Hr_Organization_Constants.HR_ORGANIZATION_ID, GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace(Hr_Employee_Constants.TABLE_NAME, Hr_Organization_Constants.TABLE_NAME_SHORT), Hr_Organization_Constants.ORGANIZATION_NAME);
            }

            if (DataSet.Tables.IndexOf(Pr_Organization_Constants.TABLE_NAME) < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet. Adding the
                // shared GARRERIAMain table itself would throw if it already sits in another
                // DataSet, and changes made here would also leak into it.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            // One SQL text serves all twenty lookup tables; they differ only in the TYPE value
            // bound to each command.
            string sql = Hr_Auto_Info_Constants.SQL_STRING;

            // Each block follows the same pattern: if table 01 is absent, a command is bound to
            // HR_AUTO_INFO_TYPE_01 and filled into TABLE_NAME_01. Table 02 then gets type 02, and
            // so on through 20.
            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_01) < 0)
            {
                // A fresh command per table keeps one TYPE parameter per command; adding a second
                // TYPE parameter to one shared command would leave two parameters of the same
                // name.
                DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // TYPE is bound as AnsiString, so the type constants are passed as non-Unicode
                // text.
                GARRERIAMain.DbMain.AddInParameter(dbCommand1, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_01);
                // The fill creates the table under the given name, which makes the IndexOf check
                // skip it on the next call.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_01);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_02) < 0)
            {
                DbCommand dbCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand2, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_02);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand2, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_02);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_03) < 0)
            {
                DbCommand dbCommand3 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand3, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_03);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand3, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_03);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_04) < 0)
            {
                DbCommand dbCommand4 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand4, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_04);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand4, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_04);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_05) < 0)
            {
                DbCommand dbCommand5 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand5, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_05);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand5, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_05);
            }

            // Table 06 is one of the three the string overload can later reload with a different
            // type.
            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_06) < 0)
            {
                DbCommand dbCommand6 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand6, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_06);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand6, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_06);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_07) < 0)
            {
                DbCommand dbCommand7 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand7, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_07);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand7, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_07);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_08) < 0)
            {
                DbCommand dbCommand8 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand8, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_08);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand8, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_08);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_09) < 0)
            {
                DbCommand dbCommand9 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand9, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_09);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand9, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_09);
            }

            // Two-digit suffixes continue the same pattern: table 10 gets type 10.
            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_10) < 0)
            {
                DbCommand dbCommand10 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand10, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_10);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand10, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_10);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_11) < 0)
            {
                DbCommand dbCommand11 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand11, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_11);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand11, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_11);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_12) < 0)
            {
                DbCommand dbCommand12 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand12, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_12);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand12, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_12);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_13) < 0)
            {
                DbCommand dbCommand13 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand13, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_13);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand13, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_13);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_14) < 0)
            {
                DbCommand dbCommand14 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand14, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_14);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand14, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_14);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_15) < 0)
            {
                DbCommand dbCommand15 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand15, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_15);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand15, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_15);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_16) < 0)
            {
                DbCommand dbCommand16 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand16, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_16);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand16, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_16);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_17) < 0)
            {
                DbCommand dbCommand17 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand17, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_17);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand17, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_17);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_18) < 0)
            {
                DbCommand dbCommand18 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand18, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_18);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand18, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_18);
            }

            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_19) < 0)
            {
                DbCommand dbCommand19 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand19, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_19);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand19, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_19);
            }

            // Table 20 is the last lookup table loaded. The method returns without loading or
            // changing anything when all twenty are already present.
            if (DataSet.Tables.IndexOf(Hr_Auto_Info_Constants.TABLE_NAME_20) < 0)
            {
                DbCommand dbCommand20 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand20, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, HrAutoInfoType.HR_AUTO_INFO_TYPE_20);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand20, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_20);
            }


        }

        /// <summary>
        /// Reloads table 02, 04 or 06 with a type chosen by the caller, using SQL_STRING_AUTO_INFO
        /// rather than the query used by the parameterless LoadOtherDm. For example, passing
        /// TABLE_NAME_04 and HR_AUTO_INFO_TYPE_04 clears table 04 and refills it with that type.
        /// Any other table name matches no branch, so nothing is queried and no error is raised.
        /// </summary>
        public void LoadOtherDm(string tablename, string type)
        {
            
            string sql = string.Empty;
            DbCommand dbCommand = null;
            

            // The same text is used by all three branches; only the target table differs.
            sql = Hr_Employee_Info_Extend_Constants.SQL_STRING_AUTO_INFO;

            if (tablename == Hr_Auto_Info_Constants.TABLE_NAME_02)
            {
                
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql); 
                // The caller's type string is bound as the TYPE parameter, as AnsiString.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, type);

                // The DataSet indexer returns null for a name that is not present. On a first call
                // the clear is therefore skipped and the fill below creates the table.
                if (DataSet.Tables[Hr_Auto_Info_Constants.TABLE_NAME_02] != null)
                {
                    // Clearing first means rows fetched for an earlier type do not stay in the
                    // table next to the new ones.
                    DataSet.Tables[Hr_Auto_Info_Constants.TABLE_NAME_02].Clear();
                }

                // Fills into the existing table object, so any code already holding a reference to
                // table 02 sees the new rows.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_02);

            }
            else if (tablename == Hr_Auto_Info_Constants.TABLE_NAME_04)
			{
				// Same steps as the table 02 branch, aimed at table 04.
				dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql); 
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, type);

                if (DataSet.Tables[Hr_Auto_Info_Constants.TABLE_NAME_04] != null)

				{
					DataSet.Tables[Hr_Auto_Info_Constants.TABLE_NAME_04].Clear();
				}

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_04);
			}
			else if (tablename == Hr_Auto_Info_Constants.TABLE_NAME_06)
			{
				// Same steps again, aimed at table 06.
				dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql); 
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Hr_Auto_Info_Constants.TYPE, DbType.AnsiString, type);

                if (DataSet.Tables[Hr_Auto_Info_Constants.TABLE_NAME_06] != null)

				{
					DataSet.Tables[Hr_Auto_Info_Constants.TABLE_NAME_06].Clear();
				}

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Hr_Auto_Info_Constants.TABLE_NAME_06);
			}
		}

        /// <summary>
        /// Left empty, so calling RefreshDm on this class does nothing.
        /// </summary>
        public override void RefreshDm()
        {

        }
    }
}
