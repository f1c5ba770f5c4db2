/*
 * Loads rows of the Dg_Plan_Source_detail table into a DataSet shared with the base class, stored
 * under the table name, and describes the table's columns for the base class. Each constructor
 * runs LoadFields to set the column metadata, and may first run LoadData. Before each query, the
 * existing DataTable is cleared, so rows from the previous query are dropped. After the query,
 * DataTable is bound again to DataSet.Tables[TableName]. LoadData, LoadEmptyData and LoadDataByID
 * then call LoadOtherDm, which adds lookup tables to the same DataSet only if they are not already
 * there.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public partial class Dg_Plan_Source_Detail : ObjectBase
    {
        public string Pr_Org_Id = string.Empty;
        public string Start_Date = string.Empty;
        /// <summary>
        /// Queries every row visible to the current user at once, then sets up the field metadata.
        /// </summary>
        public Dg_Plan_Source_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Plan_Source_detail")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no query runs, so the object holds only field metadata until one
        /// of the Load methods is called.
        /// </summary>
        public Dg_Plan_Source_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dg_Plan_Source_detail")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The extra flag is passed to the base constructor, and LoadOtherDm skips every lookup
        /// table when NoDanhmuc is set.
        /// </summary>
        public Dg_Plan_Source_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Dg_Plan_Source_detail", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Columns come in pairs: each decimal measure is followed by the string PTNV_ID_
            // column with the same suffix, such as YCTD and PTNV_ID_YCTD, so a new measure needs
            // both entries.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QTY_DEMAND", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PTNV_ID_DEMAND", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DN_QTY", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PTNV_ID_DN_QTY", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_DNS", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PTNV_ID_REASON_DNS", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YCTD", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PTNV_ID_YCTD", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_YCTD", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PTNV_ID_REASON_YCTD", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TCGT", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PTNV_ID_TCGT", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME", DbType.Decimal, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PTNV_ID_OVERTIME", DbType.String, false) };
            // The names are comma-separated with no spaces.
            ExcludedFieldList = "ID,USER_ID,PAYMENT_PERIOD_ID";
        }

        public override void LoadData()
        {
            // The query starts with WHERE 1=1, so each later filter can be appended with a leading
            // AND without checking whether it comes first.
            string commandText = string.Concat(SqlKeyCollections.Digital.Dg_Plan_Source_Detail.SqlKeyCommon.SQL_GET_DATA, TableName, SqlKeyCollections.Common.KeyPhrase.WHERE_1_EQUAL_1);
            // For example, with Condittion "X=1" and IsOrganizationFilter true, the text ends
            // "WHERE 1=1 AND X=1 AND " followed by GetOrganizationFilter().
            if (Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                {
                    commandText = string.Concat(new string[] { commandText, SqlKeyCollections.Common.KeyPhrase.AND, Condittion, " AND ", GetOrganizationFilter() });
                }
                else
                {
                    // Without the organization flag, two filters are appended: the IdManager
                    // string for the user's organization and the OrgManager filter for that
                    // organization and user.
                    commandText = string.Concat(new string[] { commandText, SqlKeyCollections.Common.KeyPhrase.AND, Condittion, " AND ", GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID), " AND ", GARRERIAMain.OrgManager.GetOrganizationFilter(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID) });
                }
            }
            else if (IsOrganizationFilter)
            {
                commandText = string.Concat(commandText, SqlKeyCollections.Common.KeyPhrase.AND, GetOrganizationFilter());
            }
            else
            {
                commandText = string.Concat(new string[] { commandText, SqlKeyCollections.Common.KeyPhrase.AND, GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID), " AND ", GARRERIAMain.OrgManager.GetOrganizationFilter(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID) });
            }
            // The ordering is appended last, after every filter, because ORDER BY must follow the
            // WHERE clause.
            if (IdField.Length != 0)
            {
                commandText = string.Concat(commandText, SqlKeyCollections.Common.KeyPhrase.ORDER_BY, IdField);
            }
            // Clearing first makes the new result replace the previous rows instead of being added
            // to them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandText), DataSet, TableName);
            LoadOtherDm();
            // LoadData is the only load path here that calls RefreshDm.
            RefreshDm();
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches no row, so only the column schema comes back, giving an empty
            // table ready to receive new rows.
            string commandText = GARRERIAMain.DbMain.GetSqlString(SqlKeyCollections.Digital.Dg_Plan_Source_Detail.SqlKeyCommon.SQL_GET_DATA, TableName, SqlKeyCollections.Common.KeyPhrase.WHERE_1_EQUAL_0);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandText), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // Builds a select on IdField with a parameter placeholder, so the id value never
            // enters the SQL text.
            string sqlStringCommand = GARRERIAMain.DbMain.GetSqlString(SqlKeyCollections.Common.Select.SQL_SELECT_ALL_COLUMS_FROM_ONE_WITH_ONE_CONDITION, SqlKeyCollections.Digital.Dg_Plan_Source_Detail.SqlKeyCommon.SQL_GET_DATA, TableName, IdField, GARRERIAMain.BuildParameterName(IdField), SqlKeyCollections.Common.KeyPhrase.QUESTION_MARK);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            System.Data.Common.DbCommand sqlStringCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStringCommand);
            // The id is bound with IdFieldType, so a numeric key is not compared as a string.
            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand2, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand2, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // Rows are filtered by payment period through a placeholder, which is bound below.
            string commandText = GARRERIAMain.DbMain.GetSqlString(SqlKeyCollections.Digital.Dg_Plan_Source_Detail.SqlKeyCommon.SQL_GET_DATA, TableName, SqlKeyCollections.Common.KeyPhrase.WHERE_PAYMENT_PERIOD_ID_EQUAL_QUESTION_MARK);
            // This test reads the DataTable from the previous load, so on a first call with
            // DataTable null, no ORDER BY is added.
            if (DataTable != null && DataTable.Columns.IndexOf(OrganizationIdKey) >= 0)
            {
                commandText = GARRERIAMain.DbMain.GetSqlString("{0} {1} {2}", commandText, SqlKeyCollections.Common.KeyPhrase.ORDER_BY, SqlKeyCollections.Common.Key.ORDER_BY_GENERAL);
            }
            System.Data.Common.DbCommand sqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            // The parameter takes its name from FrKey and receives fr_key as a string, so fr_key
            // must not be null, because ToString is called on it.
            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, FrKey, DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, DataSet, TableName);
            // No LoadOtherDm call follows, so lookup tables are present only if an earlier load
            // added them.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, no lookup table is loaded at all.
            if (!NoDanhmuc)
            {
                // Each IndexOf check loads a lookup table only once per DataSet, so repeated
                // LoadData calls reuse the tables already held.
                if (DataSet.Tables.IndexOf(SqlKeyCollections.Common.TableName.T_GENERAL_OBJECT) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SqlKeyCollections.Common.TableName.T_GENERAL_OBJECT, "GENERALOBJECT_ID", SqlKeyCollections.Common.Key.GE_GENERAL_OBJECT);
                }
                if (DataSet.Tables.IndexOf("JB_Plan_Source_type") < 0)
                {
                    // Each of the four PTNV lookup tables is keyed on PTNV_ID and loaded with the
                    // same general-object key.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "JB_Plan_Source_type", "PTNV_ID", SqlKeyCollections.Common.Key.GE_GENERAL_OBJECT);
                }
                if (DataSet.Tables.IndexOf("Digital_PTNV") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Digital_PTNV", "PTNV_ID", SqlKeyCollections.Common.Key.GE_GENERAL_OBJECT);
                }
                if (DataSet.Tables.IndexOf("Digital_PTNV2") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Digital_PTNV2", "PTNV_ID", SqlKeyCollections.Common.Key.GE_GENERAL_OBJECT);
                }
                if (DataSet.Tables.IndexOf("JB_Plan_Source_Sum_Demand_Type") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "JB_Plan_Source_Sum_Demand_Type", "PTNV_ID", SqlKeyCollections.Common.Key.GE_GENERAL_OBJECT);
                }
            }
        }
    }
}
