/*
 * Defines three data objects over the Sec_User, Dm_Security_Class and Sec_User_Verify tables, each
 * built on ObjectBase with the same three constructor shapes. The first calls LoadData and then
 * LoadFields, the second calls LoadData only when its flag is true, and the third wraps a given
 * DataSet without calling LoadData. Each LoadFields rebuilds FieldCollection through the field
 * manager, keyed by this object's table name. Dm_Security also brings the group, verify and log
 * tables into its own DataSet, either once or on every refresh. Each SetRole picks the function
 * code that governs permission for its object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Security
{
    /// <summary>
    /// Sec_User
    /// </summary>
    public class Dm_Security : ObjectBase
    {
        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Security(GARRERIAMain ftsmain) : base(ftsmain, "Sec_User")
        {
            // Data is loaded before LoadFields builds the column list; the other two constructors
            // differ only in whether LoadData runs at all.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Security(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Sec_User")
        {
            // LoadData runs only when isempty is true; with false it is skipped, and LoadFields
            // runs in both cases.
            if (isempty == true)
                LoadData();
            LoadFields();
        }



        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ds"></param>
        public Dm_Security(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Sec_User")
        {
            // The caller's DataSet goes to the base constructor, so nothing is loaded here and
            // only the field list is built over it.
            LoadFields();
        }


        /// <summary>
        /// Load so danh nguyen cot
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned on each call, so entries from an earlier call are replaced
            // rather than appended to. Each entry is fetched by table name, column name and
            // database type.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Password", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedOn", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedOn", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedBy", DbType.String, true));
            // ModifyCounter is the only numeric column declared for this table.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifyCounter", DbType.Int32, true));
            // User_Status is declared as a fixed-length ANSI string, unlike the other text
            // columns, which use DbType.String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Status", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Security_ClassID", DbType.String, true));
        }

        /// <summary>
        /// Load cac DM khac kem theo
        /// </summary>
        public override void LoadOtherDm()
        {

            // Each related table is loaded only when the DataSet holds no table of that name,
            // since IndexOf returns -1 when it is absent; a copy already present is kept and not
            // reloaded, which is what RefreshDm does instead.
            if (DataSet.Tables.IndexOf("Dm_Security_Group") < 0)
            {
                // The table manager loads the full SELECT of the table into this object's DataSet
                // under the name given.
                DataTable myDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, "Dm_Security_Group", "SELECT * from Dm_Security_Group", "UserName=null");
            }

            if (DataSet.Tables.IndexOf("Sec_User_Verify") < 0)
            {
                DataTable myDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, "Sec_User_Verify", "SELECT * from Sec_User_Verify", "UserName=null");
            }

            if (DataSet.Tables.IndexOf("Sec_User_Log") < 0)
            {
                DataTable myDataTable = GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, "Sec_User_Log", "SELECT * from Sec_User_Log", "UserName=null");
            }

        }

        /// <summary>
        /// Lam moi lai Dm
        /// </summary>
        public override void RefreshDm()
        {

            ////Bang Dm_Security_Group
            DataTable myDataTable2 = GARRERIAMain.TableManager.LoadLocalizedTable(
                DataSet, "Dm_Security_Group", "SELECT * from Dm_Security_Group", "UserName=null");

            //// Bang Sec_User_Verify
            DataTable myDataTable9 = GARRERIAMain.TableManager.LoadLocalizedTable(
                DataSet, "Sec_User_Verify", "SELECT * from Sec_User_Verify", "UserName=null");

            //// Bang Sec_User_Log
            DataTable myDataTable10 = GARRERIAMain.TableManager.LoadLocalizedTable(
                DataSet, "Sec_User_Log", "SELECT * from Sec_User_Log", "UserName=null");
        }

        /// <summary>
        /// Set Role theo Funtion
        /// </summary>
        public override void SetRole()
        {
            // The newer permission check uses mMIRORIAFunction; otherwise the older GARRERIAFunction
            // is set, and only one of the two is assigned.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SECURITY;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_SECURITY;
            }
        }
    }



    /// <summary>
    /// List đối tượng nhóm người dùng
    /// </summary>
    public class Dm_Security_Class : ObjectBase
    {
        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Security_Class(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Security_Class")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Security_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Security_Class")
        {
            // Same rule as in Dm_Security: LoadData runs only when isempty is true.
            if (isempty == true)
                LoadData();
            LoadFields();

        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ds"></param>
        public Dm_Security_Class(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Security_Class")
        {
            LoadFields();
        }

        /// <summary>
        /// Load so danh nguyen cot
        /// </summary>
        public override void LoadFields()
        {
            // Only four columns are declared here, with no audit columns such as CreatedBy or
            // ModifyCounter.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Status", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Security_ClassID", DbType.String, true));

        }

        /// <summary>
        /// Set Role theo Funtion
        /// </summary>
        public override void SetRole()
        {
            // Unlike Dm_Security.SetRole, this does not check IsCheckSecurityNew and always sets
            // the older GARRERIAFunction; it does not assign mMIRORIAFunction.
            GARRERIAFunction = GARRERIAFunctionCollection.DM_SECURITY_CLASS;
        }


    }

    // tao bang xac nhan tu 3rd
    public partial class Sec_User_Verify : ObjectBase
    {
        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        public Sec_User_Verify(GARRERIAMain ftsmain) : base(ftsmain, "Sec_User_Verify")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        public Sec_User_Verify(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Sec_User_Verify")
        {
            if (isempty == true)
                LoadData();
            LoadFields();

        }

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ds"></param>
        public Sec_User_Verify(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Sec_User_Verify")
        {
            LoadFields();
        }

        /// <summary>
        /// Load Primary Key
        /// </summary>
        public override void LoadEmptyData()
        {
            // The base call runs first so that the table exists in DataSet before its columns are
            // read for the key, and the key is set again on every empty load.
            base.LoadEmptyData();
            // The key is the pair Security_ClassID and FunctionID, and UserName is not part of it,
            // so two rows with the same pair cannot coexist. For example, class A with function F1
            // added for two different users is rejected by the DataTable on the second add.
            DataTable.PrimaryKey = (new [] { DataSet.Tables[TableName].Columns["Security_ClassID"], 
                DataSet.Tables[TableName].Columns["FunctionID"] });
        }

        /// <summary>
        /// Danh sách fields
        /// </summary>
        public override void LoadFields()
        {
            // Eleven columns are declared, with MachineAddress and VerifyCode next to the user,
            // class and function columns. The audit columns here are named CreatedTime and
            // ModifiedTime, not CreatedOn and ModifiedOn as in Sec_User.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Security_ClassID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FunctionID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedTime", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedTime", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifyCounter", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MachineAddress", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VerifyCode", DbType.String, true));
        }

        /// <summary>
        /// Set Role theo Funtion
        /// </summary>
        public override void SetRole()
        {
            // Verify records are tied to MIRORIA_NOT_PERMISSION and not to a CRUD function code.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
    }

}
