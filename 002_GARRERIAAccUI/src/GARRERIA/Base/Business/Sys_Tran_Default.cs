using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// The default values of one transaction's fields for the user's organization
    /// (SYS_TRAN_DEFAULT: TRAN_ID, TABLE_NAME, FIELD_NAME, DEFAULT_VALUE, ORGANIZATION_ID), the rows
    /// ObjectBase.LoadDefaultValue reads.
    /// </summary>
    public class Sys_Tran_Default : ObjectBase
    {
        /// <summary>
        /// Set Tran_Id before LoadData or AddNew.
        /// </summary>
        public string Tran_Id = string.Empty;

        public Sys_Tran_Default(GARRERIAMain ftsmain)
            : base(ftsmain, "SYS_TRAN_DEFAULT")
        {
            LoadFields();
            LoadData();
        }

        public Sys_Tran_Default(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "SYS_TRAN_DEFAULT")
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEFAULT_VALUE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            IdField = "TRAN_ID,TABLE_NAME,FIELD_NAME,ORGANIZATION_ID";
        }

        /// <summary>
        /// Loads the default rows of Tran_Id for the user's organization.
        /// </summary>
        public override void LoadData()
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from " + TableNameOrig
                + " where TRAN_ID = " + GARRERIAMain.DbMain.BuildParameterName("TRAN_ID")
                + " and ORGANIZATION_ID = " + GARRERIAMain.DbMain.BuildParameterName("ORGANIZATION_ID")
                + " order by TABLE_NAME, FIELD_NAME");
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, Tran_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// New rows belong to the loaded transaction and the user's organization.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["TRAN_ID"] = Tran_Id;
            dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Writes the default value of a field of a table into the loaded rows (a new row when the
        /// field has none yet); UpdateData saves it.
        /// </summary>
        public void SetValueDefault(string tablename, string fieldname, object value)
        {
            DataRow row = null;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted
                    && string.Compare(dr["TABLE_NAME"].ToString().Trim(), tablename, StringComparison.OrdinalIgnoreCase) == 0
                    && string.Compare(dr["FIELD_NAME"].ToString().Trim(), fieldname, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    row = dr;
                    break;
                }
            }
            if (row == null)
            {
                row = AddNew();
                row["TABLE_NAME"] = tablename;
                row["FIELD_NAME"] = fieldname;
            }
            row["DEFAULT_VALUE"] = value == null ? DBNull.Value : Convert.ToString(value);
            row.EndEdit();
        }
    }
}
