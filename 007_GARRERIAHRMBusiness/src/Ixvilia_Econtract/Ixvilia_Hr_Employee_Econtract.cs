/*
 * Loads and shapes rows of the employee e-contract table into the shared DataSet and DataTable
 * inherited from ObjectBase, queried by date range, by sign status or by Id. Each loader builds
 * SQL from a template, binds the current user's employee id and sign status as parameters, empties
 * the target table, and fills it under TableName. LoadFields declares the column schema and the
 * columns left out of ExcludedFieldList. LoadEmptyData also calls LoadOtherDm, which adds lookup
 * tables (locations, departments, types, users, employees, sign statuses) to the same DataSet once
 * each.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    /// <summary>
    /// The public fields are filters read by the loaders, so set them before calling LoadData or
    /// LoadDataSign.
    /// </summary>
    public class Ixvilia_Hr_Employee_Econtract : ObjectBase
    {
        /// <summary>
        /// StartDate and EndDate default to today, so a load without changes covers a single day.
        /// </summary>
        public DateTime StartDate = DateTime.Today;
        public DateTime EndDate = DateTime.Today;
        /// <summary>
        /// No loader shown reads this field; the EmployeeId parameter is bound from the logged-in
        /// user instead.
        /// </summary>
        public string EmployeeId = string.Empty;
        /// <summary>
        /// An empty value skips the status-filter formatting pass, but the parameter is still bound
        /// with the empty string.
        /// </summary>
        public string Status_Sign = string.Empty;

        /// <summary>
        /// When isempty is false, LoadData runs before LoadFields, so the first query uses the
        /// default date range of today.
        /// </summary>
        public Ixvilia_Hr_Employee_Econtract(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, "Ixvilia_Hr_Employee_Econtract")
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passes nodanhmuc to the base class; LoadOtherDm checks NoDanhmuc to decide whether to
        /// add lookup tables.
        /// </summary>
        public Ixvilia_Hr_Employee_Econtract(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Ixvilia_Hr_Employee_Econtract", nodanhmuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so the order of Add calls is the
        /// order of FieldCollection.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id_EContract", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id_Parent", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NoiDung_Memo", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LinkAttachFile", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_UserKySo", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_DMPersonOld", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateCreate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserCreate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserCreate", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeId", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateModified", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserModified", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Value", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Value_End", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Sign", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Long", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Expire", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Sign", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Sign_Partner", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryCurrency", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrencySymbol", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Sign", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_EContract", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Sign", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PositionName", DbType.String, true));
            // Comma-separated column names with no spaces, handed to the base class through
            // ExcludedFieldList.
            ExcludedFieldList = "Id_Parent,Code,Is_UserKySo,Is_DMPersonOld";
        }
        /// <summary>
        /// Fills TableName with contracts in the StartDate to EndDate range for the current user,
        /// narrowed by Condittion and Status_Sign when those are set.
        /// </summary>
        public override void LoadData()
        {
            // Template slots are {0} = start date, {1} = "SP", {2} = end date, each date formatted
            // by ParseDate.
            string sSQL = string.Format(SQLString.SQLString.StringQuery.SP_Ixvilia_Hr_Employee_Econtract_ByEmployeeID_BetweenDay, GARRERIA.Base.Utilities.Functions.ParseDate(StartDate), "SP", GARRERIA.Base.Utilities.Functions.ParseDate(EndDate));
            // This second string.Format runs on already formatted text, so it can only fill
            // placeholders that the template wrote with doubled braces; any lone brace left in the
            // text makes it throw FormatException.
            if (!string.IsNullOrEmpty(Condittion))
            {
                sSQL = string.Format(sSQL, "SP", Condittion);
            }
            // A third formatting pass puts in the Status_Sign parameter name, so the status filter
            // only reaches the SQL when Status_Sign is non-empty.
            if (!string.IsNullOrEmpty(Status_Sign))
            {
                sSQL = string.Format(sSQL, "Status_Sign_Option", GARRERIAMain.BuildParameterName("Status_Sign"));
            }
            DbCommand commandSQL = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(commandSQL, "EmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(commandSQL, "Status_Sign", DbType.String, Status_Sign);
            // Removes the rows of an earlier load before the fill, so the table holds only this
            // query's result.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(commandSQL, DataSet, TableName);
            // Points DataTable at the filled table so that callers use the same instance the
            // DataSet holds.
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Works like LoadData but builds the SQL by splicing values into a split template instead
        /// of a single format call.
        /// </summary>
        public void LoadDataSign()
        {
            // The overwrites below need at least 16 parts, or assigning temp[15] throws
            // IndexOutOfRangeException.
            string[] temp = SQLString.SQLString.GetQueryParts(SQLString.SQLString.StringQuery.SP_Ixvilia_Hr_Employee_Econtract_Sign_ByEmployeeID_BetweenDay);
            // Odd slots 5 to 15 get, in order, "DangKy", start date, "SP", end date, "SS" and the
            // EmployeeId parameter name; the even slots keep the template text.
            temp[5] = "DangKy";
            temp[7] = GARRERIA.Base.Utilities.Functions.ParseDate(StartDate);
            temp[9] = "SP";
            temp[11] = GARRERIA.Base.Utilities.Functions.ParseDate(EndDate);
            temp[13] = "SS";
            temp[15] = GARRERIAMain.BuildParameterName("EmployeeId");
            // Concatenating the parts gives the final SQL, which the Condittion and Status_Sign
            // passes can still format further.
            string sSQL = string.Concat(temp);
            if (!string.IsNullOrEmpty(Condittion))
            {
                sSQL = string.Format(sSQL, "SP", Condittion);
            }
            if (!string.IsNullOrEmpty(Status_Sign))
            {
                sSQL = string.Format(sSQL, "Status_Sign_Option", GARRERIAMain.BuildParameterName("Status_Sign"));
            }
            DbCommand commandSQL = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(commandSQL, "EmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(commandSQL, "Status_Sign", DbType.String, Status_Sign);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(commandSQL, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Runs the ByID template with no parameters or formatting to get a table shape for a new
        /// record, then loads the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sSQL = SQLString.SQLString.StringQuery.SP_Ixvilia_Hr_Employee_Econtract_ByID;
            DbCommand commandSQL = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(commandSQL, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Binds idvalue as an Int64 parameter named Id, so the value must convert to a 64-bit
        /// integer.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sSQL = string.Format(SQLString.SQLString.StringQuery.SP_Ixvilia_Hr_Employee_Econtract_ById_ByID, GARRERIAMain.BuildParameterName("Id"));
            DbCommand commandSQL = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(commandSQL, "Id", DbType.Int64, idvalue);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(commandSQL, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Each lookup table is added only when no table with that name exists yet, so repeated
        /// calls leave the existing copies in place.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The whole block is skipped when the object was built with the NoDanhmuc flag set.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Location") < 0)
                {
                    DataTable dmlocation = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Location", "Code", "Name");
                }
                if (DataSet.Tables.IndexOf("Department") < 0)
                {
                    DataTable dmdepartment = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Department", "Code", "Name");
                }
                if (DataSet.Tables.IndexOf("Id_Type") < 0)
                {
                    // The check looks for a table named "Id_Type", so the table returned by
                    // Type_Notify_EContract is expected to carry that name.
                    DataSet.Tables.Add(Type_Notify.Type_Notify_EContract(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Ixvilia_SysUser") < 0)
                {
                    // The query is formatted with the user's employee id and "Location" and loaded
                    // as the Ixvilia_SysUser table keyed by Code with display Name.
                    string sqlString = string.Format(SQLString.SQLString.StringQuery.SP_Location_Department_List_ByUser_Only, GARRERIAMain.UserInfo.EmployeeId, "Location");
                    DataTable dmDepartment = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Ixvilia_SysUser", "Code", "Name", sqlString);
                }
                if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
                {
                    // The same pattern with the literal "2" as second argument fills the
                    // Hr_Employee lookup.
                    string sqlString = string.Format(SQLString.SQLString.StringQuery.SP_Location_Department_List_ByUser_Employee_with_type, GARRERIAMain.UserInfo.EmployeeId, "2");
                    DataTable dmdepartment = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee", "Code", "Name", sqlString);
                }
                // Builds the sign-status lookup in memory from SignStatus.GetItems instead of
                // querying the database.
                if (DataSet.Tables.IndexOf("Status_Sign") < 0)
                {
                    var list = SignStatus.GetItems(GARRERIAMain);
                    var statusSign = new DataTable();
                    statusSign.TableName = "Status_Sign";
                    statusSign.Clear();
                    // Columns.Add with only a name creates string columns, so each item.Id is
                    // stored as its string form.
                    var colValue = statusSign.Columns.Add("Id");
                    var colName = statusSign.Columns.Add("Name");

                    foreach (var item in list)
                    {
                        var row = statusSign.NewRow();
                        row["Id"] = item.Id;
                        row["Name"] = item.Name;
                        statusSign.Rows.Add(row);
                    }

                    // Adding a table whose name already exists throws DuplicateNameException,
                    // which is why the IndexOf guard above is needed.
                    DataSet.Tables.Add(statusSign);
                }
            }
        }
    }
}
