/*
 * Builds a per-employee table of counted timekeeping days or summed amounts, checks and fills a
 * row's values by the column types listed in a system table, and reads payslip mail text and a
 * month/year label from the database. LoadKyHieuChamCong reloads two named tables inside the
 * shared DataSet, reusing the same tables on each call, and returns the K_TIMEKEEPING table itself
 * rather than a copy. CheckTypeData2 changes the row it is given. The two static helpers need only
 * a GARRERIAMain and log their exceptions instead of throwing them.
 */
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using Microsoft.VisualBasic;
using MimeKit;
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using static Prbase.PrBase;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        /// <summary>
        /// Returns the K_TIMEKEEPING table, loaded for the month and year of Day_Start, plus one
        /// added row for each payroll employee in DataTable that has at least one counted
        /// timekeeping row. The added row's Amount is the count of those rows, or the sum of
        /// GetUnitAmountIntroduced when isSATS is true.
        /// </summary>
        private DataTable LoadKyHieuChamCong(bool isSATS)
        {
            DataTable table = null;
            // Kiểm tra xem đã có nguồn data chưa
            string sql = string.Empty;
            DbCommand cmd = null;
            string employeeCode = string.Empty;
            sql = PrSqlBase.Pr_TimeSheet_Remain_Kyhieu_Load(Day_Start.Month, Day_Start.Year.ToString());
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Emptied before loading so the table holds only this load's rows and not those of an
            // earlier call.
            if (DataSet.Tables.IndexOf(PR.TableName.K_TIMEKEEPING) >= 0) { DataSet.Tables[PR.TableName.K_TIMEKEEPING].Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, PR.TableName.K_TIMEKEEPING);
            table = DataSet.Tables[PR.TableName.K_TIMEKEEPING];
            // Keys the table on employee code, so adding a second row with a code already present
            // makes Rows.Add throw a ConstraintException.
            table.PrimaryKey = new DataColumn[] { table.Columns[Prmn_Employee.Prmn_Employee_Code] };

            // Day threshold read from a system variable; a timekeeping row is counted only when
            // its day gap is below this value.
            var dayChange = Convert.ToDecimal(GARRERIAMain.SystemVars.GetSystemVar(GARRERIASysVars.TIMEKEEPING_DAY_CHANGE_WORK_STATUS));
            DataRow tableNew = null;

            decimal PaidOffDay = 0;
            decimal AmountIntroduced = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their fields throws.
                if (row.RowState == DataRowState.Deleted) continue;
                if (!Convert.ToBoolean(row[GARRERIA.HRMBusiness.HR.HrmEmployee.Hr_Employee_Is_Pr])) continue;

                employeeCode = row[HrmEmployee.Hr_Employee_Code].ToString();
                if (employeeCode == "cbf388d517e3473387be4e44c32d8ed452a1c33f662c0ed179e115317b2fa539")
                {
                    employeeCode = row[HrmEmployee.Hr_Employee_Code].ToString();
                }

                // The employee filter is added to the query as a parameter name, and its value is
                // bound on the next lines, so the code is not written into the SQL text.
                sql = PrSqlBase.Pr_Salary_TimeKeeping_Info_Load(GARRERIAMain.PropSystemVars.ServerKey.ToUpper(), PrBase.PrMonthSalary.SALARY_DAILY,
                    " AND b.I_Employee_Code = " + GARRERIAMain.BuildParameterName(HrmEmployee.Hr_Employee_Code) + " ");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, HrmEmployee.Hr_Employee_Code, DbType.String, employeeCode);
                // The per-employee table is cleared and refilled on each pass, so after the loop
                // it holds only the last employee's rows.
                if (DataSet.Tables.IndexOf(PR.TableName.TIMEKEEPING_EMPLOYEE) >= 0) { DataSet.Tables[PR.TableName.TIMEKEEPING_EMPLOYEE].Clear(); }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, PR.TableName.TIMEKEEPING_EMPLOYEE);

                PaidOffDay = 0;
                AmountIntroduced = 0;
                foreach (DataRow rowTkp in DataSet.Tables[PR.TableName.TIMEKEEPING_EMPLOYEE].Rows)
                {
                    // The status check uses Day_End and the row's employee code. Only rows passing
                    // it are considered.
                    if (Hr_Employee_Status.IS_Employee_Status_DLV(GARRERIAMain, rowTkp[HrmEmployee.Hr_Employee_Code].ToString(), Day_End))
                    {
                        var dayDLV = Convert.ToDateTime(rowTkp["D_Calendar"], GARRERIAMain.GARRERIACultureInfo);

                        // Gap in days between the row's D_Calendar and Day_Start. For example,
                        // with a threshold of 3 and rows whose gaps are 1 and 5, only the first is
                        // counted, so PaidOffDay ends at 1.
                        var numberDay = Functions.DateDiff("DAY", dayDLV, Day_Start);
                        if (Functions.ToDecimal(numberDay) < dayChange)
                        {
                            PaidOffDay += 1;
                            if (isSATS)
                            {
                                AmountIntroduced += GetUnitAmountIntroduced(rowTkp[HrmEmployee.Hr_Employee_Code].ToString());
                            }
                        }
                    }
                }

                // Employees with no counted rows get no row in the result.
                if (PaidOffDay == 0) continue;

                tableNew = table.NewRow();
                tableNew[Prmn_Employee.Prmn_Employee_Code] = employeeCode;
                if (isSATS)
                {
                    tableNew[Prmn_Employee_Situation.Amount] = AmountIntroduced;
                }
                else
                {
                    tableNew[Prmn_Employee_Situation.Amount] = PaidOffDay;
                }
                table.Rows.Add(tableNew);
            }
            return table;
        }

        /// <summary>
        /// Walks every column of the row and looks up its name in tableSystem, whose rows must be
        /// keyed by column name for Rows.Find. The uppercased Description picks the type. The first
        /// matching type check wins, and columns with no entry are left alone. Blank or null values
        /// get a default: the text "NULL", 0 or DayStartOfFirstYear. Non-blank values must convert,
        /// or the method returns false at once, leaving any earlier columns already changed. For
        /// example, "abc" in a money column gives false, and "  " becomes 0.
        /// </summary>
        private bool CheckTypeData2(DataRow row, DataTable tableSystem)
        {
            foreach (DataColumn col in row.Table.Columns)
            {
                string columnName = col.ColumnName;
                DataRow rowTableSystem = tableSystem.Rows.Find(columnName);
                if (rowTableSystem == null)
                    continue;

                string typeData = rowTableSystem[Prtbl_Salary_System.Description].ToString().ToUpper();
                if (GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_NVARCHAR_TYPE(GARRERIAMain, typeData))
                {
                    // A non-blank text value is kept as it is; only null or blank values are
                    // replaced.
                    if (row[col.ColumnName] != DBNull.Value && Functions.NVLTrim(row[col.ColumnName], "").Trim() != "")
                    {
                    }
                    else
                    {
                        row[col.ColumnName] = "NULL";
                    }
                }
                else if (GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_DECIMAL_NO_ROUND_TYPE(GARRERIAMain, typeData) ||
                    GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_MONEY_TYPE(GARRERIAMain, typeData) ||
                    GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_DECIMAL_TYPE(GARRERIAMain, typeData))
                {
                    if (row[col.ColumnName] != DBNull.Value && !Functions.NVLTrim(row[col.ColumnName], "").Trim().Equals(string.Empty))
                    {
                        try
                        {
                            var val = Convert.ToDecimal(row[col.ColumnName]);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        row[col.ColumnName] = 0;
                    }
                }
                else if (GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_INT_TYPE(GARRERIAMain, typeData))
                {
                    if (row[col.ColumnName] != DBNull.Value && !Functions.NVLTrim(row[col.ColumnName], "").Trim().Equals(string.Empty))
                    {
                        try
                        {
                            var val = Convert.ToInt32(row[col.ColumnName]);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        row[col.ColumnName] = 0;
                    }
                }
                else if (GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_INT16_TYPE(GARRERIAMain, typeData))
                {
                    if (row[col.ColumnName] != DBNull.Value && !Functions.NVLTrim(row[col.ColumnName], "").Trim().Equals(string.Empty))
                    {
                        try
                        {
                            var val = Convert.ToInt16(row[col.ColumnName]);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        row[col.ColumnName] = 0;
                    }
                }
                else if (GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_DATE_TYPE(GARRERIAMain, typeData))
                {
                    if (row[col.ColumnName] != DBNull.Value && !Functions.NVLTrim(row[col.ColumnName], "").Trim().Equals(string.Empty))
                    {
                        try
                        {
                            var val = Convert.ToDateTime(row[col.ColumnName]);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        row[col.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                    }
                }
                else if (GARRERIA.HRMBusiness.CC.Cc_Parameters.IS_DATETIME_TYPE(GARRERIAMain, typeData))
                {
                    if (row[col.ColumnName] != DBNull.Value && !Functions.NVLTrim(row[col.ColumnName], "").Trim().Equals(string.Empty))
                    {
                        try
                        {
                            var val = Convert.ToDateTime(row[col.ColumnName]);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        row[col.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                    }
                }
            }
            // Reached only when every typed column converted or was defaulted.
            return true;
        }

        /// <summary>
        /// Lấy text ghi chú của mail bảng lương
        /// </summary>
        public static void GetCommentSendMailPayslip(GARRERIAMain garreriaMain, ref string comment, ref string formEmail)
        {
            // On any exception the ref values keep whatever they held before, and the error is
            // only logged.
            try
            {
                var sql = PrSqlBase.GARRERIA_Notifications_Form(garreriaMain.PropSystemVars.ServerKey.ToUpper(), GARRERIA.HRMBusiness.HR.Hr_Notifications_Type.SEND_MAIL_SA_PAYSLIP, "pr_employee_salary");
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                using (IDataReader dataReader = garreriaMain.DbMain.ExecuteReader(cmd))
                {
                    // When the query returns several rows, the last one's values win. With no
                    // rows, comment and formEmail are not changed.
                    while (dataReader.Read())
                    {
                        comment = dataReader.GetString(0);
                        formEmail = dataReader.GetString(1);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Pr_Email_Salary.GetCommentSendMailPayslip", ex);
            }
        }

        /// <summary>
        /// Hàm lấy thông tin tháng, năm chấm công(tháng, năm trên view)
        /// </summary>
        /// <returns></returns>
        public static string GetMonthYearSalary(GARRERIAMain garreriaMain, DateTime dateView, string split)
        {
            try
            {
                // Matches the exact D_DateTime value, so dateView must equal the stored value,
                // time part included.
                string sql = $"SELECT C_Remark from pr_remark_employee where D_DateTime = @D_DateTime";
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(cmd, "@D_DateTime", DbType.DateTime, dateView);
                var res = garreriaMain.DbMain.ExecuteScalar(cmd);
                // ExecuteScalar gives null only when no row matches; a matching row with a null
                // remark returns DBNull, whose ToString is an empty string, so the fallback is not
                // used.
                if (res != null)
                    return res.ToString();
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("funcGetMonthYearSalary", ex);
            }
            //Ghép chuỗi.
            return dateView.Month.ToString("00") + split + dateView.Year.ToString("0000");
        }
    }
}
