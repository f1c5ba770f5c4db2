/*
 * Keeps a time-work table for one employee and date range in step with its configuration, and
 * loads that table and its lookups. The load methods fill DataSet under TableName through database
 * commands, check any requested payroll-organization list against the user's allowed list, and
 * call LoadOtherDm afterwards. UpdateAllColumn then walks the loaded rows and copies each source
 * column named in two lists into its target column, either as text or through MiroRiaFormulaColumn
 * with configured decimal places. The other helpers answer lock checks, delete leave reasons and
 * look up reason ids from the loaded tables.
 */
using System;
using System.Data;
using System.Data.Common;
using ShareBusiness = GARRERIA.ShareBusiness;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        #region Recap
        /// <summary>
        /// Works on one row when dataRowTable is given and its UNLOCK value is false; otherwise it
        /// falls to every row of dataTable, so a row with UNLOCK true sends control to the
        /// whole-table branch. Errors are not rethrown: they are logged, their text goes into msg,
        /// and rows already written keep their new values.
        /// </summary>
        public static void UpdateAllColumn(DataTable dataTable,
                              DataRow dataRowTable, 
                              DataTable dataTableConfig, ref string msg, bool isUpdateIndex = true)
        {
            try
            {
                string obj_in = string.Empty;
                if (isUpdateIndex )
                {
                    // Runs only when isUpdateIndex is true, and always before either loop reads
                    // the two lists.
                    Add_List_Column_Tmp_Index(dataTableConfig);

                }              

                // case 1
                // ko xử lý dòng đã bị xóa
                if (dataRowTable != null && !Convert.ToBoolean(dataRowTable[UNLOCK]))
                {
                    // update the alias columns
                    obj_in = string.Empty;
                    // Each entry names a source column, and its target column is the name after
                    // the first four characters; an entry "abcdNET" writes into column "NET". An
                    // entry shorter than four characters throws, which ends up in the catch below.
                    for (int i = 0; i < cfb2967370fa75accc60af99b453ca772.Count; i++)
                    {
                        obj_in = cfb2967370fa75accc60af99b453ca772[i].ToString().Substring(4, cfb2967370fa75accc60af99b453ca772[i].ToString().Length - 4);
                        // Target columns starting with ASC_COL take the source value as plain
                        // text, and all others go through the formula setter with rounding.
                        if (obj_in.StartsWith(ASC_COL))
                        {
                            // Assigns only when the text differs, so a target that already matches
                            // is left untouched.
                            if (dataRowTable[obj_in].ToString() != dataRowTable[cfb2967370fa75accc60af99b453ca772[i].ToString()].ToString())
                            {
                                dataRowTable[obj_in] = dataRowTable[cfb2967370fa75accc60af99b453ca772[i].ToString()].ToString();
                            }
                        }
                        else
                        {
                            // The second argument is true for this first list and false for the
                            // aggregation list, so the two lists can take different decimal places
                            // from dataTableConfig.
                            short number_decimal = GetDecimalPlaces(obj_in, true, dataTableConfig);
                            MiroRiaFormulaColumn.SetValue(dataRowTable, obj_in, dataRowTable[cfb2967370fa75accc60af99b453ca772[i].ToString()], true, number_decimal);
                        }
                    }

                    // update the aggregation columns

                    for (int j = 0; j < cc86c7b48ef2281366ad88b03ea8d8556.Count; j++)
                    {
                        obj_in = cc86c7b48ef2281366ad88b03ea8d8556[j].ToString().Substring(4, cc86c7b48ef2281366ad88b03ea8d8556[j].ToString().Length - 4);
                        if (obj_in.StartsWith(ASC_COL))
                        {
                            if (dataRowTable[obj_in].ToString() != dataRowTable[cc86c7b48ef2281366ad88b03ea8d8556[j].ToString()].ToString())
                            {
                                dataRowTable[obj_in] = dataRowTable[cc86c7b48ef2281366ad88b03ea8d8556[j].ToString()].ToString();
                            }
                        }
                        else
                        {
                            short number_decimal = GetDecimalPlaces(obj_in, false, dataTableConfig);
                            MiroRiaFormulaColumn.SetValue(dataRowTable, obj_in, dataRowTable[cc86c7b48ef2281366ad88b03ea8d8556[j].ToString()], true, number_decimal);
                        }
                    }
                    // Ends any edit still open on the row after all its targets are written.
                    dataRowTable.EndEdit();
                }
                // case 2
                else if (dataTable != null)
                {
                    // ko xử lý dòng đã bị xóa
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Convert.ToBoolean throws on a DBNull UNLOCK value, so one such row stops
                        // the whole pass and is reported through msg.
                        if (Convert.ToBoolean(row[UNLOCK]))
                            continue;
                        // update the alias columns
                        obj_in = string.Empty;
                        for (int i = 0; i < cfb2967370fa75accc60af99b453ca772.Count; i++)
                        {
                            obj_in = cfb2967370fa75accc60af99b453ca772[i].ToString().Substring(4, cfb2967370fa75accc60af99b453ca772[i].ToString().Length - 4);
                            if (obj_in.StartsWith(ASC_COL))
                            {
                                if (row[obj_in].ToString() != row[cfb2967370fa75accc60af99b453ca772[i].ToString()].ToString())
                                {
                                    row[obj_in] = row[cfb2967370fa75accc60af99b453ca772[i].ToString()].ToString();
                                }
                            }
                            else
                            {
                                short number_decimal = GetDecimalPlaces(obj_in, true, dataTableConfig);
                                MiroRiaFormulaColumn.SetValue(row, obj_in, row[cfb2967370fa75accc60af99b453ca772[i].ToString()], true, number_decimal);
                            }
                        }

                        // update the aggregation columns

                        for (int j = 0; j < cc86c7b48ef2281366ad88b03ea8d8556.Count; j++)
                        {
                            obj_in = cc86c7b48ef2281366ad88b03ea8d8556[j].ToString().Substring(4, cc86c7b48ef2281366ad88b03ea8d8556[j].ToString().Length - 4);
                            if (obj_in.StartsWith(ASC_COL))
                            {
                                if (row[obj_in].ToString() != row[cc86c7b48ef2281366ad88b03ea8d8556[j].ToString()].ToString())
                                {
                                    row[obj_in] = row[cc86c7b48ef2281366ad88b03ea8d8556[j].ToString()].ToString();
                                }
                            }
                            else
                            {
                                short number_decimal = GetDecimalPlaces(obj_in, false, dataTableConfig);
                                MiroRiaFormulaColumn.SetValue(row, obj_in, row[cc86c7b48ef2281366ad88b03ea8d8556[j].ToString()], true, number_decimal);
                            }
                        }
                        // Each row is ended before the next one is processed.
                        row.EndEdit();
                    }

                   
                }


            }
            catch (Exception ex)
            {
                // Only the message reaches the caller; the full exception goes to the log under
                // FUNCTION_NAME.
                ExceptionManager.SaveLogError(FUNCTION_NAME, ex);
                msg = ex.Message;
            }
            
        }

        /// <summary>
        /// Asks the salary-lock check for this time-work type and start date. Any exception returns
        /// true, so a failed check is treated the same as a locked period.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                return(PR.Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain,
                    TimeWorkTypeId, start_date));
            }
            catch (Exception ex)
            {
                return true;
            }
        }
        /// <summary>
        /// Returns true only when the delete call itself returns true. Both a false result and an
        /// exception give false, and the exception is logged under the full method name.
        /// </summary>
        public bool Delete_Leave_Reason(string condition)
        {
            try
            {
                if (HR.Hr_Employee_Leave.Delete_Leave_Reason(GARRERIAMain, condition))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V4_Tmp.Delete_Leave_Reason", ex);
            }
            return false;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns the stored value as it stands, with no lookup or check.
        /// </summary>
        public string GetIs_Forget()
        {
            return cef3ff3b0792ba84764f139e85a2ec8c4;
        }
        /// <summary>
        /// Returns the REASON_ID of the first row in the GARRERIA_REASON table whose REASON equals
        /// the Is_Unknow reason type, skipping detached rows. Gives an empty string when no row
        /// matches.
        /// </summary>
        public string GetIs_Unknow()
        {
            // lay reason inday trong datatable
            foreach (DataRow dr in this.DataSet.Tables[GARRERIA_REASON].Rows)
            {
                if (dr.RowState != DataRowState.Detached)
                {
                    if (dr[REASON].ToString() == ShareBusiness.HR.Hr_Reason_Type.Is_Unknow)
                    {
                        return dr[REASON_ID].ToString();
                    }
                }
            }

            return string.Empty;
        }
        public string GetPrOrganizationFilter()
        {
            return base.GetPrOrganizationFilter();
        }
        public override void LoadData()
        {
            try
            {
                // Starts from the user's full payroll-organization list and narrows it to
                // ListPrOrg only after every id in it has passed the check below.
                string filter_pr_org = GARRERIAMain.UserInfo.ListPrOrganizationID;
                if (!string.IsNullOrEmpty(ListPrOrg))
                {
                    string[] arrPr_Org = ListPrOrg.Split(',');
                    for (int i = 0; i < arrPr_Org.Length; i++)
                    {
                        // Each id must equal a whole entry of filter_pr_org.
                        if (!string.IsNullOrEmpty(arrPr_Org[i]) && !GARRERIA.Base.Utilities.Functions.InListAbsolute(arrPr_Org[i], filter_pr_org))
                        {
                            // The message quotes the whole ListPrOrg value rather than the single
                            // id that failed; empty entries from doubled commas are skipped before
                            // the check.
                            throw new Exception(string.Format("{0} is not in The range of authority {1}", ListPrOrg, "P_PR_LIST_ORGANIZATION_FILTER"));
                        }
                    }

                    filter_pr_org = ListPrOrg;
                }

                string sSQL = @"EXEC dbo.HR1430110_HR_TIME_WORK_V4_TMP
                                @ORGANIZATION_FILTER
                                , @PR_ORG_FILTER
                                , @EMPLOYEE_ID
                                , @TIME_WORK_TYPE_ID
                                , @START_DATE
                                , @END_DATE ";


                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);

                // The command text carries the EXEC statement with named parameters and
                // CommandType is set to Text; keep the text and the parameter names in
                // step if either changes.
                cmd.CommandType = CommandType.Text;
                // The general organization filter always comes from the user, whatever ListPrOrg
                // holds.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_FILTER", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_ORG_FILTER", DbType.String, filter_pr_org);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, EmployeeId);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@TIME_WORK_TYPE_ID", DbType.String, TimeWorkTypeId);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@START_DATE", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@END_DATE", DbType.DateTime, Day_End);
                // Clears the previous rows so a reload replaces them instead of leaving them in
                // the table the fill writes into.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                // Takes the table again from the DataSet after the fill, because the fill may have
                // created it.
                this.DataTable = this.DataSet.Tables[this.TableName];
                // Lookup data is reloaded on every load, after the main table is in place.
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hàm này bắt buộc phải load 
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            // The first call only creates the configuration object and returns, without setting
            // FormName or loading it. Later calls set the form name and reload.
            if (mHr_Time_Work_Config == null)
            {
                mHr_Time_Work_Config = new Hr_Time_Work_Config(GARRERIAMain, true);
                return;
            }
            mHr_Time_Work_Config.FormName = _name_form;
            mHr_Time_Work_Config.LoadData();
        }
        public override void LoadEmptyData()
        {
            // Loads the empty table shape and its lookups through the same LoadDataSet path that
            // LoadData uses.
            string sSQL = "HR1430000";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // The key is employee code, work date and time-work type together. Adding a second row
            // with the same three values throws, and lookups by key use this order.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_CODE"],
            this.DataTable.Columns["DATETIME_WORK"],  this.DataTable.Columns["TIME_WORK_TYPE_ID"] };
            LoadOtherDm();
            string message = string.Empty;
            // The message from this call is not read afterwards.
            caaf592713264865384abf59675952a65(this.DataTable, ref message);
            // Passes the HR_TIMEWORK_ZK_CONFIG table from the same DataSet, so it must be filled
            // by the loads above.
            LoadVariablesStatic(GARRERIAMain,
                this.DataSet.Tables["HR_TIMEWORK_ZK_CONFIG"]);
        }
        #endregion
    }
}
