/*
 * Describes the Dm_Hr_Assets_Type table to ObjectBase. Each constructor supplies the table name,
 * or a DataSet with an optional table name, to the base and then builds the column list with
 * LoadFields. Only the first constructor always calls LoadData, and the second calls it unless
 * isempty is true. LoadFields registers six columns: type code, description, an id, the creating
 * user and two timestamps. SetRole stores the CRUD function constant for the table.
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
    public class Dm_Hr_Assets_Type : ObjectBase
    {
        public Dm_Hr_Assets_Type(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Assets_Type")
        {
            // LoadData runs before LoadFields, so rows are fetched while this class's column list
            // is not yet built.
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Assets_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Hr_Assets_Type")
        {
            // isempty true gives an object with fields declared and no LoadData call.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// This overload uses the DataSet passed to the base rather than calling LoadData.
        /// </summary>
        public Dm_Hr_Assets_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Hr_Assets_Type")
        {
            LoadFields();
        }



        /// <summary>
        /// tablename and "Dm_Hr_Assets_Type" both reach the base, which chooses how to use them.
        /// </summary>
        public Dm_Hr_Assets_Type(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Hr_Assets_Type")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so the column set never grows across repeated
            // calls.
            FieldCollection = new List<FieldInfo>();

            // The trailing flag is true only when the column name contains "_Temp_Id_".
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Assets_Type_Code, DbType.String, lang.Assets_Type_Code.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Assets_Type_Description, DbType.String, lang.Assets_Type_Description.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang._Temp_Id_, DbType.String, lang._Temp_Id_.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.User_Created, DbType.String, lang.User_Created.IndexOf("_Temp_Id_") >= 0));
            // The two date columns are DbType.DateTime, and the other four columns are strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Created_Date, DbType.DateTime, lang.Created_Date.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Last_Modified_Date, DbType.DateTime, lang.Last_Modified_Date.IndexOf("_Temp_Id_") >= 0));
        }
    
        
        #region
        public override void SetRole()
        {
            // The base reads this constant to link the table with its CRUD rights.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ASSETS_TYPE;
        }

        #endregion
    }
}
