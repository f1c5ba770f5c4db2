/*
 * Refreshes the insurance amounts on each salary row of the main table from a database procedure
 * run over a date window built from Day_Start and Day_End. The procedure's rows are loaded into a
 * TableResult table in the same DataSet and matched to the salary rows by Code. Any column whose
 * value differs is overwritten, and the row is flagged with ActionStatus.Update. The method
 * returns true on success and false on any exception, and does nothing when CheckLockSalaly
 * returns true.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1: ObjectBase
    {
		/// <summary>
		/// Lấy thông tin bảo hiểm
		/// </summary>
		public bool GetValue_Insurance()
        {
            try
            {
                // When CheckLockSalaly returns true, the method returns true without querying or
                // touching any row, so a caller cannot tell a skipped run from a completed one.
                if (CheckLockSalaly())
                {
                    return true;
                }

                string strSql = "GARRERIA_Pr_Employee_Salary_GetValue_Insurance";

                // In multi-organization mode, the organization filter text, with its "@Orgnization
                // " token removed, is appended to the command text before the date arguments.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    strSql = strSql.Replace("@CompanyCode", "FTSBUSINESS");
                    strSql += GetOrganizationFilter().Replace("@Orgnization ", "");
                }

                // The command text ends with the two date placeholders, which are bound as
                // DateTime parameters below.
                strSql += " @Day_Start, @Day_End";

                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                // If Day_Start or Day_End cannot be converted, the exception lands in the catch
                // and the method returns false; either branch below replaces these initial values.
                DateTime Day_StartT = Convert.ToDateTime(Day_Start);
                DateTime Day_EndT = Convert.ToDateTime(Day_End);
                // A Day_Start before the 27th uses Day_End's month: the window starts on the 1st
                // and ends one month later plus 26 days, which is the 27th of the following month.
                if (Convert.ToDateTime(Day_Start).Day < 27)
                {
                    DateTime old = Convert.ToDateTime(this.Day_End);
                    Day_StartT = new DateTime(old.Year, old.Month, 1) ;
                    Day_EndT = Day_StartT.AddMonths(1).AddDays(26);
                }
                else
                {
                    // A Day_Start on or after the 27th starts the window on the 27th of
                    // Day_Start's month and ends it one month plus 26 days later.
                    DateTime old = Convert.ToDateTime(this.Day_Start);
                    Day_StartT = new DateTime(old.Year, old.Month, 27);
                    Day_EndT = Day_StartT.AddMonths(1).AddDays(26);
                }
               
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start", System.Data.DbType.DateTime, Day_StartT);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End", System.Data.DbType.DateTime, Day_EndT);

                // Old results are cleared so rows from an earlier call are not mixed into this
                // load.
                if (DataSet.Tables["TableResult"] != null)
                    DataSet.Tables["TableResult"].Clear();
                
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TableResult");

                // When the procedure returns no rows, the salary rows are left untouched, unlike a
                // row with no match, which is reset to zeros below.
                if (DataSet.Tables["TableResult"].Rows.Count > 0)
                {
                    Int16 Step = 0;
                    decimal Bl_INSURANCE = 0;
                    decimal Bl_UNION = 0;
                    decimal Bl_DEPEND = 0;
                    decimal Bl_INSURANCE_PH = 0;
                    decimal Bl_INSURANCE_PB = 0;
                    decimal Bl_INSURANCE_PT = 0;
                    decimal Bl_INSURANCE_PTN = 0;

                    foreach (DataRow rowEdit in DataSet.Tables[TableName].Rows)
                    {
                        if (rowEdit.RowState != DataRowState.Deleted)
                        {
                            // The values are reset for every salary row, so a row with no
                            // qualifying result gets Step 0 and zero amounts rather than the
                            // previous row's values.
                            Step = 0;
                            Bl_INSURANCE = 0;
                            Bl_UNION = 0;
                            Bl_DEPEND = 0;
                            Bl_INSURANCE_PH = 0;
                            Bl_INSURANCE_PB = 0;
                            Bl_INSURANCE_PT = 0;
                            Bl_INSURANCE_PTN = 0;
                            foreach (DataRow rowFilter in DataSet.Tables["TableResult"].Rows)
                            {
                                if (rowFilter.RowState != DataRowState.Deleted)
                                {
                                    if (rowFilter["Code"].ToString() == rowEdit["Code"].ToString())
                                    {
                                        // Only the first non-deleted result with the same Code and
                                        // a nonzero Bl_INSURANCE is used; matching rows with zero
                                        // insurance are skipped. A DBNull value here throws, and
                                        // the method returns false.
                                        if (Convert.ToDecimal(rowFilter["Bl_INSURANCE"]) != 0)
                                        {
                                            Step = 1;
                                            Bl_INSURANCE = Convert.ToDecimal(rowFilter["Bl_INSURANCE"]);
                                            Bl_UNION = Convert.ToDecimal(rowFilter["Bl_UNION"]);
                                            Bl_DEPEND = Convert.ToDecimal(rowFilter["Bl_DEPEND"]);
                                            Bl_INSURANCE_PH = Convert.ToDecimal(rowFilter["Bl_INSURANCE_PH"]);
                                            Bl_INSURANCE_PB = Convert.ToDecimal(rowFilter["Bl_INSURANCE_PB"]);
                                            Bl_INSURANCE_PT = Convert.ToDecimal(rowFilter["Bl_INSURANCE_PT"]);
                                            Bl_INSURANCE_PTN = Convert.ToDecimal(rowFilter["Bl_INSURANCE_PTN"]);
                                            break;
                                        }
                                    }
                                }
                            }

                            // Each column is written only when it differs, so ActionStatus.Update
                            // marks only rows that actually changed. If an exception occurs
                            // partway through, rows already edited keep their new values.
                            if (Convert.ToInt16(rowEdit["Step_Insurrance"]) != Step)
                            {
                                rowEdit["Step_Insurrance"] = Step;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }

                            if (Convert.ToDecimal(rowEdit["Value_Insurrance"]) != Bl_INSURANCE)
                            {
                                rowEdit["Value_Insurrance"] = Bl_INSURANCE;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }
                            if (Convert.ToDecimal(rowEdit["Value_Union"]) != Bl_UNION)
                            {
                                rowEdit["Value_Union"] = Bl_UNION;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }
                            if (Convert.ToDecimal(rowEdit["Value_Depend"]) != Bl_DEPEND)
                            {
                                rowEdit["Value_Depend"] = Bl_DEPEND;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }
                            if (Convert.ToDecimal(rowEdit["Value_Insurance_PH"]) != Bl_INSURANCE_PH)
                            {
                                rowEdit["Value_Insurance_PH"] = Bl_INSURANCE_PH;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }
                            if (Convert.ToDecimal(rowEdit["Value_Insurance_PB"]) != Bl_INSURANCE_PB)
                            {
                                rowEdit["Value_Insurance_PB"] = Bl_INSURANCE_PB;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }
                            if (Convert.ToDecimal(rowEdit["Value_Insurance_PT"]) != Bl_INSURANCE_PT)
                            {
                                rowEdit["Value_Insurance_PT"] = Bl_INSURANCE_PT;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }
                            if (Convert.ToDecimal(rowEdit["Value_Insurance_PTN"]) != Bl_INSURANCE_PTN)
                            {
                                rowEdit["Value_Insurance_PTN"] = Bl_INSURANCE_PTN;
                                rowEdit["ActionStatus"] = ActionStatus.Update;
                                rowEdit.EndEdit();
                            }
                        }
                    }
                }

                // The method reaches true after every non-deleted salary row has been compared, or
                // directly when TableResult is empty.
                return true;
            }
            catch (Exception)
            {
                // Any failure during the query, conversion or editing is reported only as false;
                // the exception itself is discarded.
                return false;
            }
        }
    }
}
