/*
 * Handles the employee blacklist table: it loads every blacklist row joined with the employee type
 * lookup, or an empty keyed table for data entry, and describes the columns the base class edits.
 * SetRole ties access to the blacklist CRUD permission. The static CheckEmployeeBlackList queries
 * the database directly by identity number without needing an instance, and returns the matching
 * blacklist group or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Security;
using System.Data.Common;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;
namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_BlackList : ObjectBase
    {
        #region "Constructors"
        public Hr_Employee_BlackList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "tbl_Hr_Cat_Employee_Blacklist") { LoadData(); LoadFields(); }
        /// <summary>
        /// When isempty is true, no rows are loaded and only the field list is built; mNodanhmuc is
        /// passed on to the base.
        /// </summary>
        public Hr_Employee_BlackList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool mNodanhmuc, string type_data) : base(ftsmain, "tbl_Hr_Cat_Employee_Blacklist", mNodanhmuc)
        {
            if (!isempty)
                LoadData();

            LoadFields();

        }
        public override void LoadFields()
        {

            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Reason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Date_Reason", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Related_To", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Relationship", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employer_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Date_Employer", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Identity_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Update_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Is_External", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Blacklist_Group", DbType.String, false));
            

            ExcludedFieldList = "Employee_ID, Employee_Name";
        }
        /// <summary>
        /// Access to this object is checked against the CRUD_HR_EMPLOYEE_BLACKLIST function.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_BLACKLIST);
        }
        /// <summary>
        /// Nạp hết danh mục + dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // There is no WHERE clause, so every blacklist row is loaded. The left join keeps rows
            // whose Employee_Type has no match in tbl_Hr_Cat_Employee_Type, and their
            // Employee_TypeName is null.
            string sqlcommand = "Select *,tbl_Hr_Cat_Employee_Type.Name_VN As Employee_TypeName From tbl_Hr_Cat_Employee_Blacklist Left join tbl_Hr_Cat_Employee_Type On tbl_Hr_Cat_Employee_Blacklist.Employee_Type = tbl_Hr_Cat_Employee_Type.Employee_Type ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Unit", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("Unit").ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadEmptyData()
        {
            // 'A'='B' is never true, so the query returns the table's columns with zero rows,
            // giving a blank table to add new entries to.
            string sqlcommand = "Select * From tbl_Hr_Cat_Employee_Blacklist Where 'A'='B'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Unit", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("Unit").ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable dt = DataSet.Tables[TableName];
            // With Employee_ID as the primary key, adding a second row with the same Employee_ID
            // or a null one throws, and rows can be found with Rows.Find.
            dt.PrimaryKey = new DataColumn[] { base.DataSet.Tables[TableName].Columns["Employee_ID"] };
            //Danh mục khác nếu có
            LoadOtherDm();
        }
        /// <summary>
        /// Returns the Blacklist_Group of a row whose Identity_NO equals identity_no. It returns an
        /// empty string when identity_no is empty, nothing matches or the group is null. When
        /// several rows match, top(1) has no ORDER BY, so the database decides whose group comes
        /// back.
        /// </summary>
        public static string CheckEmployeeBlackList(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string identity_no)
        {
            try
            {
               
                // An empty identity number returns at once without a database call, so "" gives
                // "".
                if(identity_no ==string.Empty) return string.Empty;
                string sqlcommand = "Select top(1) Blacklist_Group From tbl_Hr_Cat_Employee_Blacklist Where Identity_NO=@Identity_NO";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlcommand);
                garreriaMain.DbMain.AddInParameter(cmd, "Identity_NO", DbType.String, identity_no);
                object result= garreriaMain.DbMain.ExecuteScalar(cmd);
                // ExecuteScalar returns null when no row matches and DBNull.Value when the matched
                // row's Blacklist_Group is null; both become an empty string.
                if (result != null && result != DBNull.Value)
                    return result.ToString();
                else return string.Empty;
            }
            catch (Exception)
            {
                // Any query failure is passed on to the caller, so it is never taken as a clean
                // result.
                throw;
            }
        }
        /// <summary>
        /// The employee type lookup, Employee_Type codes with their Name_VN names, is added only
        /// when the DataSet does not already hold it, so repeated calls do not load it twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            base.LoadOtherDm();
            //Danh mục phụ
            if (base.DataSet.Tables.IndexOf("tbl_Hr_Cat_Employee_Type") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "tbl_Hr_Cat_Employee_Type", "Employee_Type", "Name_VN");
        }

        #endregion
    }
}
