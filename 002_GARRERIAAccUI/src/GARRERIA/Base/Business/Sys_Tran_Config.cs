using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// The configuration values saved for one transaction (SYS_TRAN_CONFIG: TRAN_ID, CONFIG_ID,
    /// CONFIG_VALUE), the rows ManagerBase.LoadConfigValue reads over its defaults.
    /// </summary>
    public class Sys_Tran_Config : ObjectBase
    {
        /// <summary>
        /// Set Tran_Id before LoadData or AddNew.
        /// </summary>
        public string Tran_Id = string.Empty;

        public Sys_Tran_Config(GARRERIAMain ftsmain)
            : base(ftsmain, "SYS_TRAN_CONFIG")
        {
            LoadFields();
            LoadData();
        }

        public Sys_Tran_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "SYS_TRAN_CONFIG")
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIG_VALUE", DbType.String, true));
            IdField = "TRAN_ID,CONFIG_ID";
        }

        /// <summary>
        /// Loads the configuration rows of Tran_Id.
        /// </summary>
        public override void LoadData()
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + TableNameOrig + " where TRAN_ID = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_ID") + " order by CONFIG_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, Tran_Id ?? string.Empty);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// New rows belong to the loaded transaction.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["TRAN_ID"] = Tran_Id;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Writes the value of a configuration item of Tran_Id into the loaded rows (a new row when
        /// the item has none yet); UpdateData saves it.
        /// </summary>
        public void SetConfigValue(string configid, object value)
        {
            DataRow row = null;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && string.Compare(dr["CONFIG_ID"].ToString().Trim(), configid, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    row = dr;
                    break;
                }
            }
            if (row == null)
            {
                row = AddNew();
                row["CONFIG_ID"] = configid;
            }
            row["CONFIG_VALUE"] = Convert.ToString(value);
            row.EndEdit();
        }
    }
}
