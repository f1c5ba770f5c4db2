/*
 * Holds rows with a FORMULA column for one transaction, matched by comparing Tran_Id against
 * TABLE_ID. LoadData filters on Tran_Id, AddNew stamps it into each new row, and
 * CheckBusinessRules requires an admin and strips single quotes from FORMULA before the base rules
 * run. Tran_Id must be set before LoadData or AddNew for either to target a transaction.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
    public class Sys_Tran_Calculation : ObjectBase
    {
        /// <summary>
        /// Constructors that load call LoadData before a caller can set this field, so that first
        /// load filters on its initial value; set Tran_Id and call LoadData again to load a given
        /// transaction.
        /// </summary>
        public string Tran_Id = string.Empty;

        public Sys_Tran_Calculation(GARRERIAMain ftsmain)
            : base(ftsmain, "sta")
        {
            LoadData();
            LoadFields();
        }

        public Sys_Tran_Calculation(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "sta")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Sys_Tran_Calculation(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "sta")
        {
            LoadFields();
        }
        
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", System.Data.DbType.String, Convert.ToBoolean(PRIMARYKEY)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLE_ID", System.Data.DbType.Int32, Convert.ToBoolean(UNIQUE)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANS", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_ID", System.Data.DbType.String, Convert.ToBoolean(UNIQUE)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD", System.Data.DbType.String, Convert.ToBoolean(REQUIRED)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FORMULA", System.Data.DbType.StringFixedLength, Convert.ToBoolean(REQUIRED)));
        }

        public override void LoadData()
        {
            string sqlstring = "select " + TableNameOrig
                       + ".* from " + TableNameOrig;

            // A non-empty FieldList replaces the * column list. The TABLE_ID filter that follows
            // treats null as empty and doubles single quotes, so a'b becomes 'a''b'.
            if (FieldList != string.Empty)
                sqlstring = "select " + FieldList
                        + " from " + TableNameOrig;

            //Only need data related to current Transaction
            sqlstring = sqlstring + " where TABLE_ID = '" + (Tran_Id ?? string.Empty).Replace("'", "''") + "'";

            if (IdField != string.Empty)
                sqlstring = sqlstring + " order by " + IdField;

            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring), DataSet, TableName);
            LoadOtherDm();
        }
        
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            // Stamping TABLE_ID keeps new rows inside the filter that LoadData uses; EndEdit then
            // closes the row's edit.
            dr["TABLE_ID"] = this.Tran_Id;
            dr.EndEdit();

            return dr;
        }

        public override void CheckBusinessRules()
        {

            // The admin check throws before any row is touched.
            if (!GARRERIA.Base.Utilities.Functions.IsAdmin(this.GARRERIAMain))
                throw new GARRERIA.Base.Systems.GARRERIAException("The user should be an Admin");

            foreach (DataRow dr in DataTable.Rows)
            {

                // Deleted rows are skipped because reading their current values throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Every single quote is removed, so a'b'c becomes abc.
                    dr["FORMULA"] = dr["FORMULA"].ToString().Replace("'", "");
                    dr.EndEdit();
                }

            }



            // The base rules run only after the stripping, so they see the cleaned formulas.
            base.CheckBusinessRules();
        }
    }
}
