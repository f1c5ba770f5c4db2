/*
 * Loads, checks and edits the rows of a payroll salary-configuration grid held in the shared
 * DataSet, and builds formula text for some of those rows. LoadData drives the flow: it does
 * nothing while FormName is empty; otherwise it has ExecUsp_GetUpdateSysGrid refill the main table
 * through a stored procedure, loads two auxiliary tables into the same DataSet, and for some
 * FormName prefixes walks the rows and calls the Get_Expression_Auto_* generators. The generators
 * read the DataSet, and one also reads Day_Start, so FormName and the dates must hold their
 * intended values before LoadData or Copy_Config runs. Every generator except
 * Get_Expression_Auto_Sa_Insurance hands its text to get_confi_sys_gird, which turns empty text
 * into "0" before wrapping it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.Global;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Business object bound to the PR_Employee_Salary_Config object name. Its four constructors
    /// choose between querying the database now and wrapping a DataSet the caller already holds.
    /// </summary>
    public class Pr_Employee_Salary_Config_V1 : ObjectBase
    {
        /// <summary>
        /// Sets FormName and Timekeeping_Type before LoadData, because LoadData returns at once on
        /// an empty FormName. Day_Start and Day_End still hold the date of construction here, so
        /// this first load uses today for the nearest-form lookup and the date parameters. To load
        /// another period, set new dates and call LoadData again. LoadFields runs last and only
        /// rebuilds the field list.
        /// </summary>
        public Pr_Employee_Salary_Config_V1(GARRERIAMain ftsmain, String form_name, string timekeeping_type)
            : base(ftsmain, "PR_Employee_Salary_Config") 
        {
            this.FormName = form_name;
            this.Timekeeping_Type = timekeeping_type;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty false, LoadData is called, but FormName is still empty at this point, so
        /// LoadData returns without querying. Rows arrive only after FormName is set and LoadData
        /// is called again.
        /// </summary>
        public Pr_Employee_Salary_Config_V1(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_Employee_Salary_Config") 
        {
            if (!isempty)
            {
                LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller has already filled; no query runs, and only the field list is
        /// built.
        /// </summary>
        public Pr_Employee_Salary_Config_V1(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PR_Employee_Salary_Config") 
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but passes an explicit table name to the base class
        /// alongside the object name.
        /// </summary>
        public Pr_Employee_Salary_Config_V1(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, "PR_Employee_Salary_Config") 
        { 
            LoadFields(); 
        }

        /// <summary>
        /// Name of the table read by LoadDataByID and LoadEmptyData. It is spliced into the SQL
        /// text rather than bound as a parameter. LoadEmptyData sets it for the EN, KR, CN and JP
        /// languages and leaves it unchanged for any other.
        /// </summary>
        public string Sys_Resource = string.Empty;

        /// <summary>
        /// End of the period. LoadData, Copy_Config and the copy retry in ExecUsp_GetUpdateSysGrid
        /// pass it to Functions.GetNameFormSalaryNear.
        /// </summary>
        private DateTime day_end = DateTime.Today;
        public DateTime Day_End
        {
            set { this.day_end = value; }
            get { return this.day_end; }
        }

        /// <summary>
        /// Start of the period. Besides the nearest-form lookup, it bounds both auxiliary queries
        /// in LoadData and is the date passed to Pr_Reduce_Tax.
        /// </summary>
        private DateTime day_start = DateTime.Today;
        public DateTime Day_Start
        {
            set { this.day_start = value; }
            get { return this.day_start; }
        }

        /// <summary>
        /// Empty means no form is chosen, and LoadData then skips all loading.
        /// </summary>
        private string form_name = string.Empty;

        /// <summary>
        /// Tên form kiểu như PR_SALARY_CONFIG0410
        /// </summary>
        public string FormName
        {
            set { this.form_name = value; }
            get { return this.form_name; }
        }

        private string timekeeping_type = string.Empty;

        public string Timekeeping_Type
        {
            set { this.timekeeping_type = value; }
            get { return this.timekeeping_type; }
        }

        /// <summary>
        /// Thực thi sql trả về kiểu datatable
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            // Static helper that runs a raw SQL string and returns its rows in a table named
            // "Tbl", keyed on its Id column. Load and key failures come back through the ref error
            // string: a null return means error holds a code, and on success error is empty.
            // Callers must check for null before using the table.
            try
            {
                error = string.Empty;
                // Only GARRERIAException is caught around command creation; any other exception
                // type raised here reaches the caller.
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable dt = null;
                try
                {
                    dt = ftsmain.DbMain.LoadDataTable(cmd, "Tbl");
                    try
                    {
                        // A primary key lets callers look rows up with Rows.Find by Id. Any
                        // failure to set it discards the loaded table in favour of a null result.
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["Id"] };
                    }
                    catch
                    {
                        error = "err_5113903~3-13121~"; //Thiếu cột Id(ClusteredIndex)
                        return null;
                    }
                }
                catch
                {
                    // The failing SQL text is appended to the error code, so the caller can see
                    // which statement did not run.
                    error = string.Concat("err_5215899~4-13151~", sql);//Lỗi thực thi dữ liệu (Execute data error)
                    return null;
                }

                return dt;
            }
            catch (GARRERIAException ex)
            {
                error = ex.ExceptionID;
                return null;
            }

        }

        /// <summary>
        /// Hàm trả ra GARRERIAGridColumnInfo của UpdateSysGrid
        /// </summary>
        /// <param name="foundRow"></param>
        /// <returns></returns>
        public static GARRERIAGridColumnInfo LoadUpdateConfigGrid(DataRow foundRow)
        {
            try
            {
                // Maps one configuration row to a grid column description, passing columns in the
                // order the GARRERIAGridColumnInfo constructor takes them. The numeric and flag
                // columns go through Convert, which throws on DBNull or unparsable text, and a
                // missing column also throws. Either case is caught, logged and turned into a null
                // result, so callers must handle null. The three text columns use ToString, so
                // DBNull becomes an empty string there.
                GARRERIAGridColumnInfo colInfo = new GARRERIAGridColumnInfo(
                                Convert.ToInt32(foundRow["Font_Size"]),
                                Convert.ToBoolean(foundRow["Allow_Focus"]),
                                Convert.ToBoolean(foundRow["Allow_Edit"]),
                                Convert.ToInt32(foundRow["GroupFormula"]),
                                Convert.ToBoolean(foundRow["IsDataSource"]),
                                Convert.ToBoolean(foundRow["isTotal"]),
                                Convert.ToBoolean(foundRow["is_show_total_view"]),
                                Convert.ToBoolean(foundRow["IsSelectedTemp"]),
                                foundRow["data_fields"].ToString(),
                                foundRow["summary_type"].ToString(),
                                foundRow["key_group"].ToString()
                     );
                return colInfo;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("err_18433849~~53-5~~20220528", ex);
                return null;
            }
        }

        /// <summary>
        /// Validation run before saving. The first broken row throws a GARRERIAException naming the
        /// table, the column and the row position, so later rows are not checked.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base checks run first, so their errors take precedence over the row checks below.
            base.CheckBusinessRules();
            // Counts only rows that are not deleted, so it is the row's index among live rows, not
            // its index in Rows. With rows [deleted, valid, empty Code], the error reports
            // position 1.
            int position = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException.
                if (row.RowState != DataRowState.Deleted)
                {

                    // A row may not be both a formula and an allowance. If both were set,
                    // Get_Expression_Auto_Sa_Gross would silently pick the formula prefix for it.
                    if (Convert.ToBoolean(row["IsFormula"]))
                    {
                        if (Convert.ToBoolean(row["IsAlluallance"]))
                        {
                            throw new GARRERIAException(null, "err_20234072~~ ", this.TableName, "IsAlluallance", position);
                        }
                    }
                    // Type and Code are part of the composite primary key set by LoadEmptyData.
                    // Trim makes whitespace-only values count as empty.
                    if (row["Type"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "err_12018779~11-5~11-375", this.TableName, "Type", position);
                    }
                    if (row["Code"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "err_1816301~-6133~-3910", this.TableName, "Code", position);
                    }
                    position += 1;
                }
            }
        }

        /// <summary>
        /// Copies the grid configuration into FormName from another form, calling the stored
        /// procedure in copy mode, and returns its error text, which is empty on success. When no
        /// source name is given, the nearest salary form for the Day_Start..Day_End period becomes
        /// the source.
        /// </summary>
        public string Copy_Config(string form_name_copy = "")
        {
            //Lấy form salary gần nhất nhưng nhỏ hơn ngày hiện tại
            if (form_name_copy == string.Empty)
                form_name_copy = Functions.GetNameFormSalaryNear(GARRERIAMain, FormName, Day_Start, Day_End);
            return ExecUsp_GetUpdateSysGrid(FormName, form_name_copy, true);
        }

        /// <summary>
        /// Hàm sinh ra cấu hình cho thuế thu nhập cá nhân
        /// </summary>
        /// <returns></returns>
        public string Get_Expression_Auto_GTNPT()
        {
            // Builds the expression from the giam_tru_npt amount that Pr_Reduce_Tax.Get_GTBT_GTNPT
            // returns for Day_Start.
            string sa_Config = string.Empty;
            decimal giam_tru_ban_than = 0;
            decimal giam_tru_npt = 0;
            bool is_get_info = Pr_Reduce_Tax.Get_GTBT_GTNPT(this.GARRERIAMain, Day_Start, out giam_tru_ban_than, out giam_tru_npt);

            // The all-# custom format rounds to a whole number and prints nothing for zero:
            // 4400000.6 becomes "4400001", while 0 or 0.4 becomes an empty string.
            // InvariantCulture keeps the output independent of the machine's culture settings.
            string npt = giam_tru_npt.ToString("############", System.Globalization.CultureInfo.InvariantCulture);
            sa_Config = string.Concat("{42_AB47DED4-EC3C-4F5D-A86D-0F34F8B58717}", npt, "");

            // Wrapping through get_confi_sys_gird gives this text the same outer form as the other
            // generated expressions.
            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// One of eight near-identical generators. Each reads SalDigitRound and one amount column
        /// from the single row of the tablename_SR_ReduceSalonFee table and builds the same
        /// nine-part text. This one reads GTNV; the others read GTNVTT, BHXH_DN, BHXH_NLD, BHYT_DN,
        /// BHYT_NLD, BHTN_DN and BHTN_NLD.
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_CO()
        {
            string sa_Config = string.Empty;
            // Tables[name] returns null for a missing table. A missing table, or one with zero or
            // several rows, leaves the text empty, and get_confi_sys_gird then wraps "0".
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    // Convert throws on DBNull, so both columns must hold values in that row; this
                    // method does not catch the exception.
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["GTNV"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString();
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString();
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);

                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Same steps as Get_Expression_Auto_Reduce_FEE_CO, reading the GTNVTT column.
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_PE()
        {
            string sa_Config = string.Empty;
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["GTNVTT"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString();
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString();
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);
                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Same steps as the FEE variants, reading the BHXH_DN column.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_CO()
        {
            string sa_Config = string.Empty;

            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["BHXH_DN"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString();
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString();
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);
                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Same steps as the FEE variants, reading the BHXH_NLD column.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_PE()
        {
            string sa_Config = string.Empty;
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["BHXH_NLD"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString();
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString();
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);
                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Same steps, reading BHYT_DN. Unlike the FEE, HI and UI variants, SalDigitRound is
        /// printed with the all-# format, so 0 becomes an empty string here instead of "0".
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_CO()
        {
            string sa_Config = string.Empty;
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["BHYT_DN"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString("############");
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString("############");
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);
                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Same as Get_Expression_Auto_Reduce_SI_CO, reading BHYT_NLD, including the all-# format
        /// for SalDigitRound.
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_PE()
        {
            string sa_Config = string.Empty;
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["BHYT_NLD"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString("############");
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString("############");
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);
                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Same steps as the FEE variants, reading BHTN_DN, with SalDigitRound printed by plain
        /// ToString, so 0 prints as "0".
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_CO()
        {
            string sa_Config = string.Empty;
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["BHTN_DN"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString();
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString();
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);
                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Same steps as the FEE variants, reading BHTN_NLD.
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_PE()
        {
            string sa_Config = string.Empty;
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
            {
                if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows.Count == 1)
                {
                    int SalDigitRound = Convert.ToInt32(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["SalDigitRound"]);
                    decimal HinhThuc_GTNV = Convert.ToDecimal(base.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Rows[0]["BHTN_NLD"]);
                    string str_HinhThuc_GTNV = HinhThuc_GTNV.ToString("############", System.Globalization.CultureInfo.InvariantCulture);

                    string[] words = new string[9];
                    words[0] = "/*{StringBuilderEnd}*/";
                    words[1] = (SalDigitRound).ToString();
                    words[2] = "/*{StringBuilderEnd}*/";
                    words[3] = str_HinhThuc_GTNV;
                    words[4] = "=";
                    words[5] = (SalDigitRound).ToString();
                    words[6] = "*";
                    words[7] = str_HinhThuc_GTNV;
                    words[8] = "+";
                    sa_Config = string.Concat(words);
                }
            }

            return get_confi_sys_gird(sa_Config);
        }

        /// <summary>
        /// Hàm sinh ra cấu hình cho thực lĩnh
        /// </summary>
        /// <returns></returns>
        public string Get_Expression_Auto_Sa_Gross()
        {
            // Builds the Total_Gross expression by chaining, in table order, the codes of every
            // live row flagged IsFormula or IsAlluallance. Each code is followed by two single
            // quotes. The first code gets a 40_ prefix and later ones a 41_ prefix, and within
            // each group the prefix also depends on which flag is set. For example, rows A
            // (formula) then B (allowance) give the 40_ formula prefix with A, then the 41_
            // allowance prefix with B.
            string sa_Gross = string.Empty;

            if (base.DataSet.Tables[base.TableName] != null)
            {
                foreach (DataRow row in base.DataSet.Tables[base.TableName].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // The Total_Gross row itself is left out, so its expression never lists
                        // its own code.
                        if (row["Code"].ToString() != "Total_Gross")
                        {
                            if (Convert.ToBoolean(row["IsFormula"]) || Convert.ToBoolean(row["IsAlluallance"]))
                            {
                                if (sa_Gross == string.Empty)
                                {
                                    // IsFormula is tested first, so a row with both flags set gets
                                    // the formula prefix; CheckBusinessRules rejects such rows on
                                    // save.
                                    if (Convert.ToBoolean(row["IsFormula"]))
                                    {
                                        sa_Gross = string.Concat("{40_7D20E53D-77D5-4CB7-9455-4A7455CE6BA3}", row["Code"].ToString(), "''");
                                    }
                                    else if (Convert.ToBoolean(row["IsAlluallance"]))
                                    {
                                        sa_Gross = string.Concat("{40_8D203825-5FFE-4668-B754-A688AC9FF45F}", row["Code"].ToString(), "''");
                                    }
                                }
                                else
                                {
                                    if (Convert.ToBoolean(row["IsFormula"]))
                                    {
                                        sa_Gross = string.Concat(sa_Gross, "{41_EC074462-D407-44ED-9D53-D92CCD9ADB39}", row["Code"].ToString(), "''");
                                    }
                                    else if (Convert.ToBoolean(row["IsAlluallance"]))
                                    {
                                        sa_Gross = string.Concat(sa_Gross, "{41_785FA129-E0A6-41D1-9E88-AEEABA22B0E7}", row["Code"].ToString(), "''");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // If no row matches, the text stays empty, and get_confi_sys_gird turns it into "0".
            return get_confi_sys_gird(sa_Gross);
        }

        /// <summary>
        /// Hàm sinh ra cấu hình cho Bảo hiểm nhà nước đóng
        /// </summary>
        /// <returns></returns>
        public string Get_Expression_Auto_Sa_Insurance()
        {
            // Collects the codes of live rows flagged Sa_Insurance, except BHXH itself, into one
            // chained expression. It uses the same first and later prefixes that
            // Get_Expression_Auto_Sa_Gross uses for formula rows.
            string sa_Insurance = string.Empty;

            if (base.DataSet.Tables[base.TableName] != null)
            {
                foreach (DataRow row in base.DataSet.Tables[base.TableName].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Convert.ToBoolean throws on DBNull, so every live row needs a value in
                        // Sa_Insurance when this runs.
                        if (System.Convert.ToBoolean(row["Sa_Insurance"]))
                        {
                            if (row["Code"].ToString() != "BHXH")
                            {
                                if (string.IsNullOrEmpty(sa_Insurance))
                                {
                                    sa_Insurance = string.Concat("{40_7D20E53D-77D5-4CB7-9455-4A7455CE6BA3}", row["Code"].ToString(), "''");
                                }
                                else
                                {
                                    sa_Insurance = string.Concat(sa_Insurance, "{41_EC074462-D407-44ED-9D53-D92CCD9ADB39}", row["Code"].ToString(), "''");
                                }
                            }
                        }
                    }
                }
            }
            // Empty text becomes "0" here, because the result is wrapped with its own prefix below
            // rather than through get_confi_sys_gird.
            if (string.IsNullOrEmpty(sa_Insurance))
                sa_Insurance = "0";

            // Never empty: with no matching rows, the result is the 42_ prefix, "0" and two single
            // quotes.
            return string.Concat("{42_BB3AD40A-5860-4B43-9D20-DC216A5A1738}", sa_Insurance, "''");
        }

        /// <summary>
        /// Hàm sinh ra cấu hình cho tiền thuế
        /// </summary>
        /// <returns></returns>
        public string Get_Expression_Auto_Sa_Pay_Tax()
        {
            // Builds the tax expression from the rows of the tablename_BTKConfig_ThuePhaiDong
            // table. LoadData fills that table from a query ordered by Day_Start, newest first, so
            // rows are visited in that order.
            string sa_PayTax = string.Empty;
            string sa_Config = string.Empty;
            decimal DigitRound = 0m;
            string str_DigitRound = string.Empty;
            int SalDigitRound = 0;
            int NgayApDungCongThuc = 0;
            int HinhThucCongThuc = 0;
            string sa_Close = string.Empty;
            int count = 0;

            //lấy các thông số để cấu hình
            if (base.DataSet.Tables[BTKCustomConfigInformation.tablename_BTKConfig_ThuePhaiDong] != null)
            {
                foreach (DataRow row in base.DataSet.Tables[BTKCustomConfigInformation.tablename_BTKConfig_ThuePhaiDong].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Rows with a DigitRound of zero or less contribute nothing and are not
                        // counted.
                        if (Convert.ToDecimal(row["DigitRound"]) > decimal.Zero)
                        {
                            DigitRound = Convert.ToDecimal(row["DigitRound"]);
                            // The all-# format rounds to a whole number, so a DigitRound of 0.3
                            // passes the test above yet prints as an empty string.
                            str_DigitRound = DigitRound.ToString("############", System.Globalization.CultureInfo.InvariantCulture);
                            SalDigitRound = Convert.ToInt32(row["SalDigitRound"]);
                            NgayApDungCongThuc = Convert.ToInt32(row["NgayApDungCongThuc"]);
                            HinhThucCongThuc = Convert.ToInt32(row["HinhThucCongThuc"]);
                            count += 1;

                            // count tallies contributing rows, but Rows.Count includes every row,
                            // deleted and skipped ones too. So the short form appears only on the
                            // last row, and only when every row before it also contributed. Three
                            // rows all above zero give two long entries, one short entry and "++".
                            // If the middle row is zero, both remaining rows get the long form and
                            // the closing text is still "++".
                            if (count == base.DataSet.Tables[BTKCustomConfigInformation.tablename_BTKConfig_ThuePhaiDong].Rows.Count)
                            {
                                // Short form: DigitRound, then HinhThucCongThuc, with no "+" added
                                // to the closing text.
                                sa_Config = string.Concat(sa_Config, System.Environment.NewLine, "", str_DigitRound, "", HinhThucCongThuc.ToString(), "");
                            }
                            else
                            {
                                // Long form: SalDigitRound, NgayApDungCongThuc, DigitRound and
                                // HinhThucCongThuc, in that order. Each long entry adds one "+" to
                                // the closing text appended after all entries.
                                sa_Config = string.Concat(sa_Config, System.Environment.NewLine, "", SalDigitRound.ToString(), "", NgayApDungCongThuc.ToString(), "", str_DigitRound, "", HinhThucCongThuc.ToString(), "");
                                sa_Close = string.Concat(sa_Close, "+");
                            }
                        }
                    }
                }

                // Once the table exists, the text starts with a newline, so it is never empty and
                // get_confi_sys_gird wraps it as is, even when no row contributed. Only a missing
                // table yields "0".
                sa_PayTax = string.Concat(System.Environment.NewLine, "", sa_Config, sa_Close, "");
            }

            return get_confi_sys_gird(sa_PayTax);
        }

        /// <summary>
        /// Hàm sinh ra cấu hình cho taxable income
        /// </summary>
        /// <returns></returns>
        public string Get_Expression_Auto_Sa_Taxable_Income()
        {
            // Builds the taxable-income expression from live formula rows whose Level_Sort is at
            // least 1, skipping the THUNHAP_CTINH row itself, and joins their items with "&".
            string sa_Taxable_Income = string.Empty;

            if (base.DataSet.Tables[base.TableName] != null)
            {
                foreach (DataRow row in base.DataSet.Tables[base.TableName].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (row["Code"].ToString() != "THUNHAP_CTINH")
                        {
                            if (System.Convert.ToBoolean(row["IsFormula"]))
                            {
                                // Convert.ToDecimal throws on DBNull, so formula rows need a
                                // Level_Sort value. Rows below 1 are left out entirely.
                                if (System.Convert.ToDecimal(row["Level_Sort"]) >= decimal.One)
                                {
                                    decimal level_sort = System.Convert.ToDecimal(row["Level_Sort"]);
                                    string levelsort = level_sort.ToString("############", System.Globalization.CultureInfo.InvariantCulture);
                                    string item_Expression = string.Empty;
                                    // Above 1, the item uses a 41_ prefix with the code and the
                                    // level each written twice. At exactly 1, it uses the 40_
                                    // prefix with the code and the level once. The level is
                                    // rounded by the all-# format: 1.5 is above 1 and prints as
                                    // "2", and 2.6 prints as "3".
                                    if (level_sort > decimal.One)
                                    {
                                        item_Expression = string.Concat(System.Environment.NewLine
                                            , "{41_84634DD4-CEE4-4FC0-B5C8-01A1D601987C}"
                                            , row["Code"].ToString()
                                            , ""
                                            , level_sort.ToString("#############")
                                            , ""
                                            , row["Code"].ToString()
                                            , ""
                                            , level_sort.ToString("#############")
                                            , "");
                                    }
                                    else if (level_sort > decimal.Zero)
                                    {
                                        item_Expression = string.Concat(System.Environment.NewLine
                                            , "{40_7D20E53D-77D5-4CB7-9455-4A7455CE6BA3}"
                                            , row["Code"].ToString()
                                            , ""
                                            , levelsort
                                            , "");
                                    }
                                    else
                                    {
                                        item_Expression = string.Concat(System.Environment.NewLine, "{40_7D20E53D-77D5-4CB7-9455-4A7455CE6BA3}", row["Code"].ToString(), "''");
                                    }
                                    // Each item starts with a newline, and items after the first
                                    // are preceded by "&".
                                    if (sa_Taxable_Income == string.Empty)
                                    {
                                        sa_Taxable_Income = item_Expression;
                                    }
                                    else
                                    {
                                        sa_Taxable_Income = string.Concat(sa_Taxable_Income, "&", item_Expression);
                                    }
                                }
                            }
                        }
                    }
                }
                // A trailing newline is added whenever the table exists, so the text is never
                // empty. The "0" fallback in get_confi_sys_gird applies only when the table is
                // missing.
                sa_Taxable_Income = string.Concat(sa_Taxable_Income, System.Environment.NewLine, "");
            }

            return get_confi_sys_gird(sa_Taxable_Income);
        }

        /// <summary>
        /// Nhập từ excel
        /// </summary>
        /// <param name="excelData"></param>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // Applies Excel rows to existing configuration rows, then removes the applied rows
            // from excelData. The caller is left with only rows that failed validation or matched
            // nothing. Only GARRERIAException is caught and shown; other exceptions reach the
            // caller.
            try
            {
                // The current key is saved because the lookups below need a key of Sys_Field_Name
                // and Code. Setting that key throws if two rows share the same pair.
                DataColumn[] bk = this.DataTable.PrimaryKey;
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Sys_Field_Name"], this.DataTable.Columns["Code"] };

                List<DataRow> foundRowList = new List<DataRow>();
                DataRow foundRow;

                foreach (DataRow dataRow in excelData.Rows)
                {
                    if (IsValidExcelData(dataRow, dm_template_detail))
                    {
                        // Without a Code column, no Excel row can be matched, and none is applied
                        // or removed.
                        if (excelData.Columns.IndexOf("Code") >= 0)
                        {
                            // Find takes key values in key order, so only rows whose
                            // Sys_Field_Name is Grade_Percent can match the Excel Code.
                            foundRow = this.DataTable.Rows.Find(new object[] { "Grade_Percent", dataRow["Code"] });

                            if (foundRow != null)
                            {
                                foreach (DataColumn column in excelData.Columns)
                                {
                                    // Columns present only in the Excel sheet are ignored.
                                    if (this.DataTable.Columns.IndexOf(column.ColumnName) >= 0)
                                    {
                                        // Code is part of the lookup key and already equal, so it
                                        // is not written.
                                        if (column.ColumnName == "Code")
                                            continue;

                                        if (column.ColumnName == "Expression_SQL")
                                        {
                                            // Expression_SQL is copied, trimmed, only when the
                                            // configuration row's Code passes this prefix test.
                                            if (foundRow["Code"].ToString().StartsWith("S298") || foundRow["Code"].ToString().StartsWith(""))
                                            {
                                                foundRow[column.ColumnName] = dataRow[column.ColumnName].ToString().Trim();
                                            }
                                        }
                                        else if (this.DataTable.Columns[column.ColumnName].DataType == typeof(System.String))
                                        {
                                            foundRow[column.ColumnName] = dataRow[column.ColumnName].ToString().Trim();
                                        }
                                        else
                                        {
                                            foundRow[column.ColumnName] = dataRow[column.ColumnName];
                                        }
                                    }
                                }

                                foundRow.EndEdit();
                                // The Excel row, not the configuration row, is recorded, so it can
                                // be removed from excelData below.
                                foundRowList.Add(dataRow);
                            }
                        }
                    }
                }

                // Deleting after the loop avoids changing excelData.Rows while it is being
                // enumerated. AcceptChanges then removes the deleted rows for good.
                foreach (DataRow dataRow in foundRowList)
                {
                    dataRow.Delete();
                }
                excelData.AcceptChanges();
                // The original key is restored only on this normal path. A caught exception skips
                // this line and leaves the Sys_Field_Name and Code key in place.
                this.DataTable.PrimaryKey = bk;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads everything for FormName and the Day_Start..Day_End period. Errors are logged
        /// with a code and rethrown.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (this.FormName.Length == 0) { return; }
                // Picks the nearest salary form for the period as the source the stored procedure
                // reads from.
                string tmp_form_name = Functions.GetNameFormSalaryNear(GARRERIAMain, FormName, Day_Start, Day_End);

                // Refills the main table through ExecUsp_GetUpdateSysGrid in non-copy mode. That
                // method reports errors in its returned text rather than throwing.
                string sql = ExecUsp_GetUpdateSysGrid(FormName, tmp_form_name, false);
                // Selects the newest row of Pr_Employee_Salary_Load_Config whose Day_Start is on
                // or before this object's Day_Start; the date is bound as a parameter.
                string sql_name = string.Concat(@"
                 SELECT TOP 1 PIT_Form_Resource
 FROM Pr_Employee_Salary_Load_Config
 WHERE Day_Start<=", GARRERIAMain.BuildParameterName("Day_Start"), @"
 ORDER BY Day_Start DESC
  
");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_name);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);

                // Cleared first so the fill below does not add to rows left from an earlier load.
                if (this.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee] != null)
                {
                    this.DataSet.Tables[BTKCustomConfigInformation.tablename_SR_ReduceSalonFee].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, BTKCustomConfigInformation.tablename_SR_ReduceSalonFee);
                // Loads configuration rows dated on or before Day_Start, newest first, with the
                // formname parameter set to BaseDataInformation.PR_PITFORM_OPERATOR.
                // Get_Expression_Auto_Sa_Pay_Tax depends on this order.
                sql_name = string.Concat(@"
SELECT *
FROM Pr_Employee_Salary_Config
WHERE FormName=", GARRERIAMain.BuildParameterName("formname"), "", GARRERIAMain.BuildParameterName("formname"), " AND Day_Start <= ", GARRERIAMain.BuildParameterName("Day_Start"), @"
ORDER BY Day_Start DESC");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_name);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "formname", DbType.String, BaseDataInformation.PR_PITFORM_OPERATOR);

                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, BTKCustomConfigInformation.tablename_BTKConfig_ThuePhaiDong);

                // Checked before the PIT_GQUIET_SALARY branch and returns at its end, so no
                // generator runs for such forms.
                if (this.FormName.StartsWith("PIT_CONF_LANG0000"))
                {
                    int tmprowinrow = 0;
                    // Only configuration rows whose Code starts with S298 and whose IsWhite flag
                    // is false are considered. A row whose code matches one of the listed names
                    // gets a fixed Expression_SQL text, followed by EndEdit.
                    foreach (DataRow row in base.DataTable.Rows)
                    {
                        tmprowinrow = 0;
                        if (row["Code"].ToString().StartsWith("S298"))
                        {
                            if (!System.Convert.ToBoolean(row["IsWhite"]))
                            {
                                if (row["Code"].ToString().Equals("THU_PHU_CAP_K_CT"))
                                {
                                    row["Expression_SQL"] = "";
                                    tmprowinrow = tmprowinrow + 1;
                                }
                                else if (row["Code"].ToString().Equals("THUE_TNCN"))
                                {
                                    row["Expression_SQL"] = "";
                                    tmprowinrow = tmprowinrow + 1;
                                }
                                else if (row["Code"].ToString().Equals("GIAM_TRU_BAN_THAN"))
                                {
                                    row["Expression_SQL"] = "";
                                    tmprowinrow = tmprowinrow + 1;
                                }
                                else if (row["Code"].ToString().Equals("Total_Gross"))
                                {
                                    row["Expression_SQL"] = "";
                                    tmprowinrow = tmprowinrow + 1;
                                }

                                if (tmprowinrow > 0)
                                {
                                    row.EndEdit();
                                }
                            }
                        }
                    }

                    return;
                }

                // For rows that pass the same S298 and IsWhite filters and whose IsPhone flag is
                // false, the Code selects which generator builds the candidate expression.
                if (this.FormName.StartsWith("PIT_GQUIET_SALARY"))
                {
                    int tmprowinrow = 0;
                    string expression = string.Empty;
                    foreach (DataRow row in base.DataTable.Rows)
                    {
                        tmprowinrow = 0;
                        if (row["Code"].ToString().StartsWith("S298"))
                        {
                            if (!Convert.ToBoolean(row["IsWhite"]))
                            {
                                if (!Convert.ToBoolean(row["IsPhone"]))
                                {
                                    string code = row["Code"].ToString();
                                    if (code == "BHXH")
                                    {
                                        expression = Get_Expression_Auto_Sa_Insurance();
                                        tmprowinrow = tmprowinrow + 1;
                                    }
                                    else if (code == "THUNHAP_CTINH")
                                    {
                                        expression = Get_Expression_Auto_Sa_Taxable_Income();
                                    }
                                    else if (code == "THUE_TNCN")
                                    {
                                        expression = Get_Expression_Auto_Sa_Pay_Tax();
                                    }
                                    else if (code == "GIAM_TRU_BAN_THAN")
                                    {
                                        expression = Get_Expression_Auto_GTNPT();
                                    }
                                    else if (code == "Total_Gross")
                                    {
                                        expression = Get_Expression_Auto_Sa_Gross();
                                    }
                                    else if (code == "GIAM_TRU_GC")
                                    {
                                        expression = "";
                                    }
                                    else if (code == "R_SI_PE")
                                    {
                                        expression = Get_Expression_Auto_Reduce_SI_PE();
                                    }
                                    else if (code == "R_HI_PE")
                                    {
                                        expression = Get_Expression_Auto_Reduce_HI_PE();
                                    }
                                    else if (code == "R_UI_PE")
                                    {
                                        expression = Get_Expression_Auto_Reduce_UI_PE();
                                    }
                                    else if (code == "R_FEE_PE")
                                    {
                                        expression = Get_Expression_Auto_Reduce_FEE_PE();
                                    }
                                    else if (code == "")
                                    {
                                        expression = "";
                                    }
                                    else if (code == "R_SI_CO")
                                    {
                                        expression = Get_Expression_Auto_Reduce_SI_CO();
                                    }
                                    else if (code == "R_HI_CO")
                                    {
                                        expression = Get_Expression_Auto_Reduce_HI_CO();
                                    }
                                    else if (code == "R_UI_CO")
                                    {
                                        expression = Get_Expression_Auto_Reduce_UI_CO();
                                    }
                                    else if (code == "R_FEE_CO")
                                    {
                                        expression = Get_Expression_Auto_Reduce_FEE_CO();
                                    }

                                    // The expression is written back only when a branch has
                                    // counted the row and the text differs, so rows whose
                                    // expression already matches are not edited. Only the BHXH
                                    // branch increments the counter.
                                    if (tmprowinrow > 0)
                                    {
                                        if (expression != row["Expression_SQL"].ToString())
                                        {
                                            row["Expression_SQL"] = expression;
                                            row.EndEdit();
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
                // Logged with a fixed code and rethrown, so the constructors that call LoadData
                // propagate the failure.
                ExceptionManager.SaveLogError("err_42238854~~82~~84", ex);
                throw ex;
            }
        }

        public string ExecUsp_GetUpdateSysGrid(string formName, string formNameNear, bool isCopy)
        {
            string err = string.Empty;
            try
            {
                string sql_author = @"UsP_Get_Sys_Grid_V3_test05";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_author);

                // The command is built from the procedure name and then switched to
                // StoredProcedure, so the name is executed as a procedure rather than as SQL text.
                cmd.CommandType = CommandType.StoredProcedure;

                GARRERIAMain.DbMain.AddInParameter(cmd, "@Form_Name", DbType.String, formName);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Form_Name_Near", DbType.String, formNameNear);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@isCopy", DbType.Boolean, isCopy);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@language", DbType.Int32, GARRERIAMain.Language);
                // Output flag telling whether the stored configuration changed; AddOutParameter
                // requires the size argument.
                GARRERIAMain.DbMain.AddOutParameter(cmd, "@IsRefresh", DbType.Boolean, 1);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "@err", DbType.String, 4000);

                // Cleared first so the fill replaces the rows instead of adding to them. DataTable
                // is then rebound to the table the fill used.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = DataSet.Tables[TableName];

                // Convert.ToBoolean throws on a DBNull output, and the catch below turns that into
                // a returned message.
                if (Convert.ToBoolean(cmd.Parameters["@IsRefresh"].Value))
                {
                    //chỗ này để GridManager load cấu hình này nếu có thay đổi
                    GARRERIAMain.GridManager.LoadCache(FormName);

                    // The grid cache is refreshed for the FormName property rather than the
                    // formName argument; every call in this class passes FormName, so the two
                    // match.
                    GARRERIAMain.ResourceManager.Reload();
                }

                // A DBNull output becomes an empty string through ToString, which counts as
                // success below.
                err = cmd.Parameters["@err"].Value.ToString();

                if (err != string.Empty)
                {
                    // In copy mode, a failure triggers one retry without copying, using the
                    // nearest form for Day_Start..Day_End as the source. The retry passes isCopy
                    // false, so it cannot recurse again. Its error text is dropped, and the first
                    // error is the one returned.
                    if (isCopy)
                    {
                        string form_name_copy = Functions.GetNameFormSalaryNear(GARRERIAMain, FormName, Day_Start, Day_End);
                        string err_copy = ExecUsp_GetUpdateSysGrid(FormName, form_name_copy, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is returned so that callers such as Copy_Config receive it as their
                // result.
                err = ex.Message;
                ExceptionManager.SaveLogError("err_5322965~6-1796~", ex);
            }
            return err;
        }

        /// <summary>
        /// Loads the rows whose Sys_Group_ID equals idvalue from the table named by Sys_Resource,
        /// replacing what the main table held. Errors are logged and rethrown.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            try
            {
                // Sys_Resource must already name a table, normally set through LoadEmptyData,
                // because the name goes straight into the statement text.
                string sqlSelect = string.Concat("Select * from ", Sys_Resource, " where Sys_Group_ID=", GARRERIAMain.BuildParameterName("Sys_Group_ID"));
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);

                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                // The id is bound as Int64, so idvalue must convert to a 64-bit integer.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Sys_Group_ID", DbType.Int64, idvalue);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("err_9695954~6-514~6-535", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Loads the table's columns with no rows, sets its composite key and makes sure the
        /// Sys_Sql_Function table is present. Errors are logged and rethrown.
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                // The source table name depends on the UI language. For any language other than
                // EN, KR, CN or JP, Sys_Resource keeps its previous value.
                if (GARRERIAMain.Language == Language.EN)
                {
                    Sys_Resource = "err_2855003~-3168~4-19499";
                }
                else if (GARRERIAMain.Language == Language.KR)
                {
                    Sys_Resource = "err_6635139~5-3177~4-18998";
                }
                else if (GARRERIAMain.Language == Language.CN)
                {
                    Sys_Resource = "err_21856820~5-3191~4-13146";
                }
                else if (GARRERIAMain.Language == Language.JP)
                {
                    Sys_Resource = "err_17437131~5-3205~4-12452";
                }

                // The always-false condition returns the columns without any rows.
                String sqlSelect = string.Concat("Select * from ", Sys_Resource, " where 1=0");
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);

                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Type, Sys_Field_Name and Code together identify a row. ImportData swaps this key
                // for Sys_Field_Name and Code, then restores it on normal completion.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Type"], DataTable.Columns["Sys_Field_Name"], DataTable.Columns["Code"] };
                // Runs after the main table exists, so the lookup table joins the same DataSet.
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("err_22929753~6-511~3-3137", ex);
                throw ex;
            }
        }

        public override void LoadFields()
        {
            // Rebuilds the field list from scratch on each call, with one entry per column name
            // and DbType, in the order listed.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Group_ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Field_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expression_SQL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsDisplay", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsExceptionObject", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsPhone", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sa_Insurance", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsFormula", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsAlluallance", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsWhite", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Level_Sort", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PIT31_Row_No", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PIT37_Row_No", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReportCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sa_Allowance", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sa_Non_Allowance", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Font_Size", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Focus", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Allow_Edit", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GroupFormula", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsDataSource", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "isTotal", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_show_total_view", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsSelectedTemp", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "data_fields", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "summary_type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "key_group", DbType.String, false));

            this.ExcludedFieldList = @"'Sys_GroupID'";
        }

        public override void LoadOtherDm()
        {
            // Loads the localized Sys_Sql_Function table only when the DataSet does not hold it
            // yet, so repeated calls do not load it twice.
            if (DataSet.Tables.IndexOf(Sys_Sql_Function.TableName) < 0)
            {
                DataTable dt_base_source = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Sys_Sql_Function.TableName, Sys_Sql_Function.TableName, "/*0*/2020-01-01");
            }
        }

        ///<summary>
        /// Hàm Thay Thế Tên Cột trong công thức
        /// </summary>
        public string Replace_Column(string find_col, string replace_col)
        {
            // Rewrites references to find_col as references to replace_col in each live row's
            // Expression_SQL. Returns an empty string on success or an error text on failure.
            // Pending edits are saved first through UpdateData, which rethrows, so no replacement
            // happens after a failed save.
            UpdateData();

            string result = string.Empty;
            int position = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        if (row["Expression_SQL"].ToString().Length > 0)
                        {
                            // Only references written with the 40_ prefix and followed by two
                            // single quotes are replaced; a reference under a 41_ prefix is left
                            // alone. The closing quotes keep the match exact: replacing LUONG does
                            // not touch LUONG2, whose name is followed by 2 rather than by the
                            // quotes.
                            row["Expression_SQL"] = row["Expression_SQL"].ToString().Replace(string.Concat("{40_7D20E53D-77D5-4CB7-9455-4A7455CE6BA3}", find_col, "''"), string.Concat("{40_7D20E53D-77D5-4CB7-9455-4A7455CE6BA3}", replace_col, "''"));
                        }
                        // position counts the live rows already handled, for use in the error
                        // text.
                        position = position + 1;
                    }
                    catch (Exception ex)
                    {
                        // On failure, the text carries the position, the row's Code and the
                        // exception message. RejectChanges then undoes every unaccepted change in
                        // the table, including replacements already made in earlier rows, before
                        // the loop stops.
                        result = string.Concat("----", position.ToString(), "", row["Code"].ToString(), "", ex.Message);
                        this.DataTable.RejectChanges();
                        break;
                    }
                }
            }
            return result;
        }

        public override void SetRole()
        {
            // Chooses the permission entry checked for this object: from the newer security set
            // when IsCheckSecurityNew is on, and from the older set otherwise.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_CONFIG;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_CONFIG;
            }
        }

        public override void UpdateData()
        {
            try
            {
                // Wraps the base save so that any failure is logged with a fixed code before being
                // rethrown.
                base.UpdateData();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("err_3871055~3052-7~3052-38", ex);
                throw ex;
            }
        }

        private string get_confi_sys_gird(string cau_cu_hay_moi)
        {
            // Final wrapping shared by the generators: empty text becomes "0", and the result is a
            // fixed 42_ prefix, the text, and two single quotes. Only the exact empty string
            // counts as empty, so text consisting of just a newline is wrapped unchanged.
            if (cau_cu_hay_moi == string.Empty)
            {
                cau_cu_hay_moi = "0";
            }

            return string.Concat("{42_ECD529D5-3EB3-4D88-A41F-6B3123FE6A70}", cau_cu_hay_moi, "''");
        }
    }
}
