/*
 * Adds a leave record type, formula-column ordering, grid column settings and a lock check to the
 * yearly salary object, and defines an exchange-rate data object and a fixed list of expense group
 * codes. _LoadHashSalaryJoin follows "CUR(" references through the expression map
 * ca7d025f98da4c9e7d51ccb0575b990a8, using the shared key field c5d62ca8eda2187be72673369db5185d5
 * as its cursor. Each resolved key is moved out of that map into hashList_All_Column_Tmp and
 * appended to ARR_COLUMN_TMP_EXPRESSION_INDEX. Pr_Exchange_Rate loads its rows with a stored
 * package call and pulls organisation lookup tables into its own DataSet.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : ObjectBase
    {
        /// <summary>
        /// Holds one leave entry: an id, the column it maps to and a day count.
        /// </summary>
        public class leave_reason
        {
            string _Leave_ID = string.Empty;
            string _Column_Name = string.Empty;
            decimal _Leave_Num_Day = 0;
            public leave_reason(string leave_id, string column_name, decimal leave_num_day)
            {
                _Leave_ID = leave_id;
                _Column_Name = column_name;
                _Leave_Num_Day = leave_num_day;
            }
            public string Leave_ID => _Leave_ID;
            public string Column_Name => _Column_Name;
            /// <summary>
            /// The day count is the only member that can change after construction.
            /// </summary>
            public decimal Leave_Num_Day { get => _Leave_Num_Day; set => _Leave_Num_Day = value; }
        }
        /// <summary>
        /// Recursive walk over one expression string; when there is no "CUR(" it records the key in
        /// the shared cursor field, not anything taken from value.
        /// </summary>
        private void _LoadHashSalaryJoin(string value)
        {
            try
            {
                var ParentName = string.Empty;
                if (value.IndexOf("CUR(") >= 0)
                {
                    var columnName = value.Substring(4, value.IndexOf("CUR(") + 2);
                    // Takes the text between "CUR(" and the first ")": for "CUR(abc)___rest" the
                    // start is 0+4 and the length is 7-0-4=3, giving "abc".
                    var str = value.Substring(value.IndexOf("CUR(") + 4, (value.IndexOf(")") - value.IndexOf("CUR(") - 4));
                    var keyCompute = StringUtils.CReplace(str, "_Month_");
                    // Only arguments that start with "0." or "Round" and do not end with "_Month_"
                    // may redirect the walk to another expression column.
                    if ((str.StartsWith("0.") && !str.EndsWith("_Month_")) ||
                        (str.StartsWith("Round") && !str.EndsWith("_Month_")))
                    {
                        if (!hashList_All_Column_Tmp.ContainsKey(keyCompute))
                        {
                            /* tìm cột để Cur trong các cột Expression */
                            if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(keyCompute))
                            {
                                // The cursor must point at the referenced key before recursing,
                                // because the branch without "CUR(" stores whatever key the cursor
                                // holds.
                                c5d62ca8eda2187be72673369db5185d5 = keyCompute;
                                _LoadHashSalaryJoin(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                                // Returns at once, so any text after the ")" of this value is not
                                // examined on this path.
                                return;
                            }
                        }
                        // Skips ")" plus the next three characters: in "CUR(abc)___rest" the ")"
                        // is at 7, so the start is 11 and the length is 15-7-4=4, giving "rest";
                        // fewer than three characters after ")" makes Substring throw.
                        ParentName = value.Substring(value.IndexOf(")") + 4, value.Length - value.IndexOf(")") - 4);
                        if (StringUtils.IsNullOrEmpty(ParentName, string.Empty))
                        {
                            _LoadHashSalaryJoin(ParentName);
                        }
                    }
                    else
                    {
                        ParentName = value.Substring(value.IndexOf(")") + 4, value.Length - value.IndexOf(")") - 4);
                        if (StringUtils.IsNullOrEmpty(ParentName, string.Empty))
                        {
                            _LoadHashSalaryJoin(ParentName);
                        }
                    }
                }
                else
                {
                    // The presence check stops a key reached by two paths from being added twice.
                    if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                    {
                        // The position in ARR_COLUMN_TMP_EXPRESSION_INDEX records the order in
                        // which keys were resolved.
                        int i = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                        hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5,
                            ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                        // Removing the key from the expression map means a later "CUR(" lookup for
                        // it fails that ContainsKey test.
                        ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; a null input
        /// gives null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Writes one grid column's settings as a single command string and runs it.
        /// </summary>
        public void UpdateConfig(string FormName, string grid_name, string column_name,
            bool enabled, bool visible, int width, int visibleindex, int require, bool filtered, bool fixcolumn,
            bool is_sum, string sumtype, string formatsum)
        {
            string[] fields = new string[25];
            fields[0] = "PR_EMPLOYEE_SALARY_YEAR";
            // Flags become "1" or "0"; required is written as its integer value.
            fields[1] = enabled.Equals(true) ? "1" : "0";
            fields[2] = "visible";
            fields[3] = visible.Equals(true) ? "1" : "0";
            fields[4] = "width";
            fields[5] = width.ToString();
            fields[6] = "visibleindex";
            fields[7] = visibleindex.ToString();
            fields[8] = "required";
            fields[9] = require.ToString();
            fields[10] = "filtered";
            fields[11] = filtered.Equals(true) ? "1" : "0";
            fields[12] = "fixcolumn";
            fields[13] = fixcolumn.Equals(true) ? "1" : "0";
            fields[14] = "is_sum";
            fields[15] = is_sum.Equals(true) ? "1" : "0";
            fields[16] = "sumType";
            fields[17] = EscapeSql(sumtype);
            fields[18] = "formatSum";
            fields[19] = EscapeSql(formatsum);
            fields[20] = "FormName";
            fields[21] = EscapeSql(FormName);
            fields[22] = "column_name";
            fields[23] = EscapeSql(column_name);
            fields[24] = "UpdateForm";
            // Concat joins the 25 pieces with no separators added, so any spacing or quoting must
            // already be inside the pieces.
            string sqlcommand = string.Concat(fields);
            try
            {
                // The result count is discarded, and any exception is caught and dropped, so the
                // caller gets no sign that the update failed.
                var result = GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand));
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Stores the lock state for the yearly salary type in c7cce5f38e3c7a5dcedaf7de1c7c4083d
        /// and returns the same value.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date,
                    Pr_Sa_Lock_Type.PR_SALARY_YEAR);
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch
            {
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = false;
                // After an error the field is set to false while the method returns true.
                return !false;
            }
        }
    }

    /// <summary>
    /// Data object for the PR_EXCHANGE_RATE table, with its column metadata and organisation
    /// lookups.
    /// </summary>
    public class Pr_Exchange_Rate : ObjectBase
    {
        /// <summary>
        /// Fills the rows before the field list is built.
        /// </summary>
        public Pr_Exchange_Rate(GARRERIAMain ftsmain) : base(ftsmain, "PR_EXCHANGE_RATE")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty set, only the field metadata is built and no rows are loaded.
        /// </summary>
        public Pr_Exchange_Rate(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "PR_EXCHANGE_RATE")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Builds only the field metadata.
        /// </summary>
        public Pr_Exchange_Rate(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "PR_EXCHANGE_RATE")
        {
            LoadFields();
        }
        /// <summary>
        /// Registers seven columns with their database types, rebuilding the list on each call.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
                "MODIFIED_ON", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 
                "MONTH_AVERAGE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "BROWSE_ORG", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "AVERAGE_OF_MONTH", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "FIRST_DAY", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "LAST_DAY", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "RATE_USD_TO_VND", DbType.Double, false));

            // BROWSE_ORG is registered above and also named here as the excluded field.
            ExcludedFieldList = "BROWSE_ORG";
        }
        public override void LoadData()
        {
            string sqlcommand = "PR_PKG_Exchange_Rate.GetDataAll";
            using (var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand))
            {
                // Clears rows from an earlier load before the same DataSet table is filled again.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
                DataTable = DataSet.Tables[this.TableName];
            }
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EXCHANGE_RATE;
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when absent, so repeated calls keep the DataSet's
            // existing tables.
            if (DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
            {
                var CO_client = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_ORGANIZATION",
                        "GetDataComboBox");
            }
            if (DataSet.Tables.IndexOf("TABLE_BROWSE_ORG") < 0)
            {
                var CO_client = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "TABLE_BROWSE_ORG",
                        "GetDataComboBox");
            }
            if (DataSet.Tables.IndexOf("ALL_COMPANY_CLIENT") < 0)
            {
                // Adds a copy of the shared organisation table, so changes here do not reach
                // GARRERIAMain.TablePr_Hr_Organization.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

        }


        /// <summary>
        /// Reloads both lookup tables every time, unlike LoadOtherDm, which loads them only when
        /// they are missing.
        /// </summary>
        public override void RefreshDm()
        {
            var CO_client = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "HR_ORGANIZATION",
                        "GetDataComboBox");
            var fn = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "TABLE_BROWSE_ORG",
                        "GetDataComboBox");
            // Checks the copy's own table name before adding it, because DataSet.Tables.Add throws
            // when a table with that name already exists.
            if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }
    }

    public class Pr_Expense_Group_Type
    {
        public Pr_Expense_Group_Type()
        {

        }
        /// <summary>
        /// The three string codes used both as combobox values and as parts of the resource keys.
        /// </summary>
        public static string GENERAL_EXPENSE = "GENERAL_EXPENSE";
        public static string SALARY_EXPENSE = "SALARY_EXPENSE";
        public static string OTHER_EXPENSE = "OTHER_EXPENSE";

        /// <summary>
        /// Returns the three codes in a fixed order, each paired with text from GetLocalizedText,
        /// whose first argument is the CReplace result for PR_EXPENSE_GROUP_TYPE and that code.
        /// </summary>
        public static List<ItemCombobox> GetExpenseGroupType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(GENERAL_EXPENSE,ftsmain.ResourceManager.GetLocalizedText(StringUtils.CReplace("PR_EXPENSE_GROUP_TYPE",GENERAL_EXPENSE),"GENERAL_EXPENSE")),
                new ItemCombobox(SALARY_EXPENSE,ftsmain.ResourceManager.GetLocalizedText(StringUtils.CReplace("PR_EXPENSE_GROUP_TYPE",SALARY_EXPENSE),"SALARY_EXPENSE")),
                new ItemCombobox(OTHER_EXPENSE,ftsmain.ResourceManager.GetLocalizedText(StringUtils.CReplace("PR_EXPENSE_GROUP_TYPE",OTHER_EXPENSE),"OTHER_EXPENSE")),
            };
        }
    }
}
