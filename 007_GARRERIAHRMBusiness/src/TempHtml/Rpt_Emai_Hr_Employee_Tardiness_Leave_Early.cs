/*
 * Builds an HTML email report of employees' late arrivals and early departures on top of
 * TemplateHtm. Each constructor sets the template file, fills mDataSet through LoadData_Mail and
 * then calls LoadParameter, so the data is loaded before any parameter is read. LoadData_Mail
 * either adopts a caller's table or queries HR_TardyLeaveEarly, turning six value columns into one
 * row per incident joined to HR_Employee. GetVarList names the template placeholders, and
 * GetParameter fills each one from system variables or from links built on the first row's
 * EmployeeID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// Rpt_Emai_Hr_Employee_Tardiness_Leave_Early
    /// </summary>
	public class Rpt_Emai_Hr_Employee_Tardiness_Leave_Early : TemplateHtm
	{
        #region Variable
        /// <summary>
        /// Set only by the DataTable constructor; it stays false otherwise. It chooses the DayOne
        /// link path over the Detail path in GetParameter.
        /// </summary>
        private bool _is_day_one;
        /// <summary>
        /// When not empty, LoadData_Mail limits rows to the day this key names. The empty default
        /// means the condition constructor, which never sets it, adds no date filter.
        /// </summary>
        public object Pr_key = string.Empty;
        private string _condition = string.Empty;
        #endregion

        #region Constructor
        public Rpt_Emai_Hr_Employee_Tardiness_Leave_Early(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, SqlBusinessCode.Rpt_Emai_Hr_Employee_Tardiness_Leave_Early_List)
        {
		    Report_File_Name = @"/Rpt_Emai_Hr_Employee_Tardiness_Leave_Early.htm";
          
            Pr_key = pr_key;
      
            LoadData_Mail(null);
            LoadParameter();
        }

        /// <summary>
        /// A non-empty table skips the database query; an empty one falls back to it. The rename
        /// gives the table the same business code that is passed to the base.
        /// </summary>
        public Rpt_Emai_Hr_Employee_Tardiness_Leave_Early(GARRERIAMain garreriaMain, DataTable dt, bool is_DayOne, string pr_key)
            : base(garreriaMain, SqlBusinessCode.Rpt_Emai_Hr_Employee_Tardiness_Leave_Early_List)
        {
            _is_day_one = is_DayOne;
            Pr_key = pr_key;
       
            Report_File_Name = @"/Rpt_Emai_Hr_Employee_Tardiness_Leave_Early.htm";
            dt.TableName = SqlBusinessCode.Rpt_Emai_Hr_Employee_Tardiness_Leave_Early_List;
               // A copy is passed because a DataTable can belong to only one DataSet, and adding
               // the caller's own table could throw if it is already in another.
               LoadData_Mail(dt.Copy());
            LoadParameter();
        }

        /// <summary>
        /// The condition becomes the raw text of the query's WHERE clause. Pr_key keeps its empty
        /// default here, so no date filter is added.
        /// </summary>
        public Rpt_Emai_Hr_Employee_Tardiness_Leave_Early(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, SqlBusinessCode.Rpt_Emai_Hr_Employee_Tardiness_Leave_Early_List)
        {
            Report_File_Name = @"/Rpt_Emai_Hr_Employee_Tardiness_Leave_Early.htm";


            Condittion = condition;

            LoadData_Mail(null);

            LoadParameter();
        }
        #endregion

        /// <summary>
        /// Leaves the report rows in mDataSet under TableName and exposes them through DataTable,
        /// either from the supplied table or from a fresh query.
        /// </summary>
        private void LoadData_Mail(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                // Skips the add when a table with that name is already present, because Tables.Add
                // throws on a duplicate name. The existing table is then the one used.
                if(mDataSet.Tables.IndexOf(TableName) < 0)
                    mDataSet.Tables.Add(dt);
            }
            else
            {
                string sSql = string.Empty;
                DbCommand cm;

                // The odd placeholders are localized labels fetched with the resource key
                // "Rpt_Emai_Hr_Employee_Tardiness_Leave_Early" plus the even-numbered type code.
                // Each union branch keeps only positive values of one column. Tardiness rows use
                // FromDate and leave-early rows use ToDate. A TardyValue of 15 yields "15 "
                // followed by the Tardiness label. Names have "Bà " replaced by "Chị " before
                // being uppercased.
                sSql = String.Format(
                    @"SELECT 
                                UPPER(REPLACE(HR_Employee.Full_Name_VN,'Bà ','Chị ')) Employee_Name,
                                HR_Employee.Employee_ID EmployeeID,
                                FORMAT(A.FromDate,'dd/MM/yyyy') Date_Work,
                                CAST(A.TimePeriod as nvarchar(5)) + N' ' +
                                CASE A.TardyLeaveType
                                    WHEN '{0}' THEN N'{1}'
                                    WHEN '{2}' THEN N'{3}'
                                    WHEN '{4}' THEN N'{5}'
                                    WHEN '{6}' THEN N'{7}'
                                    WHEN '{8}' THEN N'{9}'
                                    WHEN '{10}' THEN N'{11}'
                                END Tardiness_Leave_Early
                        FROM
                        (
                            SELECT HR_TardyLeaveEarly.Employee_ID, FromDate, FORMAT(FromDate,'HH:mm') FromTime, N'{0}' TardyLeaveType,  TardyValue TimePeriod FROM HR_TardyLeaveEarly WHERE ISNULL(TardyValue,0) >0
                                UNION ALL
                            SELECT HR_TardyLeaveEarly.Employee_ID, ToDate, FORMAT(ToDate,'HH:mm') FromTime, N'{2}' TardyLeaveType,  LeaveEarlyValue TimePeriod FROM HR_TardyLeaveEarly WHERE ISNULL(LeaveEarlyValue,0) >0
                                UNION ALL
                            SELECT HR_TardyLeaveEarly.Employee_ID, FromDate, FORMAT(FromDate,'HH:mm') FromTime, N'{4}' TardyLeaveType,  TardyValue1 TimePeriod FROM HR_TardyLeaveEarly WHERE ISNULL(TardyValue1,0) >0
                                UNION ALL
                            SELECT HR_TardyLeaveEarly.Employee_ID, ToDate, FORMAT(ToDate,'HH:mm') FromTime, N'{6}' TardyLeaveType,  LeaveEarlyValue1 TimePeriod FROM HR_TardyLeaveEarly WHERE ISNULL(LeaveEarlyValue1,0) >0
                                UNION ALL
                            SELECT HR_TardyLeaveEarly.Employee_ID, FromDate, FORMAT(FromDate,'HH:mm') FromTime, N'{8}' TardyLeaveType,  TardyValue2 TimePeriod FROM HR_TardyLeaveEarly WHERE ISNULL(TardyValue2,0) >0
                                UNION ALL
                            SELECT HR_TardyLeaveEarly.Employee_ID, ToDate, FORMAT(ToDate,'HH:mm') FromTime, N'{10}' TardyLeaveType,  LeaveEarlyValue2 TimePeriod FROM HR_TardyLeaveEarly WHERE ISNULL(LeaveEarlyValue2,0) >0
                        ) A
                        INNER JOIN HR_Employee ON HR_Employee.Employee_ID = A.Employee_ID
                ",
               TimeKeeping.Tardiness_Leave_Early_Type.Tardiness,GARRERIAMain.ResourceManager.GetString("Rpt_Emai_Hr_Employee_Tardiness_Leave_Early"+ TimeKeeping.Tardiness_Leave_Early_Type.Tardiness),
               TimeKeeping.Tardiness_Leave_Early_Type.Leave_Early, GARRERIAMain.ResourceManager.GetString("Rpt_Emai_Hr_Employee_Tardiness_Leave_Early" + TimeKeeping.Tardiness_Leave_Early_Type.Leave_Early),
               TimeKeeping.Tardiness_Leave_Early_Type.Tardiness_First_Shift, GARRERIAMain.ResourceManager.GetString("Rpt_Emai_Hr_Employee_Tardiness_Leave_Early" + TimeKeeping.Tardiness_Leave_Early_Type.Tardiness_First_Shift),
               TimeKeeping.Tardiness_Leave_Early_Type.Leave_Early_First_Shift, GARRERIAMain.ResourceManager.GetString("Rpt_Emai_Hr_Employee_Tardiness_Leave_Early" + TimeKeeping.Tardiness_Leave_Early_Type.Leave_Early_First_Shift),
               TimeKeeping.Tardiness_Leave_Early_Type.Tardiness_Second_Shift, GARRERIAMain.ResourceManager.GetString("Rpt_Emai_Hr_Employee_Tardiness_Leave_Early" + TimeKeeping.Tardiness_Leave_Early_Type.Tardiness_Second_Shift),
               TimeKeeping.Tardiness_Leave_Early_Type.Leave_Early_Second_Shift, GARRERIAMain.ResourceManager.GetString("Rpt_Emai_Hr_Employee_Tardiness_Leave_Early" + TimeKeeping.Tardiness_Leave_Early_Type.Leave_Early_Second_Shift)
               ); 

                // The condition text is inserted exactly as given, so it must be valid SQL over
                // the aliases A and HR_Employee.
                if (!string.IsNullOrEmpty(Condittion))
                {
                    sSql += string.Format(@" WHERE {0}", Condittion.Replace("HR_Employee", "HR_Employee"));
                }
                // The key is matched against FromDate formatted as yyyy-MM-dd after passing
                // through Functions.PopulateString, so it must use that form to match.
                if (!string.IsNullOrEmpty(Pr_key.ToString()))
                {
                    sSql += @" AND Format(A.Fromdate,'yyyy-MM-dd') = " + GARRERIA.Base.Utilities.Functions.PopulateString(Pr_key.ToString());
                }
               

                // LoadDataSet fills the table named TableName inside mDataSet, and the line after
                // the branch reads that same table.
                cm = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.LoadDataSet(cm, mDataSet, TableName);

            }

            // Both branches end here, so DataTable always points at the table of that name in
            // mDataSet.
            DataTable = mDataSet.Tables[TableName];

        }

        /// <summary>
        /// Resolves one template placeholder by name, with case-sensitive matching. Unknown names,
        /// and link placeholders when there are no rows, give an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // Read for every call, even company fields. Its value is the prefix of every link
            // built below.
            string paravalue = this.GARRERIAMain.SystemVars["Session_IDLE_TIME"].ToString();
            DataRow row = null;
            // Only the first row is used, so links carry that row's EmployeeID. Row stays null for
            // an empty table.
            if (mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[this.mTableName].Rows[0];
            }
            switch (paraname)
            {
                // System variable values are converted with ToString and trimmed before they go
                // into the HTML.
                case "user": return this.GARRERIAMain.SystemVars["User_Name"].ToString().Trim();
               
                case "company_address": return this.GARRERIAMain.SystemVars["Company_Address"].ToString().Trim();
                case "company_name": return this.GARRERIAMain.SystemVars["Company_Name"].ToString().Trim();
                case "company_phone": return this.GARRERIAMain.SystemVars["Company_Phone1"].ToString().Trim();
                case "company_tax": return this.GARRERIAMain.SystemVars["Tax_ID"].ToString().Trim();
                case "company_website": return this.GARRERIAMain.SystemVars["Company_Website"].ToString().Trim();
                case "operator": return this.GARRERIAMain.SystemVars["User_ID"].ToString().Trim();
                // The four link placeholders build the same URL and differ only in anchor text.
                // With _is_day_one and EmployeeID E1, the URL is the prefix plus
                // "/TardinessLeaveEarly/DayOne?id=E1".
                case "logo":
                    if (row != null)
                    {
                        string link = string.Empty;
                        if (_is_day_one)
                        {
                            link = paravalue + "/TardinessLeaveEarly/DayOne?id=" + row["EmployeeID"].ToString();
                        }
                        else
                        {
                            link = paravalue + "/TardinessLeaveEarly/Detail?id=" + row["EmployeeID"].ToString();
                        }
                        return "<a href=\"" + link + "\">Logo</a>";
                    }

                    return "";
                // Same URL as logo, shown with the text "Employee".
                case "Employee": if (row != null)
                    {
                        string link = string.Empty;
                        if (_is_day_one)
                        {
                            link = paravalue + "/TardinessLeaveEarly/DayOne?id=" + row["EmployeeID"].ToString();
                        }
                        else
                        {
                            link = paravalue + "/TardinessLeaveEarly/Detail?id=" + row["EmployeeID"].ToString();
                        }
                        return "<a href=\"" + link + "\">Employee</a>";
                    }

                    return "";
                // Same URL as logo, shown with the text "Type".
                case "type": if (row != null)
                    {
                        string link = string.Empty;
                        if (_is_day_one)
                        {
                            link = paravalue + "/TardinessLeaveEarly/DayOne?id=" + row["EmployeeID"].ToString();
                        }
                        else
                        {
                            link = paravalue + "/TardinessLeaveEarly/Detail?id=" + row["EmployeeID"].ToString();
                        }
                        return "<a href=\"" + link + "\">Type</a>";
                    }
                    return "";
                // Same URL as logo, shown with the text "Accept".
                case "accepter": if (row != null)
                    {
                        string link = string.Empty;
                        if (_is_day_one)
                        {
                            link = paravalue + "/TardinessLeaveEarly/DayOne?id=" + row["EmployeeID"].ToString();
                        }
                        else
                        {
                            link = paravalue + "/TardinessLeaveEarly/Detail?id=" + row["EmployeeID"].ToString();
                        }
                        return "<a href=\"" + link + "\">Accept</a>";
                    }

                    return "";
                default: return "";
            }

        }

        /// <summary>
        /// Lists all eleven placeholder names, and each has a matching case in GetParameter. A new
        /// placeholder needs an entry here and a case there.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new string[]{
				"company_name",
				"company_address",
				"company_phone",
				"company_tax",
				"company_website",
				"user",
				"operator",
				"logo",
                "Employee",
                "type",
                "accepter"
			});
        }
    }
}
