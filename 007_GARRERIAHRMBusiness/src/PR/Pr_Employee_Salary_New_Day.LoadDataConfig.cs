/*
 * Loads salary-by-day data from a stored procedure into a DataSet, prepares a salary configuration
 * object, and adds missing columns to a DataTable. The static loader opens its own connection from
 * the main object's connection string. It passes the user's organization list, an optional
 * employee list, the date range, the timekeeping type and the empty-load flag, and fills a table
 * named "data". The loader and the column helper report failure by returning false and appending
 * the exception message, after a newline, to the caller's msg, so messages from several calls
 * build up. LoadDataConfig copies this object's dates, form name and timekeeping type into the
 * shared config before asking it to load.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        /// <summary>
        /// Returns true once the adapter has filled "data", whatever the row count, zero included.
        /// If dataSet already holds a "data" table, Fill adds rows to it rather than replacing it.
        /// The using blocks dispose the connection and command on both the success and the error
        /// path.
        /// </summary>
        public static bool GetUsp_LoadDataPrEmployeeSalaryNewDay(GARRERIAMain garreriaMain, DataSet dataSet, DateTime dayStart, DateTime dayEnd, string timeKeepingType, bool isLoadEmpty, ref string msg, string listEmployee = "")
        {
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(garreriaMain.DbMain.GetConnectionString()))
                {
                    sqlConnection.Open();
                    using (SqlCommand sqlCommand = new SqlCommand("usp_LoadDataPrEmployeeSalaryNewDay", sqlConnection))
                    {
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandTimeout = garreriaMain.SQLCommandTimeout;
                        SqlParameterCollection parameters = sqlCommand.Parameters;
                        string parameterName = "@ListOrganizationId";
                        string organizationIds;
                        // A user without an organization list sends an empty string rather than
                        // DBNull, so the procedure always receives a non-null value.
                        if (garreriaMain.UserInfo.ListPrOrganizationID != null)
                        {
                            organizationIds = garreriaMain.UserInfo.ListPrOrganizationID;
                        }
                        else
                        {
                            organizationIds = string.Empty;
                        }
                        SqlParameter sqlParameter = parameters.Add(new SqlParameter(parameterName, organizationIds)
                        {
                            SqlDbType = SqlDbType.NVarChar
                        });
                        // When the caller omits listEmployee, it goes to the procedure as an empty
                        // string.
                        SqlParameter sqlParameter2 = sqlCommand.Parameters.Add(new SqlParameter("@ListEmployeeId", listEmployee)
                        {
                            SqlDbType = SqlDbType.NVarChar
                        });
                        SqlParameter sqlParameter3 = sqlCommand.Parameters.Add(new SqlParameter("@DayStart", dayStart)
                        {
                            SqlDbType = SqlDbType.DateTime
                        });
                        SqlParameter sqlParameter4 = sqlCommand.Parameters.Add(new SqlParameter("@DayEnd", dayEnd)
                        {
                            SqlDbType = SqlDbType.DateTime
                        });
                        SqlParameter sqlParameter5 = sqlCommand.Parameters.Add(new SqlParameter("@TimeKeepingType", timeKeepingType)
                        {
                            SqlDbType = SqlDbType.NVarChar
                        });
                        SqlParameter sqlParameter6 = sqlCommand.Parameters.Add(new SqlParameter("@IsLoadEmpty", isLoadEmpty)
                        {
                            SqlDbType = SqlDbType.Bit
                        });
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                        int loadedRowCount = sqlDataAdapter.Fill(dataSet, "data");
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The newline prefix keeps earlier text in msg: msg "A" followed by a failure
                // "timeout" gives "A\ntimeout".
                msg = msg + "\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// When no config object exists yet, this call only creates one and returns, without
        /// copying dates or loading. A later call fills it and loads it. The form name is stored
        /// even on that first call.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            if (mPr_Employee_Salary_New_Config == null)
            {
                mPr_Employee_Salary_New_Config = new Pr_Employee_Salary_New_Config(base.GARRERIAMain, true);
                return;
            }
            mPr_Employee_Salary_New_Config.Day_Start = Day_Start;
            mPr_Employee_Salary_New_Config.Day_End = Day_End;
            // The form name and timekeeping type are upper-cased before they are handed over, so
            // the config sees them in one case whatever the caller passed.
            mPr_Employee_Salary_New_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
            mPr_Employee_Salary_New_Config.Timekeeping_Type = TimeKeepingType.ToUpper();
            mPr_Employee_Salary_New_Config.LoadData();
        }

        /// <summary>
        /// Adds each name in ARR_LIST_COLUMN_TMP that the table lacks and leaves existing columns
        /// as they are, whatever their type, so a second call adds nothing. Names beginning with
        /// "combo_oval_list" get StringBuilder columns. All other names get Int32 columns
        /// defaulting to 0, so rows already in the table read 0 there.
        /// </summary>
        private static bool AddMissingColumns(DataTable dataTable, ref string msg)
        {
            try
            {
                int columnIndex = 0;
                while (columnIndex < ARR_LIST_COLUMN_TMP.Length)
                {
                    if (!dataTable.Columns.Contains(ARR_LIST_COLUMN_TMP[columnIndex]))
                    {
                        if (ARR_LIST_COLUMN_TMP[columnIndex].StartsWith("combo_oval_list"))
                        {
                            DataColumn stringBuilderColumn = new DataColumn(ARR_LIST_COLUMN_TMP[columnIndex]);
                            stringBuilderColumn.DataType = Type.GetType("System.Text.StringBuilder");
                            stringBuilderColumn.DefaultValue = string.Empty;
                            dataTable.Columns.Add(stringBuilderColumn);
                        }
                        else
                        {
                            DataColumn dataColumn2 = new DataColumn(ARR_LIST_COLUMN_TMP[columnIndex]);
                            dataColumn2.DataType = Type.GetType("System.Int32");
                            dataColumn2.DefaultValue = 0;
                            dataTable.Columns.Add(dataColumn2);
                        }
                    }
                    columnIndex += 1;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop at the failing column, and columns added before it
                // remain in the table.
                msg = msg + "\n" + ex.Message;
                return false;
            }
            return true;
        }
    }
}
