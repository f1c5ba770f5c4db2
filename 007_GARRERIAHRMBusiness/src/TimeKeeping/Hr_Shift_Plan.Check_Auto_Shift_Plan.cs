/*
 * Builds a slash-separated string that describes existing shift plans for one organization on one
 * start date. The first query finds plans whose FROM_DATE equals the date and whose employee
 * belongs to the organization, joined to their shift. If it finds any rows, each one becomes an
 * "EDIT/org/id" entry and the string is returned straight away. Only when that query finds nothing
 * does a second query run with the same filter plus a shift-name condition, and it builds entries
 * that start with "REPLACE" and include TO_DATE. Any exception gives an empty string.
 */
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan : GARRERIA.Base.Classes.ObjectBase
    {
        public string Check_Auto_Shift_Plan(DateTime date_start, string prOrg)
        {
            try
            {
                string v_stt = string.Empty;
                // The SQL is put together from pieces so that the placeholders come from
                // BuildParameterName and match the names "FROM_DATE" and "ORGID" given to
                // AddInParameter below.
                string []string_sql = new string[5];
                string_sql[0] = "SELECT a.ID, b.ORGID FROM HR_SHIFTPLAN a INNER JOIN HR_EMPLOYEE b ON b.ID = a.EMPLOYEE_ID AND a.FROM_DATE = ";
                string_sql[1] = this.GARRERIAMain.BuildParameterName("FROM_DATE");
                string_sql[2] = " AND b.ORGID = ";
                string_sql[3] = this.GARRERIAMain.BuildParameterName("ORGID");
                string_sql[4] = " INNER JOIN HR_SHIFT c ON c.ID = a.SHIFT_ID ";

                string sSql = string.Concat(string_sql);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_DATE", DbType.DateTime, date_start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ORGID", DbType.String, prOrg);
                DataTable v_dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "Check_Auto_Shift_Plan");
                // Entries are joined in row order. For example, two rows for organization "A" with
                // ids 5 and 7 give "EDIT/A/5/EDIT/A/7".
                if (v_dt.Rows.Count > 0)
                {
                    foreach (DataRow v_dr in v_dt.Rows)
                    {
                        if (v_stt == string.Empty)
                        {
                            v_stt = "EDIT/" + v_dr["ORGID"].ToString() + "/" + v_dr["ID"].ToString();

                        }
                        else
                        {
                            string []string_sql2 = new string[5];
                            string_sql2[0] = v_stt;
                            string_sql2[1] = "/EDIT/";
                            string_sql2[2] = v_dr["ORGID"].ToString();
                            string_sql2[3] = "/";
                            string_sql2[4] = v_dr["ID"].ToString();

                            v_stt = String.Concat(string_sql2);
                        }
                    }
                    // Because of this return, the second query runs only when the first one
                    // returned no rows.
                    return v_stt;
                }
                else
                {
                    v_stt = string.Empty;
                }

                string[] string_sql3 = new string[5];
                string_sql3[0] = "SELECT a.ID, b.ORGID, a.TO_DATE FROM HR_SHIFTPLAN a INNER JOIN HR_EMPLOYEE b ON b.ID = a.EMPLOYEE_ID AND a.FROM_DATE = ";
                string_sql3[1] = this.GARRERIAMain.BuildParameterName("FROM_DATE");
                string_sql3[2] = " AND b.ORGID = ";
                string_sql3[3] = this.GARRERIAMain.BuildParameterName("ORGID");
                // This is the first query's filter with one more condition: the shift name must
                // contain OFF. Whether LIKE matches case-sensitively depends on the database
                // collation.
                string_sql3[4] = " INNER JOIN HR_SHIFT c ON c.NAME LIKE '%OFF%' AND c.ID = a.SHIFT_ID ";
                sSql = string.Concat(string_sql3);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_DATE", DbType.DateTime, date_start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ORGID", DbType.String, prOrg);
                v_dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "Check_Auto_Shift_Plan");
                if (v_dt.Rows.Count > 0)
                {
                    foreach (DataRow v_dr in v_dt.Rows)
                    {
                        // Only the first row gets the REPLACE prefix, and it ends with a slash.
                        // Later rows are added after "/EDIT/". For example, organization "A",
                        // TO_DATE d and ids 5 and 7 give "REPLACE/A/d/5//EDIT/A/d/7". TO_DATE is
                        // written with the value's ToString, so its format follows the current
                        // culture.
                        if (v_stt == string.Empty)
                        {
                            string []string_sql4 = new string[7];
                            string_sql4[0] = "REPLACE/";
                            string_sql4[1] = v_dr["ORGID"].ToString();
                            string_sql4[2] = "/";
                            string_sql4[3] = v_dr["TO_DATE"].ToString();
                            string_sql4[4] = "/";
                            string_sql4[5] = v_dr["ID"].ToString();
                            string_sql4[6] = "/";

                            v_stt = String.Concat(string_sql4);
                        }
                        else
                        {
                            string[] string_sql5 = new string[7];
                            string_sql5[0] = v_stt;
                            string_sql5[1] = "/EDIT/";
                            string_sql5[2] = v_dr["ORGID"].ToString();
                            string_sql5[3] = "/";
                            string_sql5[4] = v_dr["TO_DATE"].ToString();
                            string_sql5[5] = "/";
                            string_sql5[6] = v_dr["ID"].ToString();

                            v_stt = String.Concat(string_sql5);
                        }
                    }
                }
                // This is empty when the second query also found no rows.
                return v_stt;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
