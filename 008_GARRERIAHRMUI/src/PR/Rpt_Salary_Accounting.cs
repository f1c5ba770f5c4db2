/*
 * Builds the data for a salary accounting report. It runs a database command filtered by the
 * selected payroll keys, employee list, date range and timekeeping type, then reshapes the result
 * into posting rows with marker texts, account labels and amounts. Construction and RunReport both
 * call LoadData, then SetDataSource, then SetParameter, so the report is bound only after the
 * DataSet has been filled. The template id chooses the shaping: one template tags rows from two
 * loads differently, and another splits salary, receivable pay and social contribution amounts
 * into separate lines with signed amounts. GetParameter and GetPrarameterList supply header values
 * taken from system variables, localized labels and dates.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Report output whose DataSet field is rebuilt by LoadData on each run and handed to the base
    /// class as DataSource, with the inherited tablename as DataMember.
    /// </summary>
    public class Rpt_Salary_Accounting : TransactionOutput
    {
        /// <summary>
        /// Created on the first LoadData and kept for the life of the report. Later loads clear its
        /// tables instead of replacing the object, so the reference that SetDataSource binds stays
        /// the same.
        /// </summary>
        private DataSet m_dsDataSource;

        private bool bol_tick_empname;
        private bool bol_tick_bankaccount;
        /// <summary>
        /// Sent as a command parameter on every load. Nothing in this class assigns it, so the
        /// value sent is its default of false.
        /// </summary>
        private bool bol_tick_banktype;
        private bool bol_tick_csds;

        /// <summary>
        /// Designer container that InitializeComponent creates and Dispose releases.
        /// </summary>
        private IContainer components;

        private string string_approval = string.Empty;
        /// <summary>
        /// Holds the timekeeping type from the constructor and is sent as the fifth parameter of
        /// each load.
        /// </summary>
        private string string_sheetname1 = string.Empty;
        /// <summary>
        /// Holds the template id from the constructor. LoadData compares it with the template
        /// constants to choose how rows are shaped; any other value keeps only the first load with
        /// its empty added columns.
        /// </summary>
        private string string_sheetname2 = string.Empty;

        /// <summary>
        /// Start of the reporting range, set from daystart and sent as the third command parameter.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;

        /// <summary>
        /// End of the reporting range, set from dayend and sent as the fourth command parameter.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;

        /// <summary>
        /// Payroll key list from the constructor, sent as the first parameter of every load.
        /// </summary>
        private string m_dropParent = string.Empty;

        /// <summary>
        /// Employee id list from the constructor, sent as the second parameter of every load.
        /// </summary>
        private string m_dropID = string.Empty;

        /// <summary>
        /// Only sets up the component container. It loads no data, so the filters keep their field
        /// defaults of empty strings and today's date.
        /// </summary>
        public Rpt_Salary_Accounting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes a localized title, the file name and the blank-row count to the base class,
        /// stores the filters, and then builds and binds the data at once.
        /// </summary>
        public Rpt_Salary_Accounting(GARRERIAMain garreriaMain, string filename, int numberblank, string TimeKeepingType, string List_Employee_id, string List_Pr_Key, DateTime daystart, DateTime dayend, string tempId)
            : base(garreriaMain, null, null, StringTable.Get(152362), filename, numberblank)
        {
            // The filters must be stored before LoadData, because every command reads these
            // fields.
            this.m_dropParent = List_Pr_Key;
            this.m_dropID     = List_Employee_id;
            this.reportOptionTwo  = daystart;
            this.reportPeriodDate = dayend;
            this.string_sheetname1 = TimeKeepingType;
            this.string_sheetname2 = tempId;
            // The order matters: SetDataSource binds whatever LoadData produced, and SetParameter
            // runs on the bound report.
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Binds the DataSet and selects the inherited tablename as the member. It only shows data
        /// correctly after LoadData has created that table.
        /// </summary>
        public override void SetDataSource()
        {
            base.DataSource = this.m_dsDataSource;
            base.DataMember = this.tablename;
        }

        /// <summary>
        /// Repeats the constructor's load, bind and parameter steps with the stored filters, so a
        /// rerun rebuilds the data from the database.
        /// </summary>
        public override void RunReport()
        {
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Fills tablename with one to four loads of the same command text, depending on the
        /// template, and adds the posting columns. Each pass tells rows apart by whether the first
        /// added column is still empty. Rows are addressed by column names that are resolved once
        /// at the start of each branch.
        /// </summary>
        public void LoadData()
        {
            //Lấy data source gốc
            if (this.m_dsDataSource == null)
            {
                // The DataSet takes the same localized text that the constructor passes to the
                // base class as the title.
                this.m_dsDataSource = new DataSet(StringTable.Get(152362));
            }
            try
            {
                // The table name array tells LoadDataSet which table receives the result. The
                // loads at the start, in the detail branch and the first two in the fringes branch
                // all target tablename.
                string[] array = new string[IntConstants.Get(114812)];
                array[IntConstants.Get(114816)] = this.tablename;

                string cmd = string.Empty;
                cmd = StringTable.Get(372996);
                //Chuẩn bị param
                System.Data.Common.DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                dbCommand.CommandType = (CommandType)IntConstants.Get(114820);

                // Eight inputs in a fixed order: payroll keys, employee ids, start date, end date,
                // timekeeping type, the bank type flag, and two flags whose values come from
                // constants. The later loads repeat the same list.
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373057), (DbType)IntConstants.Get(114824), this.m_dropParent);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373078), (DbType)IntConstants.Get(114828), this.m_dropID);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373109), (DbType)IntConstants.Get(114832), this.reportOptionTwo);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373128), (DbType)IntConstants.Get(114836), this.reportPeriodDate);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373143), (DbType)IntConstants.Get(114840), this.string_sheetname1);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373174), (DbType)IntConstants.Get(114844), this.bol_tick_banktype);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373191), (DbType)IntConstants.Get(114848), IntConstants.Get(114852) != 0);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373222), (DbType)IntConstants.Get(114856), IntConstants.Get(114860) != 0);

                // The indexer returns null before the first load. On later runs the tables are
                // removed so reloaded rows and added columns do not pile onto the previous ones.
                if (this.m_dsDataSource.Tables[tablename] != null)
                {
                    this.m_dsDataSource.Tables.Clear();
                }
                // Fills tablename from the command. dt below refers to that table object, so rows
                // that later loads append into the same table appear in dt.
                base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, m_dsDataSource, array);
                //B1-KẾT QUẢ 1 : TỔNG LƯƠNG-BẢNG LƯƠNG--------------------------------------------
                DataTable dt = this.m_dsDataSource.Tables[tablename];
                #region //==========TABLE 1: TỔNG LƯƠNG (TẤT CẢ CÁC NỘI DUNG)=====================//
                #region //AddColumn
                // Four text columns with an empty default, followed by an amount column with a
                // numeric default. Each column is named through the resource manager from a key
                // and a default name, and the later steps index rows by those default names.
                DataColumn dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373245), StringTable.Get(373278)), System.Type.GetType(StringTable.Get(207441)));
                dal.DefaultValue = "";
                dt.Columns.Add(dal);
                dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373289), StringTable.Get(373324)), System.Type.GetType(StringTable.Get(207441)));
                dal.DefaultValue = "";
                dt.Columns.Add(dal);
                dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373337), StringTable.Get(373337)), System.Type.GetType(StringTable.Get(207441)));
                dal.DefaultValue = "";
                dt.Columns.Add(dal);
                dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373370), StringTable.Get(373370)), System.Type.GetType(StringTable.Get(207441)));
                dal.DefaultValue = "";
                dt.Columns.Add(dal);
                // The amount column uses a different type from the text columns; the fringes
                // branch writes decimal values into it, negated for offsetting lines.
                dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373407), StringTable.Get(373466)), System.Type.GetType(StringTable.Get(207499)));
                dal.DefaultValue = IntConstants.Get(114864);
                dt.Columns.Add(dal);
                #endregion

                #region //ADM Note
                // For the detail template, rows from the first load get the first marker text in
                // the first and third columns and an empty second column. The second load can then
                // be distinguished, because rows it adds keep the empty default.
                if (string_sheetname2 == Rpt_Salary_Employee_Accounting_Template.TEMP_SALARY_ACC_DETAIL)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Rows whose RowState equals the configured value are left untouched here
                        // and in every later pass.
                        if ((int)row.RowState != IntConstants.Get(114868))
                        {
                            row[StringTable.Get(373278)] = StringTable.Get(373278);
                            row[StringTable.Get(373337)] = StringTable.Get(373278);
                            row[StringTable.Get(373324)] = "";
                        }
                    }
                    // Empties the rows of this separately named table, if it exists, before the
                    // second load.
                    if (this.m_dsDataSource.Tables[StringTable.Get(373511)] != null)
                    {
                        this.m_dsDataSource.Tables[StringTable.Get(373511)].Clear();
                    }
                    cmd = StringTable.Get(372996);
                    //Chuẩn bị param
                    dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                    dbCommand.CommandType = (CommandType)IntConstants.Get(114872);

                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373057), (DbType)IntConstants.Get(114876), this.m_dropParent);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373078), (DbType)IntConstants.Get(114880), this.m_dropID);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373109), (DbType)IntConstants.Get(114884), this.reportOptionTwo);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373128), (DbType)IntConstants.Get(114888), this.reportPeriodDate);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373143), (DbType)IntConstants.Get(114892), this.string_sheetname1);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373174), (DbType)IntConstants.Get(114896), this.bol_tick_banktype);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373191), (DbType)IntConstants.Get(114900), IntConstants.Get(114904) != 0);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373222), (DbType)IntConstants.Get(114908), IntConstants.Get(114912) != 0);

                    // The second load appends its rows to tablename after the rows already marked
                    // above.
                    base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, m_dsDataSource, array);
                    //Update Cot trong dong renbevan
                    foreach (DataRow row in dt.Rows)
                    {
                        if ((int)row.RowState != IntConstants.Get(114916))
                        {
                            // Only rows appended by the second load still have an empty first
                            // column. They get the second marker text in the second and third
                            // columns, so each source can be told apart in the report.
                            if (row[StringTable.Get(373278)].ToString() == string.Empty)
                            {
                                row[StringTable.Get(373324)] = StringTable.Get(373324);
                                row[StringTable.Get(373337)] = StringTable.Get(373324);
                            }
                        }
                    }
                }
                //Tong Phai Tra
                if (string_sheetname2 == Rpt_Salary_Employee_Accounting_Template.TEMP_SALARY_ACC_SA_FRINGES)
                {
                    // Names of the source amount columns, looked up as localized text for the
                    // fringes template id plus a suffix, each with its own default name.
                    string SalaryAmount = base.GARRERIAMain.ResourceManager.GetLocalizedText(Rpt_Salary_Employee_Accounting_Template.TEMP_SALARY_ACC_SA_FRINGES + StringTable.Get(373558), StringTable.Get(203535));
                    string RecievePayAmount = base.GARRERIAMain.ResourceManager.GetLocalizedText(Rpt_Salary_Employee_Accounting_Template.TEMP_SALARY_ACC_SA_FRINGES + StringTable.Get(373573), StringTable.Get(203550));
                    string SocialContribution = base.GARRERIAMain.ResourceManager.GetLocalizedText(Rpt_Salary_Employee_Accounting_Template.TEMP_SALARY_ACC_SA_FRINGES + StringTable.Get(373598), StringTable.Get(203565));
                    // Account and date labels that are written into the fourth column of the
                    // posting lines built below.
                    string AccountT = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373627), StringTable.Get(315937));
                    string CreditAccount = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373678), StringTable.Get(373731));
                    string PayDate = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373746), StringTable.Get(373803));

                    // Extra text column added only in this branch. It must exist in dt before the
                    // imported contribution rows copy their values into it.
                    DataColumn col = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373822), StringTable.Get(373822)), System.Type.GetType(StringTable.Get(207441)));
                    col.DefaultValue = "";
                    dt.Columns.Add(col);

                    foreach (DataRow row in dt.Rows)
                    {
                        if ((int)row.RowState != IntConstants.Get(114920))
                        {
                            // A positive salary turns the row into a salary posting that carries
                            // the account label and the salary as its amount; for example,
                            // 12000000 in the salary column becomes 12000000 in the amount column.
                            // A DBNull amount makes Convert.ToDecimal throw, which ends LoadData
                            // in the catch block.
                            if (Convert.ToDecimal(row[SalaryAmount]) > decimal.Zero)
                            {
                                row[StringTable.Get(373278)] = StringTable.Get(373278);
                                row[StringTable.Get(373337)] = StringTable.Get(315937);
                                row[StringTable.Get(373370)] = AccountT;
                                row[StringTable.Get(373822)] = StringTable.Get(315937);
                                row[StringTable.Get(373324)] = "";
                                row[StringTable.Get(373466)] = Convert.ToDecimal(row[SalaryAmount]);
                            }
                            else
                            {
                                // A salary of zero or less removes the row from the report data
                                // through Delete.
                                row.Delete();
                            }
                        }
                    }
                    cmd = StringTable.Get(372996);
                    //Chuẩn bị param
                    dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                    dbCommand.CommandType = (CommandType)IntConstants.Get(114924);

                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373057), (DbType)IntConstants.Get(114928), this.m_dropParent);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373078), (DbType)IntConstants.Get(114932), this.m_dropID);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373109), (DbType)IntConstants.Get(114936), this.reportOptionTwo);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373128), (DbType)IntConstants.Get(114940), this.reportPeriodDate);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373143), (DbType)IntConstants.Get(114944), this.string_sheetname1);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373174), (DbType)IntConstants.Get(114948), this.bol_tick_banktype);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373191), (DbType)IntConstants.Get(114952), IntConstants.Get(114956) != 0);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373222), (DbType)IntConstants.Get(114960), IntConstants.Get(114964) != 0);

                    // The second load appends receivable pay rows, which are recognised below by
                    // their empty first column.
                    base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, m_dsDataSource, array);
                    foreach (DataRow row in dt.Rows)
                    {
                        if ((int)row.RowState != IntConstants.Get(114968))
                        {
                            // Only rows from this load are handled. A positive receivable amount
                            // makes the row a credit posting with the credit account label, and a
                            // zero or negative amount drops the row.
                            if (row[StringTable.Get(373278)].ToString() == string.Empty)
                            {
                                if (Convert.ToDecimal(row[RecievePayAmount]) > decimal.Zero)
                                {
                                    row[StringTable.Get(373278)] = StringTable.Get(373278);
                                    row[StringTable.Get(373822)] = StringTable.Get(315937);
                                    row[StringTable.Get(373337)] = StringTable.Get(373731);
                                    row[StringTable.Get(373370)] = CreditAccount;
                                    row[StringTable.Get(373324)] = "";
                                    row[StringTable.Get(373466)] = Convert.ToDecimal(row[RecievePayAmount]);
                                }
                                else
                                {
                                    row.Delete();
                                }
                            }
                        }
                    }
                    cmd = StringTable.Get(372996);
                    //Chuẩn bị param
                    dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                    dbCommand.CommandType = (CommandType)IntConstants.Get(114972);

                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373057), (DbType)IntConstants.Get(114976), this.m_dropParent);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373078), (DbType)IntConstants.Get(114980), this.m_dropID);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373109), (DbType)IntConstants.Get(114984), this.reportOptionTwo);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373128), (DbType)IntConstants.Get(114988), this.reportPeriodDate);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373143), (DbType)IntConstants.Get(114992), this.string_sheetname1);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373174), (DbType)IntConstants.Get(114996), this.bol_tick_banktype);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373191), (DbType)IntConstants.Get(115000), IntConstants.Get(115004) != 0);
                    base.GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(373222), (DbType)IntConstants.Get(115008), IntConstants.Get(115012) != 0);

                    // The third load goes into its own named table, so its rows do not join dt
                    // directly. Only the contribution lines built below are copied over.
                    base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, m_dsDataSource, StringTable.Get(373847));

                    // The same six columns are added with the same default names that dt has.
                    // ImportRow matches columns by name, so the copies fill in dt's posting
                    // fields.
                    dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373245), StringTable.Get(373278)), System.Type.GetType(StringTable.Get(207441)));
                    dal.DefaultValue = "";
                    this.m_dsDataSource.Tables[StringTable.Get(373847)].Columns.Add(dal);
                    dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373289), StringTable.Get(373324)), System.Type.GetType(StringTable.Get(207441)));
                    dal.DefaultValue = "";
                    this.m_dsDataSource.Tables[StringTable.Get(373847)].Columns.Add(dal);
                    dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373337), StringTable.Get(373337)), System.Type.GetType(StringTable.Get(207441)));
                    dal.DefaultValue = "";
                    this.m_dsDataSource.Tables[StringTable.Get(373847)].Columns.Add(dal);
                    dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373370), StringTable.Get(373370)), System.Type.GetType(StringTable.Get(207441)));
                    dal.DefaultValue = "";
                    this.m_dsDataSource.Tables[StringTable.Get(373847)].Columns.Add(dal);
                    dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373407), StringTable.Get(373466)), System.Type.GetType(StringTable.Get(207499)));
                    dal.DefaultValue = IntConstants.Get(115016);
                    this.m_dsDataSource.Tables[StringTable.Get(373847)].Columns.Add(dal);
                    dal = new DataColumn(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(373822), StringTable.Get(373822)), System.Type.GetType(StringTable.Get(207441)));
                    dal.DefaultValue = "";
                    this.m_dsDataSource.Tables[StringTable.Get(373847)].Columns.Add(dal);

                    foreach (DataRow row in this.m_dsDataSource.Tables[StringTable.Get(373847)].Rows)
                    {
                        if ((int)row.RowState != IntConstants.Get(115020))
                        {
                            // Each positive contribution becomes two rows in dt. For 1500000, the
                            // first copy has the first marker, an empty second column and an
                            // amount of 1500000. The second copy has an empty first column, the
                            // second marker text and an amount of -1500000. Both copies carry the
                            // pay date label.
                            if (Convert.ToDecimal(row[SocialContribution]) > decimal.Zero)
                            {
                                row[StringTable.Get(373278)] = StringTable.Get(373278);
                                row[StringTable.Get(373822)] = StringTable.Get(373803);
                                row[StringTable.Get(373337)] = StringTable.Get(373803);
                                row[StringTable.Get(373370)] = PayDate;
                                row[StringTable.Get(373324)] = "";
                                row[StringTable.Get(373466)] = Convert.ToDecimal(row[SocialContribution]);
                                // EndEdit commits the first set of values before ImportRow copies
                                // the row. Because the copy is independent, rewriting the source
                                // row afterwards does not change the row that was already
                                // imported.
                                row.EndEdit();
                                dt.ImportRow(row); //Them dong
                                row[StringTable.Get(373278)] = "";
                                row[StringTable.Get(373822)] = StringTable.Get(373803);
                                row[StringTable.Get(373337)] = StringTable.Get(373803);
                                row[StringTable.Get(373370)] = PayDate;
                                row[StringTable.Get(373324)] = StringTable.Get(373324);
                                // Negates the contribution for the offsetting line. The value is
                                // read again from the source column, which the rewrite above does
                                // not touch.
                                row[StringTable.Get(373466)] = decimal.MinusOne * Convert.ToDecimal(row[SocialContribution]);
                                dt.ImportRow(row);
                            }
                        }
                    }
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, and the remaining steps are skipped. The
                // caller still binds the DataSet in whatever state the load left it.
                ExceptionManager.SaveLogError(StringTable.Get(373872), ex);
            }
        }

        /// <summary>
        /// Returns the value for one report parameter name. Most names return a trimmed system
        /// variable, two build date texts, and any other name returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == StringTable.Get(19123))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
            }
            if (paraname == StringTable.Get(82242))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82242)).ToString().Trim();
            }
            // From here on, the requested name and the system variable key differ, so changing
            // either side requires updating this mapping.
            if (paraname == StringTable.Get(19148))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19179))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19206))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
            }
            if (paraname == StringTable.Get(19275))
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            }
            // Builds a dated line from pieces: a system variable, a fixed text, and then localized
            // labels, each followed by a separator and today's day, month and year. The string
            // array slots are filled at positions taken from constants.
            if (paraname == StringTable.Get(329943))
            {
                string[] parts = new string[IntConstants.Get(115044)];
                parts[IntConstants.Get(115048)] = this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
                parts[IntConstants.Get(115052)] = StringTable.Get(244480);
                parts[IntConstants.Get(115056)] = this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
                parts[IntConstants.Get(115060)] = StringTable.Get(4915);
                // The day and the month are left-padded to a width and with a character that both
                // come from constants.
                parts[IntConstants.Get(115064)] = DateTime.Today.Day.ToString().PadLeft(IntConstants.Get(115068), (char)IntConstants.Get(115072));
                parts[IntConstants.Get(115076)] = StringTable.Get(4915);
                parts[IntConstants.Get(115080)] = this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                parts[IntConstants.Get(115084)] = StringTable.Get(4915);
                parts[IntConstants.Get(115088)] = DateTime.Today.Month.ToString().PadLeft(IntConstants.Get(115092), (char)IntConstants.Get(115096));
                parts[IntConstants.Get(115100)] = StringTable.Get(4915);
                parts[IntConstants.Get(115104)] = this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
                parts[IntConstants.Get(115108)] = StringTable.Get(4915);
                parts[IntConstants.Get(115112)] = DateTime.Today.Year.ToString();
                return string.Concat(parts);
            }
            // Builds the period text from the base ReportPeriod start and not from the constructor
            // dates. The month is not padded, so it appears as 3 rather than 03.
            if (paraname == StringTable.Get(329920))
            {
                string[] parts = new string[IntConstants.Get(115116)];
                parts[IntConstants.Get(115120)] = this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                parts[IntConstants.Get(115124)] = StringTable.Get(4915);
                parts[IntConstants.Get(115128)] = base.ReportPeriod.DayStart.Month.ToString();
                parts[IntConstants.Get(115132)] = StringTable.Get(93624);
                parts[IntConstants.Get(115136)] = base.ReportPeriod.DayStart.Year.ToString();
                return string.Concat(parts);
            }
            return "";
        }

        /// <summary>
        /// Lists the eight names that GetParameter answers. The list order differs from the order
        /// of the checks, but each name maps to the same value either way.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrayList = new ArrayList();
            arrayList.Add(StringTable.Get(82242));
            arrayList.Add(StringTable.Get(19123));
            arrayList.Add(StringTable.Get(19148));
            arrayList.Add(StringTable.Get(19179));
            arrayList.Add(StringTable.Get(19206));
            arrayList.Add(StringTable.Get(19275));
            arrayList.Add(StringTable.Get(329943));
            arrayList.Add(StringTable.Get(329920));
            return arrayList;
        }

        /// <summary>
        /// Releases the component container only for an explicit dispose, and then always lets the
        /// base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the component container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
