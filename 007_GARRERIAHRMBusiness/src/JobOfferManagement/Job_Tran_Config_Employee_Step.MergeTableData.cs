/*
 * Merges recruitment step rows with job transaction details and builds step-selection SQL for the
 * partial Job_Tran_Config_Employee_Step class. One static helper runs a single query over step,
 * job, employee, organisation, grade and lookup tables for one step id. For each input row whose
 * EMPNO appears in that result, it appends a new row filled from the query to the same table it
 * received. A second helper copies incoming rows into the step object under one freshly generated
 * step id, calls UpdateData and returns the object's rows that carry a share-rule condition. The
 * third returns SQL text that picks, per job, the latest non-rejected step row plus rows matching
 * a step condition, and hands back a column list through an out parameter.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;


namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        /// <summary>
        /// Returns the same dataTable instance it was given, grown by at most one new row per
        /// original row. An input table with no rows skips the query and comes back untouched.
        /// </summary>
        private static System.Data.DataTable MergeTableDataForAddJob_Tran_Config_Employee(GARRERIA.Base.Systems.GARRERIAMain pGARRERIAMain, System.Data.DataTable dataTable, string JobEmpID)
        {

            if (dataTable.Rows.Count > 0)
            {
                #region Build SQL Command
                // Distinct EMPNO values of the input rows, joined with COMMA. They feed the NOT IN
                // filter of the WHERE clause through PopulateString, so the list is written into
                // the SQL text rather than bound as a parameter. Example: rows E1, E2, E1 give the
                // two values E1 and E2.
                string emNoInJobTran = string.Join(StringTemplate.COMMA, dataTable.AsEnumerable().Select(s => s.Field<string>("EMPNO")).Distinct().ToList());
                // Fragments 0 to 24 form the select list and 25 and 26 the FROM, joins and WHERE.
                // The whole array goes to GenStringParam, so a fragment added past index 26 needs
                // a larger array.
                string[] lArr = new string[27];
                lArr[0] = "SELECT A.EMPNO , A.FIRSTNAME , A.FIRSTNAMEL , A.LASTNAME , A.LASTNAMEL,A.ISWORKING,A.ISCONTRACT  ";
                lArr[1] = ", A.POS_TITLE, ORG.NAME_T AS POS_DEPT, ORG.NAME_L AS POS_DEPTL,A.IMAGE_PATH ";
                lArr[2] = ", B.NODE_ID,to_char( B.LEVELS) LEVELS  ,PID,JOB_SUMMARY,KEY_PERFORMANCE_INDICATORS ";
                lArr[3] = ",LEVEL_ID,HO.NAME_T AS LEVEL_T,HO.NAME_L AS LEVEL_L ";
                lArr[4] = ",SECTION_ID,HOL.NAME_T AS SECTION_T,HOL.NAME_L AS SECTION_L ";
                lArr[5] = ",COST_WORKING,NATIONALITY,REGION_ID ,HR.NAME_T AS REGION_T,HR.NAME_L AS REGION_L ";
                lArr[6] = ",MINS_EMPYOMENT_YEAR,MAXS_EMPYOMENT_YEAR,EDUCATION,MINS_DEALING_YEAR,MAXS_DEALING_YEAR,KNOWLEDGE_AND_EXPERIENCE ";
                lArr[7] = ",RECRUITMENT_CHANNELS,POS_KPI,RECRUITMENT_COST_BY_POSITION,AGE_RANGE,CHRISTIANITY,PROBATION_PERIOD ";
                lArr[8] = ",CONT_MIN, CONT_MAX, CONT_PROBATION_PERIOD, CONT_PROBATION_COMPENSATION,CONT_CLAIMS_LEAVE_SHORT,CONT_OTHER_CONDITIONS,CONT_GUARANTEE ";
                // EMPLEVEL takes EMP.LEVELS when EM.EMPLEVEL is null or empty, otherwise
                // EMPL.LEVELS; both aliases join the grade table on the same EM.EMPLEVEL key.
                lArr[9] = ",CONT_BENEFIT_ADD ,CASE WHEN IFNULL(EM.EMPLEVEL,'')='' THEN EMP.LEVELS ELSE EMPL.LEVELS END AS EMPLEVEL ";
                //Find seconds level include in sub parent node
                lArr[10] = ",SECTION_ID_SECOND,HSECOND.NAME_T AS SECTION_SECOND_T,HSECOND.NAME_L  AS SECTION_SECOND_L  ";
                // OFFICE is exposed under the alias LOCATION here.
                lArr[11] = ",OFFICE LOCATION,CLOSING_DATE,CLOSING_NOTE,WORK_HOURS,IL.NAME_T AS WORK_HOURS_T,IL.NAME_L AS WORK_HOURS_L ";
                //Convert to CHAR
                lArr[12] = ", to_char(A.STATUS) STATUS ,to_char(A.STATUS_CONTRACT) STATUS_CONTRACT  ";
                /*SubformsStatus*/
                lArr[13] = ",PROBATION_PERIOD_ISVALID,PROBATION_PERIOD_T,PROBATION_PERIOD_L ";
                lArr[14] = ",EXTENDED_PROBATION_PERIOD_ISVALID,EXTENDED_PROBATION_PERIOD_T,EXTENDED_PROBATION_PERIOD_L ";
                lArr[15] = ",NO_PROBATION_PERIOD_ISVALID,NO_PROBATION_PERIOD_T,NO_PROBATION_PERIOD_L ";
                lArr[16] = ",CONTRACUT_TYPE ,CONTRACUT_TYPE_T ,CONTRACUT_TYPE_L ,NUMBER_POSITION ,EXPIRED ,LINK_HIDE ,STATE ";
                lArr[17] = ",JOB_TRAN_ID ";
                lArr[18] = ",HAS_ATTCHMENT ";
                lArr[19] = ",ACTUAL_WORKING_DAY ";
                lArr[20] = ",OT ";
                lArr[21] = ",WORK_NOTE ";
                lArr[22] = ",SMART_PHONE ";
                lArr[23] = ", LINES LINE_ORG";


                //For get Job status == View
                lArr[24] = ",(A.JOB_STATUS = " + StringTemplate.QUOTE + Job_Tran_Status.VIEW + StringTemplate.QUOTE + " OR A.JOB_STATUS = " + StringTemplate.QUOTE + Job_Tran_Status.CLOSE + StringTemplate.QUOTE + ") JOBSTATUSVIEW ";

                // Starts from the step table B; the INNER JOIN keeps only steps that have a
                // matching job transaction row.
                lArr[25] = "FROM garreria_jb_Config_Job_Employee_Step B     ";
                // The LEFT JOINs let names stay null when an organisation, grade or lookup row is
                // missing. The lookup join is narrowed to INFTYPE WORKINGTIME, so WORK_HOURS
                // resolves only against that lookup type. The step id is the only bound parameter.
                lArr[26] = "INNER JOIN garreria_jb_Config_Job_Tran A  	ON B.JOB_ID = A.JOB_ID  	LEFT JOIN GARRERIA_HRD_EMP EM ON EM.EMPNO = A.EMPNO    	LEFT JOIN garreria_ORG_ORGANIZATION ORG ON ORG.ID = A.POS_DEPT 	LEFT JOIN garreria_HRD_Grade EMP ON EMP.ID = EM.EMPLEVEL LEFT JOIN garreria_HRD_Grade EMPL ON EMPL.ID = EM.EMPLEVEL 	LEFT JOIN garreria_HRD_Grade HO ON HO.ID = A.LEVEL_ID LEFT JOIN garreria_ORG_ORGANIZATION HOL ON HOL.ID= A.SECTION_ID 	LEFT JOIN garreria_HRD_Grade HR ON HR.ID= A.Region_Id 	LEFT JOIN garreria_ORG_ORGANIZATION HSECOND ON HSECOND.ID= A.SECTION_ID_SECOND 	LEFT JOIN garreria_Inf_Lookup IL ON IL.CODE = A.WORK_HOURS AND IL.INFTYPE = " + StringTemplate.QUOTE + "WORKINGTIME" + StringTemplate.QUOTE + " 	WHERE B.JOBEMPLOYEESTEP_ID = @JobEmpID AND EM.EMPNO NOT IN (" + GARRERIA.Base.Utilities.Functions.PopulateString(emNoInJobTran) + ") ";
                string selectscript = CmdStringBuilder.GenStringParam(lArr);
                #endregion
                // ParseStringToMySQLParam receives the step id under both the @JobEmpID and
                // :JobEmpID spellings, and the loaded table is named with the step table constant.
                System.Data.DataTable sqldataTable = pGARRERIAMain.DbMain.LoadDataTable(
                    pGARRERIAMain.DbMain.GetSqlStringCommandWithParams(selectscript,
                                                                                 GARRERIA.Base.Utilities.Functions.ParseStringToMySQLParam("@JobEmpID", JobEmpID,
                                                                                                                            ":JobEmpID", JobEmpID, 0, 1, 0, 0, 0)),
                    StringTemplate.Job_Tran_Config_Employee_Step);
                // Defaults that apply when a system variable is missing or unreadable: no STATE
                // change and an empty reject colour.
                bool lBool = false;
                string lRejected = string.Empty;
                try
                {
                    // Any exception, such as text that is neither true nor false, is swallowed and
                    // leaves lBool false.
                    lBool = Convert.ToBoolean(pGARRERIAMain.SystemVars.GetSystemVar("RecruitmentStepToRequest"));
                }
                catch (System.Exception) { }
                try
                {
                    // Same pattern: an exception leaves lRejected as an empty string, and that
                    // value is later written into REJECT of every appended row.
                    lRejected = pGARRERIAMain.SystemVars.GetSystemVar("RecruitmentStepToRequest_RejectedColor").ToString();
                }
                catch (System.Exception) { }


                // Nothing is appended when the query returns no rows.
                if (sqldataTable.Rows.Count > FTSVAR.ZERO)
                {

                    // Set data to Datatable
                    for (int h = dataTable.Rows.Count, i = FTSVAR.ZERO; i < h; i += FTSVAR.PLUS)
                    {
                        // h is the row count taken before the loop, so rows appended inside it are
                        // never revisited. Example: 3 input rows with 2 matches end as 5 rows, but
                        // only indexes 0 to 2 are read.
                        System.Data.DataRow objDataRow = dataTable.Rows[i];
                        // Looks up query rows for this employee with a DataTable filter expression
                        // built from the EMPNO text. Only the first match is used below, so
                        // duplicate query rows for one EMPNO still add just one row.
                        DataRow[] shareDataRow = sqldataTable.Select("EMPNO='" + objDataRow[StringTemplate.EMPNO].ToString() + "'");
                        if (shareDataRow.Length != FTSVAR.ZERO)
                        {

                            // The new row comes from MergeDataRow, given a fresh row of the same
                            // table and the current source row; the assignments below then set its
                            // columns from the first matching query row.
                            System.Data.DataRow lNewRow = MergeDataRow(dataTable.NewRow(), objDataRow);

                            //Set Data GARRERIA_HRD_EMP
                            lNewRow[StringTemplate.EMPNO] = shareDataRow[0]["EMPNO"].ToString();
                            // Columns read through ToString turn a database null into an empty
                            // string, while columns copied raw keep DBNull.
                            lNewRow[StringTemplate.EMP_NAME_T] = shareDataRow[0]["EMP_NAME_T"].ToString();
                            lNewRow[StringTemplate.EMP_NAME_L] = shareDataRow[0]["EMP_NAME_L"].ToString();
                            lNewRow[StringTemplate.LASTNAME] = shareDataRow[0]["LASTNAME"].ToString();
                            lNewRow[StringTemplate.LASTNAMEL] = shareDataRow[0]["LASTNAMEL"].ToString();
                            // ISWORKING and ISCONTRACT are copied without conversion, so a missing
                            // value stays DBNull.
                            lNewRow[StringTemplate.ISWORKING] = shareDataRow[0]["ISWORKING"];

                            lNewRow[StringTemplate.ISCONTRACT] = shareDataRow[0]["ISCONTRACT"];

                            lNewRow[StringTemplate.POS_TITLE] = shareDataRow[0][StringTemplate.POS_TITLE].ToString();
                            lNewRow[StringTemplate.POS_DEPT_T] = shareDataRow[0][StringTemplate.POS_DEPT_T].ToString();
                            lNewRow[StringTemplate.POS_DEPT_L] = shareDataRow[0][StringTemplate.POS_DEPT_L].ToString();
                            lNewRow[StringTemplate.IMAGE_PATH] = shareDataRow[0][StringTemplate.IMAGE_PATH];

                            //Set Data GARRERIA_HRD_STEP
                            lNewRow[StringTemplate.NODE_ID] = shareDataRow[0][StringTemplate.NODE_ID].ToString();
                            lNewRow[StringTemplate.NODE_LEVELS] = shareDataRow[0][StringTemplate.NODE_LEVELS];
                            lNewRow[StringTemplate.PID] = shareDataRow[0][StringTemplate.PID].ToString();
                            lNewRow[StringTemplate.JOB_SUMMARY] = shareDataRow[0][StringTemplate.JOB_SUMMARY].ToString();
                            lNewRow[StringTemplate.KEY_PERFORMANCE_INDICATORS] = shareDataRow[0][StringTemplate.KEY_PERFORMANCE_INDICATORS].ToString();
                            lNewRow[StringTemplate.LEVEL_ID] = shareDataRow[0][StringTemplate.LEVEL_ID].ToString();
                            lNewRow[StringTemplate.LEVEL_T] = shareDataRow[0][StringTemplate.LEVEL_T].ToString();
                            lNewRow[StringTemplate.LEVEL_L] = shareDataRow[0][StringTemplate.LEVEL_L].ToString();
                            lNewRow[StringTemplate.SECTION_ID] = shareDataRow[0][StringTemplate.SECTION_ID].ToString();
                            lNewRow[StringTemplate.SECTION_T] = shareDataRow[0][StringTemplate.SECTION_T].ToString();
                            lNewRow[StringTemplate.SECTION_L] = shareDataRow[0][StringTemplate.SECTION_L].ToString();
                            lNewRow[StringTemplate.COST_WORKING] = shareDataRow[0][StringTemplate.COST_WORKING].ToString();
                            lNewRow[StringTemplate.NATIONALITY] = shareDataRow[0][StringTemplate.NATIONALITY].ToString();
                            lNewRow[StringTemplate.REGION_ID] = shareDataRow[0][StringTemplate.REGION_ID].ToString();
                            lNewRow[StringTemplate.REGION_T] = shareDataRow[0][StringTemplate.REGION_T].ToString();
                            lNewRow[StringTemplate.REGION_L] = shareDataRow[0][StringTemplate.REGION_L].ToString();
                            lNewRow[StringTemplate.MINS_EMPYOMENT_YEAR] = shareDataRow[0][StringTemplate.MINS_EMPYOMENT_YEAR].ToString();
                            lNewRow[StringTemplate.MAXS_EMPYOMENT_YEAR] = shareDataRow[0][StringTemplate.MAXS_EMPYOMENT_YEAR].ToString();
                            lNewRow[StringTemplate.EDUCATION] = shareDataRow[0][StringTemplate.EDUCATION].ToString();
                            lNewRow[StringTemplate.MINS_DEALING_YEAR] = shareDataRow[0][StringTemplate.MINS_DEALING_YEAR].ToString();
                            lNewRow[StringTemplate.MAXS_DEALING_YEAR] = shareDataRow[0][StringTemplate.MAXS_DEALING_YEAR].ToString();
                            lNewRow[StringTemplate.KNOWLEDGE_AND_EXPERIENCE] = shareDataRow[0][StringTemplate.KNOWLEDGE_AND_EXPERIENCE].ToString();
                            lNewRow[StringTemplate.RECRUITMENT_CHANNELS] = shareDataRow[0][StringTemplate.RECRUITMENT_CHANNELS].ToString();
                            lNewRow[StringTemplate.POS_KPI] = shareDataRow[0][StringTemplate.POS_KPI];
                            lNewRow[StringTemplate.RECRUITMENT_COST_BY_POSITION] = shareDataRow[0][StringTemplate.RECRUITMENT_COST_BY_POSITION].ToString();
                            lNewRow[StringTemplate.AGE_RANGE] = shareDataRow[0][StringTemplate.AGE_RANGE].ToString();
                            // Convert.ToBoolean cannot convert DBNull. CHRISTIANITY, the three
                            // CONT_ flags, the three ISVALID flags, OT, SMART_PHONE and
                            // JOBSTATUSVIEW therefore need a value in the matched row, or the
                            // merge throws here.
                            lNewRow[StringTemplate.CHRISTIANITY] = Convert.ToBoolean(shareDataRow[0][StringTemplate.CHRISTIANITY]);
                            lNewRow[StringTemplate.PROBATION_PERIOD] = shareDataRow[0][StringTemplate.PROBATION_PERIOD].ToString();
                            lNewRow[StringTemplate.EMPLEVEL] = shareDataRow[0][StringTemplate.EMPLEVEL].ToString();
                            lNewRow[StringTemplate.BENEFIT_ADD] = shareDataRow[0][StringTemplate.BENEFIT_ADD].ToString();
                            lNewRow[StringTemplate.CONT_MIN] = shareDataRow[0][StringTemplate.CONT_MIN].ToString();
                            lNewRow[StringTemplate.CONT_MAX] = shareDataRow[0][StringTemplate.CONT_MAX].ToString();
                            lNewRow[StringTemplate.CONT_PROBATION_PERIOD] = shareDataRow[0][StringTemplate.CONT_PROBATION_PERIOD].ToString();
                            lNewRow[StringTemplate.CONT_PROBATION_COMPTNSATION] = shareDataRow[0][StringTemplate.CONT_PROBATION_COMPTNSATION].ToString();
                            lNewRow[StringTemplate.CONT_CLAIMS_LEAVE_SHORT] = Convert.ToBoolean(shareDataRow[0][StringTemplate.CONT_CLAIMS_LEAVE_SHORT]);
                            lNewRow[StringTemplate.CONT_OTHER_CONDITIONS] = Convert.ToBoolean(shareDataRow[0][StringTemplate.CONT_OTHER_CONDITIONS]);
                            lNewRow[StringTemplate.CONT_GUARANTEE] = Convert.ToBoolean(shareDataRow[0][StringTemplate.CONT_GUARANTEE]);
                            // The second section id and names are copied raw, so they keep DBNull
                            // when the left join found no organisation.
                            lNewRow[StringTemplate.SECTION_ID_SECOND] = shareDataRow[0][StringTemplate.SECTION_ID_SECOND];
                            lNewRow[StringTemplate.SECTION_SECOND_T] = shareDataRow[0][StringTemplate.SECTION_SECOND_T];
                            lNewRow[StringTemplate.SECTION_SECOND_L] = shareDataRow[0][StringTemplate.SECTION_SECOND_L];
                            lNewRow[StringTemplate.OFFICE_LOCATION] = shareDataRow[0][StringTemplate.OFFICE_LOCATION].ToString();
                            lNewRow[StringTemplate.CLOSING_DATE] = shareDataRow[0][StringTemplate.CLOSING_DATE].ToString();
                            lNewRow[StringTemplate.CLOSING_NOTE] = shareDataRow[0][StringTemplate.CLOSING_NOTE].ToString();
                            lNewRow[StringTemplate.WORK_HOURS] = shareDataRow[0][StringTemplate.WORK_HOURS].ToString();
                            lNewRow[StringTemplate.WORK_HOURS_T] = shareDataRow[0][StringTemplate.WORK_HOURS_T].ToString();
                            lNewRow[StringTemplate.WORK_HOURS_L] = shareDataRow[0][StringTemplate.WORK_HOURS_L].ToString();
                            lNewRow[StringTemplate.LINE_ORG] = shareDataRow[0][StringTemplate.LINE_ORG].ToString();
                            // Set SubformsStatus
                            lNewRow[StringTemplate.PROBATIONPERIOD_ISVALID] = Convert.ToBoolean(shareDataRow[0][StringTemplate.PROBATIONPERIOD_ISVALID]);
                            // Each probation option's labels are copied raw next to its converted
                            // ISVALID flag.
                            lNewRow[StringTemplate.PROBATIONPERIOD_T] = shareDataRow[0][StringTemplate.PROBATIONPERIOD_T];
                            lNewRow[StringTemplate.PROBATIONPERIOD_L] = shareDataRow[0][StringTemplate.PROBATIONPERIOD_L];

                            lNewRow[StringTemplate.EXTENDEDPROBATIONPERIOD_ISVALID] = Convert.ToBoolean(shareDataRow[0][StringTemplate.EXTENDEDPROBATIONPERIOD_ISVALID]);
                            lNewRow[StringTemplate.EXTENDEDPROBATIONPERIOD_T] = shareDataRow[0][StringTemplate.EXTENDEDPROBATIONPERIOD_T];
                            lNewRow[StringTemplate.EXTENDEDPROBATIONPERIOD_L] = shareDataRow[0][StringTemplate.EXTENDEDPROBATIONPERIOD_L];

                            lNewRow[StringTemplate.NOPROBATIONPERIOD_ISVALID] = Convert.ToBoolean(shareDataRow[0][StringTemplate.NOPROBATIONPERIOD_ISVALID]);
                            lNewRow[StringTemplate.NOPROBATIONPERIOD_T] = shareDataRow[0][StringTemplate.NOPROBATIONPERIOD_T];
                            lNewRow[StringTemplate.NOPROBATIONPERIOD_L] = shareDataRow[0][StringTemplate.NOPROBATIONPERIOD_L];
                            // The query selects STATUS and STATUS_CONTRACT through to_char, and
                            // they are stored here as strings.
                            lNewRow[StringTemplate.STATUS] = shareDataRow[FTSVAR.ZERO][StringTemplate.STATUS].ToString();
                            lNewRow[StringTemplate.STATUS_CONTRACT] = shareDataRow[FTSVAR.ZERO][StringTemplate.STATUS_CONTRACT].ToString();

                            // Set data for find ContractURL
                            lNewRow[StringTemplate.CONTRACTURL] = shareDataRow[0][StringTemplate.CONTRACTURL].ToString();

                            //Send data for find link
                            lNewRow[StringTemplate.JOB_TRAN_ID] = shareDataRow[FTSVAR.ZERO][StringTemplate.JOB_TRAN_ID];
                            // Contract type, position count and expiry are copied raw, without
                            // conversion.
                            lNewRow[StringTemplate.CONTRACUT_TYPE] = shareDataRow[FTSVAR.ZERO][StringTemplate.CONTRACUT_TYPE];
                            lNewRow[StringTemplate.CONTRACUT_TYPE_T] = shareDataRow[FTSVAR.ZERO][StringTemplate.CONTRACUT_TYPE_T];
                            lNewRow[StringTemplate.CONTRACUT_TYPE_L] = shareDataRow[FTSVAR.ZERO][StringTemplate.CONTRACUT_TYPE_L];
                            lNewRow[StringTemplate.NUMBRE_POSITION] = shareDataRow[FTSVAR.ZERO][StringTemplate.NUMBRE_POSITION];
                            lNewRow[StringTemplate.EXPRIED] = shareDataRow[FTSVAR.ZERO][StringTemplate.EXPRIED];


                            lNewRow[StringTemplate.ATTACHMENT] = shareDataRow[FTSVAR.ZERO][StringTemplate.ATTACHMENT];
                            lNewRow[StringTemplate.ACTUAL_WORKING_DAY] = shareDataRow[FTSVAR.ZERO][StringTemplate.ACTUAL_WORKING_DAY];
                            lNewRow[StringTemplate.OT] = Convert.ToBoolean(shareDataRow[FTSVAR.ZERO][StringTemplate.OT]);
                            lNewRow[StringTemplate.WORK_NOTE] = shareDataRow[FTSVAR.ZERO][StringTemplate.WORK_NOTE];
                            lNewRow[StringTemplate.SMART_PHONE] = Convert.ToBoolean(shareDataRow[FTSVAR.ZERO][StringTemplate.SMART_PHONE]);
                            // JOBSTATUSVIEW comes from the boolean select-list expression that is
                            // true when the job status equals the VIEW or the CLOSE value.
                            lNewRow[StringTemplate.JOBSTATUSVIEW] = Convert.ToBoolean(shareDataRow[FTSVAR.ZERO][StringTemplate.JOBSTATUSVIEW]);
                            // Every appended row gets the same reject colour, read once before the
                            // loop.
                            lNewRow[StringTemplate.REJECT] = lRejected;
                            if (lBool)
                            {
                                // STATE is written on the source row, not on lNewRow, and only
                                // when RecruitmentStepToRequest read as true. lNewRow was built
                                // from the source row before this assignment.
                                objDataRow[StringTemplate.STATE] = Job_Tran_Status.VIEW;
                            }

                            // The new row is appended to the end of the table being scanned; the
                            // fixed bound h keeps the loop from reaching it.
                            dataTable.Rows.Add(lNewRow);
                        }
                    }
                }
            }
            // The input table is returned even when no rows were added.
            return dataTable;
        }

        /// <summary>
        /// Stores pdatatable rows as new step records of pobjectstep, all under one new
        /// JOB_EMPLOYEESTEP_ID. It then calls UpdateData and returns a copy of the object's rows
        /// that have a share-rule condition. Passing pbooldatenow as true skips re-dating the rows
        /// already loaded.
        /// </summary>
        private static DataTable MergeTableData(Job_Tran_Config_Employee_Step pobjectstep, DataTable pdatatable, bool pbooldatenow = false)
        {
            // An input with no rows returns the object's current table without UpdateData or
            // filtering.
            if (pdatatable.Rows.Count == 0)
            {
                return pobjectstep.DataTable;
            }
            // Unless pbooldatenow is set, every row already in the object gets today's date in
            // DATENOW before any new row is added.
            if (!pbooldatenow)
            {
                if (pobjectstep.DataTable.Rows.Count > FTSVAR.ZERO)
                {
                    //Update here-----------------add DataNow
                    foreach (DataRow objdivrow in pobjectstep.DataTable.Rows)
                    {
                        // DateTime.Today has a zero time of day, unlike the CREATE_DATETIME that
                        // new rows get below.
                        objdivrow[StringTemplate.DATENOW] = System.DateTime.Today;
                    }
                }
            }
            // Created once outside the loop, so all rows added in this call share one
            // JOB_EMPLOYEESTEP_ID. Example: three input rows give three new rows carrying the same
            // Guid.
            Guid strper = Guid.NewGuid();

            foreach (DataRow pdr in pdatatable.Rows)
            {
                // The schema of the row that AddNew returns decides which optional columns, such
                // as USERNO, can be filled.
                DataRow pnewrow = pobjectstep.AddNew();
                pnewrow[StringTemplate.JOB_EMPLOYEESTEP_ID] = strper;
                pnewrow[StringTemplate.JOB_ID] = pdr[StringTemplate.JOB_ID];
                pnewrow[StringTemplate.LEVELS] = pdr[StringTemplate.LEVELS];
                pnewrow[StringTemplate.NO] = pdr[StringTemplate.NO];
                // USERNO is copied only when both the new row and the source table have that
                // column. If either lacks it, the new row keeps whatever AddNew put there.
                if(pnewrow.Table.Columns.Contains("USERNO"))
                {
                    if (pdr.Table.Columns.Contains("USERNO"))
                    {
                        pnewrow["USERNO"] = pdr["USERNO"];
                    }
                }
                pnewrow[StringTemplate.STEP] = pdr[StringTemplate.STEP];
                pnewrow[StringTemplate.STATE] = pdr[StringTemplate.STATE];
                pnewrow[StringTemplate.EMPNO] = pdr[StringTemplate.EMPNO];
                // CREATE_DATETIME records the current time with its time of day.
                pnewrow[StringTemplate.CREATE_DATETIME] = System.DateTime.Now;
                // DATENOW on new rows is a fixed date rather than today, so only rows that existed
                // before this call receive today's date from this method.
                pnewrow[StringTemplate.DATENOW] = new DateTime(2013,2,10,15,1,1,1);
                pnewrow[StringTemplate.GROUP_BY] = pdr[StringTemplate.GROUP_BY];
                pnewrow[StringTemplate.ISCHECK] = pdr[StringTemplate.ISCHECK];
                pnewrow[StringTemplate.EMP_NAME_T] = pdr[StringTemplate.EMP_NAME_T];
                pnewrow[StringTemplate.JOBSTATUSVIEW] = pdr[StringTemplate.JOBSTATUSVIEW];
                pnewrow[StringTemplate.REJECT] = pdr[StringTemplate.REJECT];
                // OFFICER_USERNO follows the same both-columns rule as USERNO.
                if (pnewrow.Table.Columns.Contains("OFFICER_USERNO"))
                {
                    if (pdr.Table.Columns.Contains("OFFICER_USERNO"))
                    {
                        pnewrow["OFFICER_USERNO"] = pdr["OFFICER_USERNO"];
                    }
                }
            }
            // UpdateData runs once, after both the DATENOW changes and all additions have been
            // made to the object.
            pobjectstep.UpdateData();

            // This empty table is replaced on the next line.
            DataTable ldatatableout = new DataTable();
            // Keeps rows whose column named by CombineShareRuleWhereCondition is neither null nor
            // empty. CopyToDataTable throws InvalidOperationException when no row passes, so that
            // case raises an exception instead of returning an empty table.
            ldatatableout = pobjectstep.DataTable.AsEnumerable().Where(col => !String.IsNullOrEmpty(col.Field<string>(GARRERIA.Base.Constants.CombineShareRuleWhereCondition))).CopyToDataTable();

            // The output copy is renamed to the step table name that callers use to find it.
            ldatatableout.TableName = StringTemplate.Job_Tran_Config_Employee_Step;

            return ldatatableout;
        }

        /// <summary>
        /// Returns a SELECT over tablename and, through fieldstep, a select-list fragment for the
        /// step id, NO and STEP columns of alias. Step_Employee_Id is never written into the SQL;
        /// only whether it is empty decides if the extra step condition is added.
        /// </summary>
        public static string GetScriptStep(out string fieldstep, string Step_Employee_Id, string tablename, string alias = "STEP_A")
        {
            // Stays empty, so no step condition is added, when Step_Employee_Id is null or empty.
            string strnullstep = string.Empty;
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // With no alias, the where fragment is used bare; with an alias, it is wrapped as
                // " AND ( alias fragment )". The bare form is appended straight after "WHERE 1 =
                // 1", and this method adds no AND before it.
                if (string.IsNullOrEmpty(alias))
                {
                    strnullstep = StringTemplate.Job_Tran_Config_Employee_Where;
                }
                else
                {
                    strnullstep = " AND ( " + alias + " " + StringTemplate.Job_Tran_Config_Employee_Where + StringTemplate.PARENTHESES_END;
                }
            }
            // The leading space lets the alias follow keywords directly. Example: "WHERE" plus "
            // STEP_A" gives "WHERE STEP_A".
            string strcharalias = " " + alias;
            //Step is compared as char
            string strcharstep = StringTemplate.CONVERT + StringTemplate.PARENTHESES_START + alias;
            // fieldstep begins with a comma so it can follow an existing column list. It exposes
            // the step id under its own name, NO under an alias built from JOB_ID and ADDPLUS, and
            // the converted STEP as STEP.
            fieldstep = StringTemplate.COMMA + strcharalias + "." + StringTemplate.JOB_EMPLOYEESTEP_ID + StringTemplate.AS + StringTemplate.JOB_EMPLOYEESTEP_ID + StringTemplate.COMMA
                   + strcharalias + "." + StringTemplate.NO + StringTemplate.AS + StringTemplate.JOB_ID + StringTemplate.ADDPLUS + StringTemplate.COMMA
                   + strcharstep + "." + StringTemplate.STEP + StringTemplate.COMMA + StringTemplate.CHAROLD + StringTemplate.PARENTHESES_END + StringTemplate.AS + StringTemplate.STEP;

            // The first SELECT keeps, per JOB_ID, the row with the highest JOB_EMPLOYEESTEP_ID
            // among that job's rows whose STEP is not the REJECT status. After UNION, the second
            // SELECT adds alias rows whose id is among rows that pass the optional condition and
            // whose STEP equals the outer row's converted STEP. UNION drops rows returned by both
            // halves. With alias STEP_A the text opens "STEP_A.* FROM tablename STEP_A WHERE
            // STEP_A.", after the SELECT constant.
            return StringTemplate.SELECT + strcharalias + ".* FROM " + tablename + " " + strcharalias
                + " WHERE" + strcharalias + "." + StringTemplate.JOB_EMPLOYEESTEP_ID + " IN (SELECT MAX(" + StringTemplate.JOB_EMPLOYEESTEP_ID + ") FROM " + tablename + " SUB_" + alias
                + " WHERE SUB_" + alias + "." + StringTemplate.JOB_ID + " = " + alias + "." + StringTemplate.JOB_ID
                + " AND " + StringTemplate.JOB_EMPLOYEESTEP_ID + " NOT IN (SELECT " + StringTemplate.JOB_EMPLOYEESTEP_ID + " FROM " + tablename
                + " WHERE " + tablename + "." + StringTemplate.STEP + " = '" + Job_Tran_Status.REJECT + "' AND " + tablename + "." + StringTemplate.JOB_ID + " = SUB_" + alias + "." + StringTemplate.JOB_ID
                + ") GROUP BY SUB_" + alias + "." + StringTemplate.JOB_ID
                + ") UNION SELECT " + alias + ".* FROM " + tablename + " " + alias
                + " WHERE " + alias + "." + StringTemplate.JOB_EMPLOYEESTEP_ID + " IN (SELECT " + StringTemplate.JOB_EMPLOYEESTEP_ID + " FROM " + tablename
                + " WHERE 1 = 1" + strnullstep + " AND " + StringTemplate.STEP + " = " + strcharstep + "." + StringTemplate.STEP + StringTemplate.COMMA + StringTemplate.CHAROLD + StringTemplate.PARENTHESES_END + StringTemplate.PARENTHESES_END;
        }

    }
}
