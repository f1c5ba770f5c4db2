/*
 * Describes the Dm_Hr_Assets_Sources table to the ObjectBase framework. Each constructor passes
 * the table name to the base and, where asked, loads rows; it then builds the column list through
 * LoadFields. LoadFields registers five columns (an id, the source code, the creating user and two
 * timestamps) by asking GARRERIAMain.FieldManager for one FieldInfo per column. SetRole links the
 * table to its CRUD function constant.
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
    public class Dm_Hr_Assets_Sources : ObjectBase
    {
        /// <summary>
        /// Dm_Hr_Assets_Sources
        /// </summary>
        public Dm_Hr_Assets_Sources(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Assets_Sources")
        {
            // Rows are loaded before this class fills FieldCollection, because LoadFields runs
            // second.
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Assets_Sources(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Hr_Assets_Sources")
        {
            // Passing true skips LoadData, so the object still gets its column list but no call to
            // fetch rows.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// LoadData is not called here; the DataSet goes to the base constructor instead.
        /// </summary>
        public Dm_Hr_Assets_Sources(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Hr_Assets_Sources")
        {
            LoadFields();
        }



        /// <summary>
        /// Both the caller's tablename and the fixed name go to the base, which decides how each is
        /// used.
        /// </summary>
        public Dm_Hr_Assets_Sources(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Hr_Assets_Sources")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the columns
            // instead of appending duplicates.
            FieldCollection = new List<FieldInfo>();

            // The last argument is true only when the column name contains "_Temp_Id_"; each
            // column below runs the same test on its own name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang._Temp_Id_, DbType.String, lang._Temp_Id_.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Assets_Sources_Code, DbType.String, lang.Assets_Sources_Code.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.User_Created, DbType.String, lang.User_Created.IndexOf("_Temp_Id_") >= 0));
            // The two timestamp columns are declared as DbType.DateTime, and the other columns as
            // strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Created_Date, DbType.DateTime, lang.Created_Date.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Last_Modified_Date, DbType.DateTime, lang.Last_Modified_Date.IndexOf("_Temp_Id_") >= 0));
        }
    
        
        #region
        public override void SetRole()
        {
            // The base class reads mMIRORIAFunction, so this constant is what links the table to
            // its access rights.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ASSETS_SOURCES;
        }
        #endregion
    }
}
