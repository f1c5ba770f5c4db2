/*
 * Loads permission-approval rows from Hr_Permission_Approval and supplies named values to the HTML
 * email template "Template/Email.htm". Each constructor stores its filter inputs, then calls Init,
 * then LoadParameter. Init builds and runs the query into mDataSet. GetParameter answers the
 * eleven names that GetVarList returns. Most values come from system variables and the user info.
 * The two period dates come from the constructor dates or, failing those, from the first loaded
 * row.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public  class Rpt_Email_Hr_Employee_Permission_Approval : TemplateHtm
    {
        /// <summary>
        /// Key of one approval record; while it stays null or empty, Init adds no key filter.
        /// </summary>
        public object Pr_key = string.Empty;

        /// <summary>
        /// Leaves Pr_key empty, so only Condittion can narrow the query.
        /// </summary>
        public Rpt_Email_Hr_Employee_Permission_Approval(GARRERIAMain garreriaMain, DataTable table, DataTable detail)
            : base(garreriaMain, "Template/Email.htm")
        {
            this.Report_File_Name = "Rpt_Email_Hr_Employee_Permission_Approval.repx";
            this.Init();
            this.LoadParameter();
        }
        /// <summary>
        /// Period bounds from the caller; GetParameter treats the default value or any date in year
        /// 2000 as unset.
        /// </summary>
        DateTime DateStart;
        DateTime DateEnd;

        /// <summary>
        /// Fields are set before Init because Init reads Pr_key to decide on the key filter.
        /// </summary>
        public Rpt_Email_Hr_Employee_Permission_Approval(GARRERIAMain garreriaMain, object pr_key, DateTime day_start = default(DateTime), DateTime day_end = default(DateTime))
            : base(garreriaMain, "Template/Email.htm")
        {
            this.DateStart = day_start;
            this.DateEnd = day_end;
            this.Report_File_Name = "Rpt_Email_Hr_Employee_Permission_Approval.repx";
            this.Pr_key = pr_key;
            this.Init();
            this.LoadParameter();
        }
        public Rpt_Email_Hr_Employee_Permission_Approval(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Template/Email.htm")
        {
            this.Report_File_Name = "Rpt_Email_Hr_Employee_Permission_Approval.repx";
            this.Condittion = condition;
            this.Init();
            this.LoadParameter();
        }

        private void Init()
        {
            string SQL = string.Empty;
            DbCommand dbCommand = null;

            // The CASE turns the Pending and Approve status codes into localized text in a
            // StatusText column, and any other status gives NULL there. "WHERE 1 = 1" lets every
            // later filter start with AND.
            SQL = string.Concat(new string[]{@"
SELECT  
    * ,
	CASE 
		WHEN StatusPermission ="
, ShareBusiness.HR.Dm_Type_Premission_Approval.Pending
, @"	THEN N'"
, GARRERIAMain.MsgManager.Localize(ShareBusiness.HR.Dm_Type_Premission_Approval.Pending)
, @"'
		WHEN StatusPermission ="
, ShareBusiness.HR.Dm_Type_Premission_Approval.Approve
, @"	THEN N'"
, GARRERIAMain.MsgManager.Localize(ShareBusiness.HR.Dm_Type_Premission_Approval.Approve)
, @"'
	END	As StatusText
FROM   Hr_Permission_Approval 
WHERE 1 = 1
"
});
            
            if (this.Pr_key!=null && this.Pr_key.ToString()!=string.Empty)
            {
                string keyPermission = this.Pr_key.ToString();
                Guid guidValue = new Guid();

                // On a failed parse guidValue is Guid.Empty, so a non-GUID key never matches
                // below. Only the lowercase hyphenated form matches; an uppercase GUID string
                // takes the other branch.
                Guid.TryParse(keyPermission, out guidValue);

                if (keyPermission == guidValue.ToString())
                {
                    SQL += " AND PermissionApprovalId = @Key";
                }
                else
                {
                    // Other keys use whatever parameter name BuildParameterName produces for @Key.
                    SQL += " AND PermissionApprovalId = " + this.GARRERIAMain.BuildParameterName("@Key");
                }
            }
            if (this.Condittion != string.Empty)
            {
                // Every "WHERE" in the condition is removed so a caller may pass a full WHERE
                // clause; the rest is joined with AND.
                SQL += " AND " + this.Condittion.Replace("WHERE", "");
            }
            
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // @Key is added whether or not a key filter was appended, holding an empty string when
            // Pr_key is null.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Key", DbType.String, Convert.ToString(this.Pr_key));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.mDataSet, this.mTableName);
            // GetParameter reads its first row from this table.
            this.DataTable = this.mDataSet.Tables[this.mTableName];
        }

       public override string GetParameter(string paraname)
        {
            DataRow dr = null;
            // Only the first row is used; with no rows dr stays null and the date cases fall back
            // to the stored constructor dates.
            if (this.mDataSet.Tables[mTableName].Rows.Count > 0 )
            {
                dr = this.mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                // Read from the system variable of that name, not from the query's StatusText
                // column.
                case "StatusText":
                    return GARRERIAMain.SystemVars.GetSystemVar("StatusText").ToString().Trim();
                case "EmployeeCode":
                    return GARRERIAMain.SystemVars.GetSystemVar("EmployeeCode").ToString().Trim();
                case "EmployeeName":
                    return GARRERIAMain.SystemVars.GetSystemVar("EmployeeName").ToString().Trim();
                case "LetterCode":
                    return GARRERIAMain.SystemVars.GetSystemVar("LetterCode").ToString().Trim();
                case "LetterName":
                    return GARRERIAMain.SystemVars.GetSystemVar("LetterName").ToString().Trim();
                case "Day":
                    return GARRERIAMain.SystemVars.GetSystemVar("Day").ToString().Trim();
                case "DepartmentName":
                    return GARRERIAMain.SystemVars.GetSystemVar("DepartmentName").ToString().Trim();
                case "DayStart":
                    // A caller date is formatted as day/month/year. An omitted date
                    // (DateTime.MinValue) or one in 2000 falls through to the row's DayStart
                    // column.
                    if (DateStart.Year != 2000 && DateStart != default(DateTime))
                        return this.DateStart.ToString("dd/MM/yyyy");
                    else if (dr != null)
                        return (Convert.ToDateTime(dr["DayStart"])).ToString("dd/MM/yyyy");
                    // Reached only with no rows; formats the unset value itself, e.g. "01/01/0001"
                    // for the default.
                    return (this.DateStart).ToString("dd/MM/yyyy");
                case "DayEnd":
                    if (DateEnd.Year != 2000 && DateEnd != default(DateTime))
                        return this.DateEnd.ToString("dd/MM/yyyy");
                    else if (dr != null)
                        return (Convert.ToDateTime(dr["DayEnd"])).ToString("dd/MM/yyyy");
                    return (this.DateEnd).ToString("dd/MM/yyyy");
                // These two come from GARRERIAMain.UserInfo, not from the loaded rows.
                case "EmployeeId":
                    return (GARRERIAMain.UserInfo.EmployeeId);
                case "UserName":
                    return (GARRERIAMain.UserInfo.UserName);
            }
            // Names outside the switch yield an empty string.
            return "";
        }

        /// <summary>
        /// Returns, in a new list on each call, the same eleven names the switch in GetParameter
        /// answers.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] varList = {"StatusText"
                , "EmployeeCode"
                , "EmployeeName"
                , "LetterCode"
                , "LetterName"
                , "Day"
                , "DepartmentName"
                , "DayStart"
                , "DayEnd"
                ,"EmployeeId"
                ,"UserName"
                                     };
            return new List<string>(varList);

        }
    }
}
