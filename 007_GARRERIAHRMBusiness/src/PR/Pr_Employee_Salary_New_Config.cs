/*
 * Manages the grid-column configuration rows for a salary form and rebuilds the SQL formula text
 * of its auto-calculated columns. The constructor that takes a form name stores it and then calls
 * LoadData at once, so that first load runs with Day_Start and Day_End still set to today.
 * LoadData finds the nearest related form and fills the configuration table through the
 * usp_HRMPR_CreateTempSalColumn procedure. It then loads two detail tables and, depending on the
 * form-name prefix, overwrites SA_DES_FOMULAR on "Auto_" rows with text from the
 * Get_Expression_Auto_* builders. Those builders read tables already in the shared DataSet
 * (Dm_Insurance_Conf, Dm_Tax_Destination and the configuration table). Most of them pass their
 * text through Get_Expression_Auto_Get_Value, which wraps it in a ROUND(...) shell. The class also
 * validates rows, imports edits from an Excel template, copies a configuration from another form
 * and renames grid-name tokens.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;  

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Config : ObjectBase
    {
        #region DA.Khai bao thuoc tinh

        /// <summary>
        /// Comma-separated column list that LoadDataByID puts straight into its SELECT.
        /// LoadEmptyData overwrites it for the EN, KR, CN and JP languages, so after that call
        /// later LoadDataByID queries use the replaced list rather than this default.
        /// </summary>
        public string Sys_Resource = "RoleID,FormName,Sys_Index,Sys_Grid_Name,Sys_Field_Name,Sys_Visible,Sys_Visible_Edit,Sys_Edit_Type,Sys_Search,Sys_Group,Sys_Editable,Sys_Mandatory,Sys_Sum,Sys_Format,Sys_Column_Width";

        /// <summary>
        /// Both date bounds start as today's date. Copy_Config and LoadData pass them to
        /// Functions.GetNameFormSalaryNear, and Get_Expression_Auto_GTNPT and the
        /// Pr_Employee_Salary query use Day_Start. Callers must set them before those calls for
        /// another period to take effect.
        /// </summary>
        private DateTime day_End = DateTime.Today; 
        private DateTime day_Start = DateTime.Today;
        /// <summary>
        /// An empty form name makes the LoadData override return before it touches the database, so
        /// FormName must be set before that call.
        /// </summary>
        private string form_name = string.Empty;
        private string timekeeping_type = string.Empty;

        public DateTime Day_End
        {
            get { return day_End; }
            set { day_End = value; }
        }

        public DateTime Day_Start
        {
            get { return day_Start; }
            set { day_Start = value; }
        }

        public string FormName
        {
            get { return form_name; }
            set { form_name = value; }
        }

        public string Timekeeping_Type
        {
            get { return timekeeping_type; }
            set { timekeeping_type = value; }
        }
        #endregion

        #region DA.Ham tao lap

        /// <summary>
        /// FormName is assigned before LoadData because LoadData returns immediately on an empty
        /// name. LoadFields runs last, after the data tables exist, so the field list is built for
        /// the loaded TableName.
        /// </summary>
        public Pr_Employee_Salary_New_Config(GARRERIAMain ftsmain, string form_name, string timekeeping_type)
            : base(ftsmain, "Pr_Employee_Salary_New_Config")
        { 
            this.FormName = form_name;
            Timekeeping_Type = timekeeping_type;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// When isempty is true, LoadData is skipped. LoadFields runs in both cases, so the field
        /// metadata exists even for an empty object.
        /// </summary>
        public Pr_Employee_Salary_New_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Salary_New_Config")
        { 
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller has already filled. Nothing is queried here, only the field
        /// list is built.
        /// </summary>
        public Pr_Employee_Salary_New_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Employee_Salary_New_Config")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but binds to the named table inside the DataSet instead
        /// of the default one.
        /// </summary>
        public Pr_Employee_Salary_New_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Pr_Employee_Salary_New_Config")
        {
            this.LoadFields();
        }
        #endregion

        #region DA.Method

        /// <summary>
        /// Runs arbitrary SQL text and returns the rows with Sys_Field_Name as primary key, so
        /// callers can look rows up by field name. The function never throws for query or key
        /// problems. It returns null and explains the failure through the ref error, which is reset
        /// to empty at the start, so an empty error together with a non-null table means success.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable dtResult = null;
                // The inner catch takes every exception from the load, so the outer
                // GARRERIAException handler only sees failures raised while the command is being
                // built.
                try
                {
                    dtResult = ftsmain.DbMain.LoadDataTable(cmd, "QueryResult");
                    try
                    {
                        // Setting the key throws when the result has no Sys_Field_Name column, or
                        // when two rows share a value or one is null. For example, two rows both
                        // named "Sa_Basic" fail here and return the syntax message instead of a
                        // table.
                        dtResult.PrimaryKey = new DataColumn[] { dtResult.Columns["Sys_Field_Name"] };
                    }
                    catch 
                    {
                        error = "Syntax Error: Select Table Column";
                        return null;
                    }
                }
                catch 
                {
                    // Concat adds no separator, so the message key is followed directly by the SQL
                    // text, which lets the caller see which statement failed.
                    error = string.Concat("MSG_EXECUTE_SQL_QUERY_ERROR", sql);
                    return null;
                } 
                return dtResult;
            }
            catch (GARRERIAException ex)
            {
                error = ex.ExceptionID;
                return null;
            }
        }

        /// <summary>
        /// Converts one configuration row into a GARRERIAGridColumnInfo, passing the columns in the
        /// order that constructor expects: index, visible, search, group, editable, mandatory, sum,
        /// visible-in-edit, edit type, format and width. A DBNull in any Int32 or Boolean column
        /// makes Convert throw. The error is logged and null is returned, so callers must check for
        /// null.
        /// </summary>
        public static GARRERIAGridColumnInfo LoadUpdateConfigGrid(DataRow foundRow)
        {
            try
            {
                return new GARRERIAGridColumnInfo(Convert.ToInt32(foundRow["Sys_Index"])
                            , Convert.ToBoolean(foundRow["Sys_Visible"])
                            , Convert.ToBoolean(foundRow["Sys_Search"])
                            , Convert.ToInt32(foundRow["Sys_Group"])
                            , Convert.ToBoolean(foundRow["Sys_Editable"])
                            , Convert.ToBoolean(foundRow["Sys_Mandatory"])
                            , Convert.ToBoolean(foundRow["Sys_Sum"])
                            , Convert.ToBoolean(foundRow["Sys_Visible_Edit"])
                            , foundRow["Sys_Edit_Type"].ToString()
                            , foundRow["Sys_Format"].ToString()
                            , foundRow["Sys_Column_Width"].ToString());
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("MEN-F30707", ex); 
                return null;
            }
        }
  
        #endregion
  
        #region DA.Override method
        /// <summary>
        /// Base rules run first. Then every live row is checked and the first failure throws, so
        /// one call reports at most one problem.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // rowNum starts at 2 and only advances after a live row passes all checks, so the
            // number reported is the row's position among live rows plus one. For example, a
            // failure on the third live row is reported as row 4.
            int rowNum = 2;
            foreach (DataRow foundRow in DataTable.Rows)
            {
                if (foundRow.RowState != DataRowState.Deleted)
                {
                    // An editable column that is not visible on the list is rejected.
                    if (Convert.ToBoolean(foundRow["Sys_Editable"]))
                    {
                        if (!Convert.ToBoolean(foundRow["Sys_Visible"]) )   
                        { 
                            throw new GARRERIAException(null, "MSG_EXCEL_ERROR_EDIT_COLUMN_VISIBLE_MUST_BE_DISPLAY_ON_LIST"
                                    ,TableName, "Sys_Visible", rowNum); 
                        }
                    }

                    // Whitespace-only names count as empty because of Trim. Both name checks use
                    // the same message key, and the column argument tells the field-name case
                    // apart from the grid-name case.
                    if (foundRow["Sys_Field_Name"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_EXCEL_NULL_EDIT_COLUMN_NAME"
                                , TableName, "Sys_Field_Name", rowNum); 
                    }
                    if (foundRow["Sys_Grid_Name"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_EXCEL_NULL_EDIT_COLUMN_NAME"
                                , TableName, "Sys_Grid_Name", rowNum); 
                    }

                    rowNum++;

                }
            }
        }
         
        /// <summary>
        /// Copies the configuration of another form into FormName by calling LoadData with isCopy
        /// true. It returns the procedure's error text, or the exception message, and an empty
        /// string means success. Exceptions are turned into strings here rather than rethrown,
        /// although the LoadData overload has already logged them.
        /// </summary>
        public string Copy_Config(string form_name_copy = "")
        {
            try
            {
                // With no source given, the nearest form for FormName in the Day_Start to Day_End
                // range is used as the copy source.
                if (form_name_copy == string.Empty)
                {
                    form_name_copy = Functions.GetNameFormSalaryNear(GARRERIAMain, FormName
                            , Day_Start, Day_End);
                }

                return LoadData(FormName, form_name_copy, true);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
          
        /// <summary>
        /// Builds the dependant-reduction formula from the amount Pr_Reduce_Tax returns for
        /// Day_Start. Only rows whose SA_NUMBER_DEPENDANT is numeric are multiplied by that amount,
        /// and others contribute 0.
        /// </summary>
        public string Get_Expression_Auto_GTNPT()
        {
            string ret = string.Empty;

            decimal reduce_per_person = 0;
            decimal reduce_per_dependent_person = 0;

            bool isSussec = Pr_Reduce_Tax.Get_GTBT_GTNPT(GARRERIAMain, Day_Start
                , out reduce_per_person, out reduce_per_dependent_person);

            // "#0" with the invariant culture writes a whole number without group or decimal
            // separators, so the literal stays valid in SQL under any UI culture. For example, an
            // amount of 4400000 becomes "4400000".
            string statement_value_connect =
                reduce_per_dependent_person.ToString("#0", CultureInfo.InvariantCulture);
            ret = string.Concat("CASE WHEN ISNUMERIC(SA_NUMBER_DEPENDANT)=1 THEN "
                , statement_value_connect, " * CONVERT(FLOAT, SA_NUMBER_DEPENDANT) ELSE 0 END");

            return Get_Expression_Auto_Get_Value(ret);
        }

        /// <summary>
        /// Company share of the fee-type insurance, using the fee_format and fee_Bus columns. Like
        /// every insurance builder here, it only produces text when Dm_Insurance_Conf is loaded and
        /// has exactly one row. Otherwise ret stays empty and Get_Expression_Auto_Get_Value
        /// substitutes "0.00".
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_CO()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                // A table with zero rows, or with two or more, is treated like a missing table, so
                // duplicate configuration rows disable the formula instead of choosing one.
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so a null format or
                    // rate aborts the formula. When the call comes from LoadData, that exception
                    // is logged there and rethrown.
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["fee_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["fee_Bus"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    // The nine pieces are joined in array order with no separators. Entries 6 and
                    // 8 are empty strings, so only the remaining seven pieces add text.
                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Gross,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString();
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString();
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        }
        /// <summary>
        /// Employee share of the fee-type insurance. It is identical to the company variant except
        /// that it reads the fee_Emp rate.
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_PE()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["fee_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["fee_Emp"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Gross,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString();
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString();
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        }
        /// <summary>
        /// Company share of the he-prefixed insurance. It reads he_format and he_Bus, and produces
        /// nothing unless Dm_Insurance_Conf has exactly one row.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_CO()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["he_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["he_Bus"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Gross,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString();
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString();
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        }
        /// <summary>
        /// Employee share of the he-prefixed insurance, using he_format with the he_Emp rate.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_PE()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["he_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["he_Emp"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Gross,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString();
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString();
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        }
        /// <summary>
        /// Company share of the si-prefixed insurance. Unlike the fee, he and ui builders, its CASE
        /// tests Sa_Max_Si instead of Sa_Gross, and it formats the integer with "#0". For an int
        /// that gives the same digits as ToString(), so 2 is written as "2" either way.
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_CO()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["si_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["si_Bus"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Max_Si,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString("#0");
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString("#0");
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        }
        /// <summary>
        /// Employee share of the si-prefixed insurance. It uses si_format with si_Emp and, like the
        /// company variant, tests Sa_Max_Si.
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_PE()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["si_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["si_Emp"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Max_Si,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString("#0");
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString("#0");
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        }

        /// <summary>
        /// Company share of the ui-prefixed insurance, using ui_format and ui_Bus with a Sa_Gross
        /// test.
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_CO()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["ui_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["ui_Bus"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Gross,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString();
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString();
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        }
        /// <summary>
        /// Employee share of the ui-prefixed insurance, using ui_format and ui_Emp.
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_PE()
        {
            string ret = string.Empty;

            if (DataSet.Tables["Dm_Insurance_Conf"] != null)
            {
                if (DataSet.Tables["Dm_Insurance_Conf"].Rows.Count == 1)
                {
                    int order_format = Convert.ToInt32(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["ui_format"]);
                    decimal insure_per = Convert.ToDecimal(DataSet.Tables["Dm_Insurance_Conf"].Rows[0]["ui_Emp"]);

                    string statement_value_connect =
                        insure_per.ToString("#0", CultureInfo.InvariantCulture);

                    string[] cmds = new string[9];
                    cmds[0] = "CASE WHEN (ISNULL(Sa_Gross,0)>0) THEN ROUND(";
                    cmds[1] = order_format.ToString();
                    cmds[2] = ", 3)*(";
                    cmds[3] = statement_value_connect;
                    cmds[4] = "/100) ELSE 0 END";
                    cmds[5] = order_format.ToString();
                    cmds[6] = "";
                    cmds[7] = statement_value_connect;
                    cmds[8] = "";
                    ret = string.Concat(cmds);
                }
            }

            return Get_Expression_Auto_Get_Value(ret);
        } 

        /// <summary>
        /// Builds a sum of salary columns from the live rows of the configuration table, in table
        /// order. The first term is assigned and each later term is joined with the AddConnect
        /// extension. With no qualifying rows, the wrapper's "0.00" fallback is used.
        /// </summary>
        public string Get_Expression_Auto_Sa_Gross()
        {
            string ret = string.Empty;

            if (DataSet.Tables[TableName] != null)
            {
                foreach (DataRow foundRow in DataSet.Tables[TableName].Rows)
                {
                    if (foundRow.RowState != DataRowState.Deleted)
                    {

                        if (foundRow["SA_DESCRIPTION_CODE"].ToString() != "SA_[0-9]%")
                        {
                            // A row takes part when either salary flag is set. Convert.ToBoolean
                            // throws on DBNull, so both flag columns must hold values for every
                            // live row.
                            if (Convert.ToBoolean(foundRow["SA_IS_SAL"])
                                || Convert.ToBoolean(foundRow["SA_IS_INS_SAL"]))
                            {
                                if (ret.IsNullOrEmpty())
                                {
                                    // SA_IS_SAL wins when both flags are set. The insurance
                                    // variant, which appends Utils.LANG_INSURANCE_POSTFIX to the
                                    // column code, is only used for rows flagged SA_IS_INS_SAL
                                    // alone. For example, code "SA_01" with only the insurance
                                    // flag gives "[SA_01" plus the postfix plus "]".
                                    if (Convert.ToBoolean(foundRow["SA_IS_SAL"]))
                                    ret = string.Format("(ISNULL([{0}], 0.00))"
                                            , foundRow["SA_DESCRIPTION_CODE"].ToString()); 
                                    else if (Convert.ToBoolean(foundRow["SA_IS_INS_SAL"]))
                                        ret = string.Format("(ISNULL([{0}{1}], 0.00))"
                                            , foundRow["SA_DESCRIPTION_CODE"].ToString()
                                                , Utils.LANG_INSURANCE_POSTFIX); 
                                }
                                else
                                {
                                    if (Convert.ToBoolean(foundRow["SA_IS_SAL"]))
                                        ret = ret.AddConnect(string.Format("(ISNULL([{0}], 0.00))"
                                            , foundRow["SA_DESCRIPTION_CODE"].ToString()));
                                    else if (Convert.ToBoolean(foundRow["SA_IS_INS_SAL"]))
                                        ret = ret.AddConnect(string.Format("(ISNULL([{0}{1}], 0.00))"
                                            , foundRow["SA_DESCRIPTION_CODE"].ToString()
                                                , Utils.LANG_INSURANCE_POSTFIX));
                                } 
                            }
                        }
                    }
                }
            }
             
            return Get_Expression_Auto_Get_Value(ret);
        }

        /// <summary>
        /// Collects an ISNULL term for each live row flagged SA_IS_GROSS, joined with AddConnect in
        /// table order.
        /// </summary>
        public string Get_Expression_Auto_Sa_Insurance()
        {
            string ret = string.Empty;

            if (DataSet.Tables[TableName] != null)
            {
                foreach (DataRow foundRow in DataSet.Tables[TableName].Rows)
                {
                    if (foundRow.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToBoolean(foundRow["SA_IS_GROSS"]))
                        {
                            if (foundRow["SA_DESCRIPTION_CODE"].ToString() != "SA_[0-9]%")
                            {
                                if (ret.IsNullOrEmpty())
                                {
                                    ret = string.Format("(ISNULL([{0}], 0.00))"
                                        , foundRow["SA_DESCRIPTION_CODE"].ToString());
                                }
                                else
                                {
                                    ret = ret.AddConnect(string.Format("(ISNULL([{0}], 0.00))"
                                        , foundRow["SA_DESCRIPTION_CODE"].ToString()));
                                }
                            }
                        }
                    }
                }
            }

            // Unlike the other builders, this result does not go through
            // Get_Expression_Auto_Get_Value. An empty list becomes "0.00", and ", 0)" is appended
            // directly.
            if (ret.IsNullOrEmpty())
            {
                ret = "0.00"; 
            }
            return string.Concat("", ret, ", 0)"); 
        }

        /// <summary>
        /// Builds the tax formula from the rows of Dm_Tax_Destination. If that table is not in the
        /// DataSet, ret stays empty and the wrapper's "0.00" fallback is returned.
        /// </summary>
        public string Get_Expression_Auto_Sa_Pay_Tax()
        {
            string ret = string.Empty;
            string str_day_result = string.Empty;
            decimal tax_day_result = 0.00m;

            int day_Start_int = 0;
            int day_Start_int_ed = 0;
            int day_Start_int_m = 0;
            string closing = string.Empty;
            int i_num = 0;

            if (DataSet.Tables["Dm_Tax_Destination"] != null)
            {
                foreach (DataRow foundRow in DataSet.Tables["Dm_Tax_Destination"].Rows)
                {
                    if (foundRow.RowState != DataRowState.Deleted)
                    {

                        // Rows with a Tax of zero are skipped entirely. They add no text and are
                        // not counted in i_num.
                        if (Convert.ToDecimal(foundRow["Tax"]) != 0)
                        {
                            tax_day_result = Convert.ToDecimal(foundRow["Tax"]);

                            // The Tax value is written as a whole-number invariant literal, for
                            // example 10 becomes "10", so the culture cannot insert a comma.
                            str_day_result = tax_day_result.ToString("#0", CultureInfo.InvariantCulture);

                            day_Start_int = Convert.ToInt32(foundRow["Day_Start"]);

                            day_Start_int_ed = Convert.ToInt32(foundRow["Day_End"]);

                            day_Start_int_m = Convert.ToInt32(foundRow["Month_End"]);

                            i_num++;
                            // The last-row branch runs only when the count of processed rows
                            // equals Rows.Count. Deleted and zero-tax rows are included in
                            // Rows.Count but never counted in i_num, so that branch is reached
                            // only when every row in the table is live with a non-zero Tax.
                            if (i_num == DataSet.Tables["Dm_Tax_Destination"].Rows.Count)
                            {
                                string[] cmds = new string[7];
                                cmds[0] = ret;
                                cmds[1] = Environment.NewLine;
                                cmds[2] = "CASE WHEN (SA_MONTH_END=";
                                cmds[3] = str_day_result;
                                cmds[4] = " AND SA_DAY_END=";
                                cmds[5] = day_Start_int_m.ToString();
                                cmds[6] = "";
                                ret = string.Concat(cmds);
                            }
                            else
                            {
                                string[] cmds = new string[11];
                                cmds[0] = ret;
                                cmds[1] = Environment.NewLine;
                                cmds[2] = ", WHEN (SA_MONTH_END=";
                                cmds[3] = day_Start_int.ToString();
                                cmds[4] = " AND SA_DAY_END=";
                                cmds[5] = day_Start_int_ed.ToString();
                                cmds[6] = " AND MONTH_START=";
                                cmds[7] = str_day_result;
                                cmds[8] = " AND DAY_START=";
                                cmds[9] = day_Start_int_m.ToString();
                                cmds[10] = "";
                                ret = string.Concat(cmds);
                                closing = string.Concat(closing, "");
                            }
                        }
                    }
                }

                // The pieces are joined in order: a newline, the accumulated text, closing, then
                // the fixed tail. This happens whenever the table exists, even if no row
                // qualified.
                string[] parts = new string[5];
                parts[0] = Environment.NewLine;
                parts[1] = "";
                parts[2] = ret;
                parts[3] = closing;
                parts[4] = "THEN ELSE 0.00 END";
                ret = string.Concat(parts);
            }

            return Get_Expression_Auto_Get_Value(ret);
        }

        /// <summary>
        /// Builds the taxable-income sum from live rows flagged SA_IS_TAX_INCOME, joined with
        /// AddConnect in table order. A trailing newline is appended whenever the configuration
        /// table exists.
        /// </summary>
        public string Get_Expression_Auto_Sa_Taxable_Income()
        {
            string ret = string.Empty;

            if (DataSet.Tables[TableName] != null)
            {
                foreach (DataRow foundRow in DataSet.Tables[TableName].Rows)
                {
                    if (foundRow.RowState != DataRowState.Deleted)
                    {

                        if (foundRow["SA_DESCRIPTION_CODE"].ToString() != "SA_[0-9]%")
                        {
                            if (Convert.ToBoolean(foundRow["SA_IS_TAX_INCOME"]))
                            {
                                // Rows whose SA_TAX_INCOME_SIGN is exactly 1 contribute nothing.
                                // The term for every other row depends on whether its sign is 0.
                                if ((decimal)(Convert.ToDecimal(foundRow["SA_TAX_INCOME_SIGN"])) != 1.00m)
                                {
                                    decimal tax_income_sign = Convert.ToDecimal(foundRow["SA_TAX_INCOME_SIGN"]);

                                    string str_tax_income_sign = tax_income_sign.ToString("#0", CultureInfo.InvariantCulture);

                                    string statement_tax_income_sign;
                                    if (tax_income_sign == 1.00m)
                                    {
                                        string[] cmds = new string[10];
                                        cmds[0] = Environment.NewLine;
                                        cmds[1] = "ISNULL([";
                                        cmds[2] = foundRow["SA_DESCRIPTION_CODE"].ToString();
                                        cmds[3] = "], 0.00)";
                                        cmds[4] = tax_income_sign.ToString(string.Empty);
                                        cmds[5] = "";
                                        cmds[6] = foundRow["SA_DESCRIPTION_CODE"].ToString();
                                        cmds[7] = "";
                                        cmds[8] = tax_income_sign.ToString(string.Empty);
                                        cmds[9] = "";
                                        statement_tax_income_sign = string.Concat(cmds);
                                    }
                                    else if(tax_income_sign == 0.00m)
                                    {
                                        string[] cmds = new string[6];
                                        cmds[0] = Environment.NewLine;
                                        cmds[1] = "(ISNULL([";
                                        cmds[2] = foundRow["SA_DESCRIPTION_CODE"].ToString();
                                        cmds[3] = "] , 0.00)";
                                        cmds[4] = str_tax_income_sign;
                                        cmds[5] = "";
                                        statement_tax_income_sign = string.Concat(cmds);    
                                    }
                                    else
                                    {
                                        // Any other sign, for example -1 or 2, gives the plain
                                        // "(ISNULL([code], 0.00))" term.
                                        statement_tax_income_sign = string.Concat(Environment.NewLine
                                            , "(ISNULL([", foundRow["SA_DESCRIPTION_CODE"].ToString(), "], 0.00))");
                                    }

                                    if (ret.IsNullOrEmpty())
                                    {
                                        ret = statement_tax_income_sign;
                                    }
                                    else
                                    {
                                        ret = ret.AddConnect(statement_tax_income_sign);
                                    }
                                }
                            }
                        }
                    }
                }

                ret = string.Concat(ret, Environment.NewLine, "");
            }

            return Get_Expression_Auto_Get_Value(ret);

        }
         
        /// <summary>
        /// import data ,thuc hien phuong thuc update iteam cho document. 
        /// </summary>
        /// <param name="excelData"> Là Template</param>
        /// <param name="dm_template_detail">Là Dm_Template_Details</param> 
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                // The current key is saved so that it can be put back after the import, which
                // needs its own key for the duration.
                DataColumn[] keyTemp = DataTable.PrimaryKey;
                DataTable tableTemp = DataTable;

                DataColumn keyColumn;
                DataColumn keyColumn1;

                keyColumn = DataTable.Columns["Sys_Field_Name"];
                keyColumn1 = DataTable.Columns["Sys_Grid_Name"];
                // tableTemp refers to the same DataTable object, so this replaces DataTable's own
                // key. Setting it throws if two rows share the same field name and grid name pair.
                // That exception is not a GARRERIAException, so it leaves the method uncaught.
                tableTemp.PrimaryKey = new DataColumn[] { keyColumn, keyColumn1 }; 

                List<DataRow> listClear = new List<DataRow>();
                // Each Excel row must pass IsValidExcelData against the template details before it
                // is matched. Rows that fail are left in excelData.
                foreach (DataRow sourceRow in excelData.Rows)
                {
                    if (IsValidExcelData(sourceRow, dm_template_detail))
                    {  
                        if (excelData.Columns.IndexOf("Sys_Field_Name") >= 0)
                        {
                            // Rows.Find takes its values in key-column order, Sys_Field_Name first
                            // and Sys_Grid_Name second. When no row matches, the Excel row stays
                            // in excelData.
                            DataRow foundRow = DataTable.Rows.Find(new object []{"Sys_Order", sourceRow["Sys_Field_Name"]});
                            if (foundRow != null)
                            { 
                                foreach (DataColumn c in excelData.Columns)
                                {
                                    // Only columns present in both tables are copied. Columns that
                                    // exist only in the Excel sheet are ignored.
                                    if (DataTable.Columns.IndexOf(c.ColumnName) >= 0)
                                    {
                                        if (c.ColumnName != "Sys_Order")
                                        {  
                                            // Formula text is taken from the sheet only for target
                                            // rows whose field name starts with "Auto_" or "Sa_".
                                            // For any other row, the existing formula is kept.
                                            if (c.ColumnName == "Sa_Des_Fomular")
                                            {
                                                if(foundRow["Sys_Field_Name"].ToString().StartsWith("Auto_")
                                                    || foundRow["Sys_Field_Name"].ToString().StartsWith("Sa_"))
                                                    foundRow[c.ColumnName] = sourceRow[c.ColumnName].ToString().Trim();
                                            }
                                            else if ((DataTable.Columns[c.ColumnName].DataType == System.Type.GetType("System.String")))
                                                foundRow[c.ColumnName] = sourceRow[c.ColumnName].ToString().Trim();
                                            else
                                                foundRow[c.ColumnName] = sourceRow[c.ColumnName]; 
                                        }
                                    }
                                }

                                // EndEdit commits any pending edit on the row, and the matched
                                // Excel row is then queued for removal.
                                foundRow.EndEdit();
                                listClear.Add(sourceRow);
                            }
                        }
                        
                    }
                }

                // Rows are deleted after the enumeration, because removing them inside the foreach
                // would change the collection while it is being iterated. AcceptChanges then
                // removes them for good, so excelData ends up holding only the rows that were not
                // applied.
                foreach (DataRow deleteRow in listClear)
                {
                    deleteRow.Delete();
                }
                excelData.AcceptChanges();
                // The key is restored only on the success path. A non-GARRERIAException thrown
                // earlier leaves the temporary two-column key in place.
                DataTable.PrimaryKey = keyTemp;
            }
            catch (GARRERIAException fex)
            {
                // Only GARRERIAException is caught and shown in a message box. Any other exception
                // propagates to the caller.
                GARRERIAMessageBox.ShowErrorMessage(fex.Message);  
            }
        }
  
        //Load tra cúu
        public override void LoadData()
        {
            try
            {
                // An empty FormName makes the whole load a no-op. In that case the table, the
                // detail tables and the formulas all keep their current contents.
                if(FormName.Length == 0)
                { return; }

                // The nearest related form for the current date range is passed to the procedure
                // as its companion form name.
                string formNameNear =
                    Functions.GetNameFormSalaryNear(GARRERIAMain, FormName
                        , Day_Start, Day_End);

                string ret = LoadData(FormName, formNameNear, false);

                // LOAD COLUMN  
                string sql_data = string.Format("{0} WHERE {1} = @{1} ORDER BY SYS_EXPRESSION_INDEX"
                    , "SELECT Nu_pr_key, Sa_Roleid, Sa_Description_Code, Sa_Des_Fomular, Sa_Description_Name,DM_KEY, Sa_Type, Tax_Ins_Include, Sa_Input_SI, Off_Include, Show_Symmary_List, Sa_Is_Sal, Sa_Is_Gross, Sa_Is_Ins_Sal, Sa_Is_Ins_Gross, Sa_Sign, Sa_Is_Sum, Sa_Description_Name as [Sys_Grid_Name]"
                        + " FROM dbo.Pr_Employee_Salary_Config_Detail ", "Sa_Roleid");

                DbCommand cmd_data = GARRERIAMain.DbMain.GetSqlStringCommand(sql_data);

                GARRERIAMain.DbMain.AddInParameter(cmd_data, "Sa_Roleid", DbType.String, FormName);
                // The detail table is cleared before reloading, so calling LoadData again replaces
                // its rows instead of adding to them.
                if (DataSet.Tables["Dm_Locked_Salary_Detail"] != null)
                {
                    DataSet.Tables["Dm_Locked_Salary_Detail"].Clear();
                }
                // Fills Dm_Locked_Salary_Detail with the configuration-detail rows whose Sa_Roleid
                // equals FormName, in SYS_EXPRESSION_INDEX order.
                GARRERIAMain.DbMain.LoadDataSet(cmd_data, DataSet, "Dm_Locked_Salary_Detail");
 
                
                // LOAD COLUMN  
                string sql_data1 = string.Format("{0} WHERE {1} = @{1} AND {2}=@{2} ORDER BY SYS_EXPRESSION_INDEX" 
                    , "SELECT NU_PR_KEY, RoleId, SA_DESCRIPTION_CODE, SA_DES_FOMULAR, SA_NAME_SHOW,DM_KEY, SA_VALUE, TAX_INS_INCLUDE, SA_INPUT_SI, OFF_INCLUDE, SHOW_SYMMARY_LIST, SA_IS_SAL, SA_IS_GROSS, SA_IS_INS_SAL, SA_IS_INS_GROSS, SA_SIGN, SA_IS_SUM, Sa_Description_Name as [Sys_Grid_Name]"
                        + " FROM Dbo.Pr_Employee_Salary "
                        , "RoleId"
                        , "SA_DAY_START");

                DbCommand cmd_data1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql_data1);
 
                GARRERIAMain.DbMain.AddInParameter(cmd_data1, "RoleId"
                    , DbType.String, FormName); 
                GARRERIAMain.DbMain.AddInParameter(cmd_data1, "SA_DAY_START"
                    , DbType.String, Day_Start);
                // Fills Dm_Locked_Salary_Other_Detail with the Pr_Employee_Salary rows for this
                // form and SA_DAY_START, also in SYS_EXPRESSION_INDEX order.
                GARRERIAMain.DbMain.LoadDataSet(cmd_data1, DataSet, "Dm_Locked_Salary_Other_Detail");

                // The form-name prefix selects which set of auto columns gets its formula rebuilt.
                // Forms that match none of the three prefixes keep the formulas that were loaded.
                if (FormName.StartsWith(Pr_Employee_Salary_New.FORM_SALARY_EP))
                {
                    int order = 247; 
                    foreach (DataRow foundRow in DataTable.Rows)
                    {
                        // order is reset for each row and raised only when the field name matches
                        // one of the known columns. So "order > 247" below just means that a known
                        // column matched. The exact amount added plays no further part.
                        order = 247;
                        if (foundRow["Sys_Field_Name"].ToString().StartsWith("Auto_"))
                        {
                            // Rows whose SYS_CHANGED_CODE is true are left alone, so their
                            // existing formulas survive a reload. A DBNull in that column makes
                            // Convert.ToBoolean throw, and the error is logged and rethrown below.
                            if (!Convert.ToBoolean(foundRow["SYS_CHANGED_CODE"]))
                            {  
                                if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_SUB_BASIC) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 1;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_SUB_OTHER) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 2;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_ADD_BUSSINESS) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 3;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_ADD_SELLING) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 4;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_ADD_OTHER) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 5;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_ADD_LONGEVITY) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 6;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_ADD_TRAVEL) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 7;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_ADD_PARDON) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 8;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_SAL_LNPV) == true)
                                { 
                                    // This column counts as matched, so EndEdit runs, but its
                                    // formula is left as loaded rather than cleared or rebuilt.
                                    order += 9;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_GTNPT) == true)
                                {
                                    // The builders below read Dm_Insurance_Conf,
                                    // Dm_Tax_Destination and the configuration table itself from
                                    // the DataSet. If a source table has not been loaded, most
                                    // builders fall back to the "0.00" formula and do not throw.
                                    // The builders only read rows, so changing field values during
                                    // this foreach is allowed.
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_GTNPT();

                                    order += 10;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_GTGC) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 11;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_GROSS) == true)
                                {
                                    // Get_Expression_Auto_Sa_Gross scans this same configuration
                                    // table. Its result therefore depends on the flag values at
                                    // the moment this row is reached in the loop.
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Sa_Gross();

                                    order += 12;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_INSURANCE) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Sa_Insurance();
                                    order += 13;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_PAY_TAX) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Sa_Pay_Tax();
                                    order += 14;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_TAXABLE_INCOME) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Sa_Taxable_Income();
                                    order += 15;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_MAX_SI) == true)
                                {
                                    // Unlike the blanked columns above, which get "", this one
                                    // gets string.Empty. Both give the same empty formula.
                                    foundRow["SA_DES_FOMULAR"] = string.Empty;
                                    order += 16;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_SI_PE) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_SI_PE();
                                    order += 17;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_HI_PE) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_HI_PE();
                                    order += 18;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_UI_PE) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_UI_PE();
                                    order += 19;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_FEE_PE) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_FEE_PE();
                                    order += 20;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_BASIC_INS) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 21;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_SI_CO) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_SI_CO();
                                    order += 22;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_HI_CO) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_HI_CO();
                                    order += 23;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_UI_CO) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_UI_CO();
                                    order += 24;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_REDUCE_FEE_CO) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Reduce_FEE_CO();
                                    order += 25;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Employee_Salary.COLUMN_AUTO_SA_RENBEVAN_OT_MORE) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 26;
                                }

                                // EndEdit is only called for rows that matched a known column.
                                // Other "Auto_" rows are not touched.
                                if (order > 247)
                                {
                                    foundRow.EndEdit();
                                }
                            }
                        }
                    }
                } 
                else if (FormName.StartsWith(Pr_Salary_Additon.FORM_SALARY_ADD))
                {
                    int order = 207;
                    // exwork carries the formula from the EXWORK row to a later row in the same
                    // pass. The total row only gets a formula when the EXWORK row comes before it
                    // in table order and produced non-empty text.
                    string exwork = string.Empty;
                    foreach (DataRow foundRow in DataTable.Rows)
                    {
                        order = 207;
                        if (foundRow["Sys_Field_Name"].ToString().Like("Auto_"))
                        {
                            {

                                if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Salary_Additon.COLUMN_AUTO_SA_ADD_OT) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 1;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Salary_Additon.COLUMN_AUTO_RENBEVAN_OT_MORE) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 2;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Salary_Additon.COLUMN_AUTO_SA_EXWORK) == true)
                                {
                                    exwork = Get_Expression_Auto_Sa_Exwork();
                                    foundRow["SA_DES_FOMULAR"] = exwork;
                                    order += 3;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Salary_Additon.COLUMN_AUTO_SA_TOTAL_OT_AND_EXWORK) == true)
                                {
                                    if (!string.IsNullOrEmpty(exwork))
                                    {
                                        // Drops the first character and the last two characters.
                                        // For example, "ABCDEF" becomes "BCDEF" and then "BCD".
                                        // The stored text must be at least three characters long,
                                        // otherwise Remove is given a negative index, throws, and
                                        // the catch below logs and rethrows.
                                        exwork = exwork.Substring(1);
                                        exwork = exwork.Remove(exwork.Length - 2);
                                        // The trimmed text is joined through AddConnect with " +"
                                        // and a freshly built copy of the same expression.
                                        exwork = exwork.AddConnect(" +", Get_Expression_Auto_Sa_Exwork());
                                        foundRow["SA_DES_FOMULAR"] = exwork;
                                    }
                                    order += 4;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Salary_Additon.COLUMN_AUTO_SA_NIGHT_SHIFT) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 5;
                                }
                                else if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Salary_Additon.COLUMN_AUTO_SA_TAXABLE_INCOME) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = Get_Expression_Auto_Sa_Taxable_Income();
                                    order += 6;
                                }
                                
                                if (order > 207)
                                {
                                    foundRow.EndEdit();
                                }
                            }
                        }
                    }  
                }
                else if (FormName.StartsWith(Pr_Salary_Deduction.FORM_SALARY_DED))
                {
                    int order = 49;
                    foreach (DataRow foundRow in DataTable.Rows)
                    {
                        order = 49;
                        if (foundRow["Sys_Field_Name"].ToString().Like("Auto_"))
                        {
                            {

                                // For deduction forms, only the union column is handled, and its
                                // formula is blanked.
                                if (foundRow["Sys_Field_Name"].ToString().Equals(Pr_Salary_Deduction.COLUMN_AUTO_SA_UNION) == true)
                                {
                                    foundRow["SA_DES_FOMULAR"] = "";
                                    order += 1;
                                } 

                                if (order > 207)
                                {
                                    foundRow.EndEdit();
                                }
                            }
                        }
                    }  
                }
                
            }
            catch (Exception e)
            {
                // Any failure is logged under its code and then rethrown, so constructors that
                // call LoadData also fail.
                ExceptionManager.SaveLogError("MEN-F30800", e);
                throw e;
            }
        }

        /// <summary>
        /// Clears the current table, runs the column-creation procedure and rebinds DataTable to
        /// the table the DataSet now holds under TableName. It returns the procedure's error text,
        /// where empty means success. Exceptions are logged and rethrown rather than returned.
        /// </summary>
        public string LoadData(string formName, string formNameNear, bool isCopy)
        {
            string ret = string.Empty;
            try
            {
                if (DataTable != null)
                {
                    // The clear happens before the procedure runs, so if the procedure throws, the
                    // table is left empty.
                    DataTable.Clear();
                }

                ret = ExecUsp_GetUpdateSysGrid(GARRERIAMain, DataSet, formName, formNameNear, isCopy);
                DataTable = DataSet.Tables[TableName];

                if (ret.Equals(string.Empty))
                {
                    // After a successful copy, the method runs again with isCopy false, so the
                    // table then shows the target form's own rows. The error text of that second
                    // run is not returned.
                    if (isCopy)
                    { 
                        string tmp = LoadData(formName, formNameNear, false);
                    }
                }
            }
            catch (Exception ex)
            {
                ret = ex.Message;
                ExceptionManager.SaveLogError("MEN-F30801", ex);
                throw ex ;
            }
            return ret;
        }
         
        public static string ExecUsp_GetUpdateSysGrid(GARRERIAMain garreriaMain, DataSet dataSet
            , string formName, string formNameNear, bool isCopy)
        {
            string ret = string.Empty;
            try
            {
                string exc_sql = "usp_HRMPR_CreateTempSalColumn";
                DbCommand cmd_exc = garreriaMain.DbMain.GetSqlStringCommand(exc_sql);
                // The command is created from plain text and then switched to stored-procedure
                // mode, so the text is treated as the procedure name.
                cmd_exc.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(cmd_exc, "@FormName"
                    , DbType.String, formName);
                garreriaMain.DbMain.AddInParameter(cmd_exc, "@APP_FormNameNear"
                    , DbType.String, formNameNear);
                garreriaMain.DbMain.AddInParameter(cmd_exc, "@IsCopy"
                    , DbType.Boolean, isCopy);

                garreriaMain.DbMain.AddInParameter(cmd_exc, "@Language"
                    , DbType.String, garreriaMain.Language);


                garreriaMain.DbMain.AddOutParameter(cmd_exc, "@Completed", DbType.Boolean, 4);
                garreriaMain.DbMain.AddOutParameter(cmd_exc, "@Error", DbType.String, 4000);

                garreriaMain.DbMain.LoadDataSet(cmd_exc, dataSet, "Pr_Employee_Salary_New_Config");
                // If @Completed comes back as DBNull, Convert.ToBoolean throws, and the catch logs
                // and rethrows it. When it is true, the cached grid columns for this form and all
                // cached grid resources are dropped, so the next grid build reads them again.
                if (Convert.ToBoolean(cmd_exc.Parameters["@Completed"].Value))
                {
                    garreriaMain.GridManager.GARRERIAGridColumns.Remove(formName);
                    garreriaMain.ResourceManager.GARRERIAGridResources.Clear();
                }

                ret = cmd_exc.Parameters["@Error"].Value.ToString();
            }
            catch (Exception ex)
            {
                ret = ex.Message;
                ExceptionManager.SaveLogError("MEN-F30801", ex);
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Loads the Sys_Resource columns from TableName for one form, passing idvalue as a
        /// parameter rather than inserting it into the SQL text. The table is cleared first, so the
        /// result replaces the earlier rows.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            try
            {
                string sql = Utils.FormatString("SELECT {0} FROM {1} WHERE {2}=@{2}"
                    , Sys_Resource, TableName,"FormName"); 
                
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                } 
                // FormName is bound as text, matching the form name column.
                GARRERIAMain.DbMain.AddInParameter(cmd, "FormName", DbType.String, idvalue);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            catch (Exception e)
            {
                ExceptionManager.SaveLogError("MEN-F30803", e);
                throw e;
            }
        }
          
        public override void LoadEmptyData()
        {
            try
            {
                // For the EN language the list is the default one without RoleID. KR, CN and JP
                // get their own lists. Any other language keeps whatever the field holds. The
                // replaced list stays in Sys_Resource for later LoadDataByID calls.
                if (GARRERIAMain.Language == Language.EN)
                {
                    Sys_Resource = "FormName,Sys_Index,Sys_Grid_Name,Sys_Field_Name,Sys_Visible,Sys_Visible_Edit,Sys_Edit_Type,Sys_Search,Sys_Group,Sys_Editable,Sys_Mandatory,Sys_Sum,Sys_Format,Sys_Column_Width";
                }
                else if (GARRERIAMain.Language == Language.KR)
                {
                    Sys_Resource = "노무폼,번호,컬렴 이름,컬럼,보이기,편집시 보이기,에디팅 타입,찿기,그룹,수정가능,필수,합계,포멧,폭";
                }
                else if (GARRERIAMain.Language == Language.CN)
                {
                    Sys_Resource = "班次表模板名称,序号,列显示名,列,是否隐藏,是否内容编辑时隐藏,编辑类型,是否检索,组,是否可编辑,是否必填,是否合计,格式化,列宽";
                }
                else if (GARRERIAMain.Language == Language.JP)
                {
                    Sys_Resource = "給与ロメーリング名 ,順,表示されます名 ,ファイル,表示,ない可能性があります編集,編集スタイル,関連,グループ,編集,必須,合計,フォーマット,幅";

                } 
                   
                // "1 = 2" is never true, so the query returns no rows but still returns the column
                // schema. The result is an empty table that has the right columns.
                string sql = string.Concat("SELECT " , Sys_Resource , 
                        " FROM Sa_Pay_Sys_Config where 1 = 2");
                
                DbCommand cmd =GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                 
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
 
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The key is made of Sys_Field_Name, Sys_Grid_Name and FormName, so the loaded
                // table must contain all three columns by those names. If one is missing,
                // Columns[...] yields null, setting the key throws, and the error is logged and
                // rethrown.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Sys_Field_Name"]
                    , DataTable.Columns["Sys_Grid_Name"], DataTable.Columns["FormName"] };

                // The column-name lookup is loaded after the empty table exists. LoadOtherDm skips
                // the load when the lookup is already in the DataSet.
                LoadOtherDm();
            }

            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("MEN-F30804", ex);
                throw ex;
            }
        }

        public override void LoadFields()
        {

            // Builds a new list on every call, so calling LoadFields again replaces the earlier
            // list instead of adding to it. Text columns are registered as AnsiString, Sys_Index
            // and Sys_Group as Int32, and the flags as Boolean.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "FormName", DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Index", DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Grid_Name", DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Field_Name", DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Visible", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Visible_Edit", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Edit_Type", DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Search", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Group", DbType.Int32, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Editable", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Mandatory", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Sum", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Changed_Code", DbType.Boolean, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Data", DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Format", DbType.AnsiString, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Column_Width", DbType.AnsiString, true));
       
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                "Sys_Grid_Hierarchy", DbType.AnsiString, true));

 
            // Sys_Changed_Code is registered above and also named in ExcludedFieldList. LoadData
            // reads that flag to decide which auto formulas it may overwrite.
            ExcludedFieldList = "Sys_Changed_Code";
        }

        public override void LoadOtherDm()
        {
            // The lookup is loaded once per DataSet. Once a table named "Sa_Pay_Sys_Config_Detail"
            // exists, later calls do nothing.
            if (DataSet.Tables.IndexOf("Sa_Pay_Sys_Config_Detail") < 0)
            {
                // Reads the DM_GROUP_DETAIL entries of the SA_COLUMN_NAME group, ordered by
                // DM_CODE, through TableManager.
                string tran_add =
                    "SELECT DM_KEY, DM_GROUP_CODE, DM_CODE, DM_NAME, DM_A, DM_B, DM_C, DM_DEFAULT_CODE"
                    + " FROM DM_GROUP_DETAIL WHERE DM_GROUP_CODE = 'SA_COLUMN_NAME' ORDER BY DM_CODE";

                DataTable dt_tran_add = 
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Sa_Pay_Sys_Config_Detail"
                        , "Sys_Field_Name", "Applicant_Name", tran_add);
            } 
        }

        /// <summary>
        /// Replaces the find_col token with the replace_col token inside every live row's grid
        /// name. Both tokens are built by wrapping the column name between "XxX" markers with
        /// AddConnect. It returns an empty string on success, or a row-numbered error message.
        /// </summary>
        public string Replace_Column(string find_col, string replace_col)
        {
            // UpdateData runs before any name is changed. If it throws, the method stops with
            // every grid name left as it was.
            UpdateData();
            string ret = string.Empty;
            int i_num = 2;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        // Grid names of four characters or fewer are skipped, but they are still
                        // counted in i_num.
                        if (dr["Sys_Grid_Name"].ToString().Length > 4)
                        {
                            dr["Sys_Grid_Name"] = dr["Sys_Grid_Name"]
                            .ToString().Replace("XxX".AddConnect(find_col, "XxX"),
                                           "XxX".AddConnect(replace_col, "XxX"));
                        }
                        // i_num starts at 2 and counts each live row that is processed. The
                        // message therefore gives the failing row's position among live rows plus
                        // one.
                        i_num++;
                    }
                    catch (Exception ex)
                    {
                        string v_msg = "DÒNG THỨ ";
                        v_msg += i_num.ToString();
                        v_msg += " :  CÓ TÊN CHỈ TIÊU  = ";
                        v_msg += dr["Sys_Field_Name"].ToString();
                        v_msg += " BỊ LỖI.";
                        ret = string.Concat(v_msg, ex.Message);
                        // RejectChanges undoes every unaccepted change in the table, including the
                        // names already replaced in this pass and any edits made before the call.
                        // The loop then stops at the first failure.
                        DataTable.RejectChanges();
                        break;
                    }
                }

            }
            return ret;
        }

        public override void SetRole()
        {
            // Chooses the permission constant according to the security mode. Each mode assigns a
            // different member, so only one of the two is set on each call.
            if (GARRERIAMain.IsCheckSecurityNew)
            { 
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_CONFIG;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_CONFIG;
            }
        }

        /// <summary>
        /// Wraps the base save so that a failure is logged under its own code before it is rethrown
        /// to the caller.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                base.UpdateData();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("MEN-F30805", ex);
                throw ex;
            }
        }

        #endregion
   
        /// <summary>
        /// Puts a builder's expression into the ROUND shell, and a null or empty expression becomes
        /// "0.00". For example, "X" becomes "ROUND([__TABLE_NAME__].X, 0)". The [__TABLE_NAME__]
        /// token is written into the text literally.
        /// </summary>
        private string Get_Expression_Auto_Get_Value(string exp)
        {
            if (exp.IsNullOrEmpty())
            {
                exp = "0.00";
            }

            return string.Concat("ROUND([__TABLE_NAME__].", exp, ", 0)"); 
        }
    }
}
