/*
 * Describes the Dm_Hr_Assets_Status table to ObjectBase. Each constructor gives the base the table
 * name or a DataSet, optionally calls LoadData, and always finishes with LoadFields. LoadFields
 * asks GARRERIAMain.FieldManager for one FieldInfo per column: an id, the status code, the
 * creating user and two timestamps. SetRole stores the CRUD function constant for this table.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Dm_Hr_Assets_Status : ObjectBase
    {
        /// <summary>
        /// Dm_Hr_Assets_Status
        /// </summary>
        public Dm_Hr_Assets_Status(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Assets_Status")
        {
            // LoadData comes first, so rows are fetched before the field list below exists.
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Assets_Status(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Hr_Assets_Status")
        {
            // With isempty true, no rows are loaded and only the column list is prepared.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_Assets_Status(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Hr_Assets_Status")
        {
            // The rows come from the DataSet given to the base, so there is no LoadData call.
            LoadFields();
        }



        public Dm_Hr_Assets_Status(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Hr_Assets_Status")
        {
            // The tablename argument and the fixed class table name are both forwarded to the
            // base.
            LoadFields();
        }

        public override void LoadFields()
        {
            // Replacing the list on each call stops repeated LoadFields calls from stacking
            // duplicate columns.
            FieldCollection = new List<FieldInfo>();

            // The boolean is true only for a name that contains "_Temp_Id_"; this depends on the
            // string that lang holds.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang._Temp_Id_, DbType.String, lang._Temp_Id_.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Assets_Status_Code, DbType.String, lang.Assets_Status_Code.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.User_Created, DbType.String, lang.User_Created.IndexOf("_Temp_Id_") >= 0));
            // Created_Date and Last_Modified_Date use DbType.DateTime, while the other three
            // columns use DbType.String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Created_Date, DbType.DateTime, lang.Created_Date.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Last_Modified_Date, DbType.DateTime, lang.Last_Modified_Date.IndexOf("_Temp_Id_") >= 0));
        }
    
        
        #region
        public override void SetRole()
        {
            // SetRole only assigns the constant, and any permission check based on it happens in
            // the base.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ASSETS_STATUS;
        }

        #endregion
    }
}
