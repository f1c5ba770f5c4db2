/*
 * Handles the employee priority object on top of ObjectBase: it loads lookup tables into the
 * shared DataSet, fills in new rows, checks rows and sets derived columns before saving, and
 * filters rows before import. RefreshDm loads the T_Hr_Employee and T_Hr_Employee_Job_History
 * tables, which ImportData later reads from DataSet. AddNew and AddNewWeb both start from
 * base.AddNew and share the field c9708bde1d27dcaf59acc361e00c30f83, which takes the system
 * date-time the first time it is found empty. CheckBusinessRules walks the rows of DataTable,
 * throws GARRERIAException at the first rule a row breaks, and writes computed values back into
 * rows that pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Thong tin employee priority
    /// </summary>
    public partial class Hr_Employee_Priority : ObjectBase
    {
        /// <summary>
        /// Refresh lai du lieu tu dm
        /// </summary>
        public override void RefreshDm()
        {
            // hr_employee
            DataTable dataTableHr_Employee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, T_Hr_Employee, A_Hr_Employee_Name);

            // hr_employee_job_history
            DataTable dataTableHr_Employee_Job_History = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet
                    , T_Hr_Employee_Job_History, A_Hr_Employee_Job_History_Id
                    , string.Concat(GetOrganizationFilter()
                    , A_Organization_Id, GetPrOrganizationFilter().Replace(A_Hr_Employee_Position_Id, A_Hr_Position_Id)
                    , A_Priority_Position_Main));

            // pr_organization (get all pr_organization available)
            string[] param = new string[5];
            // The five entries go to GARRERIAStringUtil.Format in this order, so changing their
            // order changes the query text built at the next step.
            param[0] = ConfigManagement.HRM.Constant.PARAM_MAX_ROW_QUERY_RECURSIVE;
            param[1] = GetOrganizationFilter();
            param[2] = A_Organization_Id;
            param[3] = GetPrOrganizationFilter();
            param[4] = A_Parent_Id;
            String query = GARRERIAStringUtil.Format(param);

            // The formatted text is the command that loads T_Pr_Organization, with
            // A_Pr_Organization_Id and A_Pr_Organization_Name as the column names passed along
            // with it.
            DataTable dataTablePr_Organization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet
                    , T_Pr_Organization, A_Pr_Organization_Id, A_Pr_Organization_Name
                    , query);

            // hr_position
            DataTable dataTableHr_position = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet
                    , T_Hr_Position, A_Pr_Organization_Id, A_Hr_Position_Name);

            // hr_list_detail
            DataTable dataTableHr_List_Detail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet
                    , T_Hr_List_Detail, A_Pr_Organization_Id, A_Hr_Position_Name);
        }

        /// <summary>
        /// set quyen edit/create/view
        /// </summary>
        public override void SetRole()
        {
            // The function constant set here is what the base class uses for create, edit and view
            // rights on this object.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_PRIORITY;
        }

        public override DataRow AddNew()
        {
            DataRow drCurrent = base.AddNew();

            // The field is filled only while it equals the empty string, so every row this
            // instance adds gets the same A_In_Out_Id for as long as the field keeps that value.
            if (c9708bde1d27dcaf59acc361e00c30f83 == "")
                c9708bde1d27dcaf59acc361e00c30f83 = GARRERIAMain.SystemVars.GetSystemVar(SysVar.GARRERIA_SYS_DATE_TIME_NOW).ToString();

            drCurrent[A_In_Out_Id] = c9708bde1d27dcaf59acc361e00c30f83;
            // New rows start as overtime entries with waiting status, the default reason and an
            // empty minutes value.
            drCurrent[A_Om_In_Out_Type_Id] = IN_OUT_TYPE_OVERTIME;
            drCurrent[A_Om_In_Out_Status_Id] = OVERTIME_STATUS_WAIT;
            drCurrent[A_Om_In_Out_Reason_Id] = OVERTIME_REASON_DEFAULT;
            drCurrent[A_Om_In_Out_Time_Min] = STRING_EMPTY;
            drCurrent[A_Description] = DateTime.Now;

            // The update-by column is written only when the table has it, because assigning to a
            // missing column would throw.
            if ((drCurrent.Table).Columns.Contains(A_Update_By_Id))
                drCurrent[A_Update_By_Id] = GARRERIAMain.UserInfo.EmployeeId;

            // EndEdit commits the pending edits so that the values set above become the row's
            // current version.
            drCurrent.EndEdit();

            return drCurrent;
        }
        /// <summary>
        /// AddNew add row for web api
        /// </summary>
        /// <returns></returns>
        public DataRow AddNewWeb()
        {
            DataRow drCurrent = base.AddNew();

            if (c9708bde1d27dcaf59acc361e00c30f83 == "")
                c9708bde1d27dcaf59acc361e00c30f83 = GARRERIAMain.SystemVars.GetSystemVar(SysVar.GARRERIA_SYS_DATE_TIME_NOW).ToString();

            // Unlike AddNew, the web row also takes the logged-in user's employee id, the
            // Job_Tran_Id property and a DRAFT job status.
            drCurrent[A_Hr_Employee_Id] = GARRERIAMain.UserInfo.EmployeeId;
            drCurrent[A_Job_Tran_Id] = Job_Tran_Id;
            drCurrent[A_In_Out_Id] = c9708bde1d27dcaf59acc361e00c30f83;
            drCurrent[A_Om_In_Out_Type_Id] = IN_OUT_TYPE_OVERTIME;
            drCurrent[A_Om_In_Out_Status_Id] = OVERTIME_STATUS_WAIT;
            drCurrent[A_Om_In_Out_Reason_Id] = OVERTIME_REASON_DEFAULT;
            drCurrent[A_Job_Tran_Status_Id] = Job_Tran_Status.DRAFT;
            // The resource key is the C_HR_JOB_TRAN_STATUS prefix, an underscore and the DRAFT
            // value, looked up in RESOURCE_MP_USER to give the status name shown to the user.
            drCurrent[A_Job_Tran_Status_Name] = GARRERIAMain.ResourceManager.GetLocalizedText(String.Format(C_HR_JOB_TRAN_STATUS+"_{0}", Job_Tran_Status.DRAFT), RESOURCE_MP_USER);
            drCurrent[A_Description] = DateTime.Now;

            if ((drCurrent.Table).Columns.Contains(A_Update_By_Id))
                drCurrent[A_Update_By_Id] = GARRERIAMain.UserInfo.EmployeeId;

            //Insert manager for webapi
            SetManager(drCurrent, STRING_EMPTY, STRING_EMPTY, STRING_EMPTY);

            // EndEdit comes after SetManager so that the manager values are committed with the
            // other defaults.
            drCurrent.EndEdit();

            return drCurrent;
        }
        /// <summary>
        /// check rang buoc du lieu
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first; an exception thrown there stops the check before any row is
            // tested.
            base.CheckBusinessRules();

            // index starts at MIN_VALUE and is passed into each exception so the error points at
            // the failing row.
            int index = MIN_VALUE;
            foreach (DataRow drData in DataTable.Rows)
            {
                if (drData.RowState != DataRowState.Deleted)
                {
                    // Unchanged rows are neither checked nor changed, but they still advance
                    // index.
                    if (drData.RowState == DataRowState.Added || drData.RowState == DataRowState.Modified)
                    {
                        // An empty employee id is allowed only when the position id is set; if
                        // both are empty, the row is rejected.
                        if (drData[A_Hr_Employee_Id].ToString().Trim().Equals(STRING_EMPTY))
                        {
                            if (drData[A_Hr_Employee_Position_Id].ToString().Trim().Equals(STRING_EMPTY))
                            {
                                throw new GARRERIAException(null, E_HR_HAS_NO_VALUE, TableName, A_Hr_Employee_Id, index);
                            }
                        }

                        // Employee permission checks run only when the code is not running on the
                        // web.
                        if (!GARRERIAMain.IsWeb)
                        {
                            if (drData.RowState == DataRowState.Added)
                            {
                                if (!ChekInvalidEmployeeId(drData[A_Hr_Employee_Id].ToString()))
                                {
                                    throw new GARRERIAException(null, E_HR_PERMISSION_DENIED, TableNameOrig, A_Hr_Employee_Id, index);
                                }
                            }

                            if (drData.RowState == DataRowState.Modified)
                            {
                                // A modified row is checked again only when its original employee
                                // id was not empty and the id has changed.
                                if (drData[A_Hr_Employee_Id, DataRowVersion.Original].ToString() != STRING_EMPTY)
                                {
                                    if (!GARRERIAStringUtil.IsEqual(drData[A_Hr_Employee_Id].ToString(), drData[A_Hr_Employee_Id, DataRowVersion.Original].ToString()))
                                    {
                                        if (!ChekInvalidEmployeeId(drData[A_Hr_Employee_Id].ToString()))
                                        {
                                            throw new GARRERIAException(null, E_HR_PERMISSION_DENIED, TableNameOrig, A_Hr_Employee_Id, index);
                                        }
                                    }
                                }
                            }
                        }

                        if (drData[A_Hr_Employee_Code].ToString().Trim().Equals(STRING_EMPTY))
                        {
                            throw new GARRERIAException(null, E_HR_EMPLOYEE_CODE_HAS_NO_VALUE, TableName, A_Hr_Employee_Code, index);
                        }

                        // check date valid
                        DateTime dtFrom = Convert.ToDateTime(drData[A_Job_Tran_Date_From]);
                        // A from date later than the to date is rejected; equal dates pass.
                        if (dtFrom.CompareTo(Convert.ToDateTime(drData[A_Job_Tran_Date_To])) > 0)
                        {
                            throw new GARRERIAException(null, E_HR_FROM_DATE_TO_DATE, TableName, A_Job_Tran_Date_From, index);
                        }

                        // check collision
                        string sMessageArgs = STRING_EMPTY;
                        // The job transaction type is lowercased before the overlap check, and the
                        // text CheckDuplicateDate fills in through ref goes into the collision
                        // message.
                        if (CheckDuplicateDate(GARRERIAMain, drData[A_Job_Tran_Type_Id].ToString().ToLower(), drData[A_Hr_Employee_Id].ToString()
                            , Convert.ToDateTime(drData[A_Job_Tran_Date_From]), Convert.ToDateTime(drData[A_Job_Tran_Date_To]), ref sMessageArgs))
                        {
                            throw new GARRERIAException(null, E_HR_COLLISION, TableName, A_Job_Tran_Date_From, index, sMessageArgs);
                        }

                        // Whole days between the two dates plus MIN_VALUE; for example, from the
                        // 1st to the 3rd gives Days = 2, to which MIN_VALUE is added, and any
                        // time-of-day part shorter than a full day is dropped.
                        int nNumberDay = Convert.ToDateTime(drData[A_Job_Tran_Date_To]).Subtract(Convert.ToDateTime(drData[A_Job_Tran_Date_From])).Days + MIN_VALUE;
                        drData[A_Om_In_Out_Type_Id] = nNumberDay;

                        // An empty status leaves A_In_Out_Id unchanged; APPROVED maps to OK, and
                        // any other value maps to Wait.
                        if (!GARRERIAStringUtil.IsEmpty(drData[A_Job_Tran_Status_Id].ToString()))
                        {
                            if (!GARRERIAStringUtil.IsEqual(drData[A_Job_Tran_Status_Id].ToString(), Job_Tran_Status.APPROVED))
                            {
                                drData[A_In_Out_Id] = Hr_Employee_Leave_Status.Wait;
                            }
                            else
                            {
                                if (GARRERIAStringUtil.IsEqual(drData[A_Job_Tran_Status_Id].ToString(), Job_Tran_Status.APPROVED))
                                {
                                    drData[A_In_Out_Id] = Hr_Employee_Leave_Status.OK;
                                }
                            }
                        }
                        drData.EndEdit();

                        // The Added test comes first so that rows without an Original version
                        // never reach the Original reads; otherwise the lookup runs when position
                        // or organization is empty, the employee changed, or the effective date
                        // differs.
                        if (drData.RowState == DataRowState.Added
                                || (GARRERIAStringUtil.IsEmpty(drData[A_Hr_Employee_Position_Id].ToString())
                                          || (GARRERIAStringUtil.IsEmpty(drData[A_Hr_Employee_Organization_Id].ToString())
                                                  || (!GARRERIAStringUtil.IsEqual(drData[A_Hr_Employee_Id].ToString()
                                                      , drData[A_Hr_Employee_Id, DataRowVersion.Original].ToString())
                                                      || drData[A_Effective_Date, DataRowVersion.Original] != drData[A_Effective_Date]))))
                        {
                            DateTime dtCheck = Convert.ToDateTime(drData[A_Effective_Date]);
                            string sOrganizationId = STRING_EMPTY, sHrPositionId = STRING_EMPTY;
                            // The out arguments come back as position first, then organization,
                            // and are stored in the matching columns below.
                            Hr_Employee_Position.GetOrganizationIdAndPosstionID(GARRERIAMain, drData[A_Hr_Employee_Id].ToString(), dtCheck, out sHrPositionId, out sOrganizationId);

                            drData[A_Hr_Employee_Organization_Id] = sOrganizationId;
                            drData[A_Hr_Employee_Position_Id] = sHrPositionId;

                            drData.EndEdit();
                        }
                    }

                    // index goes up by MIN_VALUE for each non-deleted row, so it counts position
                    // among the rows that were not deleted.
                    index += MIN_VALUE;
                }
            }
        }


        /// <summary>
        /// This override adds no behaviour; it only passes the call to the base save.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
        }

        /// <summary>
        /// import thong tin employee priority
        /// </summary>
        /// <param name="excelData"></param>
        /// <param name="dm_template_detail"></param>
        /// <param name="is_modify"></param>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            List<DataRow> listImportRow = new List<DataRow>();
            DataTable dataTableEmployee = DataSet.Tables[T_Hr_Employee];
            // Making the employee code the key lets Rows.Find below search by code; duplicate
            // codes in the loaded table would make this assignment fail.
            dataTableEmployee.PrimaryKey = new DataColumn[] { DataSet.Tables[T_Hr_Employee].Columns[A_Hr_Employee_Code] };

            DataTable dataTableDataTableEmployeeTmp;

            foreach (DataRow currentRow in excelData.Rows)
            {
                DataRow drEmployee = DataSet.Tables[T_Hr_Employee].Rows.Find(currentRow[A_Hr_Employee_Code].ToString());
                // This lookup uses the job history table's own primary key, with the Excel row's
                // employee id as the value.
                DataRow drJobHistory = DataSet.Tables[T_Hr_Employee_Job_History].Rows.Find(currentRow[A_Hr_Employee_Id].ToString());
                // A row is kept only when both its employee code and its employee id match loaded
                // rows.
                if (drEmployee != null)
                {
                    if (drJobHistory != null)
                    {
                        listImportRow.Add(currentRow);
                    }
                }
            }

            // Clone copies only the schema, so the temporary table starts empty.
            dataTableDataTableEmployeeTmp = excelData.Clone();
            foreach (DataRow importRow in listImportRow)
            {
                dataTableDataTableEmployeeTmp.ImportRow(importRow);
                // Each kept row is copied into the temporary table and then marked deleted in
                // excelData.
                importRow.Delete();
            }
            // Only the filtered rows reach the base import; rows that did not match are dropped
            // without an error.
            base.ImportData(dataTableDataTableEmployeeTmp, dm_template_detail, is_modify);
        }
    }
}
