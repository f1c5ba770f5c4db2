/*
 * Builds, for one hiring, a DataSet about its currently active step: the configured step rows, the
 * step transaction rows from GetData, and those transaction rows split out by reject, cancel and
 * official status. When an employee ID is given, the first active step row is first overlaid with
 * that employee's referrer-approval data or, failing that and only if the employee is the step's
 * participant, with interview-approval data. The overlaid row is then handed to GetData. The note,
 * status date and contact result of the first requested and first approved transaction rows are
 * written back onto that step row. Both branches return five tables in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step:ObjectBase
    {

        /// <summary>
        /// pDicStep and pData are not read here; they are only passed on to GetData together with
        /// the chosen step row.
        /// </summary>
        private static DataSet GetDataInformation(GARRERIA.Base.Systems.GARRERIAMain pGARRERIAMain,string pCompanyID, string pHiringID,string pEmployeeID="", Dictionary<int, eStep> pDicStep = null,DataRow pData=null)
        {
            DataSet oDataSet = new DataSet();
            DataRow oData = null;
             DataTable oTableStepInfo = new DataTable();
             // The three status tables start empty, without columns and named after their status,
             // so the DataSet keeps its shape when no transaction row has that status.
             DataTable oTableOfficial = new DataTable(Job_Tran_Status.OFFICIAL);
             DataTable oTableReject = new DataTable(Job_Tran_Status.REJECT);
             DataTable oTableCancel= new DataTable(Job_Tran_Status.CANCEL);
            #region SQL
            // Selects step configuration rows for the hiring that began on or before today and
            // have no end date, lowest STEP first. Only the first row is overlaid and summarised
            // below, but all rows are returned.
            string strSql = "SELECT * FROM " + Job_Conf_Hiring_Step.TABLE_NAME + " WHERE " + Job_Tran_Hiring.HIRINGID_FLD + " = " + pGARRERIAMain.BuildParameterName(Job_Tran_Hiring.HIRINGID_FLD) + " AND " + Job_Conf_Hiring_Step.STARTDATE_FLD + " <= " + pGARRERIAMain.BuildParameterName(Job_Conf_Hiring_Step.STARTDATE_FLD) + " AND " + Job_Conf_Hiring_Step.ENDDATE_FLD + " IS NULL ORDER BY " + Job_Conf_Hiring_Step.STEP;

            DbCommand cmd = pGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            pGARRERIAMain.DbMain.AddInParameter(cmd, Job_Tran_Hiring.HIRINGID_FLD, DbType.String, pHiringID);
            // DateTime.Today carries no time part, so a start date stored with a time later than
            // midnight today does not yet count as active.
            pGARRERIAMain.DbMain.AddInParameter(cmd, Job_Conf_Hiring_Step.STARTDATE_FLD, DbType.DateTime, DateTime.Today);
            DataTable oTableStep = pGARRERIAMain.DbMain.LoadDataTable(cmd, Job_Conf_Hiring_Step.TABLE_NAME);
            #endregion 
            if (oTableStep.Rows.Count > 0)
            {
                // oData is the row inside oTableStep itself, not a copy, so every overlay below
                // changes the table that is returned.
                oData = oTableStep.Rows[0];
                if (!string.IsNullOrEmpty(pEmployeeID))
                {
                    #region Job_Tran_Applicant_Referrer 
                    strSql = SQLBuilder.FindData<Job_Tran_Applicant_Referrer_Approve>();

                    cmd = pGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    pGARRERIAMain.DbMain.AddInParameter(cmd, Job_Tran_Hiring.HIRINGID_FLD, DbType.String, pGARRERIAMain.UserInfo.EmployeeId);
                    pGARRERIAMain.DbMain.AddInParameter(cmd, Job_Conf_Hiring_Step.PARTICIPANT_FLD, DbType.String, pEmployeeID);
                    DataTable oTableRefer = pGARRERIAMain.DbMain.LoadDataTable(cmd, Job_Tran_Applicant_Referrer.TABLE_NAME);
                    // A referrer match takes precedence; the interview lookup runs only when no
                    // referrer row is found and the step's configured participant equals
                    // pEmployeeID.
                    if (oTableRefer.Rows.Count > 0)
                    {
                        DataRow oDataRefer = oTableRefer.Rows[0];
                        oData[Job_Conf_Hiring_Step.PARTICIPANT_FLD] = oDataRefer[Job_Conf_Hiring_Step.PARTICIPANT_FLD];
                        oData[Job_Conf_Hiring_Step.TOPIC_FLD] = oDataRefer[Job_Conf_Hiring_Step.TOPIC_FLD];
                        oData[Job_Conf_Hiring_Step.CONTACTSCHEDULE_FLD] = oDataRefer[Job_Conf_Hiring_Step.CONTACTSCHEDULE_FLD];
                        oData[Job_Conf_Hiring_Step.CONTACTNOTE_FLD] = oDataRefer[Job_Conf_Hiring_Step.CONTACTNOTE_FLD];
                        oData[Job_Conf_Hiring_Step.CONTENT_FLD] = oDataRefer[Job_Conf_Hiring_Step.CONTENT_FLD];
                        oData[Job_Conf_Hiring_Step.CONTACTSCHEDULE_OLD_FLD] = oData[Job_Conf_Hiring_Step.CONTACTSCHEDULE_OLD_FLD];
                        // An end date that is DBNull turns into an empty string here, so the
                        // closing fields are copied only for a referrer row that has ended and
                        // otherwise keep the step's own values.
                        if (!string.IsNullOrEmpty(oDataRefer[Job_Conf_Hiring_Step.ENDDATE_FLD].ToString()))
                        {
                            oData[Job_Conf_Hiring_Step.ENDDATE_FLD] = oDataRefer[Job_Conf_Hiring_Step.ENDDATE_FLD];
                            oData[Job_Conf_Hiring_Step.CONTACTRET_FLD] = oDataRefer[Job_Conf_Hiring_Step.CONTACTRET_FLD];
                            oData[Job_Conf_Hiring_Step.CONTACTRETNOTE_FLD] = oDataRefer[Job_Conf_Hiring_Step.CONTACTRETNOTE_FLD];
                        }
                    }
                    #endregion
                    else if (Public.IsEqual(oData[Job_Conf_Hiring_Step.PARTICIPANT_FLD].ToString(), pEmployeeID))
                    {
                        #region Job_Tran_Applicant_Interview_Approve
                        strSql = SQLBuilder.FindData<Job_Tran_Applicant_Interview_Approve>();
                        cmd = pGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        pGARRERIAMain.DbMain.AddInParameter(cmd, Job_Conf_Hiring_Step.PARTICIPANT_FLD, DbType.String, pEmployeeID);
                        DataTable oTableInterview = pGARRERIAMain.DbMain.LoadDataTable(cmd, Job_Tran_Applicant_Interview_Approve.TABLE_NAME);
                        if (oTableInterview.Rows.Count > 0)
                        {
                            DataRow oRowInter = oTableInterview.Rows[0];
                            oData[Job_Conf_Hiring_Step.PARTICIPANT_FLD] = oRowInter[Job_Conf_Hiring_Step.PARTICIPANT_FLD];
                            oData[Job_Conf_Hiring_Step.TOPIC_FLD] = oRowInter[Job_Conf_Hiring_Step.TOPIC_FLD];
                            // Content and old schedule are overwritten only when the interview row
                            // has a value, so blank interview fields keep the configured ones.
                            if (!string.IsNullOrEmpty(oRowInter[Job_Conf_Hiring_Step.CONTENT_FLD].ToString()))
                            {
                                oData[Job_Conf_Hiring_Step.CONTENT_FLD] = oRowInter[Job_Conf_Hiring_Step.CONTENT_FLD];
                            }
                            if (!string.IsNullOrEmpty(oRowInter[Job_Conf_Hiring_Step.CONTACTSCHEDULE_OLD_FLD].ToString()))
                            {
                                oData[Job_Conf_Hiring_Step.CONTACTSCHEDULE_OLD_FLD] = oRowInter[Job_Conf_Hiring_Step.CONTACTSCHEDULE_OLD_FLD];
                            }                                
                        }
                         #endregion
                    }
                    // Marks the overlaid values as the row's original state. Fields written
                    // further down are set after this call, so the returned copy still shows those
                    // as modified.
                    oTableStep.AcceptChanges();
                }
                // GetData receives the possibly overlaid step row, and the table it returns is the
                // only source for every summary below.
                oTableStepInfo = GetData(pGARRERIAMain,pCompanyID, pHiringID,oData,pDicStep, pData);
                DataTable oTable = oTableStepInfo;
                // Status constants go into the filter as quoted literals. Only the first matching
                // row is used, even when several transaction rows are checked or submitted.
                string strFilterStatus = Job_Tran_Step.STATUS_FLD + " = '" + Job_Tran_Status.CHECKED + "' OR " + Job_Tran_Step.STATUS_FLD + " = '" + Job_Tran_Status.SUBMIT + "'";
                DataRow[] arrayRowStep = oTable.Select(strFilterStatus);
                if (arrayRowStep.Length>0)
                {
                    if (oTableStep.Rows.Count > 0)
                    {
                        oTableStep.Rows[0][Job_Tran_Step.REQUESTEDNOTE_FLD]= arrayRowStep[0][Job_Tran_Step.NOTE_FLD];
                        oTableStep.Rows[0][Job_Tran_Step.REQUESTEDSTATUSDATE_FLD] = arrayRowStep[0][Job_Tran_Step.STATUSDATE_FLD];
                        oTableStep.Rows[0][Job_Tran_Step.CONTACTRET_FLD] = arrayRowStep[0][Job_Tran_Step.CONTACTRET_FLD];
                    }
                }

                DataTable oTableStep2 = oTableStepInfo;
                 // Runs after the requested block, so CONTACTRET ends up with the approved row's
                 // value. For example, with one SUBMIT row and one APPROVED row, the requested
                 // note and date come from the first, and the approved note, date and CONTACTRET
                 // come from the second.
                 string strFilterStatus2 = Job_Tran_Step.STATUS_FLD + " = '" + Job_Tran_Status.ACCEPT + "' OR " + Job_Tran_Step.STATUS_FLD + " = '" + Job_Tran_Status.APPROVED + "'";
                 DataRow[] arrayRowStep2 = oTableStep2.Select(strFilterStatus2);
                if (arrayRowStep2.Length > 0)
                {
                    if (oTableStep.Rows.Count > 0)
                    {
                        oTableStep.Rows[0][Job_Tran_Step.APPROVEDNOTE_FLD] = arrayRowStep2[0][Job_Tran_Step.NOTE_FLD];
                        oTableStep.Rows[0][Job_Tran_Step.APPROVEDSTATUSDATE_FLD] = arrayRowStep2[0][Job_Tran_Step.STATUSDATE_FLD];
                        oTableStep.Rows[0][Job_Tran_Step.CONTACTRET_FLD] = arrayRowStep2[0][Job_Tran_Step.CONTACTRET_FLD];
                    }
                }
                if (oTableStepInfo.Rows.Count > 0)
                {
                    // CopyToDataTable throws on an empty sequence, which is why each status is
                    // counted before copying. The new table does not take the status name, so
                    // TableName is set after the copy.
                    if (oTableStepInfo.AsEnumerable().Where(oRow => Public.IsEqual(oRow[Job_Tran_Step.STATUS_FLD].ToString(), Job_Tran_Status.REJECT)).Count() > 0)
                    {
                        oTableReject = oTableStepInfo.AsEnumerable().Where(oRow => Public.IsEqual(oRow[Job_Tran_Step.STATUS_FLD].ToString(), Job_Tran_Status.REJECT)).CopyToDataTable();
                        oTableReject.TableName = Job_Tran_Status.REJECT;
                    }
                    if (oTableStepInfo.AsEnumerable().Where(oRow => Public.IsEqual(oRow[Job_Tran_Step.STATUS_FLD].ToString(), Job_Tran_Status.CANCEL)).Count() > 0)
                    {
                        oTableCancel = oTableStepInfo.AsEnumerable().Where(oRow => Public.IsEqual(oRow[Job_Tran_Step.STATUS_FLD].ToString(), Job_Tran_Status.CANCEL)).CopyToDataTable();
                        oTableCancel.TableName = Job_Tran_Status.CANCEL;
                    }
                    if (oTableStepInfo.AsEnumerable().Where(oRow => Public.IsEqual(oRow[Job_Tran_Step.STATUS_FLD].ToString(), Job_Tran_Status.OFFICIAL)).Count() > 0)
                    {
                        oTableOfficial = oTableStepInfo.AsEnumerable().Where(oRow => Public.IsEqual(oRow[Job_Tran_Step.STATUS_FLD].ToString(), Job_Tran_Status.OFFICIAL)).CopyToDataTable();
                        oTableOfficial.TableName = Job_Tran_Status.OFFICIAL;
                    }
                }
              

                // Copy is needed because a DataTable can belong to only one DataSet. The table
                // order is fixed: step info, step configuration, official, reject, cancel.
                oDataSet.Tables.Add(oTableStepInfo.Copy());
                oDataSet.Tables.Add(oTableStep.Copy());
                oDataSet.Tables.Add(oTableOfficial.Copy());
                oDataSet.Tables.Add(oTableReject.Copy());
                oDataSet.Tables.Add(oTableCancel.Copy());

            }
            else
            {
                // With no active step, an empty table named after the hiring table fills the first
                // position, so the five positions mean the same in both branches.
                oDataSet.Tables.Add(new DataTable(Job_Tran_Hiring.TABLE_NAME));
                oDataSet.Tables.Add(oTableStep.Copy());
                oDataSet.Tables.Add(oTableOfficial.Copy());
                oDataSet.Tables.Add(oTableReject.Copy());
                oDataSet.Tables.Add(oTableCancel.Copy());
            }
            return oDataSet;
        }
    }
}
