/*
 * Loads one employee's rows from the web temporary bank account table, keeping only rows whose
 * Raw_Data_File is null, into the shared DataSet under the object's table name. The employee-based
 * constructors set pEmployee_ID before LoadData, because the query uses it as its only filter.
 * LoadFields describes the nine columns the base class works with.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Security;
using System.Data.Common;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Bank_Account_Temp_Web : ObjectBase
    {
        /// <summary>
        /// Employee ID that LoadData uses as its only filter. If it is not set before LoadData
        /// runs, the query matches rows whose Employee_ID equals the empty string.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        #region "Constructors"
        public Hr_Employee_Bank_Account_Temp_Web(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Employee_Bank_Account_Temp_Web")
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// This constructor does not set pEmployee_ID. It loads through LoadDataByFrkey with pr_key
        /// parsed as a Guid from its string form, which throws FormatException when that string is
        /// not a GUID.
        /// </summary>
        public Hr_Employee_Bank_Account_Temp_Web(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, object pr_key)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Bank_Account_Temp_Web")
        {
            LoadFields();
            LoadDataByFrkey(new Guid(pr_key.ToString()));
        }
        /// <summary>
        /// When isemty is false, LoadData runs with pEmployee_ID still empty, so it filters on an
        /// empty Employee_ID. LoadData also runs here before LoadFields.
        /// </summary>
        public Hr_Employee_Bank_Account_Temp_Web(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, "Hr_Employee_Bank_Account_Temp_Web")
        {
            if (!isemty) { LoadData(); }
            LoadFields();
        }
        /// <summary>
        /// Works like the first constructor but passes the caller's DataSet to the base.
        /// </summary>
        public Hr_Employee_Bank_Account_Temp_Web(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Bank_Account_Temp_Web")
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }
        #endregion

        #region "Public Method"
        /// <summary>
        /// Every column is registered as DbType.String, including Is_Matched.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Guidstr", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Account_No", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Full_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Bank_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Bank_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Bank_Branch", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_Matched", DbType.String, false));
        }
        public override void LoadData()
        {
            // Rows that have a Raw_Data_File value are left out, so only entries without a linked
            // raw file are loaded.
            string sqlcommand = "Select * From [tbl_Hr_Employee_Bank_Account_Temp_Web] Where [Employee_ID]=@Employee_ID And [Raw_Data_File] Is Null";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_ID", DbType.String, pEmployee_ID);
            // The table is cleared first so that a second call on the same object does not keep
            // earlier rows, for example another employee's, next to the new ones.
            if (DataSet.Tables[base.TableName] != null)
            {
                DataSet.Tables[base.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, base.TableName);
            // DataTable is pointed at the refilled table so later base-class work sees these rows.
            DataTable = DataSet.Tables[base.TableName];
        }
        #endregion
    }
}
