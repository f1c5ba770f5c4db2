/*
 * Maps DM_HAMLETS onto ObjectBase and adds a COMMUNE_NAME display column taken from DM_COMMUNES
 * through a left join. LoadFields registers that column but names it in ExcludedFieldList, because
 * it is not part of DM_HAMLETS. LoadData and LoadEmptyData reload the table into the shared
 * DataSet and then call LoadOtherDm. LoadOtherDm adds the DM_COMMUNES lookup table only if it is
 * absent, while RefreshDm reloads it without checking. GetHamlet_Name is a standalone
 * parameterized lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hamlets : ObjectBase
    {
        #region Constructors

        public Dm_Hamlets(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HAMLETS")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Hamlets(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_HAMLETS")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public Dm_Hamlets(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_HAMLETS") { LoadFields(); }

        public Dm_Hamlets(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_HAMLETS") { LoadFields(); }


        #endregion

        #region Function Override
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HAMLET_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HAMLET_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
            // COMMUNE_NAME comes from the join, not from DM_HAMLETS, so it is listed in
            // ExcludedFieldList.
            this.ExcludedFieldList = "COMMUNE_NAME";
        }

        public override void LoadData()
        {
            // The left join keeps hamlets whose COMMUNE_ID has no matching commune; their
            // COMMUNE_NAME is null. Rows are sorted by hamlet name.
            string strSelect =
            @"
            SELECT   dbo.DM_HAMLETS.* ,
                    dbo.DM_COMMUNES.COMMUNES_NAME as COMMUNE_NAME
           FROM     dbo.DM_HAMLETS
                    left JOIN dbo.DM_COMMUNES ON dbo.DM_COMMUNES.COMMUNES_ID = dbo.DM_HAMLETS.COMMUNE_ID
           ORDER BY dbo.DM_HAMLETS.HAMLET_NAME";
            // On the first call DataTable is still null; later calls clear the old rows so the
            // reload doesn't duplicate them.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), DataSet, TableName);
            // Re-reads the table reference from the DataSet after the load has filled it.
            DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but still yields the joined schema, including
            // COMMUNE_NAME.
            string strSelect =
            @"
            SELECT   dbo.DM_HAMLETS.* ,
                    dbo.DM_COMMUNES.COMMUNES_NAME as COMMUNE_NAME
           FROM     dbo.DM_HAMLETS
                    left JOIN dbo.DM_COMMUNES ON dbo.DM_COMMUNES.COMMUNES_ID = dbo.DM_HAMLETS.COMMUNE_ID
            WHERE 1=0
           ORDER BY dbo.DM_HAMLETS.HAMLET_NAME";

            if (this.DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_HAMLETS;
        }
        #endregion
        #region Other Master tables
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is missing, so communes load only once per
            // DataSet; the "1=1" filter selects every row.
            if (DataSet.Tables.IndexOf("DM_COMMUNES") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COMMUNES", "COMMUNES_ID, COMMUNES_NAME", "1=1");
        }

        public override void RefreshDm()
        {
            // Reloads the commune lookup with no presence check, picking up changes made since the
            // first load.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COMMUNES", "COMMUNES_ID, COMMUNES_NAME", "1=1");
        }
        #endregion
        public static string GetHamlet_Name(GARRERIAMain garreriaMain, string hamlet_id)
        {
            // The result is trimmed; an unknown hamlet ID returns "".
            string sql = "SELECT HAMLET_NAME FROM DM_HAMLETS " +
                " WHERE HAMLET_ID = " + garreriaMain.BuildParameterName("HAMLET_ID");
            System.Data.Common.DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "HAMLET_ID", DbType.String, hamlet_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(cmd, "DM_COMMUNES");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["HAMLET_NAME"].ToString().Trim();
            }
            return "";
        }
    }
}
