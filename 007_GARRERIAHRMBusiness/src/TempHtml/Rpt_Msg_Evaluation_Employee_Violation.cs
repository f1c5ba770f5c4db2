/*
 * Builds the data for an HTML e-mail template about an employee's working-time violations and
 * answers the template's placeholder lookups. The constructors store the key, and optionally a row
 * carrying EMPLOYEE_KEY, then run Loading_Data to fill the inherited mDataSet before calling
 * LoadParameter. Loading_Data runs a first query into mTableName. When that query returns a row, a
 * second query loads violation records into a table named by
 * EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE. GetParameter reads back both tables,
 * system variables and two configured paths to produce each placeholder's text, and GetVarList
 * names the placeholders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Msg_Evaluation_Employee_Violation : TemplateHtm
    {
        /// <summary>
        /// Employee key that filters the first query; null or an empty string makes the query match
        /// EMPLOYEE_KEY = 0 instead.
        /// </summary>
        object status_violation_key = null;
        /// <summary>
        /// Optional row from the second constructor; when set, GetParameter picks the detail row
        /// whose EMPLOYEE_KEY equals this row's EMPLOYEE_KEY rather than the first detail row.
        /// </summary>
        DataRow drowTransf = null;

        public Rpt_Msg_Evaluation_Employee_Violation(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, GARRERIAModule.MOD_HRM)
        {
            Report_File_Name = "Report_Msg_Evaluation_Employee_Violation.cshtml";
            status_violation_key = pr_key;
            // The queries run here, so both tables are already in mDataSet by the time
            // LoadParameter is called.
            Loading_Data(null);
            LoadParameter();
        }

        /// <summary>
        /// Same as the first constructor, but also keeps rowTransf, which switches GetParameter to
        /// key-matched detail row selection.
        /// </summary>
        public Rpt_Msg_Evaluation_Employee_Violation(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf)
            : base(garreriaMain, GARRERIAModule.MOD_HRM)
        {
            Report_File_Name = "Report_Msg_Evaluation_Employee_Violation.cshtml";
            status_violation_key = pr_key;
            drowTransf = rowTransf;
            Loading_Data(null);
            LoadParameter();
        }

        #region Function
        private void Loading_Data(DataTable dtb)
        {
            string strCacheData = string.Empty;
            DbCommand dbcommand = null;

            // The first query's text is these 19 pieces joined in this order with nothing between
            // them; the WHERE clause is appended afterwards.
            string[] strParam = new string[19];
            strParam[0] = "SELECT e.WORK_EMAIL as [WORK_EMAIL]";
            strParam[1] = JobOfferManagement.Job_Tran_Status.WITHDRAW;
            strParam[2] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[3] = JobOfferManagement.Job_Tran_Status.CANCEL;
            strParam[4] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[5] = JobOfferManagement.Job_Tran_Status.CANCEL;
            strParam[6] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[7] = JobOfferManagement.Job_Tran_Status.DRAFT;
            strParam[8] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[9] = JobOfferManagement.Job_Tran_Status.REJECT;
            strParam[10] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[11] = JobOfferManagement.Job_Tran_Status.DRAFT;
            strParam[12] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[13] = JobOfferManagement.Job_Tran_Status.CHECK;
            strParam[14] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[15] = JobOfferManagement.Job_Tran_Status.CHECKED;
            strParam[16] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_ID_NEW_TABLE;
            strParam[17] = JobOfferManagement.Job_Tran_Status.CHECK;
            strParam[18] = GARRERIA.HRMBusiness.TableName.EMPLOYEE_TABLE;

            strCacheData = string.Concat(strParam);

            // Example: key 15 appends 'WHERE e.EMPLOYEE_KEY = @EMPLOYEE_KEY' and 15 is bound as an
            // Int32 below, while null or '' appends the literal 'WHERE e.EMPLOYEE_KEY = 0'.
            if (status_violation_key != null)
            {
                if (status_violation_key.ToString() != string.Empty)
                {
                    strCacheData = String.Concat(strCacheData, " WHERE e.EMPLOYEE_KEY = @EMPLOYEE_KEY");
                }
                else
                {
                    strCacheData = String.Concat(strCacheData, " WHERE e.EMPLOYEE_KEY = 0");
                }
            }
            else
            {
                strCacheData = String.Concat(strCacheData, " WHERE e.EMPLOYEE_KEY = 0");
            }


            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCacheData);

            GARRERIAMain.DbMain.AddInParameter(dbcommand, "@EMPLOYEE_KEY", DbType.Int32, status_violation_key);


            // The result is loaded under mTableName; GetParameter later reads row 0 of that table
            // for TO_EMAIL and the links.
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, mDataSet, mTableName);


            // With no row the second query is skipped, so the detail table may not exist, and
            // GetParameter checks Tables.Contains before reading it.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {

                DataRow dtoWorkOrder = mDataSet.Tables[mTableName].Rows[0];

                // Selects every violation record for the employee and personal key, adding three
                // columns that are always null beside the stored ones.
                strCacheData = string.Format(@"SELECT *,null as [COMMENT_SHIFT_REASON_HR],null as [LOOSE_REASON_MINUTES_HR]
                             ,null as [EL_UNDER_MINUTES_OFFSET]
                             FROM {0} where EMPLOYEE_KEY = @EMPLOYEE_KEY and PERSONAL_KEY = @PERSONAL_KEY",
                              GARRERIA.HRMBusiness.TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_TABLE);

                dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCacheData);

                // Both keys come from row 0 of the first result, so only that row's records are
                // loaded even if more rows came back.
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "@EMPLOYEE_KEY", DbType.Int32, dtoWorkOrder["EMPLOYEE_KEY"]);
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "@PERSONAL_KEY", DbType.Int32, dtoWorkOrder["PERSONAL_KEY"]);

                // The result goes into a table named by the detail-table constant rather than the
                // queried table, and that is the name GetParameter looks up.
                GARRERIAMain.DbMain.LoadDataSet(dbcommand, mDataSet, GARRERIA.HRMBusiness.TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE);
            }
        }

        /// <summary>
        /// Resolves one placeholder name to its text. The paths and chosen rows are recomputed on
        /// every call, and any name the switch does not match yields an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string txtDuongDan = string.Empty;
            try
            {
                // If the lookup throws, the path stays empty. The trailing directory separator is
                // trimmed because the links below append their own '\'.
                txtDuongDan = GARRERIAMain.SystemVars[GARRERIA_HRM.Constant.HRM_MEMBER_TEMP_FILE_DIR].ToString().TrimEnd(System.IO.Path.DirectorySeparatorChar);
            }
            catch (Exception)
            {
            }

            string duongdanFlieSave = string.Empty;
            try
            {
                // Same handling for the save directory, which is used only by LINK_FILE.
                duongdanFlieSave = GARRERIAMain.SystemVars["RPT_LEAVE_TEMP_FILE_DIR"].ToString().TrimEnd(System.IO.Path.DirectorySeparatorChar);
            }
            catch (Exception)
            {
            }

            DataRow dtoDataDefault = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dtoDataDefault = mDataSet.Tables[mTableName].Rows[0];
            }

            DataRow dtotemp = null;
            // Without drowTransf the first detail row is used. With it, key 42 builds the filter
            // '[EMPLOYEE_KEY]=42' and the first match is taken. No match or no table leaves
            // dtotemp null.
            if (drowTransf == null)
            {
                if (mDataSet.Tables.Contains(TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE) && mDataSet.Tables[TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE].Rows.Count > 0)
                {
                    dtotemp = mDataSet.Tables[TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE].Rows[0];
                }
            }
            else
            {
                if (mDataSet.Tables.Contains(TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE) && mDataSet.Tables[TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE].Rows.Count > 0)
                {
                    DataRow[] rDow = mDataSet.Tables[TableName.EMPLOYEE_EVALUATION_VIOLATION_WORKING_TIME_DETAIL_TABLE].Select(String.Format("[EMPLOYEE_KEY]={0}", drowTransf["EMPLOYEE_KEY"]));
                    if (rDow.Length != 0)
                    {
                        dtotemp = rDow[0];
                    }
                }
            }



            switch (paraname)
            {
                // TO_EMAIL and the three links come out empty when the first query returned no
                // row.
                case "TO_EMAIL": return dtoDataDefault == null ? string.Empty : dtoDataDefault["WORK_EMAIL"].ToString().Trim();
                case "CC_EMAIL": return GARRERIAMain.SystemVars["HRM_CC_EMAIL"].ToString().Trim();
                case "BCC_EMAIL": return GARRERIAMain.SystemVars["HRM_BCC_EMAIL"].ToString().Trim();
                case "SUBJECT": return GARRERIAMain.SystemVars["HRM_SUBJECT_VIOLATION"].ToString().Trim();
                case "SAVE_FILE_PATH": return GARRERIAMain.SystemVars["HRM_SAVE_FILE_PATH"].ToString().Trim();
                case "HR_NAME": return GARRERIAMain.SystemVars["HR_NAME"].ToString().Trim();
                case "HR_EMAIL": return GARRERIAMain.SystemVars["HR_EMAIL"].ToString().Trim();
                // Formatted with the current culture's default date and time pattern.
                case "CURRENT_DATE": return System.DateTime.Now.ToString();

                case "LINK_VI":
                    {
                        if (dtoDataDefault != null)
                        {
                            // Example: path 'C:\docs' and key 42 give href 'C:\docs\42'; LINK_EN
                            // builds the same link with different text.
                            string strLink = string.Concat(txtDuongDan, "\\", dtoDataDefault["EMPLOYEE_KEY"].ToString());
                            return string.Concat("<a href='", strLink, "'>Xem chi tiết</a>");
                        }
                        return "";
                    }
                case "LINK_EN":
                    {
                        if (dtoDataDefault != null)
                        {
                            string strLink = string.Concat(txtDuongDan, "\\", dtoDataDefault["EMPLOYEE_KEY"].ToString());
                            return string.Concat("<a href='", strLink, "'>View details</a>");
                        }
                        return "";
                    }
                case "LINK_FILE":
                    {
                        if (dtoDataDefault != null)
                        {
                            // Only the file part is escaped. Save path 'D:\rpt' and key 42 become
                            // 'D%3A%5Crpt%5C42', which is appended after '?file=' to the unescaped
                            // txtDuongDan.
                            string strFile = System.Uri.EscapeDataString(string.Concat(duongdanFlieSave, "\\", dtoDataDefault["EMPLOYEE_KEY"].ToString()));
                            string strLink = string.Concat(txtDuongDan, "?file=", strFile);
                            return string.Concat("<a href='", strLink, "'>File</a>");
                        }
                        return "";
                    }

                // Each shift field returns the same-named column of dtotemp as text, or an empty
                // string when no detail row was chosen; a DBNull value also gives an empty string.
                case "OVER_SHIFT_DAYS": return dtotemp == null ? string.Empty : dtotemp["OVER_SHIFT_DAYS"].ToString();
                case "OVER_SHIFT_MINUTES": return dtotemp == null ? string.Empty : dtotemp["OVER_SHIFT_MINUTES"].ToString();
                case "OVER_SHIFT_MINUTES_MONTH": return dtotemp == null ? string.Empty : dtotemp["OVER_SHIFT_MINUTES_MONTH"].ToString();
                case "OVER_SHIFT_DAYS_MONTH_HR": return dtotemp == null ? string.Empty : dtotemp["OVER_SHIFT_DAYS_MONTH_HR"].ToString();
                case "OVER_SHIFT_MINUTES_MONTH_HR": return dtotemp == null ? string.Empty : dtotemp["OVER_SHIFT_MINUTES_MONTH_HR"].ToString();
                case "UNDER_SHIFT_DAYS": return dtotemp == null ? string.Empty : dtotemp["UNDER_SHIFT_DAYS"].ToString();
                case "UNDER_SHIFT_MINUTES": return dtotemp == null ? string.Empty : dtotemp["UNDER_SHIFT_MINUTES"].ToString();
                case "UNDER_SHIFT_MINUTES_MONTH": return dtotemp == null ? string.Empty : dtotemp["UNDER_SHIFT_MINUTES_MONTH"].ToString();
                case "UNDER_SHIFT_DAYS_MONTH_HR": return dtotemp == null ? string.Empty : dtotemp["UNDER_SHIFT_DAYS_MONTH_HR"].ToString();
                case "UNDER_SHIFT_MINUTES_MONTH_HR": return dtotemp == null ? string.Empty : dtotemp["UNDER_SHIFT_MINUTES_MONTH_HR"].ToString();


                default: break;
            }
            return "";
        }

        /// <summary>
        /// Returns a new list on each call, so a caller can change it without affecting later
        /// calls.
        /// </summary>
        public override List<string> GetVarList()
        {
            List<string> listvalues = new List<string>(new string[] {"TO_EMAIL","CC_EMAIL","BCC_EMAIL","SUBJECT","SAVE_FILE_PATH","HR_NAME","HR_EMAIL",
            "SEND_DATE","CURRENT_DATE","LINK_VI","LINK_EN","LINK_FILE"
            ,"OVER_SHIFT_DAYS"
            ,"OVER_SHIFT_MINUTES"
            ,"OVER_SHIFT_MINUTES_MONTH"
            ,"OVER_SHIFT_DAYS_MONTH_HR"
            ,"OVER_SHIFT_MINUTES_MONTH_HR"
            ,"UNDER_SHIFT_DAYS"
            ,"UNDER_SHIFT_MINUTES"
            ,"UNDER_SHIFT_MINUTES_MONTH"
            ,"UNDER_SHIFT_DAYS_MONTH_HR"
            ,"UNDER_SHIFT_MINUTES_MONTH_HR"
            });

            return listvalues;
        }
        #endregion
    }
}
