/*
 * Computes an employee contract's end date from its contract type, and looks up contract values
 * for an employee in the database. Calculate_ContractPeriod works on the first row of the object's
 * DataTable and keeps the contract type grid in the object's DataSet for reuse. The static lookups
 * format a custom query text with a table definition, bind the employee id as a parameter, and
 * read a single value or the first returned row. GetEcontractStatus fills loaded rows with
 * e-signature state from two queries over one joined list of contract ids.
 */
#region

using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;

#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Contract : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Writes the type id, period and end date into the first row of DataTable, so that row
        /// must exist and hold a start date. If contract_type_id is not in the grid, the row is
        /// left untouched.
        /// </summary>
        public void Calculate_ContractPeriod(string contract_type_id)
        {
            // The grid is loaded into the shared DataSet only when absent, so later calls reuse
            // the table already there.
            if (DataSet.Tables.IndexOf(DataSource.TableIds.Hr_Contract_Type_Grid) < 0)
            {
                DataTable dr;
                dr = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, DataSource.TableIds.Hr_Contract_Type_Grid);
            }

            if (DataSet.Tables[DataSource.TableIds.Hr_Contract_Type_Grid] != null)
            {
                // Rows.Find needs a primary key, so CONTRACT_TYPE_ID becomes the key once, when
                // the table has none.
                if (DataSet.Tables[DataSource.TableIds.Hr_Contract_Type_Grid].PrimaryKey.Length == 0)
                {
                    DataSet.Tables[DataSource.TableIds.Hr_Contract_Type_Grid].PrimaryKey = new DataColumn[] { DataSet.Tables[DataSource.TableIds.Hr_Contract_Type_Grid].Columns[Hr_Contract_Type.Fields.CONTRACT_TYPE_ID] };
                }

                DataRow row = DataSet.Tables[DataSource.TableIds.Hr_Contract_Type_Grid].Rows.Find(contract_type_id);
                if (row != null)
                {

                    DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_TYPE_ID] = contract_type_id;

                    // The period comes from the contract type row; Convert.ToInt16 throws if that
                    // value is outside the Int16 range.
                    DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_PERIOD] = row[Hr_Employee_Contract.Fields.CONTRACT_PERIOD];
                    int day_step = (Convert.ToInt16(DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_PERIOD]));
                    // A zero period clears the end date rather than setting it equal to the start.
                    if (day_step != 0)
                    {
                        // Day units count the start day itself: a 10-day period starting on the
                        // 1st ends on the 10th.
                        if (Hr_Contract_Unit_Type.DAY.Equals(row[Hr_Contract_Type.Fields.CONTRACT_UNIT_ID].ToString()))
                        {
                            DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_DAY_END] = Convert.ToDateTime(DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_DAY_START], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddDays(day_step - 1);

                        }
                        else if (Hr_Contract_Unit_Type.YEAR.Equals(row[Hr_Contract_Type.Fields.CONTRACT_UNIT_ID].ToString()))
                        {

                            // Year units add whole years and step back one day; a 2-year period
                            // starting on the 15th of March ends on the 14th of March two years
                            // later.
                            DateTime date_value = Convert.ToDateTime(DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_DAY_START], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                            date_value = date_value.AddYears(day_step);
                            DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_DAY_END] = date_value.AddDays(-1);
                        }
                        else
                        {
                            // Every other unit value is treated as months. Starting on the 1st of
                            // January, 6 months gives the 1st of July, so the end is the 30th of
                            // June. AddMonths clamps to the month's last day, so the 31st of
                            // January plus one month lands on the last day of February before the
                            // day is subtracted.
                            DateTime date_value = Convert.ToDateTime(DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_DAY_START], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                            date_value = date_value.AddMonths(day_step);
                            DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_DAY_END] = date_value.AddDays(-1);
                        }
                    }
                    else
                    {
                        DataTable.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_DAY_END] = DBNull.Value;
                    }


                    // Commits the pending edits made above on the row.
                    DataTable.Rows[0].EndEdit();
                }
            }
        }

        /// <summary>
        /// contract_name gets the first column of the first row the query returns, or stays empty
        /// when there are no rows; the loop returns after reading one row.
        /// </summary>
        public static void GetContract_Current(GARRERIAMain ftsmain, string employee_id, out string contract_name)
        {
            contract_name = string.Empty;


            string sql = String.Format(DataSource.Custom.DataSource.Hr_Contract_Employee_Current_Type_Id(ftsmain), ftsmain.TableManager.LoadTableDefinition(DataSource.TableIds.Hr_Employee_Contract));
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Hr_Employee_Contract.Fields.EMPLOYEE_ID, DbType.String, employee_id);


            using (IDataReader reader = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    contract_name = reader[0].ToString();
                    return;
                }
            }

        }

        /// <summary>
        /// The type id of the first returned row is resolved to a name through
        /// Dm_Contract_Type.GETCONTRACT_TYPE_NAME; with no rows the name stays empty.
        /// </summary>
        public static void GetContractTrial(GARRERIAMain ftsmain, string employee_id, out string contract_name)
        {
            contract_name = string.Empty;


            string sql = String.Format(DataSource.Custom.DataSource.Hr_Contract_Trial(ftsmain), ftsmain.TableManager.LoadTableDefinition(DataSource.TableIds.Hr_Employee_Contract));
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Hr_Employee_Contract.Fields.EMPLOYEE_ID, DbType.String, employee_id);


            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, DataSource.TableNames.DataTable);

            if (dt.Rows.Count > 0)
            {
                contract_name = Dm_Contract_Type.GETCONTRACT_TYPE_NAME(ftsmain, dt.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_TYPE_ID].ToString());
            }
        }

        /// <summary>
        /// Binds the employee id and day_start and reads one scalar. The return type is object, but
        /// the value is always a string: the result text, or an empty string when the query yields
        /// null or DBNull.
        /// </summary>
        public static object GetContractId(GARRERIAMain ftsmain, object employee_id, DateTime day_start, DateTime day_end)
        {
            string sql = String.Format(DataSource.Custom.DataSource.Hr_Employee_Contract_Current_ID(ftsmain),
                ftsmain.TableManager.LoadTableDefinition(DataSource.TableIds.Hr_Employee_Contract));
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Hr_Employee_Contract.Fields.EMPLOYEE_ID, DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, Hr_Employee_Contract.Fields.CONTRACT_DAY_START, DbType.DateTime, day_start);


            object result = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((result != null))
            {
                if ((!DBNull.Value.Equals(result)))
                {
                    return Convert.ToString(result);
                }
            }
            return string.Empty;

        }


        /// <summary>
        /// Runs the same query as GetContract_Current, but reads CONTRACT_TYPE_ID from the first
        /// row and passes it with contractFilter to Dm_Contract_Type.Get_Contract_Type_ID; with no
        /// rows contract_name stays empty.
        /// </summary>
        public static void GetContractID_Current(GARRERIAMain ftsmain, string employee_id, string contractFilter, out string contract_name)
        {
            contract_name = string.Empty;


            string sql = String.Format(DataSource.Custom.DataSource.Hr_Contract_Employee_Current_Type_Id(ftsmain), ftsmain.TableManager.LoadTableDefinition(DataSource.TableIds.Hr_Employee_Contract));
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Hr_Employee_Contract.Fields.EMPLOYEE_ID, DbType.String, employee_id);


            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, DataSource.TableNames.DataTable);
            if (dt.Rows.Count > 0)
            {
                contract_name = Dm_Contract_Type.Get_Contract_Type_ID(ftsmain, dt.Rows[0][Hr_Employee_Contract.Fields.CONTRACT_TYPE_ID].ToString(), contractFilter);
            }
        }

        /// <summary>
        /// Converts the scalar to a bool. A null or DBNull result yields false.
        /// </summary>
        public bool GetContract_Is_Official(GARRERIAMain ftsmain, string contract_type_id)
        {

            string sql = String.Format(DataSource.Custom.DataSource.Hr_Contract_Type_IS_OFFICIAL(ftsmain), ftsmain.TableManager.LoadTableDefinition(DataSource.TableIds.Dm_Contract_Type));

            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Dm_Contract_Type.Fields.CONTRACT_TYPE_ID, DbType.String, contract_type_id);

            object result = ftsmain.DbMain.ExecuteScalar(cmd);

            if ((result != null))
            {
                if ((!DBNull.Value.Equals(result)))
                {
                    return Convert.ToBoolean(result);
                }
            }
            return false;
        }

        public void GetEcontractStatus()
        {
            // Collects the distinct CONTRACT_ID values of all loaded rows, joined by List_Separate
            // into one string. Both queries below receive it as a single @CONTRACT_ID parameter.
            string contractIds = string.Join(GARRERIA.HRMBusiness.DataSource.Custom.DataSource.List_Separate
                , DataTable.AsEnumerable().Select(c1 => c1.Field<Guid>(Hr_Employee_Contract.Fields.CONTRACT_ID).ToString()).Where(c1 => !String.IsNullOrEmpty(c1)).Distinct().ToArray());

            // The table name is put in by text replacement of "{0}" rather than String.Format.
            string SQL_Data = GARRERIA.HRMBusiness.DataSource.Custom.DataSource.Hr_Contract_Econtract_By_Id(GARRERIAMain).Replace("{0}",
                GARRERIAMain.GetTableName(DataSource.TableIds.Hr_Employee_Contract));

            System.Data.Common.DbCommand cmdl = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_Data);
            GARRERIAMain.DbMain.AddInParameter(cmdl, "@CONTRACT_ID", DbType.String, contractIds);
            DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(cmdl, DataSource.TableNames.DataTable);



            string sql;

            // When this system variable is true, the @Is_Company_Esign_Approve_Enatles placeholder
            // in the query text is replaced with Job_Tran_Status.APPROVED. Otherwise the
            // placeholder stays in the text and no parameter is bound for it.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars["Is_Company_Esign_Approve_Enatles"]))
            {
                sql = GARRERIA.HRMBusiness.DataSource.Custom.DataSource.Employee_Contract_Econtract_By_Id(GARRERIAMain).Replace("{0}",
              GARRERIAMain.GetTableName(DataSource.TableIds.Hr_Employee_Contract_Sign)).Replace("@Is_Company_Esign_Approve_Enatles", Job_Tran_Status.APPROVED);
            }
            else
            {
                sql = GARRERIA.HRMBusiness.DataSource.Custom.DataSource.Employee_Contract_Econtract_By_Id(GARRERIAMain).Replace("{0}",
                GARRERIAMain.GetTableName(DataSource.TableIds.Hr_Employee_Contract_Sign));
            }

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@CONTRACT_ID", DbType.String, contractIds);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, DataSource.TableNames.DataTable);
            // Keying the result on CONTRACT_ID lets Rows.Find below locate a contract's sign row;
            // duplicate ids in the result make this assignment throw.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[Hr_Employee_Contract.Fields.CONTRACT_ID] };

            foreach (DataRow r in DataTable.Rows)
            {
                // Rows added in memory and not yet saved are skipped.
                if (r.RowState != DataRowState.Added)
                {
                    // A contract is marked At_Employee when dt1 has a row for the same contract
                    // and employee where the employee and company sign statuses are both past Wait
                    // and the employee receive status is not OK. The values are written straight
                    // into the filter text.
                    if (dt1.Select(string.Format(Hr_Employee_Contract_Type.Fields.CONTRACT_ID + "='{0}' AND EMPLOYEE_ID='{1}' AND EMPLOYEE_SIGN_STATUS_ID<>'{2}' AND COMPANY_SIGN_STATUS_ID <> '{3}' AND EMPLOYEE_RECEIVE_STATUS_ID <> '{4}'",
                            r[Hr_Employee_Contract_Type.Fields.CONTRACT_ID], r[Hr_Employee_Contract_Type.Fields.EMPLOYEE_ID], Sign_Status.Wait, Sign_Status.Wait, Sign_Status.OK)).Count() > 0)
                    {
                        r[Hr_Employee_Contract_Type.Fields.CONTRACT_END_ECONTRACT_STATUS_ID] = Econtract_End_Status.At_Employee;
                    }

                    // The e-sign status is copied from the matching sign row; rows with no match
                    // keep their current value.
                    DataRow dtrow = dt.Rows.Find(r[Hr_Employee_Contract_Type.Fields.CONTRACT_ID]);
                    if (dtrow != null)
                    {
                        r[Hr_Employee_Contract_Type.Fields.ESIGN_STATUS_ID] = dtrow[Hr_Employee_Contract_Type.Fields.ESIGN_STATUS_ID];
                    }
                }
            }
        }

    }
}
