/*
 * Wraps the Hr_Position_Kpi_Permission table, registering its columns in LoadFields and loading
 * rows through one of three paths. LoadData builds a query scoped to the user's organization,
 * LoadEmptyData fetches only the schema, and LoadDataByID fetches rows matching one id value
 * through a bound parameter. Each path stores its result as DataTable in the shared DataSet and
 * then calls LoadOtherDm, which adds the Hr_Position and HR_EMPLOYEE lookup tables when they are
 * absent. A static helper builds evaluation-type combobox items, replacing MBO with a combined
 * MBO+CRP entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Position_Kpi_Permission : ObjectBase
    {
        public Hr_Position_Kpi_Permission(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Position_Kpi_Permission")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are read, but LoadFields still runs and the field list is set
        /// either way.
        /// </summary>
        public Hr_Position_Kpi_Permission(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Position_Kpi_Permission")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEQ", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_USER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_USER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_SENIORITY_PR", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_RESULT_PR", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_PATH", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMISSION_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTO_RUN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_RUN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEVEL_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_TYPE_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEND_EMAIL", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCARD", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_NAME", DbType.String, true));
            ExcludedFieldList = "SEQ";
        }

        public override void LoadOtherDm()
        {
            // Every load method ends by calling LoadOtherDm, so this name check keeps the same
            // lookup table from being loaded into the DataSet again.
            if (DataSet.Tables.IndexOf("Hr_Position") < 0)
            {
                DataTable dtHr_Position = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Position", "Pr_Organization", "ORGANIZATION_ID");
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
            {
                DataTable dtHR_EMPLOYEE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "Pr_Organization", "ORGANIZATION_ID");
            }
        }

        /// <summary>
        /// Builds the SQL in two stages. First a filter is chosen by whether Condittion is empty
        /// and whether IsOrganizationFilter is set, then an optional IdField clause is added. The
        /// loaded rows replace any that were loaded before.
        /// </summary>
        public override void LoadData()
        {
            string sql = "select * from " + TableName + " ";

            // With a condition, the base select becomes a subquery aliased by the table name. For
            // example, with Condittion "MONTH=1" and the organization filter on, the text is
            // "select * from (select * from Hr_Position_Kpi_Permission )Hr_Position_Kpi_Permission
            // where MONTH=1 and " followed by GetOrganizationFilter().
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    string[] sqlStruct = { "select * from (", sql, ")", TableName, " where ", Condittion, " and ", GetOrganizationFilter() };
                    sql = string.Concat(sqlStruct);
                }
                else
                {
                    // Without the organization filter, rows are limited to those whose ID field,
                    // as IdManager names it for the user's organization, equals the value
                    // OrgManager gives for that organization and user.
                    string[] sqlStruct = { "select * from (", sql, ")", TableName, " where ", Condittion, " and ", GARRERIAMain.IdManager.GetIDField(TableName, GARRERIAMain.UserInfo.OrganizationID), "=", GARRERIAMain.OrgManager.GetIDValueCondittion(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID) };
                    sql = string.Concat(sqlStruct);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    // LIKE '%' matches any non-null ORGANIZATION_PATH, so rows with a null path
                    // are left out before the organization filter is joined with AND.
                    sql = sql.AppendANDCondition(" ORGANIZATION_PATH like  '%' and " + this.GetOrganizationFilter());
                }
                else
                {
                    string[] sqlStruct = { "select * from (", sql, ")", TableName, " where ", GARRERIAMain.IdManager.GetIDField(TableName, GARRERIAMain.UserInfo.OrganizationID), "=", GARRERIAMain.OrgManager.GetIDValueCondittion(TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID) };
                    sql = string.Concat(sqlStruct);
                }
            }

            if (IdField.Length > 0)
            {
                sql = sql.AppendANDCondition(IdField + "='{idvalue}'");
            }

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing the existing rows first keeps a reload from mixing rows of the previous
            // load with the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row as unchanged, so only edits made after loading
            // show up as pending changes.
            DataTable.AcceptChanges();
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so the query returns no rows but still supplies the
            // table's columns. It reads from TableNameOrig, while the result is stored under
            // TableName.
            string sql = "select * from " + TableNameOrig + " where 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // The id value is bound as a typed parameter named after IdField rather than placed in
            // the SQL text. No organization restriction is applied on this path.
            string sql = "select * from " + TableName + " where " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_POSITION_KPI_PERMISSION;
        }

        #region COMBOBOX

        public static List<ItemCombobox> GetItemComboEvaluationType(GARRERIAMain garreRiaMain)
        {
            List<ItemCombobox> lstItemCombobox = EVALUATION.Evaluation_Type_Id.GetListItem(garreRiaMain);
            // Remove returns true only if an item equal to the MBO entry was in the list. Only
            // then is a combined MBO+CRP item, with its own localized caption, appended at the
            // end; otherwise the list is returned as loaded.
            if (lstItemCombobox.Remove(new ItemCombobox(EVALUATION.Evaluation_Type_Id.MBO, garreRiaMain.ResourceManager.GetLocalizedText("ITEM", EVALUATION.Evaluation_Type_Id.MBO))))
            {
                lstItemCombobox.Add(new ItemCombobox("MBO+CRP", garreRiaMain.ResourceManager.GetLocalizedText("Hr_Position_Kpi_Permission", "MBO+CRP")));
            }
            return lstItemCombobox;
        }

        #endregion
    }
}
