/*
 * Computes product cost per job, item and expense class for one reporting period and stores it in
 * CA_PRODUCT_COST. A caller sets the period and a job class or job through SetParameter, then
 * calls CalculateProductCost. That call builds a fresh mDataSetTmp and runs one of three methods.
 * QueryData or QueryDataWithItem stack opening balances, closing balances, expenses, carried-over
 * costs and reductions into mDataSetTmp, and the chosen method spreads each net cost over items by
 * finished quantity, by quantity weighted with DM_JOB_ITEM ratios, or per item after a CA_RATIO
 * split. Results are written through the primary key set on DataTable, saved with UpdateData and
 * read back by LoadData, after which ApplyToProduct sums them per job and item for a
 * PurchaseManager.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Utilities;
namespace GARRERIA.AccBusiness.Cost
{
    /// <summary>
    /// Class tính giá thành sản phẩm.
    /// </summary>
    public class CA_Product_Cost : ObjectBase
    {
       
        /// <summary>
        /// The reporting period set by SetParameter. LoadData, every query builder and each
        /// calculation dereference it, so SetParameter must run before any of them.
        /// </summary>
        private ReportPeriod mDataPeriod;
      
        /// <summary>
        /// Job class filter. A non-empty value wins over mJobId everywhere: the queries then filter
        /// on JOB_CLASS_ID and mJobId is ignored. A null value also differs from string.Empty, so
        /// it takes the job class branch as well.
        /// </summary>
        private string mJobClassId;
        private string mJobId;
        /// <summary>
        /// Spliced after " and " into every select. Its start value " 1=1 " matches every row, and
        /// the constructor replaces it with the result of GetOrganizationFilter().
        /// </summary>
        private string mOrganizationFilter=" 1=1 ";
        /// <summary>
        /// Scratch data set that QueryData or QueryDataWithItem fills and the calculation methods
        /// loop over. Several queries load into the same table of it and are then grouped, so
        /// CalculateProductCost replaces it with a new DataSet before each run.
        /// </summary>
        private DataSet mDataSetTmp;
        /// <summary>
        /// Digit counts read in the constructor: tpstvnd (DECIMAL_AMOUNT) and tpstnte
        /// (DECIMAL_AMOUNT_ORIG) round the AMOUNT and AMOUNT_EXTRA shares, and tpdgvnd
        /// (DECIMAL_PRICE) rounds both unit costs.
        /// </summary>
        int tpstvnd;
        int tpstnte;
        int tpdgvnd;
        /// <summary>
        /// Constructor mặc định
        /// </summary>
        public CA_Product_Cost(GARRERIAMain ftsmain)
            : base(ftsmain, "CA_Product_Cost")
        {
            this.LoadFields();
            // The (int) casts unbox the stored system variable values, so each must be held as a
            // boxed int or the cast throws InvalidCastException.
            tpstvnd = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            tpstnte = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            tpdgvnd = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

            // The flag is set before GetOrganizationFilter is called. The returned condition is
            // kept for the object's lifetime and is not read again when SetParameter changes the
            // job or period.
            this.IsOrganizationFilter = true;
            mOrganizationFilter = GetOrganizationFilter();
            

        }
        /// <summary>
        /// Thiết lập điều kiện lọc thông tin
        /// </summary>
        /// <param name="dataperiod">Khoảng thời gian</param>
        /// <param name="jobclassid">Nhóm công trình</param>
        /// <param name="jobid">Công trình</param>
        public void SetParameter(ReportPeriod dataperiod, string jobclassid, string jobid)
        {
            
            // Only stores the values; nothing is queried here. mJobClassId is tested against
            // string.Empty in every query builder, so string.Empty as jobclassid is what makes
            // jobid the filter.
            mDataPeriod = dataperiod;
            
            mJobClassId = jobclassid;
            mJobId = jobid;

        }
        /// <summary>
        /// Load thông tin báo cáo
        /// </summary>
        public override void LoadData()
        {
            // Removes stored results of other periods that overlap this one. A row goes when its
            // period differs from the current one and its DAY_START or DAY_END lies inside
            // [DayStart, DayEnd]. For a current period of 1–31 Jan, a row for 15 Jan–15 Feb is
            // deleted, a row for exactly 1–31 Jan stays, and a row for 1–31 Dec is untouched. A
            // row for 1 Dec–28 Feb has neither end inside, so it stays too. The delete has no job,
            // job class or organization condition.
            string strSQL = "delete from CA_PRODUCT_COST WHERE  (DAY_START <> " + Functions.ParseDate(mDataPeriod.DayStart) + " OR DAY_END <>" + Functions.ParseDate(mDataPeriod.DayEnd) + ") and ((DAY_START >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_START <=" + Functions.ParseDate(mDataPeriod.DayEnd) + ") or  (DAY_END >= " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END <=" + Functions.ParseDate(mDataPeriod.DayEnd) + "))";

            this.GARRERIAMain.DbMain.ExecuteNonQuery(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL));

            DbCommand cmd;
            // With a job class, rows are selected through DM_JOB.JOB_CLASS_ID from the left join;
            // otherwise the filter is CA_PRODUCT_COST.JOB_ID. Both branches keep only rows whose
            // DAY_START and DAY_END equal the period exactly.
            if (mJobClassId != string.Empty)
            {

                // The left joins add JOB_NAME, ITEM_NAME and EXPENSE_CLASS_NAME. The sort by job,
                // item and expense class fixes the row order of the loaded table.
                strSQL = "select CA_PRODUCT_COST.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_PRODUCT_COST LEFT JOIN DM_JOB ON CA_PRODUCT_COST.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_PRODUCT_COST.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_PRODUCT_COST.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "
                            + " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd) + " and DM_JOB.JOB_CLASS_ID = " + GARRERIAMain.BuildParameterName("JOB_CLASS_ID") + " and "+mOrganizationFilter+" order by CA_PRODUCT_COST.JOB_ID,CA_PRODUCT_COST.ITEM_ID,CA_PRODUCT_COST.EXPENSE_CLASS_ID";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else
            {
                strSQL = "select CA_PRODUCT_COST.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_PRODUCT_COST LEFT JOIN DM_JOB ON CA_PRODUCT_COST.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_PRODUCT_COST.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_PRODUCT_COST.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "
                            + " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END = " + Functions.ParseDate(mDataPeriod.DayEnd) + " and CA_PRODUCT_COST.JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID") + " and " + mOrganizationFilter + " ORDER BY CA_PRODUCT_COST.JOB_ID,CA_PRODUCT_COST.ITEM_ID,CA_PRODUCT_COST.EXPENSE_CLASS_ID";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, mJobId);
            }


            // Every calculation method ends by calling LoadData, so this delete-then-select also
            // runs after each calculation.
            this.LoadDataByCommand(cmd);
        }
        /// <summary>
        /// Load báo cáo rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // "where 1=0" returns no rows but the full column set of the joined select, giving an
            // empty table shaped like the one LoadData produces.
            string strSQL = "select CA_PRODUCT_COST.*,DM_JOB.JOB_NAME,DM_ITEM.ITEM_NAME,DM_EXPENSE_CLASS.EXPENSE_CLASS_NAME from CA_PRODUCT_COST LEFT JOIN DM_JOB ON CA_PRODUCT_COST.JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_ITEM ON CA_PRODUCT_COST.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_EXPENSE_CLASS ON CA_PRODUCT_COST.EXPENSE_CLASS_ID=DM_EXPENSE_CLASS.EXPENSE_CLASS_ID "
                            + " where 1=0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.LoadDataByCommand(cmd);
        }
        /// <summary>
        /// Load cấu trúc bảng
        /// </summary>
        public override void LoadFields()
        {
            // The field list mirrors the columns of the LoadData select. The names the calculation
            // methods write (DAY_START, DAY_END, JOB_ID, ITEM_ID, EXPENSE_CLASS_ID, AMOUNT,
            // AMOUNT_EXTRA, AMOUNT_UNIT, AMOUNT_UNIT_EXTRA) must stay in step with it.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_CLASS_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_CLASS_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_UNIT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_UNIT_EXTRA", DbType.Currency, false));
           // The three name columns come from the joined catalog tables, not from CA_PRODUCT_COST,
           // and are listed here apart from the stored fields.
           this.ExcludedFieldList = "JOB_NAME,ITEM_NAME,EXPENSE_CLASS_NAME";
            
        }
        /// <summary>
        /// Load thông tin danh mục
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each catalog is loaded only when the DataSet has no table of that name, so repeated
            // calls do not reload it. Only ACTIVE=1 rows are loaded.
            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
          
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
           
           
        }
        /// <summary>
        /// load lại các bảng danh mục
        /// </summary>
        public override void RefreshDm(){
            // Reloads the same three catalogs with the same columns and ACTIVE=1 filter as
            // LoadOtherDm, but without checking whether they already exist.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
           
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
           
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
          
        }
        /// <summary>
        /// Tính giá thành
        /// </summary>
        /// <param name="productcostmethod">phương pháp tính giá thành</param>
        /// <param name="withquantity">có hay không có số lượng</param>
        public void CalculateProductCost(ProductCostMethod productcostmethod,bool withquantity)
        {
            // A new set is made for every run. The query methods add rows to mDataSetTmp and the
            // calculations loop over all of them, so a reused set would count the previous run's
            // amounts again. Calling one of the public Calculate methods directly skips this step.
            this.mDataSetTmp = new DataSet();
            // Simple spreads by finished quantity. Ratio with quantity spreads by quantity times
            // the DM_JOB_ITEM ratio. Ratio without quantity costs each item after a CA_RATIO
            // split. The two ifs are independent, and a value that is neither Simple nor Ratio
            // leaves only the empty mDataSetTmp.
            if(productcostmethod==ProductCostMethod.Simple)
            {
                this.CalculateProductCostSimple();
            }
            if (productcostmethod == ProductCostMethod.Ratio)
            {
                if (withquantity)
                {
                   
                    this.CalculateProductCostRatio(); 
                }
                else
                {
                   this.CalculateProductCostFlexconn();
                }
            }


        }
        /// <summary>
        /// Builds the job-level input for CalculateProductCostSimple and CalculateProductCostRatio.
        /// Each of five selects fills one pair of amount columns with real values and sets the
        /// other eight to AMOUNT*0, so every row has the same ten columns and they can be stacked
        /// in one table and summed. No ITEM_ID is read, so each result row stands for a job and
        /// expense class before it is split over items.
        /// </summary>
        private void QueryData()
        {
            string strwhere;
            string strwhere2;
           
            DbCommand cmd;

            // A non-empty mJobClassId picks JOB_CLASS_ID, otherwise JOB_ID. The same name serves
            // as the column in each WHERE clause and as the parameter name, so every view queried
            // here must have a column of that name.
            if (mJobClassId != string.Empty)
            {
                strwhere = "JOB_CLASS_ID";
                strwhere2 = mJobClassId;


            }
            else
            {
                strwhere = "JOB_ID";
                strwhere2 = mJobId;

            }
            // The key goes on the loaded result table, not the scratch table. The calculation
            // methods find an existing row by job, expense class and item with Rows.Find, which
            // needs this key, and set it to null again before saving.
            this.DataTable.PrimaryKey = new DataColumn[]{this.DataTable.Columns["JOB_ID"], this.DataTable.Columns["EXPENSE_CLASS_ID"],this.DataTable.Columns["ITEM_ID"]};

            // Opening balances are the rows of CA_BEGINNING_AMOUNT_VIEW whose DAY_START is the
            // first day of the period.
            string SQLSTR = "select " +
                            "JOB_ID,EXPENSE_CLASS_ID,AMOUNT AS AMOUNT_BEGINNING,AMOUNT_EXTRA AS AMOUNT_EXTRA_BEGINNING," +
                            "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT * 0 AS EXPENSE,AMOUNT * 0 AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT * 0 AS EXPENSE_DECREASE, AMOUNT * 0 AS EXPENSE_DECREASE_EXTRA "
                            +"" +
                " from CA_BEGINNING_AMOUNT_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere)+
                 " and "+mOrganizationFilter;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            // All five loads target the same table name in mDataSetTmp, so their rows stack in one
            // table until the grouping at the end.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSetTmp, this.TableName);

            // Closing balances are read from the same view at DayEnd + 1, the opening date of the
            // next period. For a period of 1–31 Jan that is the balance stored for 1 Feb, which is
            // also the date where the zero-output branches write carried-over cost.
            SQLSTR = "select " +
                            "JOB_ID,EXPENSE_CLASS_ID,AMOUNT*0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_BEGINNING," +
                            "AMOUNT AS AMOUNT_ENDING,AMOUNT_EXTRA AS AMOUNT_EXTRA_ENDING, AMOUNT * 0 AS EXPENSE,AMOUNT * 0 AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT * 0 AS EXPENSE_DECREASE, AMOUNT * 0 AS EXPENSE_DECREASE_EXTRA "
                            +"" +
                " from CA_BEGINNING_AMOUNT_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayEnd.AddDays(1)) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) +
                 " and "+mOrganizationFilter;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSetTmp, this.TableName);

            // Expenses of the period, limited to ACCOUNT_ID values that
            // Functions.GetSubAccountFromList derives from the PRODUCT_COST_ACCOUNT_LIST system
            // variable. Postings to any other account stay out of the cost.
            SQLSTR = "select " +
                            "JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING," +
                            "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT *0 AS EXPENSE_DECREASE,AMOUNT_EXTRA * 0 AS EXPENSE_DECREASE_EXTRA "
                            +"" +
                " from CA_EXPENSE_RESULT_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) +
                
                " AND ACCOUNT_ID IN " +Functions.GetSubAccountFromList(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())
                 + " and " + mOrganizationFilter;
            
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSetTmp, this.TableName);

            // Carried-over cost for the period from CA_PREVIOUS_PRODUCT_COST_VIEW; the
            // calculations add it to the cost just like EXPENSE.
            SQLSTR = "select " +
                " JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING," +
                "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT*0 AS EXPENSE, AMOUNT_EXTRA*0 AS EXPENSE_EXTRA,AMOUNT AS PREVIOUS_EXPENSE,AMOUNT_EXTRA AS PREVIOUS_EXPENSE_EXTRA, AMOUNT *0 AS EXPENSE_DECREASE,AMOUNT_EXTRA * 0 AS EXPENSE_DECREASE_EXTRA "
                +"" +
                " from CA_PREVIOUS_PRODUCT_COST_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) +
                " and " + mOrganizationFilter;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSetTmp, this.TableName);

            // Reductions from CA_EXPENSE_DECREASE_VIEW; the calculations subtract these.
            SQLSTR = "select " +
                " JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING," +
                "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT*0 AS EXPENSE, AMOUNT_EXTRA*0 AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT AS EXPENSE_DECREASE,AMOUNT_EXTRA AS EXPENSE_DECREASE_EXTRA "
                + "" +
                " from CA_EXPENSE_DECREASE_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere)+ " and "+ mOrganizationFilter;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSetTmp, this.TableName);

            // Sums the stacked rows per job and expense class over all ten amount columns. An
            // opening row of 100 and an expense row of 40 for the same pair become one row with
            // AMOUNT_BEGINNING 100 and EXPENSE 40. The calculations assign AMOUNT rather than add
            // to it, so a second row for the same pair would overwrite the first one's result.
            Functions.GroupTable(this.mDataSetTmp, this.TableName, this.TableName, "JOB_ID,EXPENSE_CLASS_ID", "AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,AMOUNT_ENDING,AMOUNT_EXTRA_ENDING,EXPENSE,EXPENSE_EXTRA,PREVIOUS_EXPENSE,PREVIOUS_EXPENSE_EXTRA,EXPENSE_DECREASE,EXPENSE_DECREASE_EXTRA");
        }
        /// <summary>
        /// Like QueryData, but keeps ITEM_ID. Opening and ending balances are read per item.
        /// Expenses, carried-over costs and reductions carry no item, so they are gathered
        /// separately in "TMP". Their net amount is spread over items, by ratio, into the EXPENSE columns.
        /// </summary>
        private void QueryDataWithItem()
        {
            string strwhere;
            string strwhere2;

            DbCommand cmd;

            if (mJobClassId != string.Empty)
            {
                strwhere = "JOB_CLASS_ID";
                strwhere2 = mJobClassId;


            }
            else
            {
                strwhere = "JOB_ID";
                strwhere2 = mJobId;

            }
            // Same key as in QueryData, needed by Rows.Find in CalculateProductCostFlexconn.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["JOB_ID"], this.DataTable.Columns["EXPENSE_CLASS_ID"], this.DataTable.Columns["ITEM_ID"] };
            // Opening and closing balances keep ITEM_ID and go straight into mDataSetTmp, while
            // the item-less amounts take the TMP route below.
            string SQLSTR = "select " +
                            "JOB_ID,ITEM_ID,EXPENSE_CLASS_ID,AMOUNT AS AMOUNT_BEGINNING,AMOUNT_EXTRA AS AMOUNT_EXTRA_BEGINNING," +
                            "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT * 0 AS EXPENSE,AMOUNT * 0 AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT * 0 AS EXPENSE_DECREASE, AMOUNT * 0 AS EXPENSE_DECREASE_EXTRA "
                            + "" +
                " from CA_BEGINNING_AMOUNT_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) +
                 " and " + mOrganizationFilter;
            
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSetTmp, this.TableName);

            // DayEnd + 1 again reads the next period's opening balance as this period's closing
            // one. These are the stored rows CalculateProductCostFlexconn replaces when an item
            // has no finished quantity.
            SQLSTR = "select " +
                            "JOB_ID,ITEM_ID,EXPENSE_CLASS_ID,AMOUNT*0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_BEGINNING," +
                            "AMOUNT AS AMOUNT_ENDING,AMOUNT_EXTRA AS AMOUNT_EXTRA_ENDING, AMOUNT * 0 AS EXPENSE,AMOUNT * 0 AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT * 0 AS EXPENSE_DECREASE, AMOUNT * 0 AS EXPENSE_DECREASE_EXTRA "
                            + "" +
                " from CA_BEGINNING_AMOUNT_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayEnd.AddDays(1)) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) +
                 " and " + mOrganizationFilter;
            
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.mDataSetTmp, this.TableName);
            // Separate set for the item-less rows. The three selects below load into its TMP
            // table, and only the rows DistributeItem derives from them reach mDataSetTmp.
            DataSet ds = new DataSet();
            // Uses the same PRODUCT_COST_ACCOUNT_LIST filter on expenses as QueryData.
            SQLSTR = "select " +
                " JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING," +
                "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT AS EXPENSE, AMOUNT_EXTRA AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT *0 AS EXPENSE_DECREASE,AMOUNT_EXTRA * 0 AS EXPENSE_DECREASE_EXTRA "
                + "" +
                " from CA_EXPENSE_RESULT_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) +
                " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString())+ " and " + mOrganizationFilter;
            
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "TMP");
            
            SQLSTR = "select " +
                " JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING," +
                "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT*0 AS EXPENSE, AMOUNT_EXTRA*0 AS EXPENSE_EXTRA,AMOUNT AS PREVIOUS_EXPENSE,AMOUNT_EXTRA AS PREVIOUS_EXPENSE_EXTRA, AMOUNT *0 AS EXPENSE_DECREASE,AMOUNT_EXTRA * 0 AS EXPENSE_DECREASE_EXTRA "
                + "" +
                " from CA_PREVIOUS_PRODUCT_COST_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) +
                " and " + mOrganizationFilter;
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "TMP");

            SQLSTR = "select " +
                " JOB_ID,EXPENSE_CLASS_ID,AMOUNT *0 AS AMOUNT_BEGINNING,AMOUNT_EXTRA * 0 AS AMOUNT_EXTRA_BEGINNING," +
                "AMOUNT*0 AS AMOUNT_ENDING,AMOUNT_EXTRA*0 AS AMOUNT_EXTRA_ENDING, AMOUNT*0 AS EXPENSE, AMOUNT_EXTRA*0 AS EXPENSE_EXTRA,AMOUNT * 0 AS PREVIOUS_EXPENSE,AMOUNT * 0 AS PREVIOUS_EXPENSE_EXTRA, AMOUNT AS EXPENSE_DECREASE,AMOUNT_EXTRA AS EXPENSE_DECREASE_EXTRA "
                + "" +
                " from CA_EXPENSE_DECREASE_VIEW WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) + " and " + mOrganizationFilter;

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "TMP");
            // Must run before the grouping below. It appends per-item EXPENSE rows to mDataSetTmp,
            // and the grouping then merges them with the balance rows of the same job, item and
            // expense class.
            this.DistributeItem(this.mDataSetTmp, ds, mDataPeriod.DayStart, mDataPeriod.DayEnd);
            // Groups on ITEM_ID as well, giving one row per job, item and expense class. A balance
            // row whose item has no ratio row keeps EXPENSE 0, and a distributed row with no
            // balance keeps zero balances.
            Functions.GroupTable(this.mDataSetTmp, this.TableName, this.TableName, "JOB_ID,ITEM_ID,EXPENSE_CLASS_ID", "AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,AMOUNT_ENDING,AMOUNT_EXTRA_ENDING,EXPENSE,EXPENSE_EXTRA,PREVIOUS_EXPENSE,PREVIOUS_EXPENSE_EXTRA,EXPENSE_DECREASE,EXPENSE_DECREASE_EXTRA");
        }
        /// <summary>
        /// Splits each job-level expense row across job and item pairs in proportion to the ratio
        /// totals from GetDataRatio. Expenses plus carried-over costs less reductions are spread
        /// into EXPENSE and EXPENSE_EXTRA. When the ratios sum to zero,
        /// that expense row produces nothing.
        /// </summary>
        private void DistributeItem(DataSet ds1, DataSet ds,DateTime daystart,DateTime dayend)
        {
            // dt is the scratch table QueryDataWithItem has already loaded with balances; the
            // distributed rows are appended to it.
            DataTable dt = ds1.Tables[this.TableName];
            int decimalqty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalamountorig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
						// Merges TMP to one row per job and expense class, so expense,
						// carried-over cost and reduction of a pair are netted in a single pass of
						// the loop below.
						Functions.GroupTable(ds, "TMP", "TMP", "JOB_ID,EXPENSE_CLASS_ID", "AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING,AMOUNT_ENDING,AMOUNT_EXTRA_ENDING,EXPENSE,EXPENSE_EXTRA,PREVIOUS_EXPENSE,PREVIOUS_EXPENSE_EXTRA,EXPENSE_DECREASE,EXPENSE_DECREASE_EXTRA");
            // Ratio sums per job and item for the period. They are loaded once and filtered per
            // row by job.
            DataTable dtratio = this.GetDataRatio(daystart, dayend);
            foreach (DataRow dr in ds.Tables["TMP"].Rows)
            {
                decimal chiphi = 0;
                // The divisor is the sum of the ratio rows of the current row's job only.
                DataView dvratio = new DataView(dtratio, "JOB_ID='" + dr["JOB_ID"].ToString() + "'", "", DataViewRowState.CurrentRows);
                foreach (DataRowView drratio in dvratio)
                {
                    chiphi += (decimal)drratio["AMOUNT"];
                }
                if (chiphi != 0)
                {
                    // The net amount spread is EXPENSE + PREVIOUS_EXPENSE - EXPENSE_DECREASE, and
                    // the same for the _EXTRA columns. Opening and closing balances are left out
                    // because they already sit on item rows.
                    decimal chiphivnd = (decimal)dr["EXPENSE"] + (decimal)dr["PREVIOUS_EXPENSE"] - (decimal)dr["EXPENSE_DECREASE"];
                    decimal chiphinte = (decimal)dr["EXPENSE_EXTRA"] + (decimal)dr["PREVIOUS_EXPENSE_EXTRA"] - (decimal)dr["EXPENSE_DECREASE_EXTRA"];
                    decimal tamtructvnd = 0;
                    decimal tamtructnte = 0;
                    // Take a net amount of 100 and three items with ratio 1 each, so chiphi is 3,
                    // with decimalamount 0. The first two items get Round(100 / 3 * 1, 0) = 33
                    // each and the last gets 100 - 66 = 34, so the shares add up to exactly 100.
                    // The _EXTRA share is rounded to decimalamountorig the same way.
                    for (int j = 0; j < dvratio.Count; j++)
                    {
                        decimal tamtructvndnew = 0;
                        decimal tamtructntenew = 0;
                        if (j == dvratio.Count - 1)
                        {
                            tamtructvndnew = chiphivnd - tamtructvnd;
                            tamtructntenew = chiphinte - tamtructnte;
                        }
                        else
                        {
                            tamtructvndnew = Functions.Round((chiphivnd / chiphi) * (decimal)dvratio[j]["AMOUNT"], decimalamount);
                            tamtructntenew = Functions.Round((chiphinte / chiphi) * (decimal)dvratio[j]["AMOUNT"], decimalamountorig);
                            tamtructvnd += tamtructvndnew;
                            tamtructnte += tamtructntenew;
                        }
                        // Each share becomes a new row for the ratio's job and item with the
                        // source expense class. Only EXPENSE and EXPENSE_EXTRA are non-zero, so
                        // the later grouping adds the net amount to that item's EXPENSE.
                        DataRow drnew = dt.NewRow();
                        drnew["JOB_ID"] = dvratio[j]["JOB_ID"];
                        drnew["ITEM_ID"] = dvratio[j]["ITEM_ID"];
                        drnew["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                        drnew["AMOUNT_BEGINNING"] = 0;
                        drnew["AMOUNT_EXTRA_BEGINNING"] = 0;
                        drnew["AMOUNT_ENDING"] = 0;
                        drnew["AMOUNT_EXTRA_ENDING"] = 0;
                        drnew["EXPENSE"] = tamtructvndnew;
                        drnew["EXPENSE_EXTRA"] = tamtructntenew;
                        drnew["PREVIOUS_EXPENSE"] = 0;
                        drnew["PREVIOUS_EXPENSE_EXTRA"] = 0;
                        drnew["EXPENSE_DECREASE"] = 0;
                        drnew["EXPENSE_DECREASE_EXTRA"] = 0;
                        dt.Rows.Add(drnew);
                        // AcceptChanges sets the appended row's state to Unchanged instead of
                        // Added.
                        drnew.AcceptChanges();

                    }
                }
                
            }
        }
        /// <summary>
        /// Lấy thông tin hệ số
        /// </summary>
        /// <param name="daystart">Ngày bắt đầu</param>
        /// <param name="dayend">Ngày kết thúc</param>
        /// <returns>Bảng hệ số theo công trình và sản phẩm</returns>
        public DataTable GetDataRatio(DateTime daystart,DateTime dayend)
        {
            // Sums RATIO from CA_RATIO per job and item for rows whose DAY_START and DAY_END equal
            // the given dates exactly. The inner join to DM_JOB drops ratio rows whose job has no
            // DM_JOB row and supplies JOB_CLASS_ID for the job class filter.
            string SQLString = "select CA_RATIO.JOB_ID,ITEM_ID,SUM(RATIO) AS AMOUNT FROM CA_RATIO INNER JOIN DM_JOB ON CA_RATIO.JOB_ID=DM_JOB.JOB_ID WHERE DAY_START = " + Functions.ParseDate(daystart) + " AND DAY_END = " + Functions.ParseDate(dayend) + " ";
            
            if (mJobClassId != string.Empty)
            {
                SQLString = SQLString + " and JOB_CLASS_ID=" + GARRERIAMain.BuildParameterName("JOB_CLASS_ID");
               
            }
            else
            {
                SQLString = SQLString + " and CA_RATIO.JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID");
                
            }
            SQLString = SQLString + " GROUP BY CA_RATIO.JOB_ID,ITEM_ID";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            // The parameter is chosen by the same test as the WHERE clause above, so the
            // placeholder in the SQL and the added parameter always agree.
            if (mJobClassId != string.Empty)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_CLASS_ID", DbType.String, mJobClassId);
            }
            else
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, mJobId);
            }
            // The summed ratio comes back under the column name AMOUNT, which DistributeItem reads
            // and casts to decimal.
            return this.GARRERIAMain.DbMain.LoadDataTable(cmd, "COST_APPLICATION_DATA");
        }
        /// <summary>
        /// tính chi phí bình thường
        /// </summary>
        public void CalculateProductCostSimple()
        {
            // Zeroes the amounts of the rows LoadData last loaded. A job, item and expense class
            // that gets no new share is therefore saved with 0 rather than its old figure.
            this.ClearData();
            // Fills mDataSetTmp with one row per job and expense class and sets the key used by
            // Rows.Find below.
            this.QueryData();
            string strwhere;
            string strwhere2;

            DbCommand cmd;

            if (mJobClassId != string.Empty)
            {
                strwhere = "JOB_CLASS_ID";
                strwhere2 = mJobClassId;


            }
            else
            {
                strwhere = "JOB_ID";
                strwhere2 = mJobId;

            }

            // Finished quantity per job and item for the period. The key set below matches the
            // GROUP BY, so each pair appears at most once.
            string SQLSTR = "select JOB_ID,ITEM_ID,SUM(QUANTITY) AS QUANTITY FROM CA_FINISHED_QUANTITY_VIEW " +
                " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) + " and "+mOrganizationFilter+" GROUP BY JOB_ID,ITEM_ID";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            DataTable dtquantity = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "finishedquantity");
            dtquantity.PrimaryKey = new DataColumn[] { dtquantity.Columns["JOB_ID"], dtquantity.Columns["ITEM_ID"] };
            // Collects next-period opening balances for jobs without finished output;
            // bb.UpdateData() is called after the loop.
            CA_Beginning_Amount bb = new CA_Beginning_Amount(this.GARRERIAMain);
            foreach (DataRow dr in this.mDataSetTmp.Tables[this.TableName].Rows)
            {
                // Takes this job's items with a non-zero quantity; items with zero quantity get no
                // share.
                DataView dv = new DataView(dtquantity, "JOB_ID='" + dr["job_id"].ToString() + "' and QUANTITY <> 0", "", DataViewRowState.CurrentRows);
                decimal tongsanluong = 0;
                foreach (DataRowView drv in dv)
                {
                    tongsanluong = tongsanluong + (decimal)drv["QUANTITY"];
                }
                decimal tonghientai = 0;
                decimal tongnte = 0;
                // Cost to spread is opening + expense + carried-over - reduction - closing, and
                // the closing balance stays with the job. For example, 200 + 900 + 0 - 100 - 0 =
                // 1000.
                decimal tongchiphi =(decimal)dr["AMOUNT_BEGINNING"]+(decimal)dr["EXPENSE"]+(decimal)dr["PREVIOUS_EXPENSE"]-(decimal)dr["EXPENSE_DECREASE"]-(decimal)dr["AMOUNT_ENDING"];
                decimal tongchiphinte = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"] + (decimal)dr["PREVIOUS_EXPENSE_EXTRA"] - (decimal)dr["EXPENSE_DECREASE_EXTRA"] - (decimal)dr["AMOUNT_EXTRA_ENDING"];
                // With output, the cost is split over items by quantity share. With none, the else
                // branch carries it to the next period.
                if (tongsanluong != 0)
                {
                    for (int j = 0; j < dv.Count; j++)
                    {
                        // Always true here, because dv already excludes zero quantities and
                        // tongsanluong is non-zero. The same test matters in the Ratio method,
                        // where the view filters on QUANTITY but the share uses QUANTITY_EQUI.
                        if ((decimal)dv[j]["QUANTITY"] != 0 && tongsanluong != 0)
                        {
                            decimal tongchiphimoi = 0;
                            decimal tongchiphinte2 = 0;
                            // The last item takes the remainder, so the item amounts sum exactly
                            // to the job's cost.
                            if (j == dv.Count - 1)
                            {
                                tongchiphimoi = tongchiphi - tonghientai;
                                tongchiphinte2 = tongchiphinte - tongnte;

                            }
                            else
                            {
                                // Take tongchiphi 1000, tpstvnd 0 and items A (quantity 3) and B
                                // (quantity 7), a total of 10. A gets Round(1000 / 10 * 3, 0) =
                                // 300, and B, as the last item, gets 1000 - 300 = 700.
                                tongchiphimoi = Functions.Round((tongchiphi / tongsanluong) * (decimal)dv[j]["QUANTITY"], tpstvnd);
                                tongchiphinte2 = Functions.Round((tongchiphinte / tongsanluong) * (decimal)dv[j]["QUANTITY"], tpstnte);
                                tonghientai = tonghientai + tongchiphimoi;
                                tongnte = tongnte + tongchiphinte2;
                            }

                            // Reuses the loaded row for this job, expense class and item when
                            // LoadData had one, so a rerun updates it in place. Otherwise a new
                            // row is added with the period dates and keys.
                            DataRow drcc = this.DataTable.Rows.Find(new object[] { dr["JOB_ID"], dr["EXPENSE_CLASS_ID"], dv[j]["ITEM_ID"] });
                            if (drcc == null)
                            {
                                drcc = this.AddNew();
                                drcc["DAY_START"] = mDataPeriod.DayStart;
                                drcc["DAY_END"] = mDataPeriod.DayEnd;
                                drcc["JOB_ID"] = dr["JOB_ID"];
                                drcc["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                                drcc["ITEM_ID"] = dv[j]["ITEM_ID"];
                            }
                            drcc["AMOUNT"] = tongchiphimoi;
                            drcc["AMOUNT_EXTRA"] = tongchiphinte2;
                            // Unit cost is the share over that item's own quantity, rounded to
                            // tpdgvnd: 300 / 3 = 100 and 700 / 7 = 100 in the example. The _EXTRA
                            // unit cost is also rounded to tpdgvnd.
                            drcc["AMOUNT_UNIT"] = Functions.Round(tongchiphimoi / (decimal)dv[j]["QUANTITY"], tpdgvnd);
                            drcc["AMOUNT_UNIT_EXTRA"] = Functions.Round(tongchiphinte2 / (decimal)dv[j]["QUANTITY"], tpdgvnd);

                            drcc.EndEdit();
                        }
                    }
                }
                else
                {
                    // With no finished output for the job, the closing balance is not subtracted.
                    // The whole net cost (opening + expense + carried-over - reduction) becomes
                    // the job's opening balance at DayEnd + 1 under this expense class, with an
                    // empty item.
                    tongchiphi = (decimal)dr["AMOUNT_BEGINNING"]+(decimal)dr["EXPENSE"]+(decimal)dr["PREVIOUS_EXPENSE"]-(decimal)dr["EXPENSE_DECREASE"];
                    tongchiphinte = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"] + (decimal)dr["PREVIOUS_EXPENSE_EXTRA"] - (decimal)dr["EXPENSE_DECREASE_EXTRA"];
                    // The delete matches on job and DayEnd + 1 only, not on expense class or item.
                    SQLSTR = "delete from CA_BEGINNING_AMOUNT WHERE JOB_ID=" + this.GARRERIAMain.DbMain.BuildParameterName("JOB_ID") + " AND DAY_START=" + Functions.ParseDate(this.mDataPeriod.DayEnd.AddDays(1));
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, dr["JOB_ID"].ToString());
                    this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    // bb.AddNew receives the next period's first day, the job, string.Empty as
                    // item, the expense class and both amounts.
                    bb.AddNew(mDataPeriod.DayEnd.AddDays(1), dr["JOB_ID"].ToString(), string.Empty, dr["EXPENSE_CLASS_ID"].ToString(), tongchiphi, tongchiphinte);


                }
            }
            // The key set by QueryData is removed before saving. Both tables are then saved, and
            // the in-memory data is cleared and reloaded.
            this.DataTable.PrimaryKey = null;
            this.UpdateData();
            bb.UpdateData();
            this.Clear();
            // Reloading reruns the overlap delete in LoadData and brings back the saved rows with
            // their name columns joined in.
            this.LoadData();

        }
        /// <summary>
        /// Theo định mức
        /// </summary>
        public void CalculateProductCostFlexconn()
        {
            // Per-item variant. Balances and distributed expenses already carry ITEM_ID, so each
            // row of mDataSetTmp is costed for its own item rather than split over the job's
            // items.
            ClearData();
            QueryDataWithItem();
            string strwhere;
            string strwhere2;

            DbCommand cmd;

            if (mJobClassId != string.Empty)
            {
                strwhere = "JOB_CLASS_ID";
                strwhere2 = mJobClassId;


            }
            else
            {
                strwhere = "JOB_ID";
                strwhere2 = mJobId;

            }

            // Same quantity query as the simple method; with the key on JOB_ID and ITEM_ID, each
            // pair appears once.
            string SQLSTR = "select JOB_ID,ITEM_ID,SUM(QUANTITY) AS QUANTITY FROM CA_FINISHED_QUANTITY_VIEW " +
                " WHERE DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and " + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) + " and "+mOrganizationFilter+" GROUP BY JOB_ID,ITEM_ID";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            DataTable dtquantity = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "finishedquantity");
            dtquantity.PrimaryKey = new DataColumn[] { dtquantity.Columns["JOB_ID"], dtquantity.Columns["ITEM_ID"] };
            CA_Beginning_Amount bb = new CA_Beginning_Amount(this.GARRERIAMain);
            foreach (DataRow dr in this.mDataSetTmp.Tables[this.TableName].Rows)
            {
                // Filtering on both job and item picks at most one quantity row, so dv.Count is 0
                // or 1, and a present row is also the last one and takes the whole tongchiphi. A
                // zero quantity makes tongsanluong 0 and leads to the carry-forward branch.
                DataView dv = new DataView(dtquantity, "JOB_ID='" + dr["job_id"].ToString() + "' AND ITEM_ID='" + dr["ITEM_ID"].ToString() + "'", "", DataViewRowState.CurrentRows);
                decimal tongsanluong = 0;
                foreach (DataRowView drv in dv)
                {
                    tongsanluong = tongsanluong + (decimal)drv["QUANTITY"];
                }
                decimal tonghientai = 0;
                decimal tongnte = 0;
                // Uses the same net cost formula as the simple method, per job, item and expense
                // class. For example, opening 50, expense 300 from DistributeItem and closing 30
                // give 320, and with quantity 8 the unit cost is Round(320 / 8, tpdgvnd) = 40.
                decimal tongchiphi = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"] + (decimal)dr["PREVIOUS_EXPENSE"] - (decimal)dr["EXPENSE_DECREASE"]-(decimal)dr["AMOUNT_ENDING"];
                decimal tongchiphinte = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"]+(decimal)dr["PREVIOUS_EXPENSE_EXTRA"]-(decimal)dr["EXPENSE_DECREASE_EXTRA"]-(decimal)dr["AMOUNT_EXTRA_ENDING"];
                if (tongsanluong != 0)
                {
                    for (int j = 0; j < dv.Count; j++)
                    {
                        if ((decimal)dv[j]["QUANTITY"] != 0 && tongsanluong != 0)
                        {
                            decimal tongchiphimoi = 0;
                            decimal tongchiphinte2 = 0;
                            if (j == dv.Count - 1)
                            {
                                tongchiphimoi = tongchiphi - tonghientai;
                                tongchiphinte2 = tongchiphinte - tongnte;

                            }
                            else
                            {
                                tongchiphimoi = Functions.Round((tongchiphi / tongsanluong) * (decimal)dv[j]["QUANTITY"], tpstvnd);
                                tongchiphinte2 = Functions.Round((tongchiphinte / tongsanluong) * (decimal)dv[j]["QUANTITY"], tpstnte);
                                tonghientai = tonghientai + tongchiphimoi;
                                tongnte = tongnte + tongchiphinte2;
                            }

                            // Looked up by job, expense class and item; dv already matches this
                            // row's item, so dv[j]["ITEM_ID"] equals dr["ITEM_ID"].
                            DataRow drcc = this.DataTable.Rows.Find(new object[] { dr["JOB_ID"], dr["EXPENSE_CLASS_ID"], dv[j]["ITEM_ID"] });
                            if (drcc == null)
                            {
                                drcc = this.AddNew();
                                drcc["DAY_START"] = mDataPeriod.DayStart;
                                drcc["DAY_END"] = mDataPeriod.DayEnd;
                                drcc["JOB_ID"] = dr["JOB_ID"];
                                drcc["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                                drcc["ITEM_ID"] = dv[j]["ITEM_ID"];
                            }
                            drcc["AMOUNT"] = tongchiphimoi;
                            drcc["AMOUNT_EXTRA"] = tongchiphinte2;
                            drcc["AMOUNT_UNIT"] = Functions.Round(tongchiphimoi / (decimal)dv[j]["QUANTITY"], tpdgvnd);
                            drcc["AMOUNT_UNIT_EXTRA"] = Functions.Round(tongchiphinte2 / (decimal)dv[j]["QUANTITY"], tpdgvnd);
                           
                            drcc.EndEdit();
                        }
                    }

                }
                else
                {
                    // With no output for this item, the full net cost without the closing balance
                    // becomes the item's opening balance at DayEnd + 1.
                    tongchiphi = (decimal)dr["AMOUNT_BEGINNING"] + (decimal)dr["EXPENSE"] + (decimal)dr["PREVIOUS_EXPENSE"] - (decimal)dr["EXPENSE_DECREASE"];
                    tongchiphinte =(decimal)dr["AMOUNT_EXTRA_BEGINNING"]+(decimal) dr["EXPENSE_EXTRA"]+(decimal)dr["PREVIOUS_EXPENSE_EXTRA"]-(decimal)dr["EXPENSE_DECREASE_EXTRA"];
                    // Unlike the simple method, the delete also matches ITEM_ID, so it removes
                    // only this item's stored next-period balances, whatever their expense class.
                    SQLSTR = "delete from CA_BEGINNING_AMOUNT WHERE JOB_ID=" + this.GARRERIAMain.DbMain.BuildParameterName("JOB_ID") + " AND ITEM_ID=" + this.GARRERIAMain.DbMain.BuildParameterName("ITEM_ID") + " AND DAY_START=" + Functions.ParseDate(this.mDataPeriod.DayEnd.AddDays(1));
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, dr["JOB_ID"].ToString());
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID", DbType.String, dr["ITEM_ID"].ToString());
                    this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    // The carried balance keeps this row's item and expense class.
                    bb.AddNew(mDataPeriod.DayEnd.AddDays(1), dr["JOB_ID"].ToString(), dr["ITEM_ID"].ToString(), dr["EXPENSE_CLASS_ID"].ToString(), tongchiphi, tongchiphinte);
                }
            }
            // Same closing sequence as the simple method: drop the key, save both tables, clear
            // and reload.
            this.DataTable.PrimaryKey = null;
            this.UpdateData();
            bb.UpdateData();
            this.Clear();
            this.LoadData();
        }
        /// <summary>
        /// Tính theo hệ số
        /// </summary>
        public void CalculateProductCostRatio()
        {
            // Equivalent-quantity variant. It works on the job-level rows from QueryData and
            // splits each one by quantity times the item's ratio.
            this.ClearData();
            this.QueryData();
            string strwhere;
            string strwhere2;

            DbCommand cmd;

            if (mJobClassId != string.Empty)
            {
                strwhere = "JOB_CLASS_ID";
                strwhere2 = mJobClassId;


            }
            else
            {
                strwhere = "JOB_ID";
                strwhere2 = mJobId;

            }

            
            // QUANTITY_EQUI is SUM(QUANTITY * RATIO) with RATIO from DM_JOB_ITEM. The equality
            // join keeps only job and item pairs that have a DM_JOB_ITEM row, so output of an item
            // with no row there is neither costed nor counted in the job's total.
            string SQLSTR = "select CA_FINISHED_QUANTITY_VIEW.JOB_ID,CA_FINISHED_QUANTITY_VIEW.ITEM_ID,SUM(QUANTITY) AS QUANTITY,SUM(QUANTITY * RATIO) AS QUANTITY_EQUI FROM CA_FINISHED_QUANTITY_VIEW, DM_JOB_ITEM " +
                " WHERE CA_FINISHED_QUANTITY_VIEW.JOB_ID=DM_JOB_ITEM.JOB_ID AND CA_FINISHED_QUANTITY_VIEW.ITEM_ID=DM_JOB_ITEM.ITEM_ID"+
                " AND DAY_START = " + Functions.ParseDate(mDataPeriod.DayStart) + " AND DAY_END =" + Functions.ParseDate(mDataPeriod.DayEnd) +
                " and CA_FINISHED_QUANTITY_VIEW." + strwhere + " = " + GARRERIAMain.BuildParameterName(strwhere) + " and " + mOrganizationFilter + " GROUP BY CA_FINISHED_QUANTITY_VIEW.JOB_ID,CA_FINISHED_QUANTITY_VIEW.ITEM_ID";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQLSTR);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strwhere, DbType.String, strwhere2);
            DataTable dtquantity = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "finishedquantity");
            dtquantity.PrimaryKey = new DataColumn[] { dtquantity.Columns["JOB_ID"], dtquantity.Columns["ITEM_ID"] };
           foreach (DataRow dr in this.mDataSetTmp.Tables[this.TableName].Rows)
            {
                // Items with a zero plain quantity are left out before the equivalent quantities
                // are summed.
                DataView dv = new DataView(dtquantity, "JOB_ID='" + dr["job_id"].ToString() + "' and QUANTITY <> 0", "", DataViewRowState.CurrentRows);
                decimal tongsanluong = 0;
                foreach (DataRowView drv in dv)
                {
                    // The divisor is the sum of equivalent quantities, not of plain quantities.
                    tongsanluong = tongsanluong + (decimal)drv["QUANTITY_EQUI"];
                }
                decimal tonghientai = 0;
                decimal tongnte = 0;
                // Take cost 900 and tpstvnd 0. Item A has quantity 10 and ratio 1 (QUANTITY_EQUI
                // 10), and item B has quantity 10 and ratio 2 (QUANTITY_EQUI 20), a total of 30. A
                // gets Round(900 / 30 * 10, 0) = 300, and B, as the last item, gets 900 - 300 =
                // 600. The unit costs are 300 / 10 = 30 and 600 / 10 = 60.
                decimal tongchiphi =(decimal)dr["AMOUNT_BEGINNING"]+(decimal)dr["EXPENSE"]+(decimal)dr["PREVIOUS_EXPENSE"]-(decimal)dr["EXPENSE_DECREASE"]-(decimal)dr["AMOUNT_ENDING"];
                decimal tongchiphinte = (decimal)dr["AMOUNT_EXTRA_BEGINNING"] + (decimal)dr["EXPENSE_EXTRA"] + (decimal)dr["PREVIOUS_EXPENSE_EXTRA"] - (decimal)dr["EXPENSE_DECREASE_EXTRA"] - (decimal)dr["AMOUNT_EXTRA_ENDING"];
                // There is no zero-output branch here. A job without equivalent output gets no
                // product cost rows, and nothing is written to CA_BEGINNING_AMOUNT, since no
                // CA_Beginning_Amount object is used.
                for (int j = 0; j < dv.Count; j++)
                {
                    if ((decimal)dv[j]["QUANTITY_EQUI"] != 0 && tongsanluong != 0)
                    {
                        decimal tongchiphimoi = 0;
                        decimal tongchiphinte2 = 0;
                        if (j == dv.Count - 1)
                        {
                            tongchiphimoi = tongchiphi - tonghientai;
                            tongchiphinte2 = tongchiphinte - tongnte;

                        }
                        else
                        {
                            // Each share is the item's QUANTITY_EQUI over the job total; the last
                            // item takes the remainder as in the simple method.
                            tongchiphimoi = Functions.Round((tongchiphi / tongsanluong) * (decimal)dv[j]["QUANTITY_EQUI"], tpstvnd);
                            tongchiphinte2 = Functions.Round((tongchiphinte / tongsanluong) * (decimal)dv[j]["QUANTITY_EQUI"], tpstnte);
                            tonghientai = tonghientai + tongchiphimoi;
                            tongnte = tongnte + tongchiphinte2;
                        }

                        DataRow drcc = this.DataTable.Rows.Find(new object[] {dr["JOB_ID"], dr["EXPENSE_CLASS_ID"], dv[j]["ITEM_ID"] });
                        if (drcc == null)
                        {
                            drcc = this.AddNew();
                            drcc["DAY_START"] = mDataPeriod.DayStart;
                            drcc["DAY_END"] = mDataPeriod.DayEnd;
                            drcc["JOB_ID"] = dr["JOB_ID"];
                            drcc["EXPENSE_CLASS_ID"] = dr["EXPENSE_CLASS_ID"];
                            drcc["ITEM_ID"] = dv[j]["ITEM_ID"];
                        }
                        drcc["AMOUNT"] = tongchiphimoi;
                        drcc["AMOUNT_EXTRA"] = tongchiphinte2;
                        // Unit cost divides by the plain quantity, so an item with a higher ratio
                        // shows a higher unit cost. The view excludes QUANTITY 0, so this test is
                        // true whenever the row is reached.
                        if ((decimal)dv[j]["QUANTITY"] != 0)
                        {
                            drcc["AMOUNT_UNIT"] = Functions.Round(tongchiphimoi / (decimal)dv[j]["QUANTITY"], tpdgvnd);
                            drcc["AMOUNT_UNIT_EXTRA"] = Functions.Round(tongchiphinte2 / (decimal)dv[j]["QUANTITY"], tpdgvnd);
                            
                        }
                       
                        drcc.EndEdit();
                    }
                }
            }
            // Only the product cost table is saved; then the data is cleared and reloaded through
            // LoadData.
            this.DataTable.PrimaryKey = null;
            this.UpdateData();
            this.Clear();
            this.LoadData();
        }
        /// <summary>
        /// Resets AMOUNT, AMOUNT_EXTRA and both unit costs to 0 on every row now in DataTable. The
        /// rows are kept, so pairs that get no new share are saved as zero rows rather than
        /// deleted. EndEdit ends the edit on each row.
        /// </summary>
        private void ClearData()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                dr["amount"] = 0;
                dr["amount_extra"] = 0;
                dr["AMOUNT_UNIT"] = 0;
                dr["AMOUNT_UNIT_EXTRA"] = 0;
                dr.EndEdit();
            }
        }
        /// <summary>
        /// Áp vào sản phẩm dịch vụ
        /// </summary>
        public void ApplyToProduct()
        {
            // Totals the loaded rows over expense classes into a PRODUCT_COST_SUM table per job
            // and item, so expense classes E1 with 200 and E2 with 300 for job J1 and item A give
            // AMOUNT 500. It works on whatever LoadData or a calculation last left in DataSet.
            Functions.GroupTable(this.DataSet, this.TableName, "PRODUCT_COST_SUM", "JOB_ID,ITEM_ID", "AMOUNT,AMOUNT_EXTRA");
            CA_Finished_Quantity fq = new CA_Finished_Quantity(this.GARRERIAMain);
            // Finished quantities for the same period and job class or job, looked up per pair
            // below.
            fq.SetParameter(mDataPeriod, mJobClassId, mJobId);
            fq.LoadData();
            // The PurchaseManager is created for the transaction type held in the
            // TRAN_ID_PRODUCT_RECEIVE system variable.
            GARRERIA.AccBusiness.Purchase.PurchaseManager pm = new GARRERIA.AccBusiness.Purchase.PurchaseManager(this.GARRERIAMain, this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_PRODUCT_RECEIVE").ToString());
            foreach (DataRow dr in this.DataSet.Tables["PRODUCT_COST_SUM"].Rows)
            {
                // Each job and item total, with its finished quantity, goes to SetProductCost for
                // this period, one call per grouped row.
                decimal sanluong = fq.GetQuantity(dr["JOB_ID"].ToString(), dr["ITEM_ID"].ToString());
                pm.SetProductCost(mDataPeriod, dr["JOB_ID"].ToString(), dr["ITEM_ID"].ToString(), (decimal)dr["AMOUNT"], (decimal)dr["AMOUNT_EXTRA"], sanluong);

            }
        }
    }
}
