/*
 * Builds an approval line of step rows for each employee, department and branch combination in dt,
 * using department line configuration, and then compares those lines with the stored step
 * configuration. Leader rows, department lines and employees are loaded first, with any employees
 * missing from the first query added by id. They are grouped in dicEmpLine under the key
 * "Emp_Ids|Department_Ids|Emp_Branch_Id", and the later loops over dt read it by the same key. The
 * eStepDelegate can override step holders, and substitute-officer roster rows are merged into the
 * leader table. dt is modified in place and returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        public static DataTable GetManager_2(GARRERIAMain ftsmain, DataTable dt, eStepDelegate eStepD, SetStep setStep)
        {
            // RC receives a fresh Guid for each employee row added from the missing-ids query, and
            // that Guid is written to its Emp_Step.
            Guid RC = default;
            string strSQL = string.Empty;
            DbCommand dbCommand = default;
            // The leader rows serve as the schema template (Clone) for every per-employee line
            // table, and they later receive the substitute-officer copies.
            strSQL = SQLCollection.Employee.Employee_SelectDepartment_IsLeader;
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            DataTable dtEmpLeader = ftsmain.DbMain.LoadDataTable(dbCommand, DBTableName.Job_Tran_Status);

            // Department ids are joined with "@" after Distinct and the NotNullOrEmpty filter. For
            // example, values "5", "7", "5", "" give "5@7".
            string DepIds = string.Join("@", dt.AsEnumerable().Select(r => r.Field<string>("Department_Ids")).ToArray().Distinct().Where(e => e.NotNullOrEmpty()));
            // The same id string is formatted into the procedure text through PopulateString and
            // is also passed as the "Department_Ids" parameter.
            strSQL = string.Format(SQLCollection.CallProcedure.PROD_Job_Tran_Config_Employee_Step_DepartmentLines, GARRERIA.Base.Utilities.Functions.PopulateString(DepIds));
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "Department_Ids", System.Data.DbType.String, DepIds);
            DataTable dtDepLine = ftsmain.DbMain.LoadDataTable(dbCommand, "DepartmentLine");

            // EmpIds is the "@"-joined list sent to the employee query and stamped on every line
            // row. EmpIdList skips deleted rows and is used to work out which ids the employee
            // query did not return.
            string EmpIds = string.Join("@", dt.AsEnumerable().Select(r => r.Field<string>("Emp_Ids")).ToArray().Distinct().Where(e => e.NotNullOrEmpty()));
            string[] EmpIdList = dt.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).Select(r => r["Emp_Ids"].ToString()).Where(e => e.NotNullOrEmpty()).Distinct().ToArray();
            Dictionary<string, DataTable> dicEmpLine = new Dictionary<string, DataTable>();
            // The employee query is formatted with the date parameter name and run with the EmpIds
            // list and today's date.
            strSQL = string.Format(SQLCollection.Employee.Employee_Select, ftsmain.BuildParameterName(DBParameter.AppVar.AppVarDate));
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(dbCommand, DBParameter.AppVar.AppVarEmpIds, System.Data.DbType.String, EmpIds);
            ftsmain.DbMain.AddInParameter(dbCommand, DBParameter.AppVar.AppVarDate, System.Data.DbType.Date, DateTime.Today);
            DataTable dtemp = ftsmain.DbMain.LoadDataTable(dbCommand, "Employee");
            // When the employee query returns no rows, everything below is skipped and dt comes
            // back untouched.
            if (dtemp.Rows.Count > 0)
            {
                string[] EmpFound = dtemp.AsEnumerable().Where(x => x.RowState != DataRowState.Deleted).Select(x => x["Emp_Ids"].ToString()).Where(x => x.NotNullOrEmpty()).Distinct().ToArray();
                // These are the ids that were requested but not returned. For example, EmpIdList
                // {"A","B","C"} with found {"A"} gives MissingIds "B@C".
                string[] EmpMissing = EmpIdList.Where(x => !EmpFound.Contains(x)).Distinct().ToArray();
                string MissingIds = string.Join("@", EmpMissing);
                strSQL = SQLCollection.Employee.Employee_Select_ByIds;
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                ftsmain.DbMain.AddInParameter(dbCommand, "MissingEmpIds", System.Data.DbType.String, MissingIds);
                // Each missing employee is copied column by column into dtemp so it gets an
                // approval line like the others.
                foreach (DataRow drMissing in ftsmain.DbMain.LoadDataTable(dbCommand, "EmployeeMissing").Rows)
                {
                    DataRow drNew = dtemp.NewRow();
                    drNew["Emp_Ids"] = drMissing["Emp_Ids"];
                    drNew["Employee_Code"] = drMissing["Employee_Code"];
                    drNew["Department_Ids"] = drMissing["Department_Ids"];
                    drNew["Emp_Level"] = drMissing["Emp_Level"];
                    drNew["Emp_Branch_Id"] = drMissing["Emp_Branch_Id"];
                    drNew["Branch_Id"] = drMissing["Branch_Id"];
                    drNew["Position_Ids"] = drMissing["Position_Ids"];
                    drNew["Position_Codes"] = drMissing["Position_Codes"];
                    drNew["Employee_Id"] = drMissing["Employee_Id"];
                    drNew["Employee_Full_Name"] = drMissing["Employee_Full_Name"];
                    drNew["Employee_Email"] = drMissing["Employee_Email"];
                    RC = Guid.NewGuid();
                    drNew["Emp_Step"] = RC;
                    dtemp.Rows.Add(drNew);
                }
                // AcceptChanges leaves all dtemp rows, original and added, in the Unchanged state
                // before they are walked.
                dtemp.AcceptChanges();

                // For each employee, line rows are chosen by the most specific match available,
                // sorted by eStep.
                foreach (DataRow drtemp in dtemp.Rows)
                {
                    DataTable dtEmpI = dtEmpLeader.Clone();
                    // The lookup tries four filters in order: exact department, level and branch;
                    // then department and level on any branch; then the department found inside
                    // Department_Ids as "-id-" with level and branch; and finally that containment
                    // with level only. The first filter that finds anything wins. An employee
                    // whose branch has no line of its own therefore falls back to the
                    // department-wide line.
                    DataRow[] dr = dtDepLine.Select(string.Format("Department_Id ={0} And Level = '{1}' And Branch_Id ={2}", drtemp["Department_Id"], drtemp["Emp_Level"], drtemp["Emp_Branch_Id"]), "eStep");
                    if (dr.Length <= 0)
                    {
                        dr = dtDepLine.Select(string.Format("Department_Id ={0} And Level = '{1}'", drtemp["Department_Id"], drtemp["Emp_Level"]), "eStep");
                        if (dr.Length <= 0)
                        {
                            dr = dtDepLine.Select(string.Format("Department_Ids like '%-{0}-%' And Level = '{1}' And Branch_Id ={2}", drtemp["Department_Id"], drtemp["Emp_Level"], drtemp["Emp_Branch_Id"]), "eStep");
                            if (dr.Length <= 0)
                            {
                                dr = dtDepLine.Select(string.Format("Department_Ids like '%-{0}-%' And Level = '{1}'", drtemp["Department_Id"], drtemp["Emp_Level"]), "eStep");
                            }

                        }
                    }
                    if (dr != null)
                    {
                        // Each matching line row becomes zero or more rows in dtEmpI. They are
                        // copied through AddDataRow and stamped with EmpIds, this employee's
                        // Department_Ids and, where the column exists, the employee's branch.
                        foreach (DataRow dr2 in dr)
                        {
                            if (dr2.RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            // There are three cases. A line row with its own Emp_Id is copied as
                            // is. A row with no position codes yields exactly one row. A row with
                            // position codes yields one row per employee returned for those
                            // positions.
                            if (string.IsNullOrEmpty(dr2["Emp_Id"].ToString()))
                            {
                                if (string.IsNullOrEmpty(dr2["Employee_Position_Codes"].ToString()))
                                {
                                    // An empty flag counts as false, so Convert.ToBoolean only
                                    // ever sees a value. When the flag is true the current
                                    // employee becomes the holder of the step.
                                    if (!string.IsNullOrEmpty(dr2["Is_Not_Check_In_Status_Position"].ToString()) && Convert.ToBoolean(dr2["Is_Not_Check_In_Status_Position"]))
                                    {
                                        DataRow dr3 = AddDataRow(dtEmpI.NewRow(), dr2);
                                        dr3["Emp_Ids"] = EmpIds;
                                        dr3["Department_Ids"] = drtemp["Department_Ids"];
                                        if (dr3.Table.Columns.Contains("Emp_Branch_Id"))
                                        {
                                            dr3["Emp_Branch_Id"] = drtemp["Emp_Branch_Id"];
                                        }

                                        dr3["Emp_Id"] = drtemp["Employee_Id"];
                                        dr3["Employee_Name"] = drtemp["Employee_Full_Name"];
                                        dr3["Employee_Mail"] = drtemp["Employee_Email"];
                                        dtEmpI.Rows.Add(dr3);
                                    }
                                    else
                                    {
                                        // When the flag is false the step is kept but has a blank
                                        // holder, with empty id, name and mail.
                                        DataRow dr4 = AddDataRow(dtEmpI.NewRow(), dr2);
                                        dr4["Emp_Ids"] = EmpIds;
                                        dr4["Department_Ids"] = drtemp["Department_Ids"];
                                        if (dr4.Table.Columns.Contains("Emp_Branch_Id"))
                                        {
                                            dr4["Emp_Branch_Id"] = drtemp["Emp_Branch_Id"];
                                        }
                                        dr4["Emp_Id"] = string.Empty;
                                        dr4["Employee_Name"] = string.Empty;
                                        dr4["Employee_Mail"] = string.Empty;
                                        dtEmpI.Rows.Add(dr4);
                                    }
                                }
                                else
                                {
                                    // Position ids stored comma-separated are turned into the "@"
                                    // form, so "3,9" becomes "3@9". If the position query returns
                                    // no rows, this line row contributes nothing to dtEmpI.
                                    string PosIds_t = dr2["Employee_Position_Ids"].ToString().Replace(',', '@');
                                    string strSQL_t = string.Format(SQLCollection.Employee.Employee_Select_HrPosition, GARRERIA.Base.Utilities.Functions.PopulateString(PosIds_t));
                                    DataTable dtemp_temp = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(strSQL_t), "PositionEmployee");
                                    foreach (DataRow dr_t in dtemp_temp.Rows)
                                    {
                                        DataRow dr3_t = AddDataRow(dtEmpI.NewRow(), dr2);
                                        dr3_t["Emp_Ids"] = EmpIds;
                                        dr3_t["Department_Ids"] = drtemp["Department_Ids"];
                                        if (dr3_t.Table.Columns.Contains("Emp_Branch_Id"))
                                        {
                                            dr3_t["Emp_Branch_Id"] = drtemp["Emp_Branch_Id"];
                                        }
                                        dr3_t["Emp_Id"] = dr_t["Emp_Id"];
                                        dr3_t["Employee_Name"] = dr_t["Employee_Name"];
                                        dr3_t["Employee_Mail"] = dr_t["Employee_Mail"];
                                        dtEmpI.Rows.Add(dr3_t);
                                    }
                                }
                            }
                            else
                            {
                                // The line row already names its holder, so only the employee,
                                // department and branch stamps are added.
                                DataRow dr2222 = AddDataRow(dtEmpI.NewRow(), dr2);
                                dr2222["Emp_Ids"] = EmpIds;
                                dr2222["Department_Ids"] = drtemp["Department_Ids"];
                                if (dr2222.Table.Columns.Contains("Emp_Branch_Id"))
                                {
                                    dr2222["Emp_Branch_Id"] = drtemp["Emp_Branch_Id"];
                                }
                                dtEmpI.Rows.Add(dr2222);
                            }
                        }
                    }

                    // The key matches the one built from dt rows later. When two employee rows
                    // produce the same key, the first table is kept and later ones are dropped.
                    string DepUnique = string.Concat(new string[] { drtemp["Emp_Ids"].ToString(), "|", drtemp["Department_Ids"].ToString(), "|", drtemp["Emp_Branch_Id"].ToString() });
                    if (!dicEmpLine.Keys.Contains(DepUnique))
                    {
                        dicEmpLine.Add(DepUnique, dtEmpI);
                    }

                }

                // This second pass applies the delegate's per-row step overrides to the line
                // tables held in the dictionary.
                foreach (DataRow dr in dt.Rows)
                {
                    string EmpUnique = string.Concat(new string[] { dr["Emp_Ids"].ToString(), "|", dr["Department_Ids"].ToString(), "|", dr["Emp_Branch_Id"].ToString() });
                    if (dicEmpLine.Keys.Contains(EmpUnique))
                    {
                        // Only rows passing the WHERE_ALL_ACTIVE filter are considered. Because
                        // Select returns the dictionary table's own rows, edits made here change
                        // the stored line.
                        DataRow[] drEmpLine = dicEmpLine[EmpUnique].Select(DataGlobalEnumManager.GetGlobalVariables("WHERE_ALL_ACTIVE"));
                        if (drEmpLine.Length != 0)
                        {
                            // The delegate gets the dt row and returns holders keyed by step
                            // number. A null or empty result leaves the line unchanged.
                            Dictionary<int, eStep> eStepModel = eStepD(dr);
                            if (eStepModel != null)
                            {
                                if (eStepModel.Count > 0)
                                {
                                    try
                                    {
                                        // If the row's eStep cannot be converted, or any other
                                        // exception is thrown in this block, it is swallowed and
                                        // the line stays as built.
                                        int step = Convert.ToInt32(dr["eStep"]);

                                        if (eStepModel.ContainsKey(step))
                                        {
                                            // Only the first line row with that step takes the
                                            // override. For example, dr eStep 2 with model {2: X}
                                            // puts X's Id, Name and Mail on the first eStep 2 row.
                                            DataRow[] dtarr = drEmpLine.Where((e) => (e.Field<int>("eStep") == step)).ToArray();
                                            if (dtarr.Length != 0)
                                            {
                                                dtarr[0]["Emp_Id"] = eStepModel[step].Id;
                                                dtarr[0]["Employee_Name"] = eStepModel[step].Name;
                                                dtarr[0]["Employee_Mail"] = eStepModel[step].Mail;
                                            }

                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                        }

                    }
                }

                bool isCancel = false;

                // Both system variables are read inside try blocks. On failure isCancel stays
                // false and Create_On stays empty.
                try { isCancel = Convert.ToBoolean(ftsmain.SystemVars.GetSystemVar("HRM_OFFICE_OVERTIME_CANCEL_HOLIDAY")); }
                catch { }
                string Create_On = string.Empty;
                try { Create_On = ((object)ftsmain.SystemVars.GetSystemVar("HRM_ROSETER_SHIFT_SHIFTAT_CREATEON")).ToString(); }
                catch { }

                // This loads the substitute-officer roster records for the same departments as of
                // today.
                strSQL = string.Format(SQLCollection.CallProcedure.PROD_Hr_Tran_Leave_Roster_Shift_Project_Records_SO, GARRERIA.Base.Utilities.Functions.PopulateString(DepIds), GARRERIA.Base.Utilities.Functions.ParseDate(System.DateTime.Today));
                DataTable dtDrop = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(strSQL), "RosterShiftSO");

                DataTable dtd = dtEmpLeader.Clone();

                // For each roster record, the leader rows with the same employee code and day-off
                // date get a substitute copy carrying the officer's id, name and mail, with Is_SO
                // true, Is_Attendance false and the configured Create_On. The original row is
                // marked Is_Attendance true and, when isCancel is set, its leave type value
                // becomes VIEW.
                foreach (DataRow dr44 in dtDrop.Rows)
                {
                    DataRow[] drx = dtEmpLeader.Select(string.Format("Employee_Code ={0} And WorkDayoff_On ='{1}'", dr44["Employee_Code"], dr44["WorkDayoff_On"]));
                    foreach (DataRow drs in drx)
                    {
                        DataRow dr = AddDataRow(dtd.NewRow(), drs);
                        dr["Emp_Id"] = dr44["SO_Emp_Id"].ToString();
                        dr["Employee_Name"] = dr44["SO_Employee_Name"].ToString();
                        dr["Employee_Mail"] = dr44["SO_Employee_Mail"].ToString();
                        dr["Is_Attendance"] = false;
                        dr["Is_SO"] = true;
                        dr["Create_On"] = Create_On;
                        dtd.Rows.Add(dr);
                        drs["Is_Attendance"] = Convert.ToBoolean(true);
                        if (isCancel)
                        {
                            drs["Job_Tran_Leave_Type_Value"] = Job_Tran_Status.VIEW;
                        }

                    }

                }

                // The copies are imported only after the loop, so the Select above only ever
                // matches the original leader rows, never earlier copies.
                foreach (DataRow dtNew_dr in dtd.Rows)
                {
                    dtEmpLeader.ImportRow(dtNew_dr);

                }

                // ssG is loaded for the same department and employee ids, with IsCurrent set
                // before LoadDataExpire is called.
                Job_Tran_Config_Employee_Step ssG = new Job_Tran_Config_Employee_Step(ftsmain, false, false);
                ssG.IsCurrent = true;
                ssG.LoadDataExpire(DepIds, EmpIds, string.Empty, true);

                foreach (DataRow dr in dt.Rows)
                {
                    // dtFiller starts as an empty table with the ssG schema and is replaced
                    // whenever dtFillter is called. dtOver stays an empty leader-schema table when
                    // no line was built for the row's key.
                    DataTable dtFiller = ssG.DataTable.Clone();
                    DataTable dtOver = dtEmpLeader.Clone();
                    string EmpUnique = string.Concat(new string[] { dr["Emp_Ids"].ToString(), "|", dr["Department_Ids"].ToString(), "|", dr["Emp_Branch_Id"].ToString() });
                    if (dicEmpLine.Keys.Contains(EmpUnique))
                    {
                        dtOver = dicEmpLine[EmpUnique];
                    }

                    // This finds the stored step rows for this employee, department and branch.
                    // Note that it uses the row's Department_Id column, not Department_Ids.
                    System.Data.DataRow[] drv2 = ssG.DataTable.Select(string.Format("Emp_Id ={0}  And Department_Id ={1} And Emp_Branch_Id ={2}", dr["Emp_Ids"], dr["Department_Id"], dr["Emp_Branch_Id"]));
                    // When nothing is stored for the combination, dtFillter is always called with
                    // the built line.
                    if (drv2.Length == 0)
                    {
                        dtFiller = dtFillter(ssG, drv2, dtOver, true);
                    }
                    else
                    {
                        try
                        {
                            // ax counts stored rows across all of ssG.DataTable that have
                            // Emp_Surplus of at least 0, a nonzero eStep and Is_SO false. bx
                            // counts line rows with a nonzero Level. When the counts differ, the
                            // row gets dtFillter and continue skips the eStep, setStep and
                            // fallback code below for that row. A cast failure falls through to
                            // the detailed comparison.
                            int ax = ssG.DataTable.AsEnumerable().Count(e => e.Field<int>("Emp_Surplus") >= 0 && e.Field<int>("eStep") != 0 && e.Field<bool>("Is_SO") == false);
                            int bx = dtOver.AsEnumerable().Count(e => e.Field<int>("Level") != 0);

                            if (ax != bx)
                            {
                                dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                continue;
                            }
                        }
                        catch
                        {

                        }

                        // Each line row is matched against stored rows on Emp_Ids and both
                        // department columns. Survivors are then narrowed on leave type, subtype,
                        // LeaveType_On, Is_FullDay, Is_Earliest_LeaveType, Distance_Time and
                        // Is_AllDay, compared as strings. The first field with no survivor
                        // triggers dtFillter, which may run several times; the last result is
                        // kept.
                        foreach (DataRow drEmpLine in dtOver.Rows)
                        {
                            string strwhere = "Emp_Ids = '" + drEmpLine["Emp_Ids"].ToString() + "' And Department_Id = " + drEmpLine["Department_Id"].ToString() + " And Department_Ids = '" + drEmpLine["Department_Ids"].ToString() + "'";
                            DataRow[] drVerify = ssG.DataTable.Select(strwhere);

                            if (drVerify.Length == 0)
                            {
                                dtFiller = dtFillter(ssG, drv2, dtOver, true);
                            }
                            else
                            {
                                DataRow[] drType = drVerify.Where(e => e["Job_Tran_Leave_Type_Id"].ToString() == drEmpLine["Job_Tran_Leave_Type_Id"].ToString()).ToArray();
                                if (drType.Length == 0)
                                {
                                    dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                }
                                else
                                {
                                    DataRow[] drSubType = drType.Where(e => e["Job_Tran_Leave_SubType_Id"].ToString() == drEmpLine["Job_Tran_Leave_SubType_Id"].ToString()).ToArray();
                                    if (drSubType.Length == 0)
                                    {
                                        dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                    }
                                    else
                                    {
                                        DataRow[] drLeaveOn = drSubType.Where(e => e["LeaveType_On"].ToString() == drEmpLine["LeaveType_On"].ToString()).ToArray();
                                        if (drLeaveOn.Length == 0)
                                        {
                                            dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                        }
                                        else
                                        {
                                            DataRow[] drFullDay = drLeaveOn.Where(e => e["Is_FullDay"].ToString() == drEmpLine["Is_FullDay"].ToString()).ToArray();
                                            if (drFullDay.Length == 0)
                                            {
                                                dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                            }
                                            else
                                            {
                                                DataRow[] drEarliest = drFullDay.Where(e => e["Is_Earliest_LeaveType"].ToString() == drEmpLine["Is_Earliest_LeaveType"].ToString()).ToArray();
                                                if (drEarliest.Length == 0)
                                                {
                                                    dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                                }
                                                else
                                                {
                                                    DataRow[] drDistance = drEarliest.Where(e => e["Distance_Time"].ToString() == drEmpLine["Distance_Time"].ToString()).ToArray();
                                                    if (drDistance.Length == 0)
                                                    {
                                                        dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                                    }
                                                    else if (drDistance.Where(e => e["Is_AllDay"].ToString() == drEmpLine["Is_AllDay"].ToString()).ToArray().Length == 0)
                                                    {
                                                        dtFiller = dtFillter(ssG, drv2, dtOver, true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The row is marked CURRENT whether or not any difference was found.
                        dr["eStep"] = Job_Tran_Status.CURRENT;
                        // A supplied setStep callback receives the row and dtFiller. Otherwise the
                        // fallback selects below fill the step fields.
                        if (setStep != null)
                        {
                            setStep(dr, dtFiller);
                        }
                        else
                        {
                            // The highest-eStep row whose status value is CHECKED supplies the
                            // step holder. When no dtFillter call happened, dtFiller is empty, so
                            // this and the next select find nothing and dr keeps its values.
                            System.Data.DataRow[] drStep = dtFiller.Select(DBTableName.Cat_Resource + ".Status.Value = '" + Job_Tran_Status.CHECKED + "'", "eStep DESC");
                            if (drStep.Length > 0)
                            {
                                // Each target column is written only if dt has it, so callers may
                                // pass tables without these columns.
                                if (dr.Table.Columns.Contains("Step_Emp_Id"))
                                    dr["Step_Emp_Id"] = drStep[0]["Emp_Id"];
                                if (dr.Table.Columns.Contains("Step_Employee_Name"))
                                    dr["Step_Employee_Name"] = drStep[0]["Employee_Name"];
                                if (dr.Table.Columns.Contains("Emp_Step"))
                                    dr["Emp_Step"] = drStep[0]["Emp_Step"];
                            }
                            // The highest-eStep row that is accepted, approved or has empty
                            // categories supplies the last holder. Its Emp_Step overwrites the one
                            // set above when both selects match.
                            System.Data.DataRow[] drStep2 = dtFiller.Select(" Job_Tran_Config_Employee_Step_Mail.IsAccept = " + Job_Tran_Status.ACCEPT + " Or Job_Tran_Config_Employee_Step_Mail.IsApproved= " + Job_Tran_Status.APPROVED + " Or Job_Tran_Config_Employee_Step_Mail.IsCategories = '' ", "eStep DESC");

                            if (drStep2.Length > 0)
                            {
                                if (dr.Table.Columns.Contains("Last_Emp_Id"))
                                    dr["Last_Emp_Id"] = drStep2[0]["Emp_Id"];
                                if (dr.Table.Columns.Contains("Last_Employee_Name"))
                                    dr["Last_Employee_Name"] = drStep2[0]["Employee_Name"];
                                if (dr.Table.Columns.Contains("Emp_Step"))
                                    dr["Emp_Step"] = drStep2[0]["Emp_Step"];
                            }
                        }
                    }
                }

                // UpdateData is called on ssG once, after all rows of dt have been processed.
                ssG.UpdateData();

                // Stored rows with a nonzero eForm_Id are copied into dtOut, or an empty clone is
                // used when there are none, and the table is named Job_Tran_Status.
                DataRow[] drOut = ssG.DataTable.AsEnumerable().Where(e => e.Field<int>("eForm_Id") != 0).ToArray();
                DataTable dtOut = drOut.Length > 0 ? drOut.CopyToDataTable() : ssG.DataTable.Clone();
                dtOut.TableName = DBTableName.Job_Tran_Status;
            }
            // The same dt instance is returned, with eStep and the step and last-holder columns
            // updated in place.
            return dt;
        }
    }
}
