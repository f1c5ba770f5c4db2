/*
 * Holds the commune catalogue rows of the DM_COMMUNES table and saves them through ObjectBase. A
 * constructor loads rows or takes a supplied DataSet, and then LoadFields describes the thirteen
 * columns. Before the base save, UpdateData derives COMMUNE_NAME from COMMUNE_NAME_VN on new or
 * changed rows. LoadOtherDm and RefreshDm fill a DM_CODE lookup table from the HRCOMMUNES code
 * group. The static GetCommunes_Name reads one commune's Vietnamese name by code without needing
 * an instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;


namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Dm_Communes Object
    /// </summary>
    public partial class Dm_Communes : ObjectBase
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Communes(GARRERIAMain ftsmain) : base(ftsmain, DM_COMMUNES)
        {
            // Rows are loaded through the base class before the field list is built, and the same
            // order is kept in the isempty constructor.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Communes(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DM_COMMUNES)
        {
            // With isempty true no rows are fetched, but LoadFields still runs so the object still
            // has its column descriptions.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Constructor with DataSet
        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Communes(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DM_COMMUNES)
        {
            // The caller's DataSet already holds the data, so LoadData is not called and only the
            // fields are described.
            LoadFields();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Communes(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, DM_COMMUNES)
        {
            // Same as above, but the rows come from the table named by tablename inside ds.
            LoadFields();
        }

        #endregion

        /// <summary>
        /// Load Fields
        /// </summary>
        public override void LoadFields()
        {
            #region fields
            // A new list replaces any earlier one, so calling LoadFields again does not add the
            // entries twice; each GetFieldInfo call describes one column by table, name and
            // DbType.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_NAME_VN", DbType.String, true));
            // Four Boolean flag columns follow, then the decision id, name and date columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_IS_RURAL", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_IS_HEAVY_RATE", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_NO_PAYMENT_DEPENDENT", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_BLOCK_CALCULATE_TAX", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_INC_DECID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_INC_DECNAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_INC_DECDATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMESTAMP", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USR_ENTRY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_ENTRY", DbType.DateTime, true));

            // TIMESTAMP is registered above as a string field and is also the only name in
            // ExcludedFieldList.
            ExcludedFieldList = "TIMESTAMP";
            #endregion
        }

        /// <summary>
        /// SetRole
        /// </summary>
        public override void SetRole()
        {
            //Check security
            if (GARRERIAMain.IsCheckSecurityNew == true)
            {
                // The new security check uses the CRUD function, and the older path sets
                // GARRERIAFunction instead, so exactly one of the two is assigned.
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_COMMUNES;
            }
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_COMMUNES;
        }

        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when DM_CODE is absent, so the lookup is loaded once and later
            // calls reuse the table already in the DataSet.
            if (DataSet.Tables.IndexOf(DM_CODE) < 0)
            {
                // The where clause keeps only codes with CODE_DEL = 0 in group HRCOMMUNES; the
                // returned table goes into dt, which is not read again.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DM_CODE, ShareBusinessLib.WSUser_GetDm_CodeBySessionToDataTable + " where CODE_DEL = 0 AND CODE_GROUP = 'HRCOMMUNES'", "CODE_NAME,CODE_CODE");
            }
        }

        /// <summary>
        /// RefreshDm
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads DM_CODE without checking whether it is already in
            // the DataSet, using the same filter.
            DataTable dt =  GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DM_CODE, ShareBusinessLib.WSUser_GetDm_CodeBySessionToDataTable + " where CODE_DEL = 0 AND CODE_GROUP = 'HRCOMMUNES'", "CODE_NAME,CODE_CODE");
        }

        /// <summary>
        /// Sets the unaccented name from the Vietnamese name before saving
        /// </summary>
        public override void UpdateData()
        {
            // Any exception raised in the loop is caught and dropped, so base.UpdateData below
            // still runs.
            try
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    
              
                // Unchanged rows are left alone, and Deleted rows are skipped, since reading their
                // current values would throw.
                if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
                {
                    // set new feature for convert name vn to Eng

                    dr["COMMUNE_NAME"] = Functions.ConvertStringVNtoEN(dr["COMMUNE_NAME_VN"].ToString());
                    // The row stays Added or Modified after EndEdit, so the derived COMMUNE_NAME
                    // is saved with the rest of the row.
                    dr.EndEdit();
                }
                }
            }
            catch
            {
            }
            
            // The base save runs only after every eligible row has its derived name.
            base.UpdateData();
        }

        /// <summary>
        /// GetCommunes_Name
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="communes_id"></param>
        /// <returns></returns>
        public static string GetCommunes_Name(GARRERIAMain garreriaMain, string communes_id)
        {
            
            string sqlCommand;
            // The command text is the query prefix plus the name built for the COMMUNE_CODE
            // parameter; the code value is bound separately, not joined into the text.
            sqlCommand = ShareBusinessLib.WSExec__Hr_GetCommunes_NameBySessionByCommunes_Id + garreriaMain.BuildParameterName("COMMUNE_CODE");

            System.Data.Common.DbCommand command = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
            garreriaMain.DbMain.AddInParameter(command, "COMMUNE_CODE", DbType.String, communes_id);

            DataTable dtTmp = garreriaMain.DbMain.LoadDataTable(command, DM_COMMUNES);
            // The result is COMMUNE_NAME_VN of the first row, not COMMUNE_NAME, trimmed, so "
            // Phuong 1 " becomes "Phuong 1"; with no matching row an empty string is returned.
            if (dtTmp.Rows.Count > 0)
            {
                return dtTmp.Rows[0]["COMMUNE_NAME_VN"].ToString().Trim();
            }
            else
                return "";
        }

    }
}
