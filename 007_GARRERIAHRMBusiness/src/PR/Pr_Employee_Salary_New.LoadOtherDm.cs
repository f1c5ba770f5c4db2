/*
 * Fills the object's shared DataSet with the lookup tables that salary work reads, and provides
 * helpers that act on that DataSet and on instance state. LoadOtherDm loads each table only when
 * the DataSet lacks it, while RefreshDm reloads two of them with no such check. Both give the
 * time-sheet table a two-column primary key so its rows can be found by a key pair. The remaining
 * helpers round decimals away from zero, rewrite When/Then expression text into the
 * Modified_Expression field, and stamp default day counts onto rows of this object's own table.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        //-------------------------------------------
        public override void LoadOtherDm()
        {
            #region Bảng tổ chức
            // Each region checks the DataSet by table name first, so calling this method again
            // leaves tables that are already loaded as they are.
            if (DataSet.Tables.IndexOf(Dm_Pr_Organization.__TableName) < 0)
            {
                // The five parts join into "IsLock = 0 AND <organization filter> AND HierarchyID
                // IN <payroll organization filter> AND TimeTracking = 1". Each helper filter must
                // therefore be a valid fragment on its own: the second must be a complete
                // condition and the fourth a parenthesised list.
                string[] arrayFilter = new string[5];
                arrayFilter[0] = Dm_Pr_Organization._F_IsLock + " = 0 AND ";
                arrayFilter[1] = this.GetOrganizationFilter();
                arrayFilter[2] = " AND " + Dm_Pr_Organization._F_HierarchyID + " IN ";
                arrayFilter[3] = this.GetPrOrganizationFilter();
                arrayFilter[4] = " AND " + Dm_Pr_Organization._F_TimeTracking + " = 1";

                string tempFilter;
                tempFilter = String.Concat(arrayFilter);

                DataTable organizationTable = this.GARRERIAMain.TableManager.LoadTableByCommand(
                    this.DataSet,
                    Dm_Pr_Organization.__TableName,
                    Dm_Pr_Organization.__View,
                    Dm_Pr_Organization._F_ObjectID,
                    tempFilter);
            }

            #endregion

            #region bang nhan vien
            //tong phu cap dt chuan luong chiu thue
            if (DataSet.Tables.IndexOf(Dm_Pr_Employee_Total_Sal_Taxable.__TableName) < 0)
            {
                // The returned table is not kept in a variable; the load is done for its effect of
                // adding the table to DataSet.
                DataTable dataTablePr_Time_Sheet_Total_Time = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                   this.DataSet,
                   Dm_Pr_Employee_Total_Sal_Taxable.__TableName,
                   Dm_Pr_Employee_Total_Sal_Taxable.__View,
                   Dm_Pr_Employee_Total_Sal_Taxable._F_ObjectID);
            }

            if (DataSet.Tables.IndexOf(Dm_Pr_Employee_Personal_Info.__TableName) < 0)
            {
                DataTable personalInfoTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                    this.DataSet,
                    Dm_Pr_Employee_Personal_Info.__TableName,
                    Dm_Pr_Employee_Personal_Info.__View,
                    Dm_Pr_Employee_Personal_Info._F_ObjectID);
            }

            //muc dong bh
            if (DataSet.Tables.IndexOf(Sys_Dm_Insurance_List.__TableName) < 0)
            {
                DataTable dataTablePr_Time_Sheet_Total_Time = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                   this.DataSet,
                   Sys_Dm_Insurance_List.__TableName,
                   Sys_Dm_Insurance_List.__View,
                   Sys_Dm_Insurance_List._F_ObjectID);
            }
            #endregion

            #region >> Table Pr_Time_Sheet
            // The time-sheet table is loaded and then given a key in the same block, so the key is
            // set only on the first load.
            if (DataSet.Tables.IndexOf(Pr_Time_Sheet.__TableName) < 0)
            {
                DataTable tblPr_Time_Sheet = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Time_Sheet.__TableName, Sys_Dm_Insurance_List.__View, Pr_Time_Sheet._F_ObjectID);

                // Thiết lập khóa chính
                DataTable timeSheetTable = DataSet.Tables[Pr_Time_Sheet.__TableName];
                // The key pairs employee with date, one row per employee per day. Setting it
                // throws if the loaded rows already repeat a pair.
                DataColumn[] pk = new DataColumn[2];
                pk[0] = DataSet.Tables[Pr_Time_Sheet.__TableName].Columns[Pr_Time_Sheet._F_Employee_ID];
                pk[1] = DataSet.Tables[Pr_Time_Sheet.__TableName].Columns[Pr_Time_Sheet._F_Date];
                timeSheetTable.PrimaryKey = pk;
            }
            #endregion

            #region >> Table Pr_TRS_TICKET
            // The same literal serves as the DataSet table name and the view name, and the table
            // is keyed by the ID column from InformationOfTables.
            string _Pr_TRS_TICKETTableName = "Pr_TRS_TICKET";

            if (DataSet.Tables.IndexOf(_Pr_TRS_TICKETTableName) < 0)
            {
                string viewPr_TRS_TIKET = "Pr_TRS_TICKET";
                DataTable tblPr_TRS_TICKET = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, _Pr_TRS_TICKETTableName, viewPr_TRS_TIKET, InformationOfTables.Pr_TRS_TICKET.ID);
            }

            #endregion


        }




        /// <summary>
        /// Rounds half away from zero, so 2.5 gives 3 and -2.5 gives -3. Any exception is logged
        /// and the method returns 0 instead of throwing.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal roundedValue = 0;
            try
            {
                #region DH giá trị kiểu dữ liệu decimal vì cần độ chính xác cao
                roundedValue = new decimal(0);
                #endregion

                #region >> Math.Round
                // Place counts of 20 or more, or -20 or less, are moved 20 toward zero, so 22 is
                // treated as 2 and -21 as -1. Only one step is taken, so 45 becomes 25.
                if (decimal_places >= 20)
                {
                    decimal_places -= 20;
                }
                else if (decimal_places <= -20)
                {
                    decimal_places += 20;
                }


                // Negative places round to the left of the decimal point. For -2, div is 100, so
                // 1250 / 100 = 12.5 rounds to 13 and gives 1300.
                if (decimal_places < 0)
                {

                    decimal div = new decimal(1);
                    for (int i = 0; i > decimal_places; i -= 1)
                    {
                        div *= 10;
                    }
                    roundedValue = Math.Round(valueNumber / div, 0, MidpointRounding.AwayFromZero) * div;
                }
                else
                {
                    // For 0 to 19 places, the value is rounded in place. For example, 3.14159 with
                    // 2 places gives 3.14.
                    roundedValue = Convert.ToDecimal(Math.Round(valueNumber, (int)decimal_places, MidpointRounding.AwayFromZero));
                }
                #endregion

                return roundedValue;
            }
            catch (Exception ex)
            {
                // A failure here, for example a place count still above 28 after the shift, or an
                // overflow when multiplying back by div, ends up as a logged 0.
                ExceptionManager.SaveLogError(InformationOfTables.Pr_Employee_Salary_New.__TableName + _F_Exception, ex);
                return new decimal(0);
            }
        }


        /// <summary>
        /// Appends to the Modified_Expression field rather than returning a value, so whatever the
        /// field holds before the first call stays in front of the output. Each call handles the
        /// first When/Then pair and then recurses on the text after that Then.
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                string subTemp = String.Empty;
                // The +1 offsets below treat each marker as one character wide.
                if (expression.IndexOf(CoreSystem._strTabWhen) >= 0)
                {
                    string ModifiedTemp;
                    // Holds the text from the start through the When marker.
                    ModifiedTemp = expression.Substring(0, expression.IndexOf(CoreSystem._strTabWhen) + 1);

                    string ModifiedVariable;
                    // Holds the variable name found between the When marker and the first Then
                    // marker. If no Then follows, the length goes negative, and the exception is
                    // logged and rethrown.
                    ModifiedVariable = expression.Substring(expression.IndexOf(CoreSystem._strTabWhen) + 1, expression.IndexOf(CoreSystem._strTabThen) - expression.IndexOf(CoreSystem._strTabWhen) - 1);

                    // Only variables that start with the Sunday/holiday time, paid-leave-PH or
                    // regime-insurance field names get the type suffix. Names that already end
                    // with it are left as they are, so running the rewrite twice does not add the
                    // suffix twice. Other variables are copied unchanged.
                    if (ModifiedVariable.StartsWith(Pr_Time_Sheet._F_Total_Time_Sunday_Holiday) && !ModifiedVariable.EndsWith(CoreSystem._strType) || ModifiedVariable.StartsWith(Pr_Time_Sheet._F_Total_Time_Paid_Leave_PH) && !ModifiedVariable.EndsWith(CoreSystem._strType) || ModifiedVariable.StartsWith(Pr_Time_Sheet._F_Total_Regime_Insurance) && !ModifiedVariable.EndsWith(CoreSystem._strType))
                    {
                        Modified_Expression = Modified_Expression + ModifiedTemp + ModifiedVariable + CoreSystem._strType + CoreSystem._strTabThen;
                    }
                    else
                    {
                        Modified_Expression = Modified_Expression + ModifiedTemp + ModifiedVariable + CoreSystem._strTabThen;
                    }
                    // The rest of the text begins just after the Then marker. That marker was
                    // already written to the output, so it is not copied a second time.
                    subTemp = expression.Substring(expression.IndexOf(CoreSystem._strTabThen) + 1, expression.Length - expression.IndexOf(CoreSystem._strTabThen) - 1);

                    if (subTemp != string.Empty)
                    {
                        // Recursion stops when no text is left after a Then marker.
                        ModifiedExpression(subTemp);
                    }

                }
                else
                {
                    // A trailing piece with no When marker is appended only when something has
                    // already been written. As a result, an expression with no When at all leaves
                    // an empty field empty.
                    if (Modified_Expression != string.Empty)
                    {
                        Modified_Expression += expression;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged before it is passed to the caller.
                ExceptionManager.SaveLogError(InformationOfTables.Pr_Employee_Salary_New.__TableName + _F_Exception, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this loads both tables with no presence check, then sets the
        /// two-column key on the time-sheet table again.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tblDm_Pr_Employee_Total_Sal_Taxable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Pr_Employee_Total_Sal_Taxable.__TableName, Dm_Pr_Employee_Total_Sal_Taxable.__View, Dm_Pr_Employee_Total_Sal_Taxable._F_ObjectID);

            DataTable tblPr_Time_Sheet = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Time_Sheet.__TableName, Pr_Time_Sheet.__View, Pr_Time_Sheet._F_ObjectID);

            // Thiết lập khóa chính
            DataTable timeSheetTable = DataSet.Tables[Pr_Time_Sheet.__TableName];
            DataColumn[] pk = new DataColumn[2];
            pk[0] = DataSet.Tables[Pr_Time_Sheet.__TableName].Columns[thuc_day._F_ObjectID];
            pk[1] = DataSet.Tables[Pr_Time_Sheet.__TableName].Columns[Pr_Time_Sheet._F_Date];
            timeSheetTable.PrimaryKey = pk;
            
        }


        /// <summary>
        /// Gán số ngày công mặc định theo bảng ngày làm việc
        /// </summary>
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            // Writes each working-days row's Day value into column_ncc of matching rows in
            // DataSet.Tables[TableName], and records in "TrangThai" which path made the match. A
            // null table or an empty table changes nothing.
            decimal daylock = 0;
            try
            {
                if (tblworkingDays != null)
                {
                    if (tblworkingDays.Rows.Count > 0)
                    {
                        daylock = 0;
                        string node = string.Empty;
                        string nodeFilter = string.Empty;
                        // First pass: only rows whose CommercialType equals TimeKeepingType are
                        // used. If any match, they alone are applied and the method returns.
                        DataView view = new DataView(tblworkingDays);
                        view.Sort = "DichVu";
                        view.RowFilter = "CommercialType = " + TimeKeepingType + "";
                        if (view.Count > 0)
                        {

                            // Rows are applied in "DichVu" order. A later row that matches the
                            // same target row overwrites the value set by an earlier one.
                            foreach (DataRowView row in view)
                            {
                                node = row["DataFilter"].ToString();
                                nodeFilter = "" + node + "HIERARCHY_ID = '" + Dm_Pr_Organization.GetIdNodeChild(GARRERIAMain, node);
                                nodeFilter = nodeFilter.Replace("", "");
                                // A DBNull or non-numeric Day throws here, and the exception is
                                // passed back to the caller.
                                daylock = Convert.ToDecimal(row["Day"]);

                                // An employee ID longer than one character targets that employee
                                // only (status 2). Otherwise the row targets every row whose
                                // DataFilter is in the organization node filter (status 3).
                                if (row[Pr_Time_Sheet._F_Employee_ID].ToString().Length > 1)
                                {
                                    foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                                    {
                                        // Deleted rows are skipped, because reading their current
                                        // values throws.
                                        if (dr.RowState != DataRowState.Deleted)
                                        {
                                            if (row[Pr_Time_Sheet._F_Employee_ID].ToString() == dr[Pr_Time_Sheet._F_Employee_ID].ToString())
                                            {
                                                dr[column_ncc] = daylock;
                                                dr["TrangThai"] = 2;
                                                dr.EndEdit();
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                                    {
                                        if (dr.RowState != DataRowState.Deleted)
                                        {
                                            if (dr["DataFilter"].ToString().Length > 1)
                                            {
                                                // Only target rows whose DataFilter is longer than
                                                // one character are tested against the node filter.
                                                if (Functions.InListAbsolute(dr["DataFilter"].ToString(), nodeFilter))
                                                {
                                                    dr[column_ncc] = daylock;
                                                    dr["TrangThai"] = 3;
                                                    dr.EndEdit();
                                                }
                                            }
                                        }
                                    }
                                }

                            }

                            // For example, if the table has rows of type 1 and type 2 and
                            // TimeKeepingType is 2, only the type-2 row is applied.
                            return;
                        }

                        // Fallback pass, used when no row matches TimeKeepingType: every row is
                        // applied with the same matching rules. The statuses are 4 for a match by
                        // employee and 5 for a match by node filter, so it can be told apart from
                        // the first pass.
                        view = null;
                        view = new DataView(tblworkingDays);
                        view.Sort = "DichVu";
                        foreach (DataRowView row in view)
                        {
                            node = row["DataFilter"].ToString();
                            nodeFilter = "" + node + "HIERARCHY_ID = '" + Dm_Pr_Organization.GetIdNodeChild(GARRERIAMain, node);
                            nodeFilter = nodeFilter.Replace("", "");
                            daylock = Convert.ToDecimal(row["Day"]);

                            if (row[Pr_Time_Sheet._F_Employee_ID].ToString().Length > 1)
                            {
                                foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                                {
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        if (row[Pr_Time_Sheet._F_Employee_ID].ToString() == dr[Pr_Time_Sheet._F_Employee_ID].ToString())
                                        {
                                            dr[column_ncc] = daylock;
                                            dr["TrangThai"] = 4;
                                            dr.EndEdit();
                                        }
                                    }

                                }
                            }
                            else
                            {
                                foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                                {
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        if (dr["DataFilter"].ToString().Length > 1)
                                        {
                                            if (Functions.InListAbsolute(dr["DataFilter"].ToString(), nodeFilter))
                                            {
                                                dr[column_ncc] = daylock;
                                                dr["TrangThai"] = 5;
                                                dr.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is passed to the caller without being logged here.
                throw ex;
            }
        }
    }
}
