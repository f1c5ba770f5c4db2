/*
 * Builds an HTML e-mail report for one leave plan. The constructor stores the plan key, a one-day
 * window and the approved-state flag, then loads two result sets into the inherited data set: the
 * plan master under "Hr_Leave_Plan" and the report rows under the inherited table name. While
 * loading, each report row gets a short overtime-type label, and its hours are summed into the
 * master's Total_Qty. GetVarList names the template placeholders, and GetParameter fills them from
 * system variables and from the first report row.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Hr_Leave_Plan : TemplateHtm
    {
        #region Variables        
        /// <summary>
        /// Plan key, sent as a Guid parameter to both queries; null or empty leaves the
        /// key-specific view names out.
        /// </summary>
        private object mPr_key;
        // So ngay sap den ngay phep
        private Int32 mNOfDate;
        // Lay tu trang thai cho duyet tro len thi co tham so vao
        private bool mIsPendingOrApporved;
        #endregion Variables

        #region "Constructors"
        /// <summary>
        /// Fixes the window at one day and the flag at true, so the pending view is never appended
        /// here. Both tables are filled before LoadParameter is called.
        /// </summary>
        public Rpt_Email_Hr_Leave_Plan(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Rpt_Email_Hr_Leave_Plan")
        {
            Report_File_Name = "Rpt_Email_Hr_Leave_Plan";

            mPr_key = pr_key;
            mNOfDate = 1;
            mIsPendingOrApporved = true;

            LoadData(null);

            LoadParameter();
        }
        #endregion "Constructors"

        #region Method public override

        #region "LoadData"
        /// <summary>
        /// The dt argument is not read; everything comes from the fields and the database.
        /// </summary>
        private void LoadData(DataTable dt)
        {

            string StrSql = string.Empty;
            DbCommand dbCommand = null;

            #region Lay view master
            // The command text is a comma-separated list of view names, built up by appending
            // optional names. The parameters are the same whichever names are included.
            StrSql = "V_Hr_Leave_Plan_Html";
            if (mPr_key != null)
            {
                if (mPr_key.ToString() != string.Empty)
                {
                    StrSql = StrSql + ",V_Hr_Leave_Plan_Html_";
                }
            }
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(StrSql);
            // The parameter is added even when the key is null, so the command always carries it.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_key", DbType.Guid, mPr_key);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, "Hr_Leave_Plan");
            #endregion

            #region "Layout Master Report"
            // The master query must return at least one row, or Rows[0] throws before the report
            // rows are loaded.
            DataRow dr = mDataSet.Tables["Hr_Leave_Plan"].Rows[0];
            StrSql = "V_Prl_Report_Master_Html";
            // With the flag left at true, the list here is the base view, the key view, the
            // day-by-day view and the order view.
            if (mIsPendingOrApporved == false)
            {
                StrSql = StrSql + ",V_Prl_Report_Master_Html_Pending";
            }
            if (mPr_key != null)
            {
                if (mPr_key.ToString() != string.Empty)
                {
                    StrSql = StrSql + ",V_Prl_Report_Master_Html_";
                }
            }
            // mNOfDate is 1, so the day-by-day view and the date pair are always included from
            // this constructor.
            if (mNOfDate > 0)
            {
                StrSql = StrSql + ",V_Prl_Report_Master_Html_Day_By_Day";
            }
            StrSql = StrSql + ",V_Prl_Report_Master_Html_Order";

            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(StrSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_key", DbType.Guid, mPr_key);
            if (mNOfDate > 0)
            {
                // Server time is used, not local time. If it reads 10:00, mDate_To is 10:00 one
                // day later.
                DateTime date_from = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "mDate_from", DbType.DateTime, date_from);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "mDate_To", DbType.DateTime, date_from.AddDays(mNOfDate));
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);

            // Gan dataset vao 
            this.DataTable = mDataSet.Tables[this.TableName];

            decimal Total_Qty = 0;
            TypeUtil.NullToZero(ref Total_Qty);

            #region Xu ly lai chuoi cua Attendance_Type_Code va Attendance_TYpe_Name
            // Overwrites Attendance_Type_Code in every report row. Only the first flag found is
            // used, in the order IsVH, IsWW, IsHH, so a row flagged both IsWW and IsHH is labelled
            // "T.Tuần". A row with no flag gets an empty string. Convert.ToBoolean throws on a
            // DBNull flag.
            foreach (DataRow dr_language in this.DataTable.Rows)
            {
                string OtType = string.Empty;

                if (Convert.ToBoolean(dr_language["IsVH"]))
                {
                    OtType = "(" + "N.L"+ ")";
                }
                else
                {
                    if (Convert.ToBoolean(dr_language["IsWW"]))
                    {
                        OtType = "(" + "T.Tuần" + ")";
                    }
                    else
                    {
                        if (Convert.ToBoolean(dr_language["IsHH"]))
                        {
                            OtType = "(" + "Lễ" + ")";
                        }
                    }
                }

                dr_language["Attendance_Type_Code"] = OtType;

                // Running sum of hours: rows of 8 and 4 give a Total_Qty of 12.
                Total_Qty = Total_Qty + Convert.ToDecimal(dr_language["Attendance_Hour"]);
            }
            #endregion
            #endregion

            // Ket Total_Qty
            dr["Total_Qty"] = Total_Qty;
        }
        #endregion

        #region "GetParameter"
        /// <summary>
        /// Both base URLs stay empty if the system variable is missing or its lookup throws.
        /// TrimEnd strips trailing slashes so that the later "/" join adds exactly one.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string urlImage = string.Empty;
            try
            {
                urlImage = this.GARRERIAMain.SystemVars["Url_Hr_Template"].ToString().TrimEnd(new char[] { '/' });
            }
            catch (Exception e)
            {
            }

            string url = string.Empty;
            try
            {
                url = this.GARRERIAMain.SystemVars["Url_Email_Template"].ToString().TrimEnd(new char[] { '/' });
            }
            catch (Exception ex)
            {
            }

            // Xac dinh view master dang co may dong
            DataRow dr = null;
            // dr is the first report row, not the plan master. The image cases return "" when the
            // report table is empty.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            

            // Each text case returns a trimmed system variable, and the case label is not always
            // the variable's name. Names not handled here fall through to "".
            switch (paraname)
            {
                case "Company_Name":
                    return this.GARRERIAMain.SystemVars["Company_Name"].ToString().Trim();
                case "Total_Code":
                    return this.GARRERIAMain.SystemVars["Company_Tel"].ToString().Trim();
                case "Htm_Chart_Overview":
                    return this.GARRERIAMain.SystemVars["Company_Fax"].ToString().Trim();
                case "mPr_key":
                    return this.GARRERIAMain.SystemVars["Company_Email"].ToString().Trim();
                case "Company_Address_Report":
                    return this.GARRERIAMain.SystemVars["Company_Address"].ToString().Trim();
                case "Tax_Code":
                    return this.GARRERIAMain.SystemVars["Tax_Code"].ToString().Trim();
                case "Web_Site":
                    return this.GARRERIAMain.SystemVars["Web_Site"].ToString().Trim();
                case "DateTimeNow":
                    return DateTime.Now.ToString();
                case "Company_Logo_Report":
                    if (dr != null)
                    {
                        // The image source is the template URL followed by "/" and the row's
                        // Pr_key.
                        string url_image_link = urlImage + "/" + dr["Pr_key"].ToString();

                        return "<img src=\"" + url_image_link + "\" style=\"float:right\" />";
                    }
                    else
                    {
                        return "";
                    }
                case "Company_Logo_Report_Left":
                    if (dr != null)
                    {
                        string url_image_link_left = urlImage + "/" + dr["Pr_key"].ToString();

                        return "<img src=\"" + url_image_link_left + "\" style=\"float:left\" />";
                    }
                    else
                    {
                        return "";
                    }
                case "User_Logo_Report":
                    if (dr != null)
                    {
                        // The e-mail template URL plus key is escaped as a whole and passed as the
                        // url query value to the template URL. This keeps its slashes and any
                        // query characters inside that single value.
                        string url_image_link1 = System.Uri.EscapeDataString(url + "/" + dr["Pr_key"].ToString());

                        string url_image_link1Stemp = urlImage + "?url=" + url_image_link1;

                        return "<img src=\"" + url_image_link1Stemp + "\" style=\"border-radius:50%\" />";
                    }
                    else
                    {
                        return "";
                    }
            }
            return "";
        }
        #endregion

        #region "GetVarList"
        public override List<string> GetVarList()
        {

            // Twenty-two placeholder names. For Htm_Leave_Detail, Company_Logo,
            // Htm_Chart_Overview1 to 4, Emp_code, Emp_Name, Dept_Name, Title_Name and Day_Length,
            // this class's GetParameter returns "".
            string[] mStr = new string[]
            {
                "Company_Name",
                "Total_Code",
                "Htm_Chart_Overview",
                "mPr_key",
                "Company_Address_Report",
                "Tax_Code",
                "Web_Site",
                "Htm_Leave_Detail",
                "DateTimeNow",
                "Company_Logo_Report",
                "Company_Logo_Report_Left",
                "User_Logo_Report",
                "Company_Logo",
                "Htm_Chart_Overview2",
                "Htm_Chart_Overview3",
                "Htm_Chart_Overview4",
                "Htm_Chart_Overview1",
                "Emp_code",
                "Emp_Name",
                "Dept_Name",
                "Title_Name",
                "Day_Length"
            };

            return new List<string>(mStr);
        }
        #endregion

        #endregion
    }
}
