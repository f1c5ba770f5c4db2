/*
 * Loads the employees who belong in a personal income tax settlement period into a working table
 * of the data set, then reconciles them with this object's own rows. Each loader first builds a
 * stored-procedure command. Only if building that command throws does it fall back to an inline
 * SQL query, filtered by organization and by a resignation or contract window over Day_Start and
 * Day_End. CreateTimeSheet_TP flags which existing rows have no match in the loaded table, adds a
 * row for each loaded employee not yet present, sets the O3M or U3M contract period on the
 * matching rows, and then calls UpdateData. GetAllDependentReduction only refreshes the
 * pr01_summary_pay_detail table in the data set. Both read Day_Start, Day_End, TypeData and the
 * organization settings from instance state, so those must be set before either is called.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PIT;

namespace GARRERIA.HRMBusiness.PR
    
{
    public partial class Pr_Pit_Data : ObjectBase
    {
        #region Methods
        #region Lọc các bảng dữ liệu thô có sẵn để lọc tất cả các thanh toán trong kỳ quyết toán, theo loại dữ liệu
        /// <summary>
        /// Does nothing when Is_lock is set. The stored-procedure path is driven by dateselected
        /// and is_all, while the fallback query and every row added here use Day_Start, Day_End and
        /// TypeData. Any exception, including one from loading or saving, goes to
        /// ExceptionManager.ProcessException and is not rethrown.
        /// </summary>
        public void CreateTimeSheet_TP(out string list_em_error, DateTime dateselected, bool is_all) //Day_Start: Ngày bắt đầu quyết toán, Day_End: Ngày kết thúc quyết toán
        {
            // Assigned before the lock check because an out parameter must be set on every return
            // path, including the early return.
            list_em_error = "";
            try
            {
                if (Is_lock)
                {
                    return;
                }
                string commandText = string.Empty;
                DbCommand dbCommand = null;
                // Only the approved acceptance status is passed to the procedure.
                string _accept_status = Hr_Employee_Accept_Status.Approved;
                var data = "";
                // This try only builds the command and does not run it. The catch and its inline
                // query replace the command only when building fails; a failure while loading is
                // not retried and reaches the outer catch.
                try
                {
                    commandText = "HR_Get_Pr_Pit_Data";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "accept_status", DbType.String, _accept_status);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "dateselected", DbType.DateTime, dateselected);
                    // When ListOrganizationID is null, the user's single OrganizationID is sent
                    // instead.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "organizationid", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID == null ? GARRERIAMain.UserInfo.OrganizationID : GARRERIAMain.UserInfo.ListOrganizationID);                    // lọc đơn vị hiện tại ( 1 đơn vị)
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "prorganizationid", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID == null ? string.Empty : GARRERIAMain.UserInfo.ListPrOrganizationID); // lọc đơn vị phân quyền trên tính lương
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "create_by", DbType.String, data == GARRERIAMain.MsgManager.Localize("All_Organization") ? string.Empty : data); //lọc Được tính lương(HR) hoặc Cho phép hiển thị trên phiếu tính lương(PR)
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_status", DbType.String, GARRERIAMain.MsgManager.Localize("Employee_Status_Filter")); //lọc tình trạng nhân viên trên phiếu tính lương
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "is_all", DbType.Boolean, is_all);
                }
                catch
                {
                    
                    // Fallback query covering O3M employees only. Each employee is joined with
                    // summed union and insurance amounts from O3M pay-detail rows inside the
                    // period, and by left join with any PitData direct row. Employees with neither
                    // still appear, with nulls in those columns.
                    string[] sqlParts = new string[28];
                    sqlParts[0] = "Select ";
                    sqlParts[1] = this.LanguageFieldName("name");
                    sqlParts[2] = ", employeeid, employee_full_name, em.contract_amount, em.end_tax_time, total_union_this_time, total_insurrance_this_time, standard_income, ";
                    sqlParts[3] = "pr.taxable_income_510000017_suggest, pr.for_taxdependent1_511000015_suggest, pr.tax_mortgage_511000017, pr.for_other_taxdependent_511000016_suggest , pr.property_depreciation_511000018 , ";
                    sqlParts[4] = "pr.training_fee_511000020 , pr.tax_mortgage_511000015 , pr.tax_financial_511000016 , pr.deduction_511000019_suggest, pr.charitable_and_humanitarian_fund_511000022, pr.male_ten_years_leave_age_511000017 , pr.soft_ware_fee_511000022 ,";
                    sqlParts[5] = "pr.taxable_income_510000017_direct, pr.standard_deduction_direct, deductible_direct, o.branch_group_511000018_name, o.branch_group_511000018 ";
                    sqlParts[6] = "from hr39_employee em ";
                    sqlParts[7] = "inner join hr99_organization o on o.pk_seq = em.organizationid ";
                    sqlParts[8] = "left join ( ";
                    // Grouping by employeeid yields one summed row per employee, so this join does
                    // not multiply employee rows.
                    sqlParts[9] = "select employeeid, sum(total_union) as total_union_this_time, sum(total_insurrance) as total_insurrance_this_time ";
                    sqlParts[10] = "from pr01_summary_pay_detail ";
                    sqlParts[11] = "where pit_contract_period = 'O3M'";
                    sqlParts[12] = " and day_start>= @DayStart and day_end <= @DayEnd ";
                    sqlParts[13] = "group by employeeid ";
                    sqlParts[14] = ") as pit_summary on pit_summary.employeeid = em.pk_seq ";
                    // The date_est match uses DayStart, so only a direct row saved for the start
                    // of this period is joined.
                    sqlParts[15] = "left join pr_pit_employee_direct as pr on pr.employeeid = em.pk_seq  and pr.date_est = ";
                    sqlParts[16] = "@DayStart";
                    sqlParts[17] = " AND pr.col_union1 = 'PitData' ";
                    sqlParts[18] = "where em.pit_contract_period = 'O3M'  ";
                    commandText = string.Concat(sqlParts);
                    // The organization clause comes either from this object's filter or from the
                    // ID manager for this table and the user's organization. In both cases the
                    // text organization_id is stripped before it is appended.
                    if (IsOrganizationFilter)
                    {
                        commandText += this.GetOrganizationFilter().Replace("organization_id",""); //danh sách các đơn vị trực tiếp
                    }
                    else
                    {
                        commandText += GARRERIAMain.IdManager.GetStringValue(this.TableName, GARRERIAMain.UserInfo.OrganizationID).Replace("organization_id", "");
                    }
                    // Keeps employees who resigned within the period, or who have not resigned and
                    // whose contract runs at least to DayEnd. A resignation after DayEnd drops the
                    // employee, and so does an unresigned contract that expires before DayEnd.
                    commandText += " and ((dateresigned <> '' and dateresigned >= @DayStart and dateresigned <= @DayEnd) or ( dateresigned = '' and contract_expiration_date >= @DayEnd))";
                    commandText += "and employee_status not in ('Inplan','Resigned')";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                    // Each named parameter appears several times in the query text but is added
                    // only once.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayStart", DbType.DateTime, this.Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayEnd", DbType.DateTime, this.Day_End);

                }
                // Clears the rows left by any earlier call before the table is filled again.
                if (base.DataSet.Tables["pr_pit_employee_direct"] != null)
                {
                    base.DataSet.Tables["pr_pit_employee_direct"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, "pr_pit_employee_direct");
                //foreach dòng nhân viên mới tại khữ 3-5
                DataTable D1 = base.DataSet.Tables["pr_pit_employee_direct"];
                // Keying the loaded table on employeeid lets Rows.Find look employees up by ID.
                // Duplicate employeeid values in the result would make this assignment throw,
                // which ends in the outer catch.
                D1.PrimaryKey = new DataColumn[] { base.DataSet.Tables["pr_pit_employee_direct"].Columns["employeeid"] };
                DataRow existingRow = null;
                DataRow dataRequest = null;
                // xác định xem có nhân viên mới không. Nếu trong datatable lấy ra không có thì là nhân viên mới
                foreach (DataRow dataRowTableData in base.DataTable.Rows)
                {
                    // is_new becomes true when a row's employeeid has no match in the freshly
                    // loaded table and false when it has one. Detached rows are left untouched.
                    if (dataRowTableData.RowState != DataRowState.Detached)
                    {
                        dataRequest = base.DataSet.Tables["pr_pit_employee_direct"].Rows.Find(dataRowTableData["employeeid"].ToString());
                        if (dataRequest == null)
                        {
                            dataRowTableData["is_new"] = true;
                        }
                        else
                        {
                            dataRowTableData["is_new"] = false;
                        }
                    }
                }

                bool isO3M = false;
                foreach (DataRow dataRowTableData in base.DataSet.Tables["pr_pit_employee_direct"].Rows)
                {
                    if (dataRowTableData.RowState != DataRowState.Detached)
                    {
                        // The O3M check takes the loaded row's pk_seq, so the loaded table must
                        // carry that column. The result sets the period for both a newly added row
                        // and an existing one.
                        isO3M = this.CheckContractLaborO3M(dataRowTableData["pk_seq"].ToString());
                        // Find requires base.DataTable to have a primary key, and it throws
                        // otherwise. The value searched is the employeeid.
                        existingRow = base.DataTable.Rows.Find(dataRowTableData["employeeid"].ToString());
                        if (existingRow == null) // không tồn tại nhân viên mới
                        {
                            // For an employee not yet present, a row is added with the period
                            // fields and then filled from the loaded row.
                            dataRequest = this.AddNew();
                            dataRequest["col_union1"] = "PitData";
                            dataRequest["date_est"] = dataRowTableData["date_est"];
                            dataRequest["type_data"] = TypeData;
                            dataRequest["day_start"] = Day_Start;
                            dataRequest["day_end"] = Day_End;
                            // If assigning the period value throws, the row falls back to U3M.
                            try
                            {
                                if (isO3M)
                                {
                                    dataRequest["pit_contract_period"] = PR_PIT_CONTRACT_PERIOD.PIT_O3M;
                                }
                                else
                                {
                                    dataRequest["pit_contract_period"] = PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                                }
                            }
                            catch
                            {
                                dataRequest["pit_contract_period"] = PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                            }
                            // Copies each loaded column that also exists in this table and holds a
                            // non-null value. Because this runs after the assignments above, a
                            // same-named loaded column such as date_est or pit_contract_period
                            // overrides them. A DBNull in the loaded row keeps the earlier value.
                            foreach (DataColumn dataColumn in dataRowTableData.Table.Columns)
                            {
                                if (dataRowTableData[dataColumn.ColumnName] != null)
                                {
                                    if (dataRowTableData[dataColumn.ColumnName] != DBNull.Value)
                                    {
                                        if (dataRequest.Table.Columns.Contains(dataColumn.ColumnName))
                                        {
                                            dataRequest[dataColumn.ColumnName] = dataRowTableData[dataColumn.ColumnName];
                                        }

                                    }
                                }
                            }
                            // Closes the edit on the added row before the save.
                            dataRequest.EndEdit();
                        }
                        else
                        {
                            // For an existing employee only pit_contract_period changes; none of
                            // the loaded values are copied.
                            try
                            {
                                if (isO3M)
                                {
                                    existingRow["pit_contract_period"] = PR_PIT_CONTRACT_PERIOD.PIT_O3M;
                                }
                                else
                                {
                                    existingRow["pit_contract_period"] = PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                                }
                            }
                            catch
                            {
                                existingRow["pit_contract_period"] = PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                            }
                        }
                    }
                }
                // Runs once after both loops, so the is_new flags, added rows and changed periods
                // all reach UpdateData together.
                this.UpdateData();
            }
            catch (Exception ex)
            {
                // Errors stop here, so the caller cannot tell from the method's return whether the
                // load or save succeeded.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        
        #endregion
        #region Lọc các bảng dữ liệu thô có sẵn để hiển thị 
        /// <summary>
        /// Refreshes the pr01_summary_pay_detail table of the data set; it neither changes this
        /// object's rows nor saves anything. Unlike CreateTimeSheet_TP, it has no try around the
        /// load, so an error from LoadDataSet reaches the caller.
        /// </summary>
        public void GetAllDependentReduction(DateTime daystart, DateTime dayend) //Day_Start: Ngày bắt đầu quyết toán, Day_End: Ngày kết thúc quyết toán
        {
            string commandText = string.Empty;
            DbCommand dbCommand = null;
            // As in CreateTimeSheet_TP, the catch runs only if building the procedure command
            // throws.
            try
            {
                commandText = "HR_Get_Pr_Pit_Depend_Reduction";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                dbCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "prorganizationid", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID != null ? GARRERIAMain.UserInfo.ListPrOrganizationID : string.Empty);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayStart", DbType.DateTime, this.Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayEnd", DbType.DateTime, this.Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TypeData", DbType.String, this.TypeData); //loại dữ liệu
            }
            catch
            {
                // Fallback query returning one row per allowance record marked new_year whose
                // type_alw is in the listed set. tax_deduction_by_rate_alw is returned as
                // total_semi, with 0 in place of null, and each record must lie within the period
                // by its own day_start and day_end.
                string[] sqlParts = new string[6];
                sqlParts[0] = "SELECT pay.employeeid, ISNULL(pay.tax_deduction_by_rate_alw,0) AS total_semi FROM pr01_summary_pay_detail_alw AS pay INNER JOIN hr39_employee hr39 ON hr39.pk_seq = pay.employeeid WHERE pay.col_union1 = 'new_year' and pay.type_alw in ('LFAMALW','DEPRE','FOODTAKENHOMEALW','MA','ALTAXRT','SUPPO') AND pay.type_data = ";
                // BuildParameterName produces the placeholders for type_data, day_end and
                // day_start, whose values are added below.
                sqlParts[1] = GARRERIAMain.BuildParameterName("type_data");
                sqlParts[2] = " AND pay.day_end <= ";
                sqlParts[3] = GARRERIAMain.BuildParameterName("day_end");
                sqlParts[4] = " AND pay.day_start >= ";
                sqlParts[5] = GARRERIAMain.BuildParameterName("day_start");
                commandText = string.Concat(sqlParts);
                if (IsOrganizationFilter)
                {
                    commandText += " " + this.GetOrganizationFilter().Replace("organization_id", "");
                }
                else
                {
                    commandText += " " + GARRERIAMain.IdManager.GetStringValue(this.TableName, GARRERIAMain.UserInfo.OrganizationID).Replace("organization_id", "");
                }
                // The same resignation window as in CreateTimeSheet_TP, written with @DayStart and
                // @DayEnd. That is why the dates are added below under both spellings with the
                // same values.
                commandText += " and ((dateresigned <> '' and dateresigned >= @DayStart and dateresigned <= @DayEnd) or ( dateresigned = '' and contract_expiration_date >= @DayEnd))";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayStart", DbType.DateTime, this.Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayEnd", DbType.DateTime, this.Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "type_data", DbType.String, this.TypeData); //loại dữ liệu
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_start", DbType.DateTime, this.Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "day_end", DbType.DateTime, this.Day_End);
            }
            // Clears the rows from any earlier call before the reload.
            if (base.DataSet.Tables["pr01_summary_pay_detail"] != null)
            {
                base.DataSet.Tables["pr01_summary_pay_detail"].Clear();
            }
            // The result lands under the name pr01_summary_pay_detail on both paths, even though
            // the fallback reads pr01_summary_pay_detail_alw.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, "pr01_summary_pay_detail");
        }
        #endregion
        
        #endregion
    }

    
}
