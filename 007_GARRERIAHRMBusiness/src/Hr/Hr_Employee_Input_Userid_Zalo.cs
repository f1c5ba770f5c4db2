/*
 * Loads rows from the current employee view into this object's data set, either in full or as an
 * empty table that only carries the column layout. The constructor runs LoadData unless isempty is
 * set, and then always runs LoadFields, so the field list exists either way. LoadEmptyData also
 * sets DataTable and then calls LoadOtherDm. CreateEmployee inserts a row into the Emt_User1
 * table, and AddNew fills in the employee on the web.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Input_Userid_Zalo : ObjectBase
    {
        public string Employee_Id = string.Empty;

        public Hr_Employee_Input_Userid_Zalo(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HROfflineDataSetConstants.Hr_Employee_Input_Userid_Zalo)
        {

            // With isempty set, no query runs here; a caller that needs a schema calls
            // LoadEmptyData itself.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling this again does not
            // register any column twice.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Details", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_company_wit_query", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_company_name", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_department_code", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_parent_department_code", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_department_name", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_position_name", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PhysicalPath", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Equipment_Programming_Code", DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "equipment_creator", DbType.String, true));


            base.ExcludedFieldList = string.Empty;
        }

        public override void LoadData()
        {
            // Employee_Id is overwritten by id and name joined, so id E01 with name An becomes
            // "E01 | An". PhysicalPath appends Equipment_Programming_Code and ".jpg" to a fixed
            // folder, so code 123 gives a path ending in "123.jpg".
            string sqlCommand = @"SELECT 
CONCAT(emp.Employee_Id, ' | ', emp.Full_Name) Employee_Id,
emp.Full_Name,
emp.Details,
emp.hr_company_wit_query,
emp.hr_company_name,
emp.hr_department_code,
emp.hr_parent_department_code,
emp.hr_department_name,
emp.hr_position_name,
CONCAT('//192.168.1.254/e$/Data/UserAttendanceImages/', emp.Equipment_Programming_Code, '.jpg') [PhysicalPath],
emp.Equipment_Programming_Code,
emp.equipment_creator
FROM Hr_Employee_Info_View_Now emp
";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Clearing first keeps a reload from adding a second copy of each row to an existing
            // table.
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_DOCUMENT_FILESTREAM;
        }

        public override void LoadEmptyData()
        {
            // TOP(0) and WHERE 1=0 return no rows, only columns. PhysicalPath is cast to
            // nvarchar(4000) so the column still has a string type without the concatenation.
            string sqlCommand = @"SELECT TOP(0)
CONCAT(emp.Employee_Id, ' | ', emp.Full_Name) Employee_Id,
emp.Full_Name, emp.Details, emp.hr_company_wit_query, emp.hr_company_name,
emp.hr_department_code, emp.hr_parent_department_code, emp.hr_department_name, emp.hr_position_name,
CAST(NULL AS nvarchar(4000)) [PhysicalPath],
emp.Equipment_Programming_Code, emp.equipment_creator
        FROM Hr_Employee_Info_View_Now emp
        WHERE 1=0
";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Unlike LoadData, this also points DataTable at the loaded table.
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        public void CreateEmployee()
        {
            string sqlCommand = @"INSERT INTO Emt_User1
(UserID, Name, Password, Del_tag, Pri) VALUES (@Employee_Id, @Full_Name, '123456', 0, 0)";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            dbCommand.CommandType = System.Data.CommandType.Text;
            // The result is not checked, so zero affected rows goes unreported.
            int affectedRows = this.GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            // Outside the web, the new row keeps whatever Employee_Id the base AddNew gave it.
            if (this.GARRERIAMain.IsWeb)
            {
                dr["Employee_Id"] = this.GARRERIAMain.UserInfo.EmployeeId;
            }

            return dr;
        }

        public override void LoadOtherDm()
        {
            // Loads the localized table, with ModifiedByEmployee and ModifiedDate, only when no
            // table of that name exists yet, so repeated calls load it once.
            if (this.DataSet.Tables.IndexOf(HROfflineDataSetConstants.Hr_Employee_Input_Userid_Zalo) < 0)
            {

                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HROfflineDataSetConstants.Hr_Employee_Input_Userid_Zalo,"ModifiedByEmployee", "ModifiedDate");
            }
        }
    }
}
