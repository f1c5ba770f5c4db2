/*
 * Holds compensation-day rows for employees in a DataTable and adds them, checks them and saves
 * them through the ObjectBase machinery. The employee ID and the date fields set in the
 * constructor or through the properties act as filters for LoadData, which picks one of three
 * queries and then keys the table on EMPLOYEE_ID plus DATE_EFF. LoadOtherDm and RefreshDm put the
 * lookup tables into the same DataSet. AddNew fills defaults, and Insert_Em_To_Hr_Compensation_Day
 * uses it to copy rows from an employee table and then saves with UpdateData. Errors from that
 * bulk insert are kept in the public error field instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
     /// <summary>
     /// Each constructor passes the table name HR_COMPENSATION_DAY to the base class; the DataSet
     /// overloads wrap data that was already loaded and only register fields.
     /// </summary>
     public  class Hr_Compensation_Day : ObjectBase {
    public string Employee_Name;
    /// <summary>
    /// The three dates start as today's date, so a plain constructor that calls LoadData filters on
    /// today unless the values are changed first.
    /// </summary>
    DateTime _Start_Date = DateTime.Today;
    DateTime _End_Date = DateTime.Today;
    DateTime _Date_Eff = DateTime.Today;
    /// <summary>
    /// An empty ID makes LoadData fetch every row; the value "evt_tagallsee" selects the date-only
    /// query.
    /// </summary>
    string _Employee_ID= string.Empty;
    /// <summary>
    /// Set only by Insert_Em_To_Hr_Compensation_Day when it catches an exception; it holds the full
    /// exception text.
    /// </summary>
    public  string error = string.Empty;
        public Hr_Compensation_Day(GARRERIAMain ftsmain) : base(ftsmain, "HR_COMPENSATION_DAY")
        {
            LoadData();
            LoadFields();
        }
        public Hr_Compensation_Day(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_COMPENSATION_DAY")
        {
            // With isempty true no rows are read, but the field list is still built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Compensation_Day(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_COMPENSATION_DAY")
        {
            LoadFields();
        }

        public Hr_Compensation_Day(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, "HR_COMPENSATION_DAY")
        {
            LoadFields();
        }
        public Hr_Compensation_Day(GARRERIAMain ftsmain, string employee_id, DateTime date_eff, DateTime start_date, DateTime end_date)
            : base(ftsmain, "HR_COMPENSATION_DAY")
        {
            // The filters are stored before LoadData because LoadData reads them to choose and
            // parameterise its query.
            _Employee_ID = employee_id;
            _Date_Eff = date_eff;
            _Start_Date = start_date;
            _End_Date = end_date;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Setting this or the date properties does not reload anything; call LoadData again so the
        /// table matches the new filter.
        /// </summary>
        public string Employee_ID {
            get { return _Employee_ID; }
            set { _Employee_ID = value; }
        }
        public DateTime Start_Date {
            get { return this._Start_Date; }
            set { _Start_Date = value; }
        }
        public DateTime End_Date
        {
            get { return this._End_Date; }
            set { _End_Date = value; }
        }

        public DateTime Date_Eff
        {
            get { return this._Date_Eff; }
            set { _Date_Eff = value; }
        }

    public override void LoadFields()
    {
        // Builds a new list on each call, so calling it again replaces the fields instead of
        // adding to them.
        FieldCollection = new List<FieldInfo>();

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPENSATION_COUNT", DbType.Decimal, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", DbType.String, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKSHIFT_ID", DbType.String, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKSCHEDULE_ID", DbType.String, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.DateTime, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN", DbType.DateTime, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT", DbType.DateTime, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_EFF", DbType.DateTime, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPENSATION_TYPE", DbType.Decimal, false));

        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKDAY_TYPE", DbType.Decimal, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORKDAY_COUNT", DbType.Decimal, false));
        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));

        // Lists every field registered above and also TIME_IN1, TIME_OUT1 and WORKDAY_OFF_SHIFT,
        // which are not registered here.
        ExcludedFieldList = "EMPLOYEE_ID, EMPLOYEE_NAME, ORGANIZATION_ID, POSITION_ID, WORKSHIFT_ID, WORKSCHEDULE_ID, DATE_EFF, COMPENSATION_TYPE, COMPENSATION_COUNT, START_DATE, END_DATE, TIME_IN, TIME_OUT, TIME_IN1, TIME_OUT1, NOTE, WORKDAY_TYPE, WORKDAY_COUNT, WORKDAY_OFF_SHIFT";
    }

        #region LoadData
        public override void LoadData()
        {
           
                // Date-only query: a row is kept when its START_DATE to END_DATE span covers the
                // end date and its DATE_EFF lies in the range. For start 1 Mar and end 31 Mar, a
                // row running from 15 Feb to 10 Apr with DATE_EFF 20 Mar is kept, and one with
                // DATE_EFF 28 Feb is not.
                if (_Employee_ID == "evt_tagallsee")
                {
                    // The fragments are joined into one SQL string; dteEnd_Date appears four times
                    // but is added as a parameter only once, by name.
                    string[] str = new string[10];
                    str[0] = "SELECT * FROM HR_COMPENSATION_DAY where START_DATE <= ";
                    str[1] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                    str[2] = " and END_DATE >= ";
                    str[3] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                    str[4] = " and DATE_EFF <= ";
                    str[5] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                    str[6] = " and DATE_EFF between ";
                    str[7] = GARRERIAMain.BuildParameterName("dteStart_Date");
                    str[8] = " and ";
                    str[9] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                    string select_sta = string.Concat(str);
                    DbCommand dbC_sta = GARRERIAMain.DbMain.GetSqlStringCommand(select_sta);
                    //bat dau load du lieu
                    if (DataTable != null)
                        DataTable.Clear();
                    GARRERIAMain.DbMain.AddInParameter(dbC_sta, "dteStart_Date", DbType.DateTime, _Start_Date);
                    GARRERIAMain.DbMain.AddInParameter(dbC_sta, "dteEnd_Date", DbType.DateTime, _End_Date);
                    GARRERIAMain.DbMain.LoadDataSet(dbC_sta, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    // Same filter as the date-only query plus EMPLOYEE_ID LIKE the given value, so
                    // SQL wildcards in the ID would match more than one employee.
                    if (_Employee_ID != string.Empty)
                    {
                        string[] str = new string[12];
                        str[0] = "SELECT * FROM HR_COMPENSATION_DAY where START_DATE <= ";
                        str[1] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                        str[2] = " and END_DATE >= ";
                        str[3] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                        str[4] = " and DATE_EFF <= ";
                        str[5] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                        str[6] = " and EMPLOYEE_ID like ";
                        str[7] = GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
                        str[8] = " and DATE_EFF between ";
                        str[9] = GARRERIAMain.BuildParameterName("dteStart_Date");
                        str[10] = " and ";
                        str[11] = GARRERIAMain.BuildParameterName("dteEnd_Date");
                        string select_sta = string.Concat(str);
                        DbCommand dbC_sta = GARRERIAMain.DbMain.GetSqlStringCommand(select_sta);
                        //bat dau load du lieu
                        if (DataTable != null)
                            DataTable.Clear();
                        GARRERIAMain.DbMain.AddInParameter(dbC_sta, "EMPLOYEE_ID", DbType.String, _Employee_ID);
                        GARRERIAMain.DbMain.AddInParameter(dbC_sta, "dteStart_Date", DbType.DateTime, _Start_Date);
                        GARRERIAMain.DbMain.AddInParameter(dbC_sta, "dteEnd_Date", DbType.DateTime, _End_Date);
                        GARRERIAMain.DbMain.LoadDataSet(dbC_sta, DataSet, TableName);
                        DataTable = DataSet.Tables[TableName];
                    }
                    else
                    {
                        // No date filter in this branch: every row in the table is loaded.
                        string remoteStaffSql = "SELECT * FROM HR_COMPENSATION_DAY";
                        DbCommand cmdRemoteStaff = GARRERIAMain.DbMain.GetSqlStringCommand(remoteStaffSql);
                        if (DataTable != null)
                            DataTable.Clear();
                        GARRERIAMain.DbMain.LoadDataSet(cmdRemoteStaff, DataSet, TableName);
                        DataTable = DataSet.Tables[TableName];
                    }
                       
                }
                // tao khoa chinh
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["DATE_EFF"] };

         }
        #endregion LoadData

        public override void LoadEmptyData()
        {
            // The condition 1 <> 1 is never true, so only the column layout comes back, with no
            // rows.
            string remoteStaffSql = "SELECT * FROM HR_COMPENSATION_DAY where 1 <> 1";

            DbCommand cmdRemoteStaff = GARRERIAMain.DbMain.GetSqlStringCommand(remoteStaffSql);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmdRemoteStaff, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded here as well, so an empty form still has its reference
            // data.
            LoadOtherDm();
        }

       #region LoadOtherDm
       /// <summary>
       /// Each lookup table is added only when the DataSet does not already hold a table of that
       /// name, so calling this again leaves tables that are already present unchanged.
       /// </summary>
       public override void LoadOtherDm() {
            //organization
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE", "evt_tagallsee");

                if (DataSet.Tables.IndexOf("HR_POSITION") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_POSITION", "ORGANIZATION_ID");

                if (DataSet.Tables.IndexOf("HR_WORKSHIFT") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_WORKSHIFT", "ORGANIZATION_ID");


                if (DataSet.Tables.IndexOf("HR_WORKSCHEDULE") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_WORKSCHEDULE", "ORGANIZATION_ID");

                if (DataSet.Tables.IndexOf("HR_EMPLOYEE_TYPE") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE_TYPE", "ORGANIZATION_ID");
        }
                #endregion LoadOtherDm
       
        /// <summary>
        /// Unlike LoadOtherDm, the five TableManager lookups are loaded again on every call,
        /// whether or not they are already in the DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            // As in LoadOtherDm, the table is added only when it is not already present.
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            DataTable EmployeeTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE", "evt_tagallsee");
            DataTable PositionTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_POSITION", "ORGANIZATION_ID");
            DataTable WorkshiftTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_WORKSHIFT", "ORGANIZATION_ID");
            DataTable WorkscheduleTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_WORKSCHEDULE", "ORGANIZATION_ID");
            DataTable EmployeeTypeTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_EMPLOYEE_TYPE", "ORGANIZATION_ID");
        }
   
    #region LocalFunction

    public override DataRow AddNew()
    {
        // Defaults are set on the row returned by the base class: the stored effective date,
        // compensation type 15 and the DayOff workday type.
        DataRow drNew = base.AddNew();
        try
        {
            
                drNew["DATE_EFF"] = _Date_Eff;
                drNew["COMPENSATION_TYPE"] = 15;
            
                drNew["WORKDAY_TYPE"] = Hr_Workday_Type.DayOff;
                // The employee is filled in only when a single employee is the filter; with
                // "evt_tagallsee" the caller must set EMPLOYEE_ID. An empty ID is still copied in
                // as an empty string.
                if (_Employee_ID != "evt_tagallsee")
                {
                    // append new key
                    drNew["EMPLOYEE_ID"] = _Employee_ID;
                    drNew["EMPLOYEE_NAME"] = Employee_Name;
        
                }
            drNew.EndEdit();
        }
        catch (Exception)
        {
            // If any assignment throws, the row's pending edits are rolled back, but the row is
            // still returned to the caller.
            drNew.RejectChanges();
        }
        return drNew;
    }
    /// <summary>
    /// Returns true only when the filter is a single non-empty employee ID and some row has that ID
    /// with a DATE_EFF exactly equal to Date_Eff, time of day included; in every other case it
    /// returns false.
    /// </summary>
    public Boolean Check_Dulicate()
    {
        if (_Employee_ID != string.Empty)
        {
            if (_Employee_ID != "evt_tagallsee")
            {
                foreach (DataRow dr_row in DataTable.Rows)
                {
                    if (dr_row["EMPLOYEE_ID"].ToString() == _Employee_ID)
                    {
                        DateTime date_eff = Convert.ToDateTime(dr_row["DATE_EFF"]);
                        // CompareTo returns 0 only for identical ticks, so 1 Mar 00:00 and 1 Mar
                        // 08:00 are not counted as duplicates.
                        if (date_eff.CompareTo(Date_Eff) == 0)
                            return true;
                    }
                }
                return false;
            }
        }
        return false;
    }
   #endregion
    #region SetRole

    public override void SetRole()
    {

    }
    #endregion SetRole

    #region CheckBusinessRules
    public override void CheckBusinessRules()
    {
        base.CheckBusinessRules();

        // The counter goes up for deleted rows too, so it matches the row's position in
        // DataTable.Rows, which the exception reports.
        int row_index = 0;
        foreach (DataRow dr in DataTable.Rows)
        {
            if (dr.RowState != DataRowState.Deleted)
            {
                // A DBNull value also gives an empty string here, so a missing ID fails the same
                // way as a blank one.
                if (dr["EMPLOYEE_ID"].ToString() == string.Empty)
                {
                    // The row's current edit is cancelled before the exception stops the check at
                    // the first bad row.
                    dr.CancelEdit();
                    throw new GARRERIAException(null, "msg_errornull_employee", TableName, "EMPLOYEE_ID", row_index);

                }
            }
            row_index = row_index + 1;
        }
    }
    #endregion CheckBusinessRules
    #region UpodateData
    public override void UpdateData()
    {
        base.UpdateData();
    }
    #endregion

    #region insert_em_to_compensationday
        /// <summary>
        /// Adds one compensation-day row for each row in tblemployee whose STATUS_EMP is 0, then
        /// saves. It returns false and fills error if anything throws, including a missing column
        /// or a STATUS_EMP that Convert.ToInt16 cannot convert.
        /// </summary>
        public bool Insert_Em_To_Hr_Compensation_Day(DataTable tblemployee)
        {
               try
                {
                    foreach (DataRow dr in tblemployee.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(dr["STATUS_EMP"]) == 0)
                            {
                                // AddNew supplies DATE_EFF and the default types first; the copies
                                // below then overwrite the employee fields with the source row's
                                // values.
                                DataRow drNew = AddNew();
                                drNew["EMPLOYEE_ID"] = dr["EMPLOYEE_ID"];
                                drNew["EMPLOYEE_NAME"] = dr["EMPLOYEE_NAME"];
                                drNew["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
                                drNew["POSITION_ID"] = dr["POSITION_ID"];
                                drNew["WORKSHIFT_ID"] = dr["WORKSHIFT_ID"];
                                drNew["WORKSCHEDULE_ID"] = dr["WORKSCHEDULE_ID"];
                                drNew["START_DATE"] = dr["START_DATE"];
                                drNew["TIME_IN"] = dr["TIME_IN"];
                                drNew["END_DATE"] = dr["END_DATE"];
                                // WORKDAY_TYPE is replaced only when the source row gives a
                                // workday-off-shift value; otherwise the DayOff default from
                                // AddNew stays.
                                if (dr["WORKDAY_OFF_SHIFT"].ToString() != string.Empty)
                                    drNew["WORKDAY_TYPE"] = dr["WORKDAY_OFF_SHIFT"];
                                drNew["COMPENSATION_TYPE"] = dr["COMPENSATION_TYPE"];
                                drNew["WORKDAY_COUNT"] = dr["WORKDAY_COUNT"];
                                drNew.EndEdit();
                            }
                        }
                    }
                    // Edits are ended before saving so UpdateData sees the committed rows. If it
                    // throws, the rows added before the failure stay in the table.
                    EndEdit();
                    UpdateData();
                    
                    return true;
               }
               catch (Exception ex)
               {
                   error = ex.ToString();
                   return false;
               }
        }
    #endregion
    }

}
