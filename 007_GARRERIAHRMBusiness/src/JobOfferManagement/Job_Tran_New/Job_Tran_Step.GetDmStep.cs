/*
 * Builds the step list of a job transaction: it reads the transaction's rows from Dm_Step, merges
 * them into one row per step number, and appends the resulting rows to the caller's dm_step table,
 * which it then returns. A second query loads SYS_Ifrs_Data_Utcfile rows keyed by the table name
 * of nrow. These rows are matched against nrow through IsMatchUtcFile to rewrite each step's
 * DATE_CODE and STEP_TYPE and to choose which status may be added next. Status details come from
 * RCD_Status_Step for the start and end statuses, and FillStepRow copies them into every row added
 * to dm_step.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Web;
using GARRERIA.Tools;
using HtmlAgilityPack;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public partial class Job_Tran_Step : Base.Classes.ObjectBase
    {
        /// <summary>
        /// rowOrg must contain every column read below, and a DBNull there is turned into an empty
        /// string. nrow may be null, and then all matching against SYS_Ifrs_Data_Utcfile is
        /// skipped. dm_step is the table that receives the new rows.
        /// </summary>
        public static System.Data.DataTable GetDmStep(GARRERIAMain ftsmain, string job_tran_id,
            System.Data.DataRow rowOrg, System.Data.DataRow nrow, System.Data.DataTable dm_step)
        {

            string user_code = Convert.ToString(rowOrg[StepFlowConstants.CODE]);
            string utc_date = Convert.ToString(rowOrg[HRMConstants.EMP_TRAN_COLUMNS.UTC_DATE]);
            string utc_datetime = Convert.ToString(rowOrg[HRMConstants.JOB_TRAN_COLUMNS.CREATED_DATE]);
            string login_code = Convert.ToString(rowOrg[SysUserConstants.CODE]);
            string flow_code = Convert.ToString(rowOrg[HRMConstants.JOB_TRAN_COLUMNS.FLOW_CODE]);
            string flow_file_code = Convert.ToString(rowOrg[HRMConstants.JOB_TRAN_COLUMNS.FLOW_FILE_CODE]);
            string step_code = Convert.ToString(rowOrg[HRMConstants.JOB_TRAN_COLUMNS.STEP_CODE]);
            // dataStepSum is the working copy of the step rows after consecutive rows with the
            // same SUMTIME are merged. The second loop below also writes to its rows.
            var dataStepSum = new DataTable();
            var dbCommand = ftsmain.DbMain.GetSqlStringCommand(@"
                                                                   SELECT *
                                                                        FROM Dm_Step A 
                                                                        WHERE UTC_DATE=@UTC_DATE
                                                                        and flow_file_code=@flow_file_code
                                                                        ");
            ftsmain.DbMain.AddInParameter(dbCommand, JobTranConstants.FLOW_FILE_CODE, DbType.String, job_tran_id);
            ftsmain.DbMain.AddInParameter(dbCommand, JobTranConstants.CREATED_DATE,
                DbType.DateTime, DateTime.Now.Date);
            ftsmain.DbMain.AddInParameter(dbCommand, JobTranConstants.UTC_DATE, DbType.DateTime,
                HRMConstants.UTC_DATE_PREFIX + utc_date + HRMConstants.UTC_DATE_FULL);
            ftsmain.DbMain.AddInParameter(dbCommand, HRMConstants.EMP_TRAN_COLUMNS.UTC_FILE, DbType.String,
                utc_date);
            // dtStep holds the raw Dm_Step rows in the order the query returns them, and the merge
            // below depends on that order.
            var dtStep = ftsmain.DbMain.LoadDataTable(dbCommand, JobTranConstants.DM_STEP);
            var dataUtcfile = "";
            // With no nrow, dataUtcfile stays empty, so the file code is sent as just the two
            // separators and the UTC_FILE filter further down matches only empty values.
            if (nrow!=null)
            {
               dataUtcfile = nrow.Table.TableName;
            }
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(@"
                                                                   SELECT *
                                                                        FROM SYS_Ifrs_Data_Utcfile A 
                                                                        WHERE CODE=@File_code
                                                                        and UTC_FILE=@UTC_FILE
                                                                        ");
            ftsmain.DbMain.AddInParameter(dbCommand, JobTranConstants.FLOW_FILE_CODE, DbType.String, job_tran_id);
            // The table name is wrapped in UTC_FILE_SEPARATOR on both sides, so the value sent is
            // the name with a separator before and after it.
            ftsmain.DbMain.AddInParameter(dbCommand, HRMConstants.EMP_TRAN_COLUMNS.FILE_CODE, DbType.String,
                HRMConstants.UTC_FILE_SEPARATOR + dataUtcfile + HRMConstants.UTC_FILE_SEPARATOR);
            ftsmain.DbMain.AddInParameter(dbCommand, HRMConstants.EMP_TRAN_COLUMNS.UTC_FILE, DbType.String,
                utc_date);
            var dataStatistics = ftsmain.DbMain.LoadDataTable(dbCommand, JobTranConstants.DATA_UTCFILE);
            // Clone copies only the schema, so dataStepSum starts empty with the same columns as
            // dtStep.
            dataStepSum = dtStep.Clone();
            var flg = true;
            // SumTime_max is the next step number to assign. SumTime is the SUMTIME of the last
            // source row that was kept.
            int SumTime_max = 1;
            int SumTime = 0;
            if (dtStep.Rows.Count > 0)
            {
                if (dtStep.AsEnumerable().Any(x => !string.IsNullOrEmpty(x[HRMConstants.EMP_COLUMNS.JOB_CODE].ToString())))
                { 
                    // The first row is always kept with its own SUMTIME. Later numbering starts at
                    // 2 no matter what that value was.
                    DataRow dr = dataStepSum.NewRow();
                    DataRow firstStepRow = dtStep.Rows[0];
                    dr.ItemArray = firstStepRow.ItemArray;

                    SumTime_max++;
                    dataStepSum.Rows.Add(dr);
                    SumTime = Convert.ToInt16(firstStepRow[StepFlowConstants.SUMTIME]);
                    foreach (DataRow drr in dtStep.Rows)
                    {
                        // The first row was already copied above, so the loop skips it by
                        // reference.
                        if (drr == firstStepRow)
                        {
                            continue;
                        }
                        // A row takes part only if MERGE_WIDTH is true or its CODE equals the user
                        // code from rowOrg. Convert.ToBoolean needs a usable value in MERGE_WIDTH,
                        // and this code is outside the try block.
                        if (Convert.ToBoolean(drr[JobTranConstants.MERGE_WIDTH]) == true)
                        {
                            flg = true;
                        }
                        else if (drr[StepFlowConstants.CODE].ToString() == user_code)
                        {
                            flg = true;
                        }
                        else
                        {
                            flg = false;
                        }
                        // A VIEW row raises SumTime before the comparison, so a VIEW row whose
                        // SUMTIME is one above the last kept value counts as the same step and is
                        // not kept.
                        if (drr[HRMConstants.EMP_COLUMNS.DATE_CODE].ToString() == Job_Tran_Status.VIEW)
                        {
                            SumTime += 1;
                        }
                        if (flg)
                        {
                            // Only the first row of each run of equal SUMTIME values is kept. For
                            // example, with source values 1,1,2,2,3 and no VIEW rows, rows 1, 3
                            // and 5 are kept and numbered 1, 2 and 3.
                            if (SumTime != Convert.ToInt16(drr[StepFlowConstants.SUMTIME]))
                            {
                                dr = dataStepSum.NewRow();
                                dr.ItemArray = drr.ItemArray;
                                // A kept VIEW row takes the number of the step before it and does
                                // not advance SumTime_max, so it shares that step's number.
                                dr[StepFlowConstants.SUMTIME] = SumTime_max;
                                if (drr[HRMConstants.EMP_COLUMNS.DATE_CODE].ToString() == Job_Tran_Status.VIEW)
                                {
                                    dr[StepFlowConstants.SUMTIME] = SumTime_max - 1;
                                }
                                else
                                {
                                    SumTime_max++;
                                }

                                dataStepSum.Rows.Add(dr);
                                // SumTime follows the source value, not the renumbered one, so the
                                // next comparison uses the original numbering.
                                SumTime = Convert.ToInt16(drr[StepFlowConstants.SUMTIME]);
                            }
                        }
                    }
                }
                else
                {
                    dataStepSum = dtStep.Copy();
                }
            }
            if (dataStepSum.Rows.Count > 0)
            {
                // Collects the distinct STATUS_CODE values of the START and END rows as a
                // comma-separated list, for example "S1,E1". The database split function turns
                // this list back into separate codes.
                var stepStartEnd = string.Join(",",
                    dataStepSum.AsEnumerable().Where(x => x[JobTranConstants.STEP_TYPE].ToString()
                                                          == Job_Tran_Statistics.Job_Tran_Step_Type.START ||
                                                          x[JobTranConstants.STEP_TYPE].ToString() ==
                                                          Job_Tran_Statistics.Job_Tran_Step_Type.END)
                        .Select(x => x[StepFlowConstants.STATUS_CODE].ToString()).ToArray().Distinct());
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(@"
                                                                  SELECT * FROM RCD_Status_Step
                                                                WHERE CODE IN (select * from dbo.f_lstSplitMaxLines_4000(@CODE,',')) ");
                ftsmain.DbMain.AddInParameter(dbCommand, StepFlowConstants.CODE, DbType.String, stepStartEnd);
                var dataSource = ftsmain.DbMain.LoadDataTable(dbCommand, JobTranConstants.STATUS_STEP);
                try
                {
                    // statusCode holds the status that is allowed next, and empty means any
                    // status. statusCode1 is the status of the last row added, and number_time
                    // counts the distinct statuses added so far.
                    string statusCode = string.Empty;
                    string statusCode1 = string.Empty;
                    int number_time = 0;
                    foreach (DataRow drr in dataStepSum.Rows)
                    {
                        DataRow data = null;

                        DataRow dataStep = null;
                        // START rows are never added to dm_step. They only set the first expected
                        // status and may rewrite their own type.
                        if (drr[JobTranConstants.STEP_TYPE].ToString() != Job_Tran_Statistics.Job_Tran_Step_Type.START)
                        {
                            dataStep = dm_step.NewRow();
                            // These five values are set again for every non-start row before it is
                            // filled.
                            c9fe4290b4b6301c9da62729ceef9c9ac = user_code;
                            c85b3e3ae3a6a532a73f114a75d760457 = job_tran_id;
                            c785f68cc2135a7229cceff3d04c77aa0 = utc_date;
                            ca2cd86e519d6d64c47d4c779fa8f682c = login_code;
                            c3a83977205bfa7bf1a26f9cf8a4f9a2a = utc_date;
                            if (statusCode1!= drr[JobTranConstants.STATUS_CODE].ToString())
                            {
                                if (dataStatistics.Rows.Count>0 && nrow != null)
                                {
                                    // The Select filter compares Flow_file_code in the
                                    // SYS_Ifrs_Data_Utcfile rows with this row's STATUS_CODE.
                                    DataRow[] statusRows = dataStatistics.Select("Flow_file_code='" +  drr[JobTranConstants.STATUS_CODE] + "'");
                                    for (int i = 0; i < statusRows.Length; i++)
                                    {
                                        DataRow r = statusRows[i];

                                        // FILE_CODE holds text that StaticMain.ConvertDataTable
                                        // turns into a table. The first row of it whose UTC_FILE
                                        // equals nrow's table name gives the value checked against
                                        // nrow.
                                        if (!string.IsNullOrEmpty(r[HRMConstants.EMP_TRAN_COLUMNS.FILE_CODE].ToString()))
                                        {

                                            DataRow dr1 = StaticMain.ConvertDataTable(
                                                r[HRMConstants.EMP_TRAN_COLUMNS.FILE_CODE].ToString()).Select(
                                                "UTC_FILE='" + dataUtcfile + "'").FirstOrDefault();
                                            if (dr1 != null)
                                            {
                                                string utc_time = dr1[SysUserConstants.LOGIN_CODE].ToString();
                                                // The first statistics row whose stored value
                                                // matches nrow becomes data, and its FILE_DESC later
                                                // sets the next expected status.
                                                if (IsMatchUtcFile(nrow, utc_time))
                                                {
                                                    data = r;
                                                    break;
                                                }
                                            }
                                        } 
                                    }
                                    statusRows = dataStatistics.Select("Flow_file_code='" + drr[JobTranConstants.STATUS_CODE] + "'");
                                    for (int i = 0; i < statusRows.Length; i++)
                                    {
                                        DataRow r = statusRows[i];
                                        if (IsMatchUtcFile(nrow, r[HRMConstants.EMP_TRAN_COLUMNS.FILE_CODE].ToString()))
                                        {
                                            var step = GetStepType(r[HRMConstants.EMP_COLUMNS.DATE_CODE].ToString());
                                            drr[HRMConstants.EMP_COLUMNS.DATE_CODE] = r[HRMConstants.EMP_COLUMNS.DATE_CODE];
                                            drr[JobTranConstants.STEP_TYPE] = step;
                                        }
                                    }
                                }
                                // The row is added if no status is expected yet or if its status
                                // equals the expected one. Any other status is dropped without a
                                // row. Each row added this way increments number_time, and that
                                // number is stored in STATUS_CODE.
                                if (statusCode.Equals(string.Empty))
                                {
                                    dataStep = FillStepRow(dataStep, dataSource, drr, ftsmain);
                                    if (dataStep != null)
                                    {
                                        number_time += 1;
                                        statusCode1 = drr[JobTranConstants.STATUS_CODE].ToString();
                                        c3986228b9fc9ef76b015b51ef9e4dcda = number_time;
                                        dataStep[JobTranConstants.STATUS_CODE] = c3986228b9fc9ef76b015b51ef9e4dcda;
                                        dm_step.Rows.Add(dataStep);
                                    }
                                    if (data != null)
                                    {
                                        statusCode = data[HRMConstants.EMP_TRAN_COLUMNS.FILE_DESC].ToString();
                                    }
                                }
                                else if (statusCode.Equals(drr[JobTranConstants.STATUS_CODE].ToString()))
                                {
                                    dataStep = FillStepRow(dataStep, dataSource, drr, ftsmain);
                                    if (dataStep != null)
                                    {
                                        number_time += 1;
                                        statusCode1 = drr[JobTranConstants.STATUS_CODE].ToString();
                                        c3986228b9fc9ef76b015b51ef9e4dcda = number_time;
                                        dataStep[JobTranConstants.STATUS_CODE] = c3986228b9fc9ef76b015b51ef9e4dcda;
                                        dm_step.Rows.Add(dataStep);
                                    }
                                    if (data != null)
                                    {
                                        statusCode = data[HRMConstants.EMP_TRAN_COLUMNS.FILE_DESC].ToString();
                                    }
                                    else
                                    {
                                        // When no statistics row matched, the expectation is
                                        // cleared, so the next new status is accepted.
                                        statusCode = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                // This row continues the status of the last added row, so it gets
                                // the same number without incrementing number_time. FillStepRow
                                // may return null, and then nothing is added.
                                dataStep = FillStepRow(dataStep, dataSource, drr, ftsmain);
                                if (dataStep != null)
                                {
                                    c3986228b9fc9ef76b015b51ef9e4dcda = number_time;
                                    dataStep[JobTranConstants.STATUS_CODE] = c3986228b9fc9ef76b015b51ef9e4dcda;
                                    dm_step.Rows.Add(dataStep);
                                }
                            }
                        }
                        else if (drr[JobTranConstants.STEP_TYPE].ToString() == Job_Tran_Statistics.Job_Tran_Step_Type.START )
                        {
                            // For a START row, data ends up as the last row selected, matched or
                            // not. Only the first matching row whose FILE_DESC arrives while
                            // statusCode is still empty sets the first expected status.
                            if (dataStatistics.Rows.Count > 0 && nrow != null)
                            {
                                DataRow[] statusRows = dataStatistics.Select("Flow_file_code='" + drr[JobTranConstants.STATUS_CODE] + "'");
                                for (int i = 0; i < statusRows.Length; i++)
                                {
                                    DataRow r = statusRows[i];
                                    var flg1 = IsMatchUtcFile(nrow, r[HRMConstants.EMP_TRAN_COLUMNS.FILE_CODE].ToString());
                                    data = r;
                                    if (flg1)
                                    {
                                        if (statusCode==string.Empty && data != null)
                                        {
                                            statusCode = data[HRMConstants.EMP_TRAN_COLUMNS.FILE_DESC].ToString();
                                        }
                                    }
                                }


                                // This is the same rewrite of DATE_CODE and STEP_TYPE as in the
                                // non-start branch, so a START row can be turned into another
                                // type. That type is still only checked against END below.
                                statusRows = dataStatistics.Select("Flow_file_code='" + drr[JobTranConstants.STATUS_CODE]  +"'");
                                for (int i = 0; i < statusRows.Length; i++)
                                {
                                    DataRow r = statusRows[i];
                                    if (IsMatchUtcFile(nrow, r[HRMConstants.EMP_TRAN_COLUMNS.FILE_CODE].ToString()))
                                    {
                                        string step = GetStepType(r[HRMConstants.EMP_COLUMNS.DATE_CODE].ToString());
                                        drr[HRMConstants.EMP_COLUMNS.DATE_CODE] =r[HRMConstants.EMP_COLUMNS.DATE_CODE];
                                        drr[JobTranConstants.STEP_TYPE] =step;

                                    }
                                }
                            }
                        }
                        // STEP_TYPE is tested after any rewrite above, so processing stops at the
                        // first row that is END or was rewritten to END. Rows after it are never
                        // added.
                        if (drr[JobTranConstants.STEP_TYPE].ToString() == Job_Tran_Statistics.Job_Tran_Step_Type.END)
                        {
                            break;
                        }
                    }
                    // The first VIEW-type row in the working copy is added once more at the end,
                    // including a row that appears after the END row.
                    DataRow drrr = dataStepSum.AsEnumerable()
                        .Where(x => x[JobTranConstants.STEP_TYPE].ToString().Equals(Job_Tran_Statistics.Job_Tran_Step_Type.VIEW))
                        .FirstOrDefault();
                    if (drrr != null)
                    {
                        DataRow drNew = dm_step.NewRow();
                        drNew = FillStepRow(drNew, dataSource, drrr, ftsmain);
                        drNew[HRMConstants.EMP_COLUMNS.DATE_CODE] = Job_Tran_Status.VIEW;
                        // The appended VIEW row reuses the value last stored in
                        // c3986228b9fc9ef76b015b51ef9e4dcda, so it carries the number of the last
                        // status group added.
                        drNew[JobTranConstants.STATUS_CODE] = c3986228b9fc9ef76b015b51ef9e4dcda;
                        dm_step.Rows.Add(drNew);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown in the second stage ends it, and its message is kept
                    // only in a local. dm_step keeps the rows added before the failure.
                    var sms = ex.Message;
                }
            }
            // The same dm_step instance that was passed in is returned, now with the appended
            // rows.
            return dm_step;
        }
    }
}
