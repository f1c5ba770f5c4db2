/*
 * Builds and checks the detail rows of a prints registration, each linked to its parent by FR_KEY.
 * The constructor registers the field metadata. One of three load methods then fills the DataSet
 * table named by TableName with detail rows joined to DM_PRINTS for the print name: by condition
 * plus organization filter, by parent key, or as an empty schema. CheckBusinessRules then walks
 * that same table and stops at the first valid row with no print id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Prints
{
    [Serializable]
    public class Prints_Reg_Detail : ObjectBase
    {
        private Prints_RegManager mPrints_RegManager;

        public Prints_Reg_Detail(GARRERIAMain ftsmain, DataSet ds, Prints_RegManager printsRegManager)
            : base(ftsmain, ds, "PRINTS_REG_DETAIL", true)
        {
            mPrints_RegManager = printsRegManager;
            // Field metadata is set up once the base constructor has run, so it exists before any
            // load or rule check uses FieldCollection.
            LoadFields();
        }

        #region - Overrides Function -
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field passed true as the fourth argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_PRINTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_START", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_END", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_QUANTITY", DbType.Int16, false));

            // PRINTS_NAME is not a PRINTS_REG_DETAIL column; it comes from the DM_PRINTS join in
            // the load queries.
            ExcludedFieldList = "PRINTS_NAME";
        }

        public override void LoadData()
        {
            // The LEFT JOIN keeps detail rows whose PRINTS_ID has no DM_PRINTS match; their
            // PRINTS_NAME is null.
            string sql = @"SELECT   PRINTS_REG_DETAIL.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.PRINTS_REG_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_REG_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID";
            // A where clause is appended on both branches, so the organization restriction always
            // applies. For example, Condittion "FR_KEY = 'x'" with IsOrganizationFilter set yields
            // "where FR_KEY = 'x' AND " followed by GetOrganizationFilter().
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                    sql = sql + " where " + Condittion + " AND " + GetOrganizationFilter();
                else
                    sql = sql + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else
            {
                if (IsOrganizationFilter)
                    sql = sql + " where " + GetOrganizationFilter();
                else
                    sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }

            // Clearing first keeps rows from an earlier load from staying alongside the newly
            // loaded ones.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Only this load method calls LoadOtherDm; the key-based and empty loads do not.
            LoadOtherDm();
        }

        /// <summary>
        /// Load dataTable by FR_KEY
        /// <para>input: fr_key</para>
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
                DataTable.Clear();
            string sql = @"SELECT   PRINTS_REG_DETAIL.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.PRINTS_REG_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_REG_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where fr_key= " + GARRERIAMain.BuildParameterName("fr_key");
            // On the first load DataTable is still null, so no ordering is added. Only later loads
            // on a table that already has LIST_ORDER return rows sorted by it.
            if (DataTable != null && DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
            {
                sql = sql + " order by list_order";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parent key is bound as a parameter typed by IdFieldType rather than spliced into
            // the SQL text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", IdFieldType, fr_key);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 matches no rows, so the load yields the joined column schema with
            // an empty table ready for new rows.
            string sql = @"SELECT   PRINTS_REG_DETAIL.*,DM_PRINTS.PRINTS_NAME
                    FROM    dbo.PRINTS_REG_DETAIL
                            LEFT JOIN dbo.DM_PRINTS ON 
                                dbo.PRINTS_REG_DETAIL.PRINTS_ID = dbo.DM_PRINTS.PRINTS_ID where 1=0";
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The counter advances for every row, including ones IsValidRow rejects. It therefore
            // equals the row's index in Rows and is reported with the error.
            int aInri = 0;
            foreach (DataRow row in DataSet.Tables["PRINTS_REG_DETAIL"].Rows)
            {
                // ToString then Trim treats a DBNull or whitespace-only PRINTS_ID as empty. The
                // first such valid row throws, so later rows are not checked.
                if (IsValidRow(row) && row["PRINTS_ID"].ToString().Trim() == string.Empty)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_PRINTS_ID", TableName, "PRINTS_ID", aInri);
                }
                aInri++;
            }
        }

        #endregion
    }
}
