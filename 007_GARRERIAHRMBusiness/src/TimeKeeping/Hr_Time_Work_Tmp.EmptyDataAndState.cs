/*
 * Builds and fills the in-memory tables for the temporary work-time records. LoadEmptyData creates
 * an empty table with the schema of Hr_Time_Work_Tmp, keyed on employee and organization. It adds
 * the related timekeeping lookup tables only when the shared DataSet lacks them, then caches
 * system variables and scan-type IDs in fields. LoadDataByID loads the rows for one employee,
 * calendar date, selection date and organization. It reads the first three from fields that must
 * be set before it is called. Both methods finish their table work by calling LoadOtherDm.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// _EmployeeID, _Calendar_Date and _Select_Date are the values bound by LoadDataByID; most
        /// of the other fields are filled by LoadEmptyData.
        /// </summary>
        private string _EmployeeID;
        private int _Period;
        private int _Shift;
        private int _Come_Status;
        private int _Goout_Status;
        private int _WorkingTime;
        private int _DelayInterrupt;
        private string _ID_IS_BEFORE;
        private string _ID_IS_AFTER_HOURS;
        private string _ID_IS_COME;
        private string _ID_IS_FORGET;
        private string _ID_ISUNKNOW;
        private string _ID_ISWORKING;
        private string _ID_ISWORKING_OFF;
        private string _ID_ISWORKING_HOLIDAY;
        private bool _IsLimitCome;
        private string _FormatTimeCONVER;
        private bool _IsAlway_Scan;
        private string _UserName;
        private DateTime _Calendar_Date;
        private DateTime _Select_Date;
        /// <summary>
        /// These unprefixed fields take localized resource text, while the underscore-prefixed ID
        /// fields are set by the Get methods further down.
        /// </summary>
        private string ID_IS_COME;
        private string ID_IS_AFTER_HOURS;
        private string ID_IS_BEFORE;

        public override void LoadEmptyData()
        {
            string str;
            DbCommand dbCmd;
            // The condition 1 <> 1 is never true, so the query returns the column schema with no
            // rows.
            str = "SELECT * FROM Hr_Time_Work_Tmp WHERE 1 <> 1";
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The key is composite, so lookups by key need both values, and a second row with the
            // same EmployeeID and OrganizationID pair raises a constraint error.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EmployeeID"], this.DataTable.Columns["OrganizationID"] };
            #region Lấy chấm công
            LoadOtherDm();

            // Each lookup table is loaded only if it is absent, so a table already in the shared
            // DataSet is kept rather than loaded again.
            if (this.DataSet.Tables.IndexOf("Hr_Time_KeepingEmployee") < 0)
            {
                string strFilter;
                // The organization filter is passed only when multi-organization mode is on and
                // the user's organization is one of the listed IDs. Otherwise an empty filter is
                // used.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAUtils.In(GARRERIAMain.UserInfo.OrganizationID, "NorviNia,LANVIRO"))
                {
                    strFilter = GARRERIAUtils.StringBuilder("eoCalendar_Date>Convert(datetime, Format('", this.GetOrganizationFilter(), "','d'))");
                    DataTable dtHr_Time_KeepingEmployee_Temp = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Time_KeepingEmployee", "EmployeeID", this.GetOrganizationFilter(), strFilter);
                }
                else
                {
                    strFilter = "eoCalendar_Date>Convert(datetime, Format('','d'))";
                    DataTable dtHr_Time_KeepingEmployee = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Time_KeepingEmployee", "EmployeeID", "", strFilter);
                }
            }

            if (this.DataSet.Tables.IndexOf("Hr_Time_KeepingMachine") < 0)
            {
                // This uses the same empty-schema query, keyed on eoCalendar_Date, so this table
                // holds at most one row per date.
                str = "SELECT * FROM Hr_Time_KeepingMachine WHERE 1 <> 1";
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, "Hr_Time_KeepingMachine");
                this.DataSet.Tables["Hr_Time_KeepingMachine"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["Hr_Time_KeepingMachine"].Columns["eoCalendar_Date"] };
            }
            if (this.DataSet.Tables.IndexOf("Hr_Time_Section") < 0)
            {
                DataTable dtHr_Time_Section = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Time_Section", "MonthPeriod", "Period");
            }
            if (this.DataSet.Tables.IndexOf("Hr_Time_Section_Grp") < 0)
            {
                DataTable dtHr_Time_Section_Grp = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_Time_Section_Grp", "MonthPeriod", "Period", "Grp");
            }
            #endregion

            ID_IS_COME = GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Time_ScanType_IsCome", "ID");
            ID_IS_AFTER_HOURS = GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Time_ScanType_IsAfterHours", "ID");
            ID_IS_BEFORE = GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Time_ScanType_IsBefore", "ID");
            // Values read through ToString() throw if the variable is null. Those passed straight
            // to Convert become 0 or false instead.
            _DelayInterrupt = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DelayInterrupt").ToString());
            _Period = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Period").ToString());
            _IsLimitCome = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsLimitCome"));
            _IsAlway_Scan = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsAlway_Scan"));
            _FormatTimeCONVER = GARRERIAMain.SystemVars.GetSystemVar("FormatTimeCONVER").ToString().Trim();
            _Shift = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Shift"));
            _Goout_Status = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Goout_Status"));
            _Come_Status = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("Come_Status").ToString());
            _WorkingTime = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("WorkingTime"));
            _UserName = GARRERIAMain.SystemVars.GetSystemVar("USERNAME").ToString();
            _UserName = _UserName.Replace("\\", @"\");
            #region xac dinh cac loai scan
            // These run after the system variables above are loaded, in case the Get methods
            // depend on them.
            _ID_IS_BEFORE = GetID_IS_BEFORE();
            _ID_IS_COME = GetID_Is_Come();
            _ID_IS_AFTER_HOURS = GetID_IS_AFTER_HOURS();
            _ID_IS_FORGET = GetID_IS_FORGET();
            _ID_ISUNKNOW = GETID_ISUNKNOW();
            _ID_ISWORKING = GETID_ISWORKING();
            _ID_ISWORKING_OFF = GETID_ISWORKING_OFF();
            _ID_ISWORKING_HOLIDAY = GETID_ISWORKING_HOLIDAY();
            #endregion
        }

        public override void LoadDataByID(object idvalue)
        {
            string[] paramList;

            // The eight pieces join into one query whose four placeholders are bound by the
            // AddInParameter calls below.
            paramList = new string[8] { "SELECT * FROM Hr_Time_Work_Tmp WHERE EmployeeID = ", GARRERIAMain.BuildParameterName("EmployeeID"), " AND Calendar_Date = ", GARRERIAMain.BuildParameterName("Calendar_Date"), " AND Select_Date = ", GARRERIAMain.BuildParameterName("Select_Date"), " AND OrganizationID = ", GARRERIAMain.BuildParameterName("OrganizationID") };
            string strSql = GARRERIAUtils.StringBuilder(paramList);
            if (GARRERIAMain.IsMultiOrganization)
            {
                // The "Organiziation." text is removed from the filter so that its column names
                // match this unqualified query.
                strSql = GARRERIAUtils.StringBuilder(strSql, " AND ", GetOrganizationFilter().Replace("Organiziation.",""));
            }

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // These three values come from fields, not from idvalue, so the caller must set them
            // before calling this method.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "EmployeeID", DbType.String, _EmployeeID);

            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Calendar_Date", DbType.DateTime, _Calendar_Date);

            GARRERIAMain.DbMain.AddInParameter(dbCmd, "Select_Date", DbType.DateTime, _Select_Date);


            // idvalue is bound only to OrganizationID, with its type left as DbType.Object.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "OrganizationID", DbType.Object, idvalue);

            // The rows are loaded into the same table name that LoadEmptyData prepared, and
            // DataTable is then re-pointed to it.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            #region Lấy chấm công
            LoadOtherDm();

            #endregion
        }
    }
}
