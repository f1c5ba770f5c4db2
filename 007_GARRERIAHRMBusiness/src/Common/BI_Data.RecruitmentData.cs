/*
 * Loads recruitment BI data into the shared DataSet of BI_Data. Both methods build SQL text,
 * optionally narrow it with an organization filter through Sql.SqlFormatOrganization, pass it
 * through Sql.SqlFinalOrganization, and fill named tables. LoadDataBiRecExpense works in a fixed
 * order. It fills BiRec, then turns the single-row presenter view into Exp/Amt tables named
 * Expense and Presenter. Finally it builds the four-row monthly table M from hire counts for the
 * year of day_start.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : GARRERIA.Base.Classes.ObjectBase
    {
        public void LoadDataBiRecruitmentResult(string PrOrg)
        {
            string sql_org = "";
            if (!string.IsNullOrEmpty(PrOrg))
            {
                // The filter starts from an empty string, so the command text is only what the two
                // Sql helpers build from the organization.
                sql_org = Sql.SqlFormatOrganization(sql_org, SqlUserContext.COL_ORG_ID, PrOrg, COL.CHECKED);
            }

            // Called even when PrOrg is empty, so the final organization formatting is applied in
            // every case.
            sql_org = Sql.SqlFinalOrganization(sql_org, "");

            DbCommand _cmmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_org);
            GARRERIAMain.DbMain.LoadDataSet(_cmmd, DataSet, "Main");
        }
        public void LoadDataBiRecExpense(DateTime day_start, DateTime day_end, string PrOrg)
        {
            DbCommand cmmd;
            // Both dates are matched by equality, not as a range, so only rows stored for exactly
            // this period are returned.
            string sql = "select * from HR_RECRUITMENT2EXPENSE_BI where DAY_START =@DayStart and DAY_END =@DayEnd";
            if (!string.IsNullOrEmpty(PrOrg))
            {
                sql = Sql.SqlFormatOrganization(sql, SqlUserContext.COL_ORG_ID, PrOrg, COL.CHECKED);
            }
            sql = Sql.SqlFinalOrganization(sql, "");
            cmmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The names held in _DayStart and _DayEnd must match @DayStart and @DayEnd in the SQL
            // text for the values to bind.
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayStart, DbType.Date, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayEnd, DbType.Date, day_end);
            GARRERIAMain.DbMain.LoadDataSet(cmmd, DataSet, "BiRec");


            // Unlike the BiRec query, this presenter query gets no organization filter.
            sql = "select * from HR_RECRUITMENT2EXPENSE_BI_PRESENTER where DAY_START = @DayStart and DAY_END =@DayEnd";
            cmmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayStart, DbType.Date, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayEnd, DbType.Date, day_end);
            GARRERIAMain.DbMain.LoadDataSet(cmmd, DataSet, "BiRecExpense");

            DataTable dtExpense = DataSet.Tables["BiRecExpense"];
            // Only the first row is read. Rows[0] throws IndexOutOfRangeException when the view
            // has no row for the period.
            DataRow dRow = dtExpense.Rows[0];
            DataTable dtFinal = new DataTable("Expense");
            DataColumn colExpenseName = dtFinal.Columns.Add("Exp", Type.GetType("System.String"));
            DataColumn colExpenseAmount = dtFinal.Columns.Add("Amt", Type.GetType("System.Int32"));
            // Each source column becomes one output row, with the column name in Exp and the value
            // in Amt. For example, columns A=10 and B=3 give the rows (A,10) and (B,3).
            foreach (DataColumn col in dtExpense.Columns)
            {
                DataRow _prRow = dtFinal.Rows.Add();
                _prRow["Exp"] = col.ColumnName;
                _prRow["Amt"] = Convert.ToInt32(dRow[col.ColumnName]);
            }
            dtFinal.AcceptChanges();
            // DataSet.Tables.Add throws DuplicateNameException if a table with this name is
            // already present, so a second call on the same DataSet fails here.
            DataSet.Tables.Add(dtFinal);

            // The same presenter query is loaded a second time, into its own table BiRecPresenter,
            // which is reshaped into Presenter.
            sql = "select * from HR_RECRUITMENT2EXPENSE_BI_PRESENTER where DAY_START = @DayStart and DAY_END =@DayEnd";
            cmmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayStart, DbType.Date, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayEnd, DbType.Date, day_end);
            GARRERIAMain.DbMain.LoadDataSet(cmmd, DataSet, "BiRecPresenter");

            DataTable dtPresenter = DataSet.Tables["BiRecPresenter"];
            DataRow dRowPresenter = dtPresenter.Rows[0];
            DataTable dtFinalPresenter = new DataTable("Presenter");
            DataColumn colExpensePresenter = dtFinalPresenter.Columns.Add("Exp", Type.GetType("System.String"));
            DataColumn colExpenseAmountPresenter = dtFinalPresenter.Columns.Add("Amt", Type.GetType("System.Int32"));
            foreach (DataColumn col in dtPresenter.Columns)
            {
                DataRow _prRow = dtFinalPresenter.Rows.Add();
                _prRow["Exp"] = col.ColumnName;
                _prRow["Amt"] = Convert.ToInt32(dRowPresenter[col.ColumnName]);
            }
            dtFinal.AcceptChanges();
            DataSet.Tables.Add(dtFinalPresenter);
            /////// load data hire expense
            DateTime ds_month = Functions.DayStartOfMonth(1, day_start.Year);
            // Month 1 and month 12 of day_start's year are passed, so day_end plays no part in the
            // hire query.
            DateTime de_month = Functions.DayEndOfMonth(12, day_start.Year);
            sql = "select * from HR_RECRUITMENT2EXPENSE_BI_HIRE where DAY_START =@DayStart and DAY_END =@DayEnd";
            cmmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayStart, DbType.Date, ds_month);
            GARRERIAMain.DbMain.AddInParameter(cmmd, _DayEnd, DbType.Date, de_month);
            DataTable _hire = GARRERIAMain.DbMain.LoadDataTable(cmmd, "_hire");

            // This query only supplies a table M with an mth column. Its rows are cleared next and
            // rebuilt below.
            sql = "select top 4 * from (select 1 mth union select 2 mth union select 3 mth  union select 4 mth union select 5 mth union select 6 mth union select 7 mth union select 8 mth union select 9 mth union select 10 mth union select 11 mth union select 12 mth  ) a";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, "M");
            DataTable dtM = DataSet.Tables["M"];
            dtM.Clear();
            dtM.Columns.Add("hire_local", typeof(int));
            dtM.Columns.Add("hire_permanent", typeof(int));
            dtM.Columns.Add("hire_hired_by_presenter", typeof(int));
            // Exactly months 1 to 4 are built, and each starts with all three counts at zero.
            for (int i = 1; i <= 4; i++)
            {
                DataRow _addRow = dtM.NewRow();
                _addRow["mth"] = i;
                _addRow["hire_local"] = 0;
                _addRow["hire_permanent"] = 0;
                _addRow["hire_hired_by_presenter"] = 0;
                // Every hire row is scanned, and when several rows share a month the last one
                // wins. For example, a row with mth=3 and hire_local=5 sets month 3 to 5 while
                // months without a match stay 0.
                foreach (DataRow _rHire in _hire.Rows)
                {
                    if (Convert.ToInt32(_rHire["mth"].ToString()) == i)
                    {
                        _addRow["hire_local"] = Convert.ToInt32(_rHire["hire_local"]);
                        _addRow["hire_permanent"] = Convert.ToInt32(_rHire["hire_permanent"]);
                        _addRow["hire_hired_by_presenter"] = Convert.ToInt32(_rHire["hire_hired_by_presenter"]);

                    }
                }
                // The row is added only after matching, so each month appears once in M.
                dtM.Rows.Add(_addRow);
            }
        }
    }
}
