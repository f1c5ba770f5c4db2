/*
 * Builds an editable grid of employee salary changes and writes the chosen changes back as salary
 * base records. LoadData fills the grid and two criteria tables from a stored procedure.
 * LoadEmptyData instead builds a SELECT from the rows of #TEMP_criteria_settings, giving each
 * criterion a current column and a "_New" column, and adds blank working columns. Dates come from
 * UpdateDate_Effective or UpdateDate_Expiration, and ImportData merges Excel rows. Check_Change
 * marks a row selected when any criterion's current and _New values differ, and InsertUpdateData
 * then saves the selected rows through a Pr_Employee_Salary_Base object.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Keeps the grid as TableName in the inherited DataSet, beside lookup tables whose names begin
    /// with "#TEMP_". Every method below reads or writes those tables by name, so a table must be
    /// loaded before a method that uses it runs.
    /// </summary>
    public class Pr_Employee_Salary_Base_Edit_V1 : Base.Classes.ObjectBase
    {

        public Boolean IS_NS;
        private DateTime _Date_rep = System.DateTime.Now;
        /// <summary>
        /// Starts at midnight of the current day. InsertUpdateData passes it to
        /// Pr_Employee_Salary_Base as Max_Eff_date, so set Date_exp before calling that method.
        /// </summary>
        private DateTime _Date_exp = System.DateTime.Today;
        private string _Hr_Criteria_Status = string.Empty;
        private string _Column_Salary_Id = string.Empty;
        /// <summary>
        /// _Columns, _Value, _column_new and _column_use are rebuilt on each LoadEmptyData call
        /// from the criteria settings. Each piece begins with its separator, so _Columns and _Value
        /// can be appended straight after the fixed SELECT list.
        /// </summary>
        private string _Columns = string.Empty;
        private string _Value = string.Empty;
        private string _column_new = string.Empty;
        private string _column_use = string.Empty;
        private string _TypeData = string.Empty;
        public string Column_Salary_Id
        {
            get { return _Column_Salary_Id; }
            set { _Column_Salary_Id = value; }
        }
        public DateTime Date_exp
        {
            get { return _Date_exp; }
            set { _Date_exp = value; }
        }
        public string Hr_Criteria_Status
        {
            get { return _Hr_Criteria_Status; }
            set { _Hr_Criteria_Status = value; }
        }
        /// <summary>
        /// Setting TypeData reloads nothing. Call LoadData again afterward if the stored procedure
        /// should receive the new value.
        /// </summary>
        public string TypeData
        {
            get { return _TypeData; }
            set { _TypeData = value; }
        }
        public Pr_Employee_Salary_Base_Edit_V1(GARRERIAMain garreriaMain, bool isempty)
            : base(garreriaMain, "[dbo].[Sp_Pr_Employee_Salary_Edit_V3]")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Replaces the field list on each call rather than appending to it. Each column the screen
        /// uses is looked up through FieldManager under TableName with the DbType it is read as.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_Employee_Salary_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Criteria_Status_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Types_Salary_Id", DbType.String));
            // This name contains a dot, so SQL text must put it in brackets, as the SELECT in
            // LoadEmptyData does.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Expire_1.1", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_Criteria_col_old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_Old_Cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SH_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_Criteria_col", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Head_Criteria", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Head_Criteria_cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_New_Cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SH_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_Criteria_col_upgrade", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Head_Criteria_Upgrade", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Head_Criteria_Upgrade_cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_Upgrade", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_Upgrade_Cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Upgrade", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SH_Upgrade", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Effective_Period", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Eff_1", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Exp_1", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Selected", DbType.Boolean));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Header_Criteria", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Header_Criteria_cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Title_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Title_New_Cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_New_Nm", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Scale_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Loc_New_Nm", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe1_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe2_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe3_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe4_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe5_New", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Del_Flag_1", DbType.Boolean));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Title_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Title_Old_Cd", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dept_Old_Nm", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Scale_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Loc_Old_Nm", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe1_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe2_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe3_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe4_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spe5_Old", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary_New", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_Employee_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "List_Employee_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cellphone", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email_Company", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Eff", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Exp", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Feature1", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Feature2", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Feature3", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Feature4", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Feature5", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Count", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Number", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Total", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateWork", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateNS", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "No_Eff", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount_Involved", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Multiple_Selection", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Feature", DbType.String));
        }

        /// <summary>
        /// Runs PR_Get_IncreaseSalary_In_addition and maps its result sets, in order, to TableName,
        /// #TEMP_budget_date and #TEMP_criteria_settings. The first set fills the grid. The second
        /// lists the criterion columns that Check_Change and InsertUpdateData walk through.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                string[] names = new string[3];
                names[0] = this.TableName;
                names[1] = "#TEMP_budget_date";
                names[2] = "#TEMP_criteria_settings";
                System.Data.Common.DbCommand dbCommand;
                string command = "[dbo].[PR_Get_IncreaseSalary_In_addition]";
                // GetSqlStringCommand only creates the command. Setting CommandType to
                // StoredProcedure makes the text run as a procedure name.
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(command);
                dbCommand.CommandType = CommandType.StoredProcedure;
                // Passes the signed-in user's two organization lists and _TypeData as the
                // procedure's parameters.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ListOrgId", DbType.String, this.GARRERIAMain.UserInfo.ListOrganizationID);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ListSalOrg", DbType.String, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@stype", DbType.String, _TypeData);

                // Clears any existing tables first, so a reload replaces their rows rather than
                // adding to them. The DataSet indexer returns null for a table that does not exist
                // yet, so on the first load these checks simply skip the clear.
                if (this.DataSet.Tables[names[0]] != null)
                {
                    this.DataSet.Tables[names[0]].Clear();
                }
                if (this.DataSet.Tables[names[1]] != null)
                {
                    this.DataSet.Tables[names[1]].Clear();
                }
                if (this.DataSet.Tables[names[2]] != null)
                {
                    this.DataSet.Tables[names[2]].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, names);
                // A primary key on Column_Name_Tbl lets criterion rows be found by name. If the
                // result set repeats a name or holds a null one, setting the key throws.
                DataTable budgetDateTable = this.DataSet.Tables["#TEMP_budget_date"];
                DataColumn dataColumn1 = this.DataSet.Tables["#TEMP_budget_date"].Columns["Column_Name_Tbl"];
                DataColumn[] dataColumnArray1 = new DataColumn[1];
                dataColumnArray1[0] = dataColumn1;
                budgetDateTable.PrimaryKey = dataColumnArray1;
            }
            catch (GARRERIAException ex)
            {
                // Only the framework's own exception type is caught here. Its message is shown and
                // then dropped, and the method returns normally even if the tables were already
                // cleared above.
                string message = this.GARRERIAMain.ExceptionManager.ShowException(ex);

            }
        }

        /// <summary>
        /// Builds the grid from the Pr_Employee_Salary_Base table instead of the stored procedure.
        /// It first makes sure the lookup tables exist, then turns each criteria row into SELECT
        /// pieces and runs the query into TableName. Finally it adds the working columns and keys
        /// the table by List_Employee_Salary_Id.
        /// </summary>
        public override void LoadEmptyData()
        {
            LoadOtherDm();
            string commamds = string.Empty;
            _Columns = string.Empty;
            _Value = string.Empty;
            _column_new = string.Empty;
            _column_use = string.Empty;
            System.Data.Common.DbCommand dbCommand;

            // Example: for criteria Salary_A, Salary_B and Bonus_C, _Columns becomes ", Salary_A,
            // Salary_B, Bonus_C" and _Value becomes ", Salary_A AS Salary_A_New, Salary_B AS
            // Salary_B_New, Bonus_C AS Bonus_C_New". _column_new becomes
            // "+Salary_A_New+Salary_B_New" and _column_use becomes "+Salary_A+Salary_B", because
            // only names starting with "Salary_" enter the two sums.
            foreach (DataRow row_detail in this.DataSet.Tables["#TEMP_criteria_settings"].Rows)
            {
                // Deleted criteria rows are skipped, since reading a field of a deleted row
                // throws.
                if (row_detail.RowState != System.Data.DataRowState.Deleted)
                {
                    _Columns = string.Concat(_Columns, ", ", row_detail["Column_Name_Tbl"].ToString());
                    _Value = string.Concat(new string[] { _Value, ", ", row_detail["Column_Name_Tbl"].ToString(), " AS ", row_detail["Column_Name_Tbl"].ToString(), "_New" });
                    if (row_detail["Column_Name_Tbl"].ToString().StartsWith("Salary_"))
                    {
                        _column_new = string.Concat(_column_new, "+", row_detail["Column_Name_Tbl"].ToString(), "_New");
                        _column_use = string.Concat(_column_use, "+", row_detail["Column_Name_Tbl"].ToString());
                    }
                }
            }
            // Drops the leading "+", which gives "Salary_A_New+Salary_B_New" in the example. If no
            // criterion starts with "Salary_", both strings are empty and Substring(1, -1) throws
            // ArgumentOutOfRangeException. At least one such criterion is therefore required.
            _column_new = _column_new.Substring(1, _column_new.Length - 1);
            _column_use = _column_use.Substring(1, _column_use.Length - 1);

            // The CAST makes Is_Selected a boolean column that starts false on every row.
            // Criterion names are put into the SQL text as they stand, so each one must be a
            // column of Pr_Employee_Salary_Base.
            commamds = "SELECT List_Employee_Salary_Id, Employee_Name, CAST(0 AS BIT) AS Is_Selected, Column_Salary_Id, Stypes, Date_Work, [Date_Expire_1.1], List_Column";
            commamds = string.Concat(commamds, _Columns, _Value, " FROM Pr_Employee_Salary_Base");
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(commamds);

            // Clears the existing grid rows before the fill, so they do not stay next to the newly
            // queried ones.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // The columns added below are not in the query. They hold the values that the user,
            // ImportData and InsertUpdateData work with. String columns default to an empty string
            // and Effective_Period defaults to 0, while the date columns have no default and hold
            // DBNull until set.
            var Date_Eff_1 = new System.Data.DataColumn("Date_Eff_1", System.Type.GetType("System.DateTime"));
            this.DataSet.Tables[this.TableName].Columns.Add(Date_Eff_1);
            var Date_Exp_1 = new System.Data.DataColumn("Date_Exp_1", System.Type.GetType("System.DateTime"));
            this.DataSet.Tables[this.TableName].Columns.Add(Date_Exp_1);
            var Add_dept = new System.Data.DataColumn("Header_Criteria", System.Type.GetType("System.String"));
            Add_dept.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Add_dept);
            var Add_dept_Cd = new System.Data.DataColumn("Header_Criteria_cd", System.Type.GetType("System.String"));
            Add_dept_Cd.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Add_dept_Cd);
            var Job_title_New = new System.Data.DataColumn("Job_Title_New", System.Type.GetType("System.String"));
            Job_title_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Job_title_New);
            var Job_title_New_Cd = new System.Data.DataColumn("Job_Title_New_Cd", System.Type.GetType("System.String"));
            Job_title_New_Cd.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Job_title_New_Cd);
            var Dept_New_Nm = new System.Data.DataColumn("Dept_New_Nm", System.Type.GetType("System.String"));
            Dept_New_Nm.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Dept_New_Nm);
            var Scale_New = new System.Data.DataColumn("Scale_New", System.Type.GetType("System.String"));
            Scale_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Scale_New);
            // Effective_Period is the month count that UpdateDate_Effective and
            // UpdateDate_Expiration read. Its default of 0 lets Convert.ToInt32 succeed there for
            // rows that keep the default.
            var Effective_Period = new System.Data.DataColumn("Effective_Period", System.Type.GetType("System.Int32"));
            Effective_Period.DefaultValue = 0;
            this.DataSet.Tables[this.TableName].Columns.Add(Effective_Period);
            var Loc_New_Nm = new System.Data.DataColumn("Loc_New_Nm", System.Type.GetType("System.String"));
            Loc_New_Nm.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Loc_New_Nm);
            var Shift_New = new System.Data.DataColumn("Shift_New", System.Type.GetType("System.String"));
            Shift_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Shift_New);
            var spe1_New = new System.Data.DataColumn("spe1_New", System.Type.GetType("System.String"));
            spe1_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(spe1_New);
            var spe2_New = new System.Data.DataColumn("spe2_New", System.Type.GetType("System.String"));
            spe2_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(spe2_New);
            var spe3_New = new System.Data.DataColumn("spe3_New", System.Type.GetType("System.String"));
            spe3_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(spe3_New);
            var spe4_New = new System.Data.DataColumn("spe4_New", System.Type.GetType("System.String"));
            spe4_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(spe4_New);
            var spe5_New = new System.Data.DataColumn("spe5_New", System.Type.GetType("System.String"));
            spe5_New.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(spe5_New);
            var Job_title_Old = new System.Data.DataColumn("Job_Title_Old", System.Type.GetType("System.String"));
            Job_title_Old.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Job_title_Old);
            var Job_title_Old_Cd = new System.Data.DataColumn("Job_Title_Old_Cd", System.Type.GetType("System.String"));
            Job_title_Old_Cd.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Job_title_Old_Cd);
            var Dept_Old_Nm = new System.Data.DataColumn("Dept_Old_Nm", System.Type.GetType("System.String"));
            Dept_Old_Nm.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Dept_Old_Nm);
            var Scale_Old = new System.Data.DataColumn("Scale_Old", System.Type.GetType("System.String"));
            Scale_Old.DefaultValue = "";
            this.DataSet.Tables[this.TableName].Columns.Add(Scale_Old);
            var Date_Eff_New = new System.Data.DataColumn("Date_Eff_New", System.Type.GetType("System.DateTime"));
            this.DataSet.Tables[this.TableName].Columns.Add(Date_Eff_New);
            var Date_Exp_New = new System.Data.DataColumn("Date_Exp_New", System.Type.GetType("System.DateTime"));
            this.DataSet.Tables[this.TableName].Columns.Add(Date_Exp_New);
            // Salary_New is an expression column that adds up the _New salary columns, for example
            // "Salary_A_New+Salary_B_New". It is recalculated whenever one of those values changes
            // and cannot be written directly. If any operand is DBNull, the sum is DBNull too.
            var Salary_New = new System.Data.DataColumn("Salary_New", System.Type.GetType("System.Decimal"));
            Salary_New.Expression = _column_new;
            this.DataSet.Tables[this.TableName].Columns.Add(Salary_New);
            // List_Employee_Id is likewise a Decimal expression column. Here it adds up the
            // current Salary_ columns taken from _column_use, for example "Salary_A+Salary_B".
            var List_Employee_Id = new System.Data.DataColumn("List_Employee_Id", System.Type.GetType("System.Decimal"));
            List_Employee_Id.Expression = _column_use;
            this.DataSet.Tables[this.TableName].Columns.Add(List_Employee_Id);

            // The two-argument ImportData and the is_modify branch rely on this key for Rows.Find.
            // Duplicate or null ids in the query result make setting it throw.
            this.DataTable = this.DataSet.Tables[this.TableName];
            System.Data.DataColumn[] key = new System.Data.DataColumn[1];
            key[0] = this.DataTable.Columns["List_Employee_Salary_Id"];
            this.DataTable.PrimaryKey = key;
        }

        /// <summary>
        /// Empty, so this object applies no role settings of its own.
        /// </summary>
        public override void SetRole()
        {

        }

        /// <summary>
        /// Loads each lookup table only when the DataSet lacks it, so once the tables exist,
        /// repeated calls do nothing. LoadEmptyData calls this first because it reads
        /// #TEMP_criteria_settings straight afterward. When LoadData has already run, the two
        /// tables it filled are present and are not reloaded here.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("#TEMP_budget_date") < 0)
            {
                string command = "[dbo].[PR_Get_IncreaseSalary_In_addition]";
                // Here the procedure name is handed to TableManager as the command, and this code
                // adds no organization or type parameters.
                var dtTemp = GARRERIAMain.TableManager.LoadTableByCommand(
                    this.DataSet,
                    "#TEMP_budget_date",
                    Base.Constants.GARRERIAConstant.SOURCE_DBMAIN,
                    Base.Constants.DatabaseName.HRM, command);
            }

            if (this.DataSet.Tables.IndexOf("#TEMP_criteria_settings") < 0)
            {

                var dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(
                    this.DataSet,
                    "#TEMP_criteria_settings",
                    Base.Constants.GARRERIAConstant.SOURCE_DBMAIN,
                    Base.Constants.DatabaseName.HRM);
            }

            if (this.DataSet.Tables.IndexOf("#TEMP_budget_criteria") < 0)
            {
                var dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_criteria", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);
            }

            if (this.DataSet.Tables.IndexOf("#TEMP_budget_PSCode") < 0)
            {
                var dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_PSCode", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);
            }

            if (this.DataSet.Tables.IndexOf("#TEMP_budget_check1") < 0)
            {
                var dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_check1", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);
            }

            if (this.DataSet.Tables.IndexOf("#TEMP_budget_check2") < 0)
            {
                var dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_check2", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);
            }

            if (this.DataSet.Tables.IndexOf("#TEMP_budget_employee") < 0)
            {
                // This table is read from the "DBSYS" source, whereas the tables above use
                // SOURCE_DBMAIN.
                var dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_employee", "DBSYS", Base.Constants.DatabaseName.HRM);
            }

        }

        /// <summary>
        /// Reloads one lookup table by name, whether or not it already exists.
        /// #TEMP_criteria_settings gets every row of Pr_Salary_Criteria, and #TEMP_budget_date goes
        /// through TableManager's localized load. Any other name is ignored.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename == "#TEMP_criteria_settings")
            {
                string strSQL = "SELECT * FROM Pr_Salary_Criteria";
                var dtTemp = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "#TEMP_criteria_settings", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM, strSQL);
            }
            else if (tablename == "#TEMP_budget_date")
            {
                var dtTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_date", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);
            }

            return;

        }

        /// <summary>
        /// Reloads four lookup tables unconditionally, unlike LoadOtherDm, which skips tables that
        /// are already present. #TEMP_criteria_settings, #TEMP_budget_check2 and
        /// #TEMP_budget_employee are not refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            var refTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_date", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, "([dbo].[PR_Get_IncreaseSalary_In_addition])");
            var refTable1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_criteria", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);
            var refTable2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_PSCode", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);
            var refTable3 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "#TEMP_budget_check1", Base.Constants.GARRERIAConstant.SOURCE_DBMAIN, Base.Constants.DatabaseName.HRM);

        }

        public override System.Data.DataRow AddNew()
        {
            return base.AddNew();
        }

        /// <summary>
        /// Copies the six identifying columns from the given row into a row from base.AddNew, so
        /// the source row's table must have columns with those names. Criterion and working columns
        /// keep their defaults. EndEdit commits the values before the row is returned.
        /// </summary>
        public override System.Data.DataRow AddNew(System.Data.DataRow row)
        {
            var newRow = base.AddNew();
            newRow["List_Employee_Salary_Id"] = row["List_Employee_Salary_Id"];
            newRow["Column_Salary_Id"] = row["Column_Salary_Id"];
            newRow["Stypes"] = row["Stypes"];
            newRow["Date_Work"] = row["Date_Work"];
            newRow["Date_Expire_1.1"] = row["Date_Expire_1.1"];
            newRow["List_Column"] = row["List_Column"];
            newRow.EndEdit();

            return newRow;

        }


        /// <summary>
        /// Empty, so saving this object writes nothing. The grid reaches the database only through
        /// InsertUpdateData, which saves through a Pr_Employee_Salary_Base object.
        /// </summary>
        public override void UpdateData()
        {
        }

        /// <summary>
        /// Merges Excel rows into existing grid rows by List_Employee_Salary_Id, the key set in
        /// LoadEmptyData. Excel rows with no match are not added. Each matched Excel row is deleted
        /// afterward, so excelData keeps only the rows that failed validation or found no match.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            System.Collections.Generic.List<System.Data.DataRow> deleteRows = new System.Collections.Generic.List<System.Data.DataRow>();
            object[] keys;
            // Columns in this list are never copied, even when the grid has a column of the same
            // name.
            string columns_ignore = "Prefix,Dir_Phone";
            foreach (System.Data.DataRow rowFrom in excelData.Rows)
            {
                if (base.IsValidExcelData(rowFrom, dm_template_detail))
                {

                    // Find receives the raw Excel value with no trimming or case change, so it
                    // must match the stored id's type and text.
                    System.Data.DataRow rowFound = base.DataTable.Rows.Find(rowFrom["List_Employee_Salary_Id"]);
                    if (rowFound != null)
                    {
                        keys = new object[1];
                        keys[0] = rowFound["List_Employee_Salary_Id"];
                        // This second lookup uses the key read from the row just found, so it
                        // returns that same row.
                        System.Data.DataRow rowTo = base.DataTable.Rows.Find(keys);
                        if (rowTo != null)
                        {
                            foreach (System.Data.DataColumn colFrom in excelData.Columns)
                            {
                                if (base.DataTable.Columns.IndexOf(colFrom.ColumnName) >= 0)
                                {
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(colFrom.ColumnName, columns_ignore))
                                    {
                                        rowTo[colFrom.ColumnName] = rowFrom[colFrom.ColumnName];
                                    }
                                }
                            }
                            // Check_Change recomputes Is_Selected from the copied values, so a row
                            // becomes selected when any current criterion value now differs from
                            // its _New value.
                            bool changed = Check_Change(rowTo);
                            rowTo.EndEdit();

                            // Matched rows are only collected here. Deleting them inside the
                            // foreach would change the collection being enumerated and throw.
                            deleteRows.Add(rowFrom);
                        }
                    }
                }

            }

            foreach (System.Data.DataRow row in deleteRows)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// With is_modify true, updates existing grid rows using the key columns chosen in the
        /// template. Otherwise, adds new grid rows for Excel records whose IdField value is not yet
        /// present.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            if (is_modify)//xử lý cập nhật
            {
                object[] keys = null;
                string[] keysName = null;
                string keyTitle = string.Empty;
                int index = 0;
                // keyTitle collects, in template order, the Excel names of rows flagged Is_Key
                // that have a non-empty Excel_Nm. For example, key names Col1 and Col2 give
                // "Col1,Col2" and index 2.
                foreach (DataRow row in dm_template_detail.Rows)
                {
                    if (Convert.ToBoolean(row["Is_Key"]))
                    {
                        if (row["Excel_Nm"].ToString() != string.Empty)
                        {
                            index += 1;
                            if (keyTitle == string.Empty)
                            {
                                keyTitle = row["Excel_Nm"].ToString();
                            }
                            else
                            {
                                keyTitle = string.Concat(keyTitle, ",", row["Excel_Nm"].ToString());
                            }
                        }


                    }
                }
                // At least one key column is needed. With none, keyTitle is empty, Split returns
                // one empty string, and writing keysColumn[0] into the zero-length array throws
                // IndexOutOfRangeException. Key names are looked up as grid column names, so a
                // name the grid lacks leaves null in keysColumn.
                DataColumn[] keysColumn = new DataColumn[index];
                keys = new object[index];
                keysName = keyTitle.Split(new Char[] { ',' });
                for (int i = 0; i < keysName.Length; i += 1)
                {
                    keysColumn[i] = DataTable.Columns[keysName[i]];
                }

                System.Collections.Generic.List<System.Data.DataRow> deleteRows = new System.Collections.Generic.List<System.Data.DataRow>();
                foreach (System.Data.DataRow rowFrom in excelData.Rows)
                {
                    if (base.IsValidExcelData(rowFrom, dm_template_detail))
                    {
                        // A key column missing from the Excel data stops the whole import at once.
                        // The deletions, AcceptChanges and key change below are all skipped, even
                        // for rows already updated.
                        for (int j = 0; j < keysName.Length; j += 1)
                        {
                            if (excelData.Columns.IndexOf(keysName[j]) < 0)
                            {
                                return;
                            }
                            keys[j] = rowFrom[keysName[j]];
                        }

                        // Rows.Find uses the table's current primary key, not keysColumn, which is
                        // only assigned after the loop. The key values must therefore match that
                        // current key in number, order and type.
                        System.Data.DataRow rowTo = base.DataTable.Rows.Find(keys);
                        if (rowTo != null)
                        {
                            foreach (System.Data.DataColumn colFrom in excelData.Columns)
                            {
                                if (base.DataTable.Columns.IndexOf(colFrom.ColumnName) >= 0)
                                {
                                    // Columns named in keyTitle are checked with InList, so key
                                    // values are never overwritten.
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(colFrom.ColumnName, keyTitle))
                                    {
                                        // String columns get the trimmed text. For any other type,
                                        // the value goes into the matching "_New" column if one
                                        // exists: an Excel Salary_A of 1500 is written to
                                        // Salary_A_New, and Salary_A keeps its current value.
                                        // Non-string columns without a _New column are skipped.
                                        if (base.DataTable.Columns[colFrom.ColumnName].DataType == System.Type.GetType("System.String"))
                                        {
                                            rowTo[colFrom.ColumnName] = rowFrom[colFrom.ColumnName].ToString().Trim();
                                        }
                                        else if (rowTo.Table.Columns.Contains(string.Concat(colFrom.ColumnName, "_New")))
                                        {
                                            rowTo[string.Concat(colFrom.ColumnName, "_New")] = rowFrom[colFrom.ColumnName];
                                        }
                                    }
                                }
                            }
                            // Compares the _New values written above against the current ones and
                            // selects the row when any criterion changed.
                            bool changed = Check_Change(rowTo);
                            rowTo.EndEdit();

                            deleteRows.Add(rowFrom);
                        }
                    }

                }

                foreach (System.Data.DataRow row in deleteRows)
                {
                    row.Delete();
                }
                // AcceptChanges finalizes the deletions, so excelData ends with only the rows left
                // unmatched or invalid.
                excelData.AcceptChanges();
                // From here on, the grid is keyed by the template's key columns instead of
                // List_Employee_Salary_Id, which changes the values later Find calls expect.
                base.DataTable.PrimaryKey = keysColumn;

            }
            else//xử lý detail sau khi có id
            {
                // Saves the current key and swaps it for IdField alone, so Find can test for
                // existing ids. The saved key is restored after the loop.
                System.Data.DataColumn[] keys_ = base.DataTable.PrimaryKey;
                base.DataTable.PrimaryKey = new System.Data.DataColumn[] { base.DataTable.Columns[base.IdField] };

                System.Collections.Generic.List<System.Data.DataRow> deleteRows = new System.Collections.Generic.List<System.Data.DataRow>();

                foreach (System.Data.DataRow rowFrom in excelData.Rows)
                {
                    if (base.IsValidExcelData(rowFrom, dm_template_detail))
                    {
                        if (excelData.Columns.IndexOf(base.IdField) >= 0)
                        {
                            // String ids are upper-cased and trimmed before the lookup, the same
                            // form written into new rows below, so "ab1 " and "AB1" count as one
                            // id. Excel rows whose id already exists are skipped and stay in
                            // excelData.
                            if (base.DataTable.Rows.Find(IdFieldType == System.Data.DbType.String ? (object)rowFrom[IdField].ToString().ToUpper().Trim() : rowFrom[IdField]) == null)
                            {
                                System.Data.DataRow rowTo = AddNew();
                                foreach (System.Data.DataColumn colFrom in excelData.Columns)
                                {
                                    if (base.DataTable.Columns.IndexOf(colFrom.ColumnName) >= 0)
                                    {
                                        if (System.Type.GetType("System.String").Equals(base.DataTable.Columns[colFrom.ColumnName].DataType))
                                        {
                                            rowTo[colFrom.ColumnName] = rowFrom[colFrom.ColumnName].ToString().Trim();
                                        }
                                        else
                                        {
                                            rowTo[colFrom.ColumnName] = rowFrom[colFrom.ColumnName];
                                        }
                                    }
                                }
                                // Normalizes the stored id to the same upper-case, trimmed form
                                // that the lookup above used.
                                if (IdFieldType == System.Data.DbType.String)
                                {
                                    rowTo[IdField] = rowTo[IdField].ToString().ToUpper().Trim();
                                }
                                rowTo.EndEdit();

                                deleteRows.Add(rowFrom);
                            }
                        }
                        else
                        {
                            // Without an IdField column no duplicate check is possible, so every
                            // valid Excel row becomes a new grid row.
                            System.Data.DataRow rowTo = AddNew();
                            foreach (System.Data.DataColumn colFrom in excelData.Columns)
                            {
                                if (base.DataTable.Columns.IndexOf(colFrom.ColumnName) >= 0)
                                {
                                    if (System.Type.GetType("System.String").Equals(base.DataTable.Columns[colFrom.ColumnName].DataType))
                                    {
                                        rowTo[colFrom.ColumnName] = rowFrom[colFrom.ColumnName].ToString().Trim();
                                    }
                                    else
                                    {
                                        rowTo[colFrom.ColumnName] = rowFrom[colFrom.ColumnName];
                                    }
                                }
                            }
                            rowTo.EndEdit();

                            deleteRows.Add(rowFrom);
                        }
                    }
                }

                foreach (System.Data.DataRow row in deleteRows)
                {
                    row.Delete();
                }
                excelData.AcceptChanges();
                base.DataTable.PrimaryKey = keys_;



            }
        }


        /// <summary>
        /// Writes every selected row that has an effective date into Pr_Employee_Salary_Base. Each
        /// grid row is matched to a salary base row by List_Employee_Salary_Id, Date_Eff_1 and
        /// TypeData. The matched row is updated, or a new row is added when none matches, and that
        /// object's UpdateData then saves.
        /// </summary>
        public void InsertUpdateData()
        {
            try
            {
                // An empty grid skips creating and loading the salary base object altogether.
                if (this.DataTable.Rows.Count > 0)
                {
                    Pr_Employee_Salary_Base Emp_Sal_Lst_Base = new Pr_Employee_Salary_Base(this.GARRERIAMain, false);

                    // TypeData and Max_Eff_date are set before this LoadData call, so the load
                    // sees them.
                    Emp_Sal_Lst_Base.TypeData = _TypeData;
                    Emp_Sal_Lst_Base.Max_Eff_date = _Date_exp;
                    Emp_Sal_Lst_Base.LoadData();

                    System.Data.DataRow row_new = null;

                    int count = 0;
                    // Rows are visited in table order. A row is written whenever Is_Selected is
                    // true, whether it was set by Check_Change or by the user.
                    foreach (System.Data.DataRow row_selected in this.DataTable.Rows)
                    {
                        if (row_selected.RowState != System.Data.DataRowState.Deleted)
                        {
                            if (row_selected["Is_Selected"] != null)
                            {
                                if (System.Convert.ToBoolean(row_selected["Is_Selected"]))
                                {
                                    // DBNull converts to an empty string, so rows without an
                                    // effective date are passed over.
                                    if (row_selected["Date_Eff_1"] != null)
                                    {
                                        if (row_selected["Date_Eff_1"].ToString().Length > 0)
                                        {
                                            System.Data.DataRowCollection row_core = Emp_Sal_Lst_Base.DataTable.Rows;

                                            // The three values go to Find in this order, so the
                                            // salary base table's primary key must be those three
                                            // columns in the same order. A key of a different size
                                            // makes Find throw.
                                            row_new = row_core.Find(new object[] { row_selected["List_Employee_Salary_Id"], row_selected["Date_Eff_1"], _TypeData });

                                            // count covers rows both added and updated. UpdateData
                                            // below runs only when it is above zero.
                                            count = count + 1;

                                            if (row_new == null)
                                            {
                                                System.Data.DataRow row_add = Emp_Sal_Lst_Base.AddNew();
                                                row_add["Date_Work"] = row_selected["Date_Eff_1"];
                                                row_add["Hr_Criteria_Status_Id"] = (object)_TypeData;
                                                row_add["List_Employee_Salary_Id"] = row_selected["List_Employee_Salary_Id"];
                                                // Each criterion in #TEMP_budget_date copies the
                                                // grid's _New value into the salary base column with
                                                // the plain name, for example Salary_A_New into
                                                // Salary_A. A criterion with no _New column in the
                                                // grid makes the column indexer throw.
                                                foreach (System.Data.DataRow row_Argument in this.DataSet.Tables["#TEMP_budget_date"].Rows)
                                                {
                                                    row_add[row_Argument["Column_Name_Tbl"].ToString()] = row_selected[string.Concat(row_Argument["Column_Name_Tbl"].ToString(), "_New")];
                                                }
                                                // The working columns map onto salary base columns
                                                // with different names. Header_Criteria goes to
                                                // Used_Employee. The new location, shift and spe
                                                // columns go to Orig_Id, List_Column and Feature1 to
                                                // Feature5. The old job, department and scale
                                                // columns go to Feature6 to Feature9.
                                                row_add["Used_Employee"] = row_selected["Header_Criteria"];
                                                row_add["Column_Salary_Id_New"] = row_selected["Header_Criteria_cd"];
                                                row_add["Orig_Id"] = row_selected["Loc_New_Nm"];
                                                row_add["List_Column"] = row_selected["Shift_New"];
                                                row_add["Feature1"] = row_selected["spe1_New"];
                                                row_add["Feature2"] = row_selected["spe2_New"];
                                                row_add["Feature3"] = row_selected["spe3_New"];
                                                row_add["Feature4"] = row_selected["spe4_New"];
                                                row_add["Feature5"] = row_selected["spe5_New"];
                                                row_add["Feature6"] = row_selected["Job_Title_Old"];
                                                row_add["Feature7"] = row_selected["Job_Title_Old_Cd"];
                                                row_add["Feature8"] = row_selected["Dept_Old_Nm"];
                                                row_add["Feature9"] = row_selected["Scale_Old"];
                                                row_add["Date_Eff"] = row_selected["Date_Eff_New"];
                                                row_add["Date_Exp"] = row_selected["Date_Exp_New"];
                                                // Date_Expire_1.1 is written only when the grid row
                                                // has an expiry date. When Date_Exp_1 is DBNull, the
                                                // new row keeps its own default.
                                                if (row_selected["Date_Exp_1"] != null)
                                                {
                                                    if (row_selected["Date_Exp_1"] != (object)System.DBNull.Value)
                                                    {
                                                        row_add["Date_Expire_1.1"] = row_selected["Date_Exp_1"];
                                                    }
                                                }
                                                row_add.EndEdit();
                                            }
                                            else
                                            {
                                                // An existing row gets the same column copies but
                                                // keeps its Date_Work, Hr_Criteria_Status_Id and
                                                // List_Employee_Salary_Id. Its Date_Expire_1.1 is
                                                // not touched.
                                                foreach (System.Data.DataRow row_Argument in this.DataSet.Tables["#TEMP_budget_date"].Rows)
                                                {
                                                    row_new[row_Argument["Column_Name_Tbl"].ToString()] = row_selected[string.Concat(row_Argument["Column_Name_Tbl"].ToString(), "_New")];
                                                }
                                                row_new["Used_Employee"] = row_selected["Header_Criteria"];
                                                row_new["Column_Salary_Id_New"] = row_selected["Header_Criteria_cd"];
                                                row_new["Orig_Id"] = row_selected["Loc_New_Nm"];
                                                row_new["List_Column"] = row_selected["Shift_New"];
                                                row_new["Feature1"] = row_selected["spe1_New"];
                                                row_new["Feature2"] = row_selected["spe2_New"];
                                                row_new["Feature3"] = row_selected["spe3_New"];
                                                row_new["Feature4"] = row_selected["spe4_New"];
                                                row_new["Feature5"] = row_selected["spe5_New"];
                                                row_new["Feature6"] = row_selected["Job_Title_Old"];
                                                row_new["Feature7"] = row_selected["Job_Title_Old_Cd"];
                                                row_new["Feature8"] = row_selected["Dept_Old_Nm"];
                                                row_new["Feature9"] = row_selected["Scale_Old"];
                                                row_new["Date_Eff"] = row_selected["Date_Eff_New"];
                                                row_new["Date_Exp"] = row_selected["Date_Exp_New"];
                                                row_new.EndEdit();
                                            }
                                        }
                                    }

                                }
                            }

                        }
                    }
                    if (count > 0)
                    {
                        Emp_Sal_Lst_Base.UpdateData();
                    }
                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // Only the framework's own exception type is handled here, by ProcessException.
                // Any other exception propagates to the caller.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets the same effective date on every non-deleted row, with an expiry Effective_Period
        /// months later. Unlike UpdateDate_Expiration, it does this even for a period of 0, which
        /// makes the expiry equal the effective date. AddMonths keeps the day of the month where it
        /// can and otherwise uses the month's last day, so day 31 plus one month into a 30-day
        /// month gives day 30.
        /// </summary>
        public void UpdateDate_Effective(System.DateTime effective_date)
        {
            foreach (System.Data.DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    row["Date_Eff_1"] = effective_date;
                    int period = System.Convert.ToInt32(row["Effective_Period"]);
                    row["Date_Exp_1"] = effective_date.AddMonths(period);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Recomputes Date_Exp_1 for one row after its Date_Eff_1 or Effective_Period has changed.
        /// A period of zero or less leaves the expiry as it was. A positive period with a DBNull
        /// Date_Eff_1 makes Convert.ToDateTime throw.
        /// </summary>
        public void UpdateDate_Expiration(System.Data.DataRow row)
        {
            if (row.RowState != System.Data.DataRowState.Deleted)
            {
                int period = System.Convert.ToInt32(row["Effective_Period"]);
                if (period > 0)
                {
                    row["Date_Exp_1"] = System.Convert.ToDateTime(row["Date_Eff_1"]).AddMonths(period);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Walks the criteria in #TEMP_budget_date and compares each current column with its _New
        /// column as decimals. The first difference sets Is_Selected true and returns true; for
        /// example, Salary_A of 1000 against Salary_A_New of 1200 does this. If every pair matches,
        /// or there are no criteria, Is_Selected becomes false. A DBNull in either column makes
        /// Convert.ToDecimal throw, and a deleted row reaches the assignment after the loop, which
        /// throws for it.
        /// </summary>
        public bool Check_Change(System.Data.DataRow row)
        {
            foreach (System.Data.DataRow cri_row in this.DataSet.Tables["#TEMP_budget_date"].Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    if (cri_row.RowState != System.Data.DataRowState.Deleted)
                    {

                        if (System.Convert.ToDecimal(row[cri_row["Column_Name_Tbl"].ToString()])
                                != System.Convert.ToDecimal(row[string.Concat(cri_row["Column_Name_Tbl"].ToString(), "_New")]))
                        {

                            row["Is_Selected"] = true;
                            row.EndEdit();
                            return true;
                        }
                    }
                }
            }
            row["Is_Selected"] = false;
            row.EndEdit();
            return false;
        }

        /// <summary>
        /// Counts selected rows that have an effective date, the same filter InsertUpdateData
        /// applies, and builds two lists through the ref parameters. Each entry is prefixed with
        /// "+" and followed by "');", so ids E1 and E2 give "+E1');+E2');". Both strings are reset
        /// first, so anything passed in is discarded.
        /// </summary>
        public int Count_Selects(ref string list_employee_id, ref string list_employee_name)
        {
            list_employee_id = string.Empty;
            list_employee_name = string.Empty;
            int count = 0;
            foreach (System.Data.DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    if (System.Convert.ToBoolean(row["Is_Selected"]))
                    {
                        if (
                            row["Date_Eff_1"] != null
                            )
                        {
                            if (row["Date_Eff_1"].ToString().Length > 0)
                            {
                                list_employee_id = string.Concat(list_employee_id, "+", row["List_Employee_Salary_Id"].ToString(), "');");
                                list_employee_name = string.Concat(list_employee_name, "+", row["Employee_Name"].ToString(), "');");
                                count = count + 1;
                            }
                        }
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Runs the base checks first. It then stops at the first non-deleted row missing
        /// List_Employee_Salary_Id, Date_Eff_1 or Types_Salary_Id, and throws with the table, the
        /// field and the row index. DBNull converts to an empty string, so a null value fails the
        /// check.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int i = 0;
            foreach (System.Data.DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    if (System.Convert.ToString(row["List_Employee_Salary_Id"]).Trim() == string.Empty)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, MsgID.CheckDuplicateMessage, this.TableName, "List_Employee_Salary_Id", i);
                    }
                    if (System.Convert.ToString(row["Date_Eff_1"]).Trim() == string.Empty)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, MsgID.CheckNullMessage, this.TableName, "Date_Eff_1", i);
                    }
                    if (System.Convert.ToString(row["Types_Salary_Id"]).Trim() == string.Empty)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, MsgID.CheckQuantityMessage, this.TableName, "Types_Salary_Id", i);
                    }
                }
                // i counts every row, deleted ones included, so the index reported above equals
                // the row's position in DataTable.Rows.
                i = i + 1;
            }

        }
    }
}
