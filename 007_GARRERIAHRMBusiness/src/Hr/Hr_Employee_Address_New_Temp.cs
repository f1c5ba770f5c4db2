/*
 * Loads an employee's temporary address rows, holding permanent and living address parts, into a
 * table of the same name in a passed-in or base-created DataSet. Constructors build the typed
 * field list through LoadFields and fill data by employee ID through LoadData, or by a key through
 * the base class's LoadDataByFrkey. LoadData gets its query text from SQLCollection, clears rows
 * already held, fills the table through the main database and keeps a reference in DataTable.
 */
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Address_New_Temp : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Employee whose addresses LoadData queries; the employee-based constructors set it before
        /// LoadData runs.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        public Hr_Employee_Address_New_Temp(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds,nodanhmuc, "Hr_Employee_Address_New_Temp") {
               
                pEmployee_ID = employee_id;
                LoadFields();
                LoadData();
        }
        public Hr_Employee_Address_New_Temp(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc,object pr_key)
            : base(ftsmain, ds,nodanhmuc, "Hr_Employee_Address_New_Temp") {               
                LoadFields();
                // pr_key is turned into text and parsed as a Guid, so a value whose string form is
                // not a Guid throws before any data loads.
                LoadDataByFrkey(new Guid(pr_key.ToString()));
        }
        
        public Hr_Employee_Address_New_Temp(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Employee_Address_New_Temp") {
                pEmployee_ID =employee_id;
                LoadFields();
                LoadData();
        }
       
        public Hr_Employee_Address_New_Temp(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, "Hr_Employee_Address_New_Temp") {
                // With isemty true no query runs and only the field list is built.
                if (!isemty) {
                    LoadData();
                }
                LoadFields();
        }
        
        public override void LoadFields() {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Each entry pairs a column with its DbType; Address_Type is the only Int32, every
            // other column is a string.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address_Type", DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Permanent_Address_1", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "District_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Province_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ward_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Living_Address_1", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Living_District_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Living_Province_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Living_Ward_ID", DbType.String));
        }

        public override void LoadData()
        {
            var sqlstring = SQLCollection.GetTempAdress(this.pEmployee_ID, TableName);
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Clearing first makes a repeated LoadData replace the rows instead of adding new ones
            // beside the old.
            if (base.DataSet.Tables[base.TableName] != null)
                base.DataSet.Tables[base.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = base.DataSet.Tables[base.TableName];
        }
    }
}
