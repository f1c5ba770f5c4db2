/*
 * Fills in approval routing and day totals for a leave request held in this object's DataSet.
 * SetManager sets the row's status, chooses a job_tran_id from the
 * Hr_Job_Tran_Config_Employee_Step table or from a threshold on total_day, then copies employee,
 * division, config and step fields from the first row GetManager returns. CalculateDate goes
 * through the detail rows, resets the session and day values on non-working days and national
 * holidays, then writes the row count and day sum onto the first row of DataTable. IsHoliday loads
 * Hr_National_holiday into the shared DataSet the first time it is called and reuses it after
 * that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Global;
using GARRERIA.Base.Classes;
using System.Linq;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            // manager_id is cleared before any routing is decided, and it is cleared again once
            // the copy from GetManager succeeds.
            row["manager_id"] = 0;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["job_tran_id"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["emp_id"] = employee_id;
            }
            // A DRAFT status is kept as it is. Every other non-draft status except APPROVED
            // becomes CHECK. An empty status is handled later, after status_id has had its chance
            // to override.
            if (row["job_tran_status_id"].ToString() != JobOfferManagement.Job_Tran_Status.DRAFT)
            {
                if (row["job_tran_status_id"].ToString() == JobOfferManagement.Job_Tran_Status.APPROVED)
                {
                    row["job_tran_status_id"] = JobOfferManagement.Job_Tran_Status.APPROVED;
                }
                else
                {
                    row["job_tran_status_id"] = JobOfferManagement.Job_Tran_Status.CHECK;
                }
            }
            // The step table is loaded only once into the shared DataSet, so later calls reuse
            // whatever rows are already cached there.
            if (DataSet.Tables.IndexOf("Hr_Job_Tran_Config_Employee_Step") < 0)
            {
                DataTable dtmp = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Job_Tran_Config_Employee_Step", "job_tran_config_employee_step_id");
            }
            DataRow[] rows = DataSet.Tables["Hr_Job_Tran_Config_Employee_Step"].Select();
            Dictionary<string, string> managersByJobTranConfigId = new Dictionary<string, string>();

            if (rows.Length != 0)
            {
                // Maps each job_tran_config_id to its manager_id_bl as a string. ToDictionary
                // throws ArgumentException if two step rows share the same job_tran_config_id.
                managersByJobTranConfigId = rows
                    .AsEnumerable()
                    .Select(config_row => new KeyValuePair<string, string>(
                        config_row.Field<string>("job_tran_config_id"),
                        config_row.Field<int>("manager_id_bl").ToString()))
                    .ToDictionary(pair => pair.Key, pair => pair.Value);

            }

            // When the row's config has a mapped value, that value replaces job_tran_id, but only
            // if it differs from the current one.
            if (managersByJobTranConfigId.ContainsKey(row["job_tran_config_id"].ToString()))
            {
                var manager_id = managersByJobTranConfigId[row["job_tran_config_id"].ToString()];
                if (!manager_id.Equals(row["job_tran_id"].ToString()))
                {
                    row["job_tran_id"] = manager_id;
                }
            }
            else
            {
                // A missing system variable becomes "0", and zero turns this fallback off so
                // job_tran_id is left unchanged.
                var lockdate_leave_damuc = Convert.ToDecimal(this.GARRERIAMain.SystemVars.GetSystemVar("lockdate_leave_damuc") ?? "0");
                if (lockdate_leave_damuc != 0)
                {
                    // A null total_day counts as 25. For example, with a threshold of 3, a
                    // total_day of 2 gives "1208", while 5 or a null value gives "734".
                    if ((row["total_day"] == DBNull.Value ? 25m : Convert.ToDecimal(row["total_day"])) <= lockdate_leave_damuc)
                    {
                        row["job_tran_id"] = "1208";
                    }
                    else
                    {
                        row["job_tran_id"] = "734";
                    }
                }

            }

            // An explicit status_id wins over the normalization above. If the status is still
            // blank after that, it defaults to DRAFT.
            if (!string.IsNullOrEmpty(status_id))
            {
                row["job_tran_status_id"] = status_id;
            }
            if (row["job_tran_status_id"] == DBNull.Value || string.IsNullOrEmpty(row["job_tran_status_id"].ToString()))
            {
                row["job_tran_status_id"] = JobOfferManagement.Job_Tran_Status.DRAFT;
            }
            DataSet dtCons = new DataSet();

            // GetManager is called with the resolved job_tran_id and emp_id, and only the first
            // row of the returned step table is used. If that table has no rows, the row keeps the
            // values set above.
            dtCons = JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Convert.ToString(row["job_tran_id"]),
                Convert.ToString(row["emp_id"]), "", null, row);
            if (dtCons.Tables["Hr_Job_Tran_Config_Employee_Step"].Rows.Count > 0)
            {

                DataRow row_config = dtCons.Tables["Hr_Job_Tran_Config_Employee_Step"].Rows[0];
                row["emp_id"] = row_config["emp_id"];
                row["emp_code"] = row_config["emp_code"];
                row["emp_name"] = row_config["emp_name"];
                row["emp_full_name"] = row_config["emp_full_name"];
                row["div_id"] = row_config["div_id"];
                row["div_code"] = row_config["div_code"];
                row["job_tran_status_id"] = row_config["job_tran_status_id"];
                row["job_tran_config_id"] = row_config["job_tran_config_id"];
                row["job_tran_config_step_id"] = row_config["job_tran_config_step_id"];
                row["job_tran_config_id"] = row_config["job_tran_config_id"];

                // step_value_id is set only when the table has that column. It takes the config's
                // job_tran_status_id when that is non-empty; otherwise it falls back to
                // job_tran_config_step_id.
                if (row.Table.Columns.Contains("step_value_id"))
                {
                    if (row_config["job_tran_status_id"] != DBNull.Value && !string.IsNullOrEmpty(row_config["job_tran_status_id"].ToString()))
                    {
                        row["step_value_id"] = row_config["job_tran_status_id"];
                        if (row.Table.Columns.Contains("job_tran_config_id"))
                        {
                            row["job_tran_config_id"] = row_config["job_tran_config_id"];
                        }
                    }
                    else if (row_config["job_tran_config_step_id"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row_config["job_tran_config_step_id"].ToString()))
                        {
                            row["step_value_id"] = row_config["job_tran_config_step_id"];
                            if (row.Table.Columns.Contains("job_tran_config_id"))
                            {
                                row["job_tran_config_id"] = row_config["job_tran_config_id"];
                            }
                        }
                    }
                }

                row["job_tran_log_id"] = row_config["job_tran_log_id"];

                row["manager_id"] = 0;
            }
        }






        /// <summary>
        /// Cap nhat du lieu de luu
        /// </summary>
        public override void UpdateData()
        {
            // Saving adds no steps of its own here and hands everything to the base class.
            base.UpdateData(); 
            


        }






        public void CalculateDate(bool Isholiday, DataTable DataMember, string leave_reason_id)
        {

            // Gets the list of working-day names that applies to the chosen leave reason. Each
            // registration date's DayOfWeek name is checked against this list.
            string LstworkingDate = Dm_Hr_Leave_Reason.GetList_Working_Day(DataSet.Tables["Dm_Hr_Leave_Reason"], leave_reason_id);
            //Tính lại số ngày đăng ký trên đơn
            foreach (DataRow row in DataMember.Rows)
            {
                DateTime RegistrationDate = Convert.ToDateTime(row["registration_date"]);
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(RegistrationDate.DayOfWeek.ToString().Trim(), LstworkingDate))
                {
                    if (Convert.ToInt16(row["attend_desc_id"]) != 0)
                    {
                        //Ngày không phải ngày làm việc thì auto chọn buổi
                        row["attend_desc_id"] = 0;
                    }
                    if (Convert.ToDecimal(row["registration_days"]) != 0)
                    {
                        //Ngày không phải ngày làm việc thì auto tính là 0.5 ngày
                        row["registration_days"] = 0.5;
                    }
                }
                else
                {
                    // On a working day, a detail row that has no session chosen gets the fixed
                    // session value 25.
                    if (Convert.ToInt16(row["attend_desc_id"]) == 0)
                    {
                        //Ngày làm việc thì auto chọn buổi
                        row["attend_desc_id"] = 25;
                    }
                }
                //Kiểm tra ngày chọn hợp lệ với lịch làm việc không?
                if (!Isholiday)
                {
                    if (IsHoliday(RegistrationDate))
                    {
                        //Thiết lập lại dòng 
                        if (Convert.ToInt16(row["attend_desc_id"]) != 0)
                        {
                            //Ngày không phải ngày làm việc thì auto chọn buổi
                            row["attend_desc_id"] = 0;
                        }
                        if (Convert.ToDecimal(row["registration_days"]) != 0)
                        {
                            //Ngày không phải ngày làm việc thì auto tính là 0.5 ngày
                            row["registration_days"] = 0.5;
                        }
                    }
                }
            }
            // The first row of DataTable is the request header, so it must exist before this runs.
            // The header totals are written back only when they change.
            DataRow rowh = this.DataTable.Rows[0];
            int RowCount = (int)DataMember.Select().Length;
            if (Convert.ToInt32(rowh["take_leave_date"]) != RowCount)
            {
                rowh["take_leave_date"] = RowCount;
            }
            // Sum gives DBNull when there are no detail rows, and that case becomes 0. For
            // example, rows of 1, 1 and 0.5 give a total_day of 2.5 and a take_leave_date of 3.
            decimal total_day =
                DataMember.Compute("sum(registration_days)", "") == DBNull.Value
                ? 0
                : Convert.ToDecimal(DataMember.Compute("sum(registration_days)", ""));
            if (Convert.ToDecimal(rowh["total_day"]) != total_day)
            {
                rowh["total_day"] = total_day;
            }
            rowh.EndEdit();

        }
        public bool IsHoliday(DateTime date_holiday)
        {
            // Holidays are loaded only for the year of DayStartOfCurrentYear. Dates in any other
            // year find no matching range and return false.
            if (this.DataSet.Tables.IndexOf("Hr_National_holiday") < 0)
            {
                string str_SQL = "select * from Hr_National_holiday WITH(NOLOCK) where year(work_date) = " + this.GARRERIAMain.BuildParameterName("p_year");
                DbCommand Dbm_Hr_National_holiday = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_SQL);
                this.GARRERIAMain.DbMain.AddInParameter(Dbm_Hr_National_holiday, "p_year", System.Data.DbType.Int32, this.GARRERIAMain.DayStartOfCurrentYear.Year);
                this.GARRERIAMain.DbMain.LoadDataSet(Dbm_Hr_National_holiday, this.DataSet, "Hr_National_holiday");
            }
            foreach (DataRow row in this.DataSet.Tables["Hr_National_holiday"].Rows)
            {
                // The match is inclusive at both ends. A date equal to from_date or to_date counts
                // as a holiday, and the first range that matches ends the search.
                if (date_holiday.Date.CompareTo(Convert.ToDateTime(row["from_date"])) >= 0 && date_holiday.Date.CompareTo(Convert.ToDateTime(row["to_date"])) <= 0)
                {
                    return true;
                }
                else
                {
                    continue;
                }
            }
            return false;
        }
    }
}
