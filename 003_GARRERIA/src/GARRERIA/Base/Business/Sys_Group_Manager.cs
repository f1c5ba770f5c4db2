/*
 * Wraps the sys_group_manager table as an ObjectBase record set. The constructors decide whether
 * rows are loaded through LoadData, and every path then registers the table's column metadata
 * through LoadFields. SetRole ties the object to a CRUD permission only under the newer security
 * check, and CheckBusinessRules adds nothing to the base rules. GetListEmailByGroupManagerID runs
 * two named queries in sequence on the object's own DataSet to turn group IDs into an "email<name"
 * list. The static helpers need no instance: each issues one parameterised named query through the
 * supplied GARRERIAMain and returns either a split string or a DataTable.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Class Sys_Group_Manager
    /// </summary>
    public partial class Sys_Group_Manager : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        public Sys_Group_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "sys_group_manager")
        {
            // Rows are loaded before the field metadata is registered, so this constructor always
            // queries the database.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="isempty">true for create a None records empty object</param>
        public Sys_Group_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "sys_group_manager")
        {
            // When isempty is true, the empty branch skips LoadData and no rows are fetched.
            // LoadFields still runs below, so the object has its column list either way.
            if (isempty)
            {
            }
            else
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="isempty">true for create a None records empty object</param>
        /// <param name="NoDanhmuc">true for create a table without primary key column</param>
        public Sys_Group_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, "sys_group_manager", NoDanhmuc)
        {
            // Branches the same way as the two-argument form; NoDanhmuc only selects which base
            // constructor is used.
            if (isempty)
            {
            }
            else
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="ds">The DataSet</param>
        public Sys_Group_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "sys_group_manager")
        {
            // The supplied DataSet is taken as the data source, so LoadData is not called here.
            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="ds">The DataSet</param>
        /// <param name="tablename">The TableName</param>
        public Sys_Group_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, "sys_group_manager")
        {
            LoadFields();
        }

        /// <summary>
        /// Load and insert FieldInfo of this table to FieldCollection
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is created on each call, so calling LoadFields again replaces the
            // metadata instead of appending duplicates.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "group_id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "group_name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "descript", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "newgroup", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_name", System.Data.DbType.String, false));
            // modify_date, create_date and ngaytao are the only columns registered as DateTime;
            // all others are registered as strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modify_date", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "create_date", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "email", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_mail", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ngaytao", System.Data.DbType.DateTime, false));
        }

        /// <summary>
        /// Set This Role to GARRERIASecurity
        /// </summary>    
        public override void SetRole()
        {
            // When IsCheckSecurityNew is false, mMIRORIAFunction keeps whatever value it already
            // held.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_GROUP_MANAGER;
            }
        }

        /// <summary>
        /// Method CheckBusinessRules for FTSMSE Business
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Only delegates to the base; this table adds no rules of its own.
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Lay danh sach cac email theo nhom quan ly
        /// </summary>
        /// <param name="listgroupman">Danh sach cac nhom</param>
        /// <returns>Danh sach cac mail</returns>
        public string GetListEmailByGroupManagerID(string listgroupman)
        {
            string returnValue = string.Empty;

            string listemployee = string.Empty;
            string strSql = string.Empty;

            // The raw group list is reformatted here because it is substituted into the query text
            // rather than bound as a parameter.
            listgroupman = Functions.PopulateString(listgroupman);

            strSql = GARRERIAMain.RS.GetQueryDictionary("Sql_Business", "LoadSysGroupManagerByIDIn", listgroupman);  
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Existing rows are cleared so that LoadDataSet below does not merge the new result
            // into rows from an earlier load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is reassigned after loading so that it points to the table the load just
            // filled.
            DataTable = DataSet.Tables[TableName];

            foreach (DataRow dataRow in DataTable.Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    // Only employee_id values longer than seven characters are collected:
                    // "EMP00001" (eight characters) is kept and "E01" is skipped. Kept values are
                    // joined with commas, so "A1234567" and "B7654321;C7654321" become
                    // "A1234567,B7654321;C7654321".
                    if (dataRow["employee_id"].ToString().Length > 7)
                    {
                        if (listemployee.Length == 0)
                        {
                            listemployee = dataRow["employee_id"].ToString();
                        }
                        else
                        {
                            listemployee = listemployee + ',' + dataRow["employee_id"].ToString();
                        }
                    }
                }
            }

            // If no qualifying employee IDs were found, the second query is skipped and an empty
            // string is returned.
            if (listemployee.Length > 0)
            {           
                // A single employee_id cell can hold several IDs separated by semicolons.
                // Replacing them gives one comma-separated list, such as
                // "A1234567,B7654321,C7654321", before it is formatted for the second query.
                listemployee = listemployee.Replace(";", ",");
                listemployee = listemployee.PopulateString();

                strSql = GARRERIAMain.RS.GetQueryDictionary("Sql_Business", "SysGroupEmployee", listemployee);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // The second result is loaded into the "sys_group_manager" table. When TableName
                // is also "sys_group_manager", as in the constructors without a tablename, this
                // clears and reuses the same table that held the group rows.
                if (DataSet.Tables["sys_group_manager"] != null)
                {
                    DataSet.Tables["sys_group_manager"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "sys_group_manager");
                foreach (DataRow dataRow in DataSet.Tables["sys_group_manager"].Rows)
                {
                    if (dataRow.RowState != DataRowState.Deleted)
                    {
                        if (returnValue.Length == 0)
                        {
                            returnValue = dataRow["email"].ToString() + "<" + dataRow["employee_name"].ToString();
                        }
                        else
                        {
                            var arrayemail = new string[] { returnValue, ",", dataRow["email"].ToString(), "<",
                                                   dataRow["employee_name"].ToString() };
                            returnValue = string.Concat(arrayemail);
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Method GetArrayEmployeeID
        /// </summary>
        /// <param name="GARRERIAMain">Đối tượng GARRERIAMain</param>
        /// <param name="id">Id của nhóm quản lý</param>
        /// <returns> Mảng employee_id</returns>
        public static string[] GetArrayEmployeeID(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, string id)
        {
            string sql = GARRERIAMain.RS.GetQueryDictionary("Sql_Business", "GetArrayEmployeeID");
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "id", System.Data.DbType.String, id);
            // A null scalar becomes an empty string, which then splits into a one-element array
            // holding "".
            var id_object = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            string idstr = id_object == null ? string.Empty : id_object.ToString();
            // Commas are turned into semicolons so that both separators split: "A,B;C" gives
            // ["A","B","C"]. Empty entries are kept, so "A,,B" gives ["A","","B"].
            string temp_idstr = idstr.Replace(",", ";");
            char[] separator = new char[1] { ';' };
            string[] returnValue = temp_idstr.Split(separator);
            return returnValue;
        }

        /// <summary>
        /// Method GetEmployeeByManager
        /// </summary>
        /// <param name="GARRERIAMain">Đối tượng GARRERIAMain</param>
        /// <param name="manager_id">Mã nhóm quản lý</param>
        /// <returns>Trả về data với cấu trúc như employeeList, chỉ kết quả là giới hạn theo nhóm quản lý</returns>
        public static System.Data.DataTable GetEmployeeByManager(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, string manager_id)
        {
            string sql = GARRERIAMain.RS.GetQueryDictionary("Sql_Business", "GetEmployeeByManager");
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "id", System.Data.DbType.String, manager_id);
            // manager_id is bound to the "id" parameter, and the returned table is named
            // "employeeList".
            System.Data.DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "employeeList");
            return dt;
        }

        /// <summary>
        /// Method GetEmployeeBySystemVar
        /// </summary>
        /// <param name="GARRERIAMain">Đối tượng GARRERIAMain</param>
        /// <param name="var_value">Id của nhóm systemvariable</param>
        /// <returns>Trả về data với cấu trúc tương ứng trong employeeList, chỉ kết quả là giới hạn theo nhóm systemvariable</returns>
        public static System.Data.DataTable GetEmployeeBySystemVar(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, string var_value)
        {
            string sql = GARRERIAMain.RS.GetQueryDictionary("Sql_Business", "GetEmployeeBySysValue");
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "var_value", System.Data.DbType.String, var_value);
            System.Data.DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "employeeList");
            // Making employee_id the primary key lets callers use Rows.Find by employee ID.
            // ADO.NET throws if the result contains duplicate employee_id values.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["employee_id"] };
            return dt;
        }
    }
}
