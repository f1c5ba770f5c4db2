/*
 * Decides whether a timekeeping row's date is a day off, and fills overtime figures for overtime
 * plan rows. IsDayOff_Holiday checks holiday ranges cached in the shared DataSet, then weekly days
 * off from a string array field or from a system setting. Both GetTotalTimeV4 overloads first copy
 * the c727a8c4568e65945ee8da0d192fbae88 field into GIO_CHUAN and only query the database when that
 * field equals UP_ON. The per-row overload returns a scalar total. The parameterless overload
 * updates HESOLUONG in bulk on the object's DataTable.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : GARRERIA.Base.Classes.ObjectBase
    {
        #region  Ngay le, le tet
        public bool IsDayOff_Holiday(DataRow row)
        {
            // The whole check runs only when this field is 0; any other value makes every row a
            // working day.
            if (this.c41d44618bd4a93450fb65a1075585904 == 0)
            {
                DateTime ngay = DateTime.Today;
                try
                {
                    // A missing or unconvertible NGAY, such as DBNull, leaves the date as today,
                    // and the check goes on with that date.
                    ngay = Convert.ToDateTime(row[HrVariable.NGAY]);
                }
                catch (Exception)
                {
                }

                // The holiday table is loaded once per DataSet, for the year of the date at that
                // first call. Later calls reuse it whatever their own date's year.
                if (this.DataSet.Tables.IndexOf(HrVariable.NGAY_LE) < 0)
                {
                    string sSql = HrStatements.GetStatement(HrVariable.TableName.NGAY_LE, this.GARRERIAMain.UserName);
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, HrVariable.TableName.NGAY_LE, DbType.Int32, ngay.Year);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, HrVariable.NGAY_LE);
                }

                foreach (DataRow r in this.DataSet.Tables[HrVariable.NGAY_LE].Rows)
                {
                    // Both range ends are inclusive and compared by date only. A holiday from the
                    // 1st to the 3rd matches a date on the 3rd at any hour.
                    if (ngay.Date >= Convert.ToDateTime(r[HrVariable.TuNgay]).Date && ngay.Date <= Convert.ToDateTime(r[HrVariable.DENGAY]).Date)
                    {
                        return true;
                    }
                }

                // ngay nghi trong tuan
                if (this.cde9d36de5f7a582ea166d0a55f2142b8.Length>0)
                {
                    // The row's DAYOFWEEK text must equal an array entry exactly; a null value
                    // skips this test.
                    if (row[HrVariable.DAYOFWEEK] != DBNull.Value)
                    {
                        if (Array.IndexOf(this.cde9d36de5f7a582ea166d0a55f2142b8, row[HrVariable.DAYOFWEEK].ToString()) != -1)
                            return true;
                    }
                }
                else
                {
                    string strDayOff = string.Empty;
                    try
                    {
                        // A missing setting throws and is swallowed, leaving an empty string, so
                        // no weekday matches.
                        strDayOff = this.GARRERIAMain.SystemVars[HrVariable.CheckCaRuleDayOff].ToString();
                    }
                    catch (Exception)
                    {
                    }
                    strDayOff = strDayOff ?? string.Empty;
                    // A standalone "T" token in the setting is rewritten to "Tuesday" before the
                    // match against names like "Tuesday" from DayOfWeek.
                    strDayOff = Regex.Replace(strDayOff, @"\bT\b", "Tuesday");
                    if (Functions.InList(ngay.DayOfWeek.ToString().Trim(), strDayOff)) return true;
                }
            }
            return false;
        }
        #endregion //ngay le, le tet

        #region OT v4 cho tung loao CA
        public decimal GetTotalTimeV4(DataRow row)
        {
            // Gan lai gio chuan cho loai CA(de biet CA duoc tinh renbevan OT hay khong)

            if (row.Table.Columns.Contains(HrVariable.Hr_Plan_OverTime.GIO_CHUAN))
            {
                // GIO_CHUAN is written whether or not UP_ON holds, so the row records which mode
                // was in effect.
                row[HrVariable.Hr_Plan_OverTime.GIO_CHUAN] = this.c727a8c4568e65945ee8da0d192fbae88;
            }                

            decimal result = 0;
            if (this.c727a8c4568e65945ee8da0d192fbae88 == HrVariable.MacConstValue.UP_ON)
            {
                string sSql = HrStatements.Hr_Plan_OverTime.GetStatement("USP_04");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, HrVariable.Hr_Plan_OverTime.MA, DbType.String, row[ HrVariable.Hr_Plan_OverTime.MA]);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, HrVariable.NGAY, DbType.DateTime, row[HrVariable.NGAY]);
                // A null result, or a DBNull one that Convert.ToDecimal rejects, leaves the result
                // at 0.
                object objResult = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (objResult != null)
                {
                    try
                    {
                        result = Convert.ToDecimal(objResult);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return result;
        }


        public void GetTotalTimeV4()
        {
            if (this.c727a8c4568e65945ee8da0d192fbae88 == HrVariable.MacConstValue.UP_ON)
            {
                // Only unchanged rows with TUDONG "0" are processed. Rows already edited or added
                // in memory keep their values.
                DataRow[] query = this.DataTable.AsEnumerable().Where(f => f.RowState == DataRowState.Unchanged && f["TUDONG"].ToString()=="0").ToArray();
                if (query.Length > 0)
                {
                    // Codes are deduplicated so one query serves all rows. Rows with MA X, Y, X
                    // send the two codes X and Y, joined by the SEMICOLON constant.
                    string[] arr = query.Select(f => f[HrVariable.Hr_Plan_OverTime.MA].ToString()).Distinct().ToArray();
                    string s = string.Join(HrVariable.MacConstValue.SEMICOLON, arr);
                    string sSql = HrStatements.Hr_Plan_OverTime.GetStatement("USP_Heso");
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, HrVariable.Hr_Plan_OverTime.MA, DbType.String, s);
                    DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, HrVariable.Hr_Plan_OverTime.Table_Name);

                    foreach (DataRow row in query)
                    {
                        if (row.RowState == DataRowState.Unchanged)
                        {
                            if (row.Table.Columns.Contains(HrVariable.Hr_Plan_OverTime.GIO_CHUAN))
                            {
                                row[HrVariable.Hr_Plan_OverTime.GIO_CHUAN] = this.c727a8c4568e65945ee8da0d192fbae88;
                            }
                            // Single quotes are doubled for the Select filter. MA A'B becomes the
                            // filter MA='A''B'.
                            DataRow[] drs = dt.Select(string.Format("{0}='{1}'", HrVariable.Hr_Plan_OverTime.MA, row[HrVariable.Hr_Plan_OverTime.MA].ToString().Replace("'", "''")));
                            if (drs.Length > 0)
                            {
                                if (row.Table.Columns.Contains(HrVariable.Hr_Plan_OverTime.HESOLUONG))
                                {
                                    // If several result rows share a code, the first one's
                                    // HESOLUONG is used. Rows with no match keep their old value.
                                    row[HrVariable.Hr_Plan_OverTime.HESOLUONG] = drs[0][HrVariable.Hr_Plan_OverTime.HESOLUONG];
                                }
                            }
                        }
                    }
                }
            }
        }


        #endregion //OT v4

       
    }
}
