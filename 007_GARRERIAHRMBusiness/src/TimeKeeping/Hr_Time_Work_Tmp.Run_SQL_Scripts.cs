/*
 * Fills work-time columns of the loaded time rows from SQL scripts stored per column in the
 * HR_TIME_WORK_CONFIG table. For each day from cb8d368a79b7aad7e47559a9683fcd4d0 through
 * c8243badc6a5905726e2f04ab7b07a33a, every config row with a long enough script has its date and
 * card placeholders filled in. The script is then run through
 * Hr_Over_Time_Config.Execute_SQl_Column, and its result is matched to rows of DataTable by
 * employee and work date. An optional comma-separated employee list narrows which rows are
 * written. The first failure ends the whole run, returns false and leaves a message in error.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

using System.Data;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_Tmp : ObjectBase
	{

		#region Methods
		public bool Run_SQL_Scripts(string list_employee_id, ref string error)
        {
            DataRow MyRow;

            // The config table is loaded into the shared DataSet only when absent, so later calls
            // reuse the copy already there.
            if(DataSet.Tables.IndexOf("HR_TIME_WORK_CONFIG") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_TIME_WORK_CONFIG", TableName, "WORK_COLUMN_NAME");
            }
            DateTime TimeKeeping_FromDate = cb8d368a79b7aad7e47559a9683fcd4d0;
            // Ts.Days counts whole days and the loop runs day 0 through Ts.Days inclusive. A range
            // from the 1st to the 3rd gives Ts.Days = 2 and passes 0, 1 and 2, and equal dates
            // give one pass. An end before the start makes Ts.Days negative, so nothing runs and
            // true is returned.
            TimeSpan Ts = c8243badc6a5905726e2f04ab7b07a33a.Subtract(cb8d368a79b7aad7e47559a9683fcd4d0);
            int day = 0;
            while (day <= Ts.Days)
            {
                TimeKeeping_FromDate = cb8d368a79b7aad7e47559a9683fcd4d0.AddDays(day);
                foreach (DataRow dr in DataSet.Tables["HR_TIME_WORK_CONFIG"].Rows)
                {
                    MyRow = dr;
                    string SQL = MyRow["WORK_MACHINE_VALUE"].ToString().Trim();
                    // Scripts of ten characters or fewer, including empty ones, are skipped
                    // without error.
                    if (SQL.Length > 10)
                    {
                        // The target column is the config name with every "HR_" removed, so
                        // "HR_OT1" becomes "OT1". Both DataTable and the script result must have
                        // that column.
                        string WORK_COLUMN_NAME = MyRow["WORK_COLUMN_NAME"].ToString().Replace("HR_", "");

                        // FROMDATE and TODATE both get the same eight-digit year-month-day text,
                        // so each script only ever covers one day per call.
                        SQL = SQL.Replace("{FROMDATE}", TimeKeeping_FromDate.ToString("yyyyMMdd"));
                        SQL = SQL.Replace("{TODATE}", TimeKeeping_FromDate.ToString("yyyyMMdd"));

                        // The same card value from c6b4f6a366168592a05501d647adcafbb goes into
                        // every script on every day.
                        SQL = SQL.Replace("{CARD_NO}", c6b4f6a366168592a05501d647adcafbb);

                        // The message is cleared before each call, so any text set afterwards
                        // belongs to this script alone.
                        error = string.Empty;
                        DataTable mytable = Hr_Over_Time_Config.Execute_SQl_Column(GARRERIAMain, SQL, ref error);
                        if (mytable == null)
                        {
                            // A null result stops everything. Rows already written for earlier
                            // days or scripts keep their new values.
                            error = LanguageCommon.CAP_NHAT_DU_LIEU_NGAY_0_KO_THANH_CONG + MyRow["WORK_NAME"].ToString() + " - " + error;
                            return false;
                        }
                        try
                        {
                            if (list_employee_id.Trim().Length > 0)
                            {
                                // Entries are trimmed and compared as text with EMPLOYEE_ID. Empty
                                // entries, such as those from a trailing comma, are skipped.
                                string[] Listemployee_id = list_employee_id.Trim().Split(',');
                                foreach (string xx in Listemployee_id)
                                {
                                    if (xx.Trim().Length > 0)
                                    {
                                        foreach (DataRow dr2 in DataTable.Rows)
                                        {
                                            if (dr2.RowState != DataRowState.Deleted)
                                            {
                                                if (xx.Trim() == dr2["EMPLOYEE_ID"].ToString())
                                                {
                                                    // Rows.Find needs a primary key on the result table
                                                    // made of employee and work date in that order.
                                                    // Without one it throws, and the catch below turns
                                                    // that into a false return.
                                                    DataRow r = mytable.Rows.Find(new object[] { dr2["EMPLOYEE_ID"], dr2["WORK_DATE"] });
                                                    // When the script returned no row for this employee
                                                    // and date, the column keeps its current value.
                                                    if (r != null)
                                                    {
                                                        dr2[WORK_COLUMN_NAME] = r[WORK_COLUMN_NAME];
                                                    }
                                                    dr2.EndEdit();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no employee list, every row that is not deleted is matched.
                                foreach (DataRow dr2 in DataTable.Rows)
                                {
                                    if (dr2.RowState != DataRowState.Deleted)
                                    {
                                        DataRow r = mytable.Rows.Find(new object[] { dr2["EMPLOYEE_ID"], dr2["WORK_DATE"] });
                                        if (r != null)
                                        {
                                            dr2[WORK_COLUMN_NAME] = r[WORK_COLUMN_NAME];
                                        }
                                        dr2.EndEdit();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception text replaces error. Changes made before the failure
                            // are not rolled back.
                            error = ex.Message;
                            return false;
                        }
                    }
                }
                day = day + 1;
            }
            return true;
        }
        #endregion
    }
}
