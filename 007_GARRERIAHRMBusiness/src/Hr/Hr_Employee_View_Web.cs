/*
 * Reads one employee record from the HR_EMPLOYEE_VIEW_WEB table into the shared DataSet and keeps
 * four lookup tables (working places, parking, bus routes, HR offices) beside it. LoadFields
 * declares the column list first, and LoadData then runs a parameterised command, named by the key
 * "Hr_Employee_View_Web", for the current employee id. The constructor that takes an id runs both
 * steps in that order. The DataSet, DataTable and TableName members come from ObjectBase and are
 * shared by every load method here. LoadOtherDm adds lookup tables only when they are absent,
 * while RefreshDm reloads them every time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base;
using System.Xml;
using GARRERIA.ShareBusiness;
using HtmlAgilityPack;


namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Binds ObjectBase to the HR_EMPLOYEE_VIEW_WEB table name passed to the base constructor.
    /// </summary>
    public class Hr_Employee_View_Web : ObjectBase
    {
        /// <summary>
        /// Id of the employee to load; while it is empty, LoadData does nothing.
        /// </summary>
        private string _Employee_Id = string.Empty;

        /// <summary>
        /// Declares fields only, with no row loaded. A caller sets Employee_Id and then calls
        /// LoadData.
        /// </summary>
        public Hr_Employee_View_Web(GARRERIAMain ftsmain) : base(ftsmain, "HR_EMPLOYEE_VIEW_WEB") 
        { 
            LoadFields();
        }
        /// <summary>
        /// The id is stored before LoadData runs, because LoadData reads the field rather than
        /// taking a parameter.
        /// </summary>
        public Hr_Employee_View_Web(GARRERIAMain ftsmain, string employee_id) : base(ftsmain, "HR_EMPLOYEE_VIEW_WEB")
        {
            _Employee_Id = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Setting the id does not reload anything; LoadData must be called again to fetch the new
        /// employee's row.
        /// </summary>
        public string Employee_Id
        {
            set { _Employee_Id = value; }
            get { return _Employee_Id; }
        }
        /// <summary>
        /// Builds a new FieldCollection on each call, replacing any earlier list. EMPLOYEE_ID is
        /// the only field passed true as the last argument; every other field passes false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKING_PLACE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENDER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE_NUMBER", DbType.String, false));
            // Date columns such as BIRTH_DAY, JOIN_DATE and PERSONAL_ID_DATE are declared
            // DateTime. Columns such as DELETED, RESIDENT and the CHK_IP_* group are declared
            // Int16.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTH_DAY", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL_COMPANY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOIN_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_ID_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_ID_PLACE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_TYPE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RACE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIOD_DWON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY_USER_ID_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_BY_USER_ID_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHK_IP_BRAZIL", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHK_IP_ACTIVITIES", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHK_IP_BED", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHK_IP_TOLLGATE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHK_IP_PARKING", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTH_PLACE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_VILLAGE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_COMMUNE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_DISTRICT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERMANENT_PROVINCE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_VILLAGE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_COMMUNE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_DISTRICT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PROVINCE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_MEMORY_TYPE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROPERTY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_PIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESIDENT", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ACCOUNT_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMERGENCY_SOLUTIONS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMERGENCY_USERS", DbType.String, false));
            // These two emergency columns and IMAGE are the only fields declared with DbType.Xml.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMERGENCY_AT_COMPANY", DbType.Xml, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMERGENCY_OUTSIDE_COMPANY", DbType.Xml, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMAGE", DbType.Xml, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_FIRST_FISCAL", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_NAME_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "M_EMP_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "M_BIRTH_DAY", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "M_GENDER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "M_PHONE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIRM_STATUS", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIRM_NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_OFFICE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_OFFICE_NAME", DbType.String, false));
        }
        /// <summary>
        /// Each lookup is loaded only when DataSet has no table of that name, so repeated calls do
        /// not query again. Every call passes "GEN_PARKING_Wh" as its last argument.
        /// </summary>
        public override void LoadOtherDm()
        {

            // The IndexOf check relies on the loaded table appearing in DataSet under the name
            // given as the second argument. If the loader stored it under another name, this
            // branch would run on every call.
            if (DataSet.Tables.IndexOf("GEN_WORKING_PLACE") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "GEN_WORKING_PLACE", "GEN_PARKING_Wh");
            }

            if (DataSet.Tables.IndexOf("GEN_PARKING") < 0)
            {
                // LoadLocalizedTable gets the DataSet table name and a second source name
                // ("WEB_GEN_PARKING"), unlike LoadTableByFilter above, which gets only the table
                // name.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GEN_PARKING", "WEB_GEN_PARKING", "GEN_PARKING_Wh");
            }

            if (DataSet.Tables.IndexOf("VIEW_BUS_ROUTE") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_BUS_ROUTE", "TBL_ROUTE", "GEN_PARKING_Wh");
            }

            if (DataSet.Tables.IndexOf("HR_OFFICES") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_OFFICES", "HR_OFFICES_J", "GEN_PARKING_Wh");
            }
        }
        /// <summary>
        /// Makes the same four loads as LoadOtherDm but without the presence checks, so the lookups
        /// are reloaded even when they already exist. Use this after lookup data changes; use
        /// LoadOtherDm for first-time setup.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtWorkingPlace = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "GEN_WORKING_PLACE", "GEN_PARKING_Wh");
            DataTable dtHrOffices = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_OFFICES", "HR_OFFICES_J", "GEN_PARKING_Wh");
            DataTable dtPark = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GEN_PARKING", "WEB_GEN_PARKING", "GEN_PARKING_Wh");
            DataTable dtRoute = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VIEW_BUS_ROUTE", "TBL_ROUTE", "GEN_PARKING_Wh");
        }

        /// <summary>
        /// Fetches the row or rows for _Employee_Id into the table named TableName. When
        /// CheckIsEmpty reports the id empty, the whole body is skipped and any previously loaded
        /// DataTable is left as it was.
        /// </summary>
        public override void LoadData()
        {
            string treeId = string.Empty;
            if (!GARRERIAFoundation.CheckIsEmpty(_Employee_Id, string.Empty))
            {
                System.Data.Common.DbCommand dbCommand = null;
                treeId = "Hr_Employee_View_Web";
                // The command text comes from GetSqlStringCommand given the key in treeId. The
                // command must declare @Employee_Id to match the parameter added below.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(treeId);
                dbCommand.CommandType = CommandType.Text;
                // The id is bound as an input parameter instead of being joined into the command
                // text.
                System.Data.Common.DbParameter parameter = dbCommand.CreateParameter();
                parameter.ParameterName = "@Employee_Id";
                parameter.DbType = DbType.String;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = _Employee_Id;
                dbCommand.Parameters.Add(parameter);


               // Old rows are cleared first so that a previous employee's data does not stay in
               // the table next to the newly loaded rows. On the first load DataTable is still
               // null, so there is nothing to clear.
               if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // The reference is taken from DataSet after loading because, on first use,
                // DataTable does not exist until LoadDataSet creates it.
                DataTable = DataSet.Tables[TableName];
                // AcceptChanges marks the loaded rows Unchanged, so only edits made after loading
                // show up as modified rows.
                DataTable.AcceptChanges();
            }
        }
        /// <summary>
        /// Runs the same command as LoadData, but always, with no emptiness check, and with a fixed
        /// literal instead of _Employee_Id. It gives the table its loaded column layout and then
        /// loads the lookups. Unlike LoadData, it does not call AcceptChanges.
        /// </summary>
        public override void LoadEmptyData()
        {
            string treeId = string.Empty;
            treeId = "Hr_Employee_View_Web";
            System.Data.Common.DbCommand dbCommand = null;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(treeId);
            dbCommand.CommandType = CommandType.Text;
            System.Data.Common.DbParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = "@Employee_Id";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            // A fixed literal goes in the @Employee_Id slot, so this path never depends on the
            // current _Employee_Id value.
            parameter.Value = "No@Have@Field";
            dbCommand.Parameters.Add(parameter);


            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The lookups are loaded after the main table and, through LoadOtherDm, only if they
            // are not already present.
            LoadOtherDm();
        }

        /// <summary>
        /// This per-table overload is empty for this class, so calls naming a specific table change
        /// nothing here.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
        }
    }
}
