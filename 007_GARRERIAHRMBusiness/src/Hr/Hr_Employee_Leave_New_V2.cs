/*
 * Loads, validates and creates employee leave and attendance rows for one named table inside the
 * shared DataSet held by the base object. The constructor optionally queries rows, then registers
 * column metadata. Each Load method builds a command, clears the target table, fills it, and
 * repoints DataTable at the result. LoadOtherDm adds organization and calendar lookup tables only
 * when they are absent. CheckBusinessRules and AddNew act on whatever rows the last load left in
 * DataTable.
 */
using System;
using System.Collections.Generic;


using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Query filters come from the three public fields below plus the inherited Condittion string.
    /// All of them must be set before LoadData is called for them to take effect.
    /// </summary>
    public class Hr_Employee_Leave_New_V2 : ObjectBase
    {
        /// <summary>
        /// When non-empty, this narrows LoadData to a single key and supplies the key for rows made
        /// by AddNew. It must parse as a GUID, or the Guid constructor in LoadData throws.
        /// </summary>
        public string Fr_Key;
        /// <summary>
        /// Together with End_Date, this bounds the Datetime filter in LoadData. Both bounds are
        /// inclusive and compared as full date-times, so the defaults of today's midnight match
        /// only a Datetime of exactly that instant.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;

        /// <summary>
        /// Field initializers run before this body, so a load made here sees Fr_Key as null and
        /// both dates as today. LoadData therefore runs before LoadFields has built
        /// FieldCollection.
        /// </summary>
        public Hr_Employee_Leave_New_V2(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "Hr_Employee_Leave_New_V2")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, so repeated calls do not duplicate
        /// entries. Each entry pairs a column of TableName with the DbType it is registered under.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Code", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Full_Name", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Key", System.Data.DbType.Guid, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Manager_Fr_Key", System.Data.DbType.Guid, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Manager_Full_Name", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Manager_Employee_Code", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Status", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Calender_Fr_Key", System.Data.DbType.Guid, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Name", System.Data.DbType.Byte, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sub_Weight", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EndWeight", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeSheet_Number", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Parent", System.Data.DbType.Guid, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "From_Hour", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "To_Hour", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsAll_Day", System.Data.DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Factor", System.Data.DbType.Double, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Name", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Name", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Hours", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Minus", System.Data.DbType.Double, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Code", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Name", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Child_Department_Code", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Child_Department_Name", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Code", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Code", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day", System.Data.DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_In1", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_In3", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_In4", System.Data.DbType.Time, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Out1", System.Data.DbType.Time, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Out3", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Out4", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeIn", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeOut", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section1", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section3", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section4", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section1_2", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section3_2", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section4_2", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Work", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift_Division", System.Data.DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Time", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Time", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Late", System.Data.DbType.Byte, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Early", System.Data.DbType.Byte, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Lock", System.Data.DbType.Guid, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node1", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node2", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node3", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node4", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node5", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node6", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node7", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node8", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node9", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Node10", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Calculate_Mode", System.Data.DbType.Byte, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TL", System.Data.DbType.Byte, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Type", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_Status", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Limit_Late", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Limit_Early", System.Data.DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sub", System.Data.DbType.Byte, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_In2", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Out2", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section2", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_Section2_2", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Work_Time", System.Data.DbType.Double, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsExcluded", System.Data.DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Default_Time_In", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Break", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeOVTOIL", System.Data.DbType.Time, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime_End_Time", System.Data.DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OverTime_Start_Time", System.Data.DbType.DateTime, true));

            // The empty string means no registered column is put on the excluded list.
            ExcludedFieldList = "";

        }
        /// <summary>
        /// Appends filters to a fixed command text and binds the parameters they use, then fills
        /// the table ordered by Full_Name.
        /// </summary>
        public override void LoadData()
        {
            // The constant "WHERE 1=1" lets every later filter be added with a uniform " AND ..."
            // prefix, whichever of them apply.
            string sql = "Hr_Employee_Leave_V2_SelectBy WHERE 1=1";

            if (!string.IsNullOrEmpty(Fr_Key))
            {
                sql += " AND Fr_Key = @Fr_Key";
            }

            // Condittion is spliced into the command text as written and is not bound as a
            // parameter.
            if (!string.IsNullOrEmpty(Condittion))
            {
                sql += " AND " + Condittion;
            }
            // The date filter is added only when Start_Date is not 1990-01-01 00:00 and End_Date
            // is not 9999-12-30 00:00. If either bound holds that value, the range filter is
            // dropped entirely rather than made one-sided.
            if (Start_Date != new DateTime(1990, 1, 1, 0, 0, 0, 0))
            {
                if (End_Date != new DateTime(9999, 12, 30))
                {
                    sql += " AND  ((((Datetime >= @Start_Date) AND (Datetime <= @End_Date))))";
                }
            }

            // Reuses the inherited organization filter but renames its column, because these rows
            // carry the employee's organization under Employee_Organization_Fr_Key.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != "")
            {
                sql += " AND " + GetPrOrganizationFilter().Replace("Pr_Organization_Fr_Key", "Employee_Organization_Fr_Key");
            }
            sql += " ORDER BY Full_Name";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both date parameters are always bound, even when the date filter above was skipped
            // and the text never references them.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@End_Date", DbType.DateTime, End_Date);
            if (!string.IsNullOrEmpty(Fr_Key))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Fr_Key", DbType.Guid, new Guid(Fr_Key.ToString()));
            }
            // The existing table is cleared first so that it ends up holding only the rows from
            // this load.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Fills the table from a fixed command text, then makes sure the lookup tables exist. A
        /// caller can use this to get the table's columns without loading a real selection.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "Hr_Employee_Leave_NULL";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Loads one row set by key and ignores the public filter fields. A null fr_key throws on
        /// ToString, and a non-GUID string throws in the Guid constructor. Unlike the list variant,
        /// this does not load lookup tables.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string sql = "Hr_Employee_Leave_V2_SelectBy_Fr_Key";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Fr_Key", DbType.Guid, new Guid(fr_key.ToString()));

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Passes the whole fr_key string as one String parameter and does not parse it as a GUID,
        /// so a list of keys can travel in a single value. Unlike the other loaders, it clears the
        /// current DataTable reference rather than looking the table up by name.
        /// </summary>
        public void LoadDataByListFr_Key(string fr_key)
        {
            string sql = "Hr_Employee_Leave_V2_SelectBy_By_ListFr_Key";

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Fr_Key", DbType.String, fr_key);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Adds each lookup table only if the DataSet lacks one of that name. Repeated calls
        /// therefore keep the first copy and do not refresh it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // A DataTable can belong to only one DataSet, so the shared table is copied rather
                // than added directly.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
            {
                // organizationID stays empty whenever reading $VAR_USER fails for any reason,
                // because the exception is swallowed. The empty value then selects the branches
                // that do not append it.
                string organizationID = string.Empty;
                try
                {
                    organizationID = this.GARRERIAMain.SystemVars["$VAR_USER"].ToString();
                }
                catch (Exception)
                {
                }
                // The command name depends on both the IsWeb flag and whether an organization
                // value was found, giving four possible commands. When the value is present, it is
                // appended to the command name through Functions.PopulateString.
                if(GARRERIAMain.IsWeb)
                {
                    if (!string.IsNullOrEmpty(organizationID))
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "Global", "HR_SEL_00_239" + Functions.PopulateString(organizationID));
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "Global", "Hr_Organization_Is_Authorized_Leave");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(organizationID))
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "Global", "Hr_Organization_Is_Authorized_Leave_Web" + Functions.PopulateString(organizationID));
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "Global", "Hr_Organization_Is_Authorized_Leave_Web_Temp");
                    }
                }
            }

            //add hr_calendar
            if (DataSet.Tables.IndexOf("Hr_Calendar") < 0)
            {
                // The calendar filter combines the plain organization filter with the Pr
                // organization filter, whose column is renamed to Organization_Fr_Key.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Calendar", "Hr_Calendar_SelectWhere", GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace("Pr_Organization_Fr_Key", "Organization_Fr_Key") + "Hr_Calendar_SelectOther");
            }
        }

        /// <summary>
        /// Only changes the permission when the new security check is enabled. Otherwise the value
        /// set elsewhere is left as it is.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
            }
           
        }

       
        /// <summary>
        /// Throws on the first offending row, so later rows are not checked and only one error is
        /// reported per call.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The counter advances for every row, deleted ones included, so the index passed to
            // the exception matches the row's position in DataTable.Rows.
            int indexTableRule = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Deleted rows are skipped because their current values cannot be read.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Kiem hien gio vao khong duoc bang 0
                    if (Convert.ToDecimal(row["TimeIn"]) == 0)
                    {
                        throw new GARRERIAException(null, "MS214", this.TableName, "TimeIn", indexTableRule);
                    }
                    // For these two customers only, TimeIn above 24 is also rejected with MS1006.
                    // For example, 25 fails while 24 and 8.5 pass.
                    if (this.GARRERIAMain.Customer == GARRERIACustomerCollection.TELLAREN
                        || this.GARRERIAMain.Customer == GARRERIACustomerCollection.BELDABEX)
                    {
                        if (Convert.ToDecimal(row["TimeIn"]) > 24)
                        {
                            throw new GARRERIAException(null, "MS1006", this.TableName, "TimeIn", indexTableRule);
                        }
                    }
                }
                indexTableRule++;
            }
        }

        /// <summary>
        /// Gives the new row from the base class a key before returning it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // If Fr_Key is set, every row added while it stays set receives that same key. If it
            // is null, each row gets a fresh random GUID.
            if (Fr_Key != null)
            {
                row["Fr_Key"] = Fr_Key;
            }
            else
            {
                row["Fr_Key"] = Guid.NewGuid();
            }
            return row;
        }
    }
}
