/*
 * Builds one summary row per employee in hr_employee for the single indicator row r_indicator and
 * adds each row to c268151e2aff9b09230af56e2c7b96509. Each row holds tenure figures, age and, for
 * every certificate code in group_row_Temp, its department and position codes plus a status and
 * expiry column pair. Codes outside array_Indicatior are marked as not applicable, codes with no
 * emp_degree record as not achieved, and held codes are checked against Datae_Bonus. The share of
 * array_Indicatior codes held becomes percent_degree, and each employee's hr_emp is appended to
 * strCertification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        private static void LoopIndicator(List<string> strCertification, DataTable hr_employee, DataTable Ktra, DataTable emp_degree, DataRow r_indicator, DataTable group_row_Temp, DateTime Datae_Bonus, string[] array_Indicatior)
        {
            // Looked up once, by matching Ktra hr_code to r_indicator's hr_emp, so every row built
            // below gets this one record's department and position.
            DataRow Employee = Ktra.AsEnumerable().Where(x => x.Field<string>("hr_code") == r_indicator["hr_emp"].ToString()).FirstOrDefault();
            foreach (var dr_em in hr_employee.Rows)
            {
                var emp = (DataRow)dr_em;
                DataRow newRow = c268151e2aff9b09230af56e2c7b96509.NewRow();
                newRow["hr_code"] = emp["hr_code"];
                newRow["indicator_id"] = Convert.ToInt16(r_indicator["indicator_id"]);
                newRow["hr_emp"] = emp["hr_emp"];
                newRow["hr_dep"] = Employee["hr_dep"];
                newRow["hr_pos"] = Employee["hr_pos"];
                // Both durations default to Number.Zero and are replaced only when the source date
                // is non-empty.
                newRow["hr_startdate"] = Number.Zero;
                newRow["hr_lastday"] = Number.Zero;
                if (emp["hr_startdate"].ToString() != "")
                {
                    var start_date = Convert.ToDateTime(emp["hr_startdate"]);
                    // Elapsed days since the date, divided by Number.DayofMonth and rounded to one
                    // decimal place.
                    newRow["hr_startdate"] = Math.Round((DateTime.Now - start_date).TotalDays / Number.DayofMonth, 1);
                }
                if (emp["hr_lastday"].ToString() != "")
                {
                    var last_date = Convert.ToDateTime(emp["hr_lastday"]);
                    newRow["hr_lastday"] = Math.Round((DateTime.Now - last_date).TotalDays / Number.DayofMonth, 1);
                }
                if (emp["hr_birthday"].ToString() != "")
                {
                    var start_date = Convert.ToDateTime(emp["hr_birthday"]);
                    // Age is the difference in calendar years only, ignoring month and day.
                    newRow["age"] = (DateTime.Now).Year - start_date.Year;
                }
                // count_hits is the denominator of percent_degree: the number of codes in
                // array_Indicatior, however many of them appear in group_row_Temp.
                int count_hits = array_Indicatior.Length;
                int total_Cer = Number.Zero;
                foreach (var dr_dg in group_row_Temp.Rows)
                {
                    var dr = (DataRow)dr_dg;
                    // The certificate's position in array_Indicatior, compared with Number.Minus
                    // below, decides whether the employee is assessed for it; the department and
                    // position columns are filled either way.
                    int index_hit = Array.IndexOf(array_Indicatior, dr["hr_code"].ToString());
                    string certificate_code = dr["hr_code"].ToString();
                    newRow[dr["hr_code"].ToString() + "_departments"] = dr["hr_departments_code"].ToString();
                    newRow[dr["hr_code"].ToString() + "_positions"] = dr["hr_positions_code"].ToString();
                    if (index_hit != Number.Minus)
                    {
                        var dr_groupEmployee = emp_degree.AsEnumerable().Where(x => x.Field<string>("hr_emp") == emp["hr_emp"].ToString() && x.Field<string>("hr_code") == certificate_code);
                        if (dr_groupEmployee.Any())
                        {
                            // Counted as soon as any emp_degree row exists, whether or not a
                            // status is written below.
                            total_Cer++;

                            // Only the first matching emp_degree row is read.
                            var dr_groupEmp_data = dr_groupEmployee.CopyToDataTable().Rows[Number.Zero];
                            // With an empty expiry date, this certificate's _degree and _expire
                            // columns are left unset.
                            if (dr_groupEmp_data["hr_expire_date"].ToString() != "")
                            {
                                // An expiry later than Datae_Bonus marks the certificate as held;
                                // otherwise Get.IsNull decides.
                                if (Datae_Bonus < Convert.ToDateTime(dr_groupEmp_data["hr_expire_date"].ToString()))
                                {
                                    newRow[dr["hr_code"].ToString() + "_degree"] = "Đạt CC";
                                    newRow[dr["hr_code"].ToString() + "_expire"] = Convert.ToDateTime(dr_groupEmp_data["hr_expire_date"].ToString());
                                }
                                else if (Get.IsNull(Datae_Bonus, Convert.ToDateTime(dr_groupEmp_data["hr_expire_date"].ToString())))
                                {
                                    newRow[dr["hr_code"].ToString() + "_degree"] = "Đạt CC";
                                    newRow[dr["hr_code"].ToString() + "_expire"] = Convert.ToDateTime(dr_groupEmp_data["hr_expire_date"].ToString());
                                }
                            }
                        }
                        else
                        {
                            newRow[dr["hr_code"].ToString() + "_degree"] = "Chưa Đạt CC";
                            // new DateTime() fills _expire wherever no real expiry applies.
                            newRow[dr["hr_code"].ToString() + "_expire"] = new DateTime();
                        }
                    }
                    else
                    {
                        newRow[dr["hr_code"].ToString() + "_degree"] = "Không thuộc đối tượng";
                        newRow[dr["hr_code"].ToString() + "_expire"] = new DateTime();
                    }
                }
                strCertification.Add(emp["hr_emp"].ToString());
                // Held share of assessed codes as a whole percentage: 3 of 4 gives 75, and
                // Convert.ToInt16 rounds half to even. It is Number.Zero when array_Indicatior is
                // empty.
                newRow["percent_degree"] = count_hits != 0 ? Convert.ToInt16((Convert.ToDecimal(total_Cer) / Convert.ToDecimal(count_hits)) * new decimal(100)) : Number.Zero;
                c268151e2aff9b09230af56e2c7b96509.Rows.Add(newRow);

            }
        }
    }
}
