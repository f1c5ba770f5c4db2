/*
 * Refreshes the insurance columns of the salary rows already held in the shared DataSet, using
 * insurance data queried for the current period. GetValue_Insurance builds the insurance query and
 * narrows it by organization when several are in use. It binds an insurance date window derived
 * from Day_Start and Day_End, then loads the result into the insurance table of the DataSet. It
 * then walks the salary table named by TableName and matches each employee to the first insurance
 * row with the same employee key. It writes back only the values that differ and marks those rows
 * for update.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        /// <summary>
        /// Chấm lại bảo hiểm toàn bộ nhân viên
        /// </summary>
        /// <returns></returns>
        public bool GetValue_Insurance()
        {
            try
            {
                // When the salary period is locked, the method reports success without querying or
                // touching any row.
                if (CheckLockSalaly())
                {
                    return true;
                }
                // The period bounds are formatted into the SQL text here, while the insurance
                // window below is passed separately as typed parameters.
                string zSQL = BuildSQL(GARRERIAConstant.Key.PR_Employee_Salary_New_GetInsurance,
                    GARRERIAMain.ConvertDateViewtoSql(Day_Start),
                    GARRERIAMain.ConvertDateViewtoSql(Day_End));
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // The organization filter is rewritten from the shared employee alias to Em
                    // before it takes the place of the multi-organization placeholder; with a
                    // single organization the placeholder stays in the text.
                    string zStr = GetOrganizationFilter().Replace(GARRERIAConstant.Key.SqlAbbEmp, "Em");
                    zSQL = zSQL.Replace(GARRERIAConstant.Key.WhereMultiOrg, zStr);
                }

                zSQL = zSQL + " ;)";
                DbCommand zCmd = GARRERIAMain.DbMain.GetSqlStringCommand(zSQL);
                DateTime zStartDate = Day_Start;
                DateTime zEndDate = Day_End;
                // The window always starts on the insurance cutoff day of one month. That is
                // Day_End's month when the period starts on or after the cutoff day, otherwise
                // Day_Start's month. For a period from 25 March to 24 April, a cutoff of 25 or
                // lower anchors the window in April, and a higher cutoff anchors it in March.
                if (Day_Start.Day >= GARRERIAConstant.Key.DayStartInsurance)
                {
                    zStartDate = new DateTime(Day_End.Year, Day_End.Month, GARRERIAConstant.Key.DayStartInsurance);
                    // The end is the start moved forward by MonthStart months and then by DateEnd
                    // days, so the window length comes from those two constants and not from the
                    // period.
                    zEndDate = zStartDate.AddMonths(GARRERIAConstant.Key.MonthStart).AddDays(GARRERIAConstant.Key.DateEnd);
                }
                else
                {
                    zStartDate = new DateTime(Day_Start.Year, Day_Start.Month, GARRERIAConstant.Key.DayStartInsurance);
                    zEndDate = zStartDate.AddMonths(GARRERIAConstant.Key.MonthStart).AddDays(GARRERIAConstant.Key.DateEnd);
                }

                GARRERIAMain.DbMain.AddInParameter(zCmd, GARRERIAConstant.Key.SqlPRDayStart, DbType.Date, zStartDate);
                GARRERIAMain.DbMain.AddInParameter(zCmd, GARRERIAConstant.Key.SqlPRDayEnd, DbType.Date, zEndDate);
                // Clearing first keeps rows from an earlier call out of the matching below.
                if (DataSet.Tables[GARRERIAConstant.Key.TablePRInsurance] != null)
                    DataSet.Tables[GARRERIAConstant.Key.TablePRInsurance].Clear();
                GARRERIAMain.DbMain.LoadDataSet(zCmd, DataSet, GARRERIAConstant.Key.TablePRInsurance);
                // With no insurance rows the employees are left unchanged, so their earlier
                // insurance values stay as they were.
                if (DataSet.Tables[GARRERIAConstant.Key.TablePRInsurance].Rows.Count <= GARRERIAZero.Count)
                    return true;
                Int16 zEmployeeOld = GARRERIANumber.NumZero_Int16;
                decimal zInsuranceSalary = GARRERIANumber.NumZero, zSocialInsurance = GARRERIANumber.NumZero, zMedicalInsurance = GARRERIANumber.NumZero, zInsuranceAgree = GARRERIANumber.NumZero, zInsuranceEmployee = GARRERIANumber.NumZero,
                    zDay1Social = GARRERIANumber.NumZero, zDay1Medical = GARRERIANumber.NumZero;
                foreach (DataRow zRowData in DataSet.Tables[TableName].Rows)
                {
                    // Deleted rows are skipped because reading their current values throws.
                    if (zRowData.RowState != DataRowState.Deleted)
                    {
                        zEmployeeOld = GARRERIANumber.NumZero_Int16;
                        // Every employee starts from zero, so one without an insurance row ends up
                        // with zero amounts and the old-employee flag cleared.
                        zInsuranceSalary = zSocialInsurance = zMedicalInsurance = zInsuranceAgree = zInsuranceEmployee = zDay1Social = zDay1Medical = GARRERIANumber.NumZero;
                        foreach (DataRow zrowInsu in DataSet.Tables[GARRERIAConstant.Key.TablePRInsurance].Rows)
                        {
                            // Keys are compared as text, and only the first matching insurance row
                            // is used.
                            if (zrowInsu.RowState != DataRowState.Deleted && GARRERIAText.IsEqual(zrowInsu[GARRERIAConstant.Key.SqlInsuEmp].ToString(), zRowData[GARRERIAConstant.Key.SqlInsuEmp].ToString()))
                            {
                                // A first match carrying a nonzero delete flag ends the search
                                // with the zero values kept, even if a later row for the same
                                // employee is active.
                                if (!GARRERIADecimal.IsEqual(Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.Field_DelFlag]), decimal.Zero))
                                {
                                    break;
                                }
                                // Flag one marks an employee that has current insurance data.
                                zEmployeeOld = GARRERIANumber.NumOne_Int16;
                                zInsuranceSalary = Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.FieldInsuSalary]);
                                zSocialInsurance = Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.FieldInsuSocial]);
                                zMedicalInsurance = Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.FieldInsuMediCal]);
                                zInsuranceAgree = Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.FieldInsuencyFlexible]);
                                zInsuranceEmployee = Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.FieldInsuencyLabor]);
                                zDay1Social = Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.FieldInsuSocial1day]);
                                zDay1Medical = Convert.ToDecimal(zrowInsu[GARRERIAConstant.Key.FieldInsuMediCal1Day]);
                                break;
                            }
                        }
                        // Each field is written only when it differs, so unchanged employees keep
                        // their row-state value and are not queued for saving.
                        if (Convert.ToInt16(zRowData[GARRERIAConstant.Key.FieldEmployeeOld]) != zEmployeeOld)
                        {
                            zRowData[GARRERIAConstant.Key.FieldEmployeeOld] = zEmployeeOld;
                            // FieldRowState is a column of the table, separate from the DataRow
                            // state, and it is set to the update code on any change.
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }

                        if (GARRERIADecimal.IsNEqual(Convert.ToDecimal(zRowData[GARRERIAConstant.Key.FieldInsuSalary]), zInsuranceSalary))
                        {
                            zRowData[GARRERIAConstant.Key.FieldInsuSalary] = zInsuranceSalary;
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }
                        if (GARRERIADecimal.IsNEqual(Convert.ToDecimal(zRowData[GARRERIAConstant.Key.FieldInsuSocial]), zSocialInsurance))
                        {
                            zRowData[GARRERIAConstant.Key.FieldInsuSocial] = zSocialInsurance;
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }
                        if (GARRERIADecimal.IsNEqual(Convert.ToDecimal(zRowData[GARRERIAConstant.Key.FieldInsuMediCal]), zMedicalInsurance))
                        {
                            zRowData[GARRERIAConstant.Key.FieldInsuMediCal] = zMedicalInsurance;
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }
                        // The flexible amount read from FieldInsuencyFlexible is stored in the
                        // row's FieldInsuInsuency column, so the source and target columns differ
                        // here.
                        if (GARRERIADecimal.IsNEqual(Convert.ToDecimal(zRowData[GARRERIAConstant.Key.FieldInsuInsuency]), zInsuranceAgree))
                        {
                            zRowData[GARRERIAConstant.Key.FieldInsuInsuency] = zInsuranceAgree;
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }
                        if (GARRERIADecimal.IsNEqual(Convert.ToDecimal(zRowData[GARRERIAConstant.Key.FieldInsuencyLabor]), zInsuranceEmployee))
                        {
                            zRowData[GARRERIAConstant.Key.FieldInsuencyLabor] = zInsuranceEmployee;
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }
                        if (GARRERIADecimal.IsNEqual(Convert.ToDecimal(zRowData[GARRERIAConstant.Key.FieldInsuSocial1day]), zDay1Social))
                        {
                            zRowData[GARRERIAConstant.Key.FieldInsuSocial1day] = zDay1Social;
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }
                        if (GARRERIADecimal.IsNEqual(Convert.ToDecimal(zRowData[GARRERIAConstant.Key.FieldInsuMediCal1Day]), zDay1Medical))
                        {
                            zRowData[GARRERIAConstant.Key.FieldInsuMediCal1Day] = zDay1Medical;
                            zRowData[GARRERIAConstant.Key.FieldRowState] = (int)GARRERIAConstant.DataRowState.Update;
                            zRowData.EndEdit();
                        }
                    }
                }
                // Returning true means the pass finished; it says nothing about whether any row
                // changed.
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a null or non-numeric value in a converted column, is
                // reported only as false. Rows changed before the failure keep their new values.
                return false;
            }
        }
    }
}
