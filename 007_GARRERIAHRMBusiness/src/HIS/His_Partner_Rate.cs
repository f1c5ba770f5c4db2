/*
 * Describes a partner rate record and loads its rows from the database. LoadFields registers the
 * typed columns and the names to exclude. LoadOtherDm adds lookup tables to the shared DataSet,
 * each only when absent. LoadData builds the SQL from fixed fragments, binds dayStart as the only
 * parameter and fills the table named TableName. CheckBusinessRules adds no checks of its own.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Partner_Rate : ObjectBase
    {
        /// <summary>
        /// Bound as the RegDate parameter of the query built in LoadData, so it must be set before
        /// LoadData is called.
        /// </summary>
        public DateTime dayStart;
        public DateTime dayEnd;
        public string Pr_Org_Id;
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs TableName and a column name with its DbType: the IDs and
            // PGR_TRAN_TYPE as strings, the value bounds, rate and fixed amount as decimals, and
            // the audit fields as strings and dates.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldInfo.FIELD_ORG_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_TEAM_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PG_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_TO_DMY_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_FROM_DMY_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_TRAN_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_VALUE_FROM", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_VALUE_TO", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PGR_FIXED", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldInfo.FIELD_REC_CREATED_BY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldInfo.FIELD_REC_CREATED_ON, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldInfo.FIELD_REC_UPDATED_BY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldInfo.FIELD_REC_UPDATED_ON, DbType.DateTime, true));
            // A semicolon-separated list made of the four audit fields registered above, the four
            // history audit fields, and PG_NAME, HOS_NAME and HOS_CODE, which are not in
            // FieldCollection.
            ExcludedFieldList = FieldInfo.FIELD_REC_CREATED_BY + ";" + FieldInfo.FIELD_REC_CREATED_ON + ";" + FieldInfo.FIELD_REC_UPDATED_BY + ";" + FieldInfo.FIELD_REC_UPDATED_ON + ";PG_NAME;HOS_NAME;HOS_CODE;" + FieldInfo.FIELD_REC_HIST_CREATED_BY + ";" + FieldInfo.FIELD_REC_HIST_CREATED_ON + ";" + FieldInfo.FIELD_REC_HIST_MODIFIED_BY + ";" + FieldInfo.FIELD_REC_HIST_MODIFIED_ON;
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, none of the lookup tables are added.
            if (NoDanhmuc) return;
            // IndexOf returns -1 when no table of that name is in the DataSet, so each lookup is
            // loaded at most once per DataSet and later calls leave it as it is.
            if (DataSet.Tables.IndexOf(His_Partner.TABLE_NAME) < 0)
            {
                var dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, His_Partner.TABLE_NAME, tableRef.TABLE_NAME_HRM_DIMENSION_REF, tableRef.TABLE_NAME_HRM_DIMENSION_REF_SHORT_FIELDS);
            }
            if (DataSet.Tables.IndexOf(His_HOSPITAL.TABLE_NAME) < 0)
            {
                var dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, His_HOSPITAL.TABLE_NAME, tableRef.TABLE_NAME_AUD_HOSPITAL, tableRef.TABLE_NAME_AUD_HOSPITAL_SHORT_FIELD);
            }
            if (DataSet.Tables.IndexOf(TEAMPartner.TABLE_NAME) < 0)
            {
                // This lookup and the next two read the same source table with the same short
                // field list and differ only in the name they are stored under.
                var dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TEAMPartner.TABLE_NAME, tableRef.TABLE_NAME_AUD_DOCTOR, tableRef.TABLE_NAME_HRM_DIMENSION_REF_SHORT_FIELDS);
            }
            if (DataSet.Tables.IndexOf(His_Partner_Team.TABLE_NAME) < 0)
            {
                var dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, His_Partner_Team.TABLE_NAME, tableRef.TABLE_NAME_AUD_DOCTOR, tableRef.TABLE_NAME_HRM_DIMENSION_REF_SHORT_FIELDS);
            }
            if (DataSet.Tables.IndexOf(His_Partner_Group.TABLE_NAME) < 0)
            {
                var dmTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, His_Partner_Group.TABLE_NAME, tableRef.TABLE_NAME_AUD_DOCTOR, tableRef.TABLE_NAME_HRM_DIMENSION_REF_SHORT_FIELDS);
            }
        }
        public override void LoadData()
        {
            // The query is assembled in order: base fragment, an optional search fragment, then a
            // closing fragment.
            var sqlString = baseSQLStatementRef.PARTNET_RATE_BASE;
            // A non-empty Condittion adds the search fragment. Only the fragment is appended here,
            // and the value of Condittion is not bound as a parameter.
            if (!string.IsNullOrEmpty(Condittion)) sqlString += baseSQLStatementRef.CONDITION_RATE_BASE_SEARCH;
            sqlString += baseSQLStatementRef.PARTNET_RATE_UPDATE;
            var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(command, "RegDate", DbType.DateTime, dayStart);
            // Fills, or creates, the table named TableName inside DataSet. The next line then
            // takes the filled table from there, so it must run after this call.
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void CheckBusinessRules()
        {
            // No rules beyond those of the base class.
            base.CheckBusinessRules();
        }
    }

}
