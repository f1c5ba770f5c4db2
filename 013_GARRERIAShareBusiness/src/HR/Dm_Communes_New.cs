/*
 * Holds commune rows of the DM_COMMUNES_NEW table with the same thirteen-column layout and save
 * rule as Dm_Communes. A constructor loads rows or takes a supplied DataSet, and then LoadFields
 * describes the columns. UpdateData derives COMMUNE_NAME from COMMUNE_NAME_VN on new or changed
 * rows before the base save. Its role is always the CRUD_DM_COMMUNES_NEW function, and its lookup
 * loads into DM_CODE_NEW after the base lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Dm_Communes_New Object
    /// </summary>
    public partial class Dm_Communes_New : ObjectBase
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Communes_New(GARRERIAMain ftsmain) : base(ftsmain, DM_COMMUNES_NEW)
        {
            // Loads rows for DM_COMMUNES_NEW through the base class, then builds the field list.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Communes_New(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, DM_COMMUNES_NEW)
        {
            // When isempty is true no rows are fetched, but the column descriptions are still
            // built.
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
        public Dm_Communes_New(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DM_COMMUNES_NEW)
        {
            // The supplied DataSet provides the rows, so only the fields are described.
            LoadFields();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Communes_New(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, DM_COMMUNES_NEW)
        {
            // The rows come from the table named tablename in ds.
            LoadFields();
        }

        #endregion

        /// <summary>
        /// Load Fields
        /// </summary>
        public override void LoadFields()
        {
            #region fields
            // The list is rebuilt from scratch, so repeated calls do not duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_NAME_VN", DbType.String, true));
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

            // TIMESTAMP stays registered as a field and is also the only name in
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
            mMIRORIAFunction = new Base.Security.MIRORIAFunction(Base.Security.MIRORIAFunctionCollection.CRUD_DM_COMMUNES_NEW);
        }

        /// <summary>
        /// Sets the unaccented name from the Vietnamese name before saving
        /// </summary>
        public override void UpdateData()
        {
            // Exceptions inside the loop are caught and dropped, so base.UpdateData always gets
            // called.
            try
            {
                foreach (DataRow dr in DataTable.Rows)
                {


                    // Only Added or Modified rows get a new name; Deleted rows are skipped, since
                    // reading their values would throw.
                    if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
                    {
                        // set new feature for convert name vn to Eng

                        dr["COMMUNE_NAME"] = Functions.ConvertStringVNtoEN(dr["COMMUNE_NAME_VN"].ToString());
                        // The row keeps its Added or Modified state, so the derived name is part
                        // of the save.
                        dr.EndEdit();
                    }
                }
            }
            catch
            {
            }

            // Saving happens after every eligible row has been updated.
            base.UpdateData();
        }

        /// <summary>
        /// Runs the base class lookups first, then adds DM_CODE_NEW only if the DataSet lacks it,
        /// so repeat calls reuse the loaded table.
        /// </summary>
        public override void LoadOtherDm()
        {
            base.LoadOtherDm();
            if (DataSet.Tables.IndexOf(DM_CODE_NEW) < 0)
            {
                // This filter holds only CODE_GROUP = 'HRCOMMUNES', with no CODE_DEL condition as
                // in Dm_Communes, so codes are not filtered on that column here.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DM_CODE_NEW, ShareBusinessLib.WSUser_GetDm_CodeBySessionToDataTable + " where CODE_GROUP = 'HRCOMMUNES'", "CODE_NAME,CODE_CODE");

            }
        }
    }
}
