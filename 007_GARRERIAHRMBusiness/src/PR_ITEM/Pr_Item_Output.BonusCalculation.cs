/*
 * Spreads amounts over the rows of the in-memory dtbPR_ITEM table in proportion to each row's
 * MONTH_AMOUNT, and loads step rows for an item into PR_ITEM_STEP. The bonus and first-line
 * methods divide a total by the MONTH_AMOUNT sum and multiply each row by that factor. The new-org
 * method multiplies MONTH_AMOUNT by a MULTI_BASIC_RATE read from HR_ORGANIZATION_ASSIGN, by
 * organization first and per employee when that gives zero. Every method reads and writes the
 * shared DataSet, and rows in the Deleted state are left out of both sums and writes.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output : ObjectBase
    {
        /// <summary>
        /// Reloads the step rows for one item into the PR_ITEM_STEP table, using the query stored
        /// under PR_SEL068 with ITEM_ID bound as a parameter.
        /// </summary>
        public void LoadStepItem(string item_id)
        {
            // Clearing first keeps a reload from appending to rows left by an earlier item.
            if (DataSet.Tables.IndexOf("PR_ITEM_STEP") > 0)
            {
                DataSet.Tables["PR_ITEM_STEP"].Clear();
            }

            string sqlCommand = SQL.GetSQLString("PR_SEL068", GARRERIAMain.BuildParameterName("ITEM_ID"), "PR_ITEM_STEP");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID", DbType.String, item_id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PR_ITEM_STEP");
            DataTable dtb_item_step = DataSet.Tables["PR_ITEM_STEP"];
            // Keying on ITEM_STEP_ID lets callers use Rows.Find; setting the key throws if the
            // loaded rows repeat an ITEM_STEP_ID.
            DataColumn[] dtcs_item_step = new DataColumn[1];
            dtcs_item_step[0] = DataSet.Tables["PR_ITEM_STEP"].Columns["ITEM_STEP_ID"];
            dtb_item_step.PrimaryKey = dtcs_item_step;
        }

        /// <summary>
        /// Computes SalaryBonus per unit of MONTH_AMOUNT, stores the share in each row's
        /// TOTAL_AMOUNT and returns the rate. For example, a SalaryBonus of 1000 over MONTH_AMOUNT
        /// 300 and 500 gives a sum of 800, a rate of 1.25 and totals of 375 and 625.
        /// </summary>
        public decimal GetRateBonus()
        {
            decimal sum = 0;
            decimal result = 0; 
            foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
            {
                // Deleted rows are skipped because reading their current values throws.
                if (dtr.RowState != DataRowState.Deleted)
                {
                    sum = sum + Convert.ToDecimal(dtr["MONTH_AMOUNT"]);
                }
            }
            // With no positive sum the rate stays 0, which avoids dividing by zero and sets every
            // TOTAL_AMOUNT to 0.
            if (sum > 0)
            {
                result = SalaryBonus/ sum;
                result = Functions.MathRoundDecimal(result, 4);
            }

            // The rate is rounded before this multiplication, so the row totals can add up to
            // slightly more or less than SalaryBonus.
            foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
            {
                if (dtr.RowState != DataRowState.Deleted)
                {
                    dtr["TOTAL_AMOUNT"] = result * Convert.ToDecimal(dtr["MONTH_AMOUNT"]);
                }
            }

            return result;
        }

        /// <summary>
        /// Same distribution as GetRateBonus, but it returns nothing and calls EndEdit on each
        /// written row.
        /// </summary>
        public void Cal_Bonus_Item()
        {
            decimal sum = 0;
            decimal result = 0;
            foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
            {
                if (dtr.RowState != DataRowState.Deleted)
                {
                    sum = sum + Convert.ToDecimal(dtr["MONTH_AMOUNT"]);
                }
            }
            if (sum > 0)
            {
                result = SalaryBonus / sum;
                result = Functions.MathRoundDecimal(result, 4);
            }

            foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
            {
                if (dtr.RowState != DataRowState.Deleted)
                {
                    dtr["TOTAL_AMOUNT"] = result * Convert.ToDecimal(dtr["MONTH_AMOUNT"]);
                    dtr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Splits the amount from Pr_Item_First_Line.GetFirstLine_Amount over the rows by
        /// MONTH_AMOUNT and writes it to FIRST_LINE_AMOUNT.
        /// </summary>
        public void Cal_FirstLine_Amount()
        {
            try
            {
                decimal rate =0;
                decimal firstLine_Amount = Pr_Item_First_Line.GetFirstLine_Amount(GARRERIAMain, c4555bab9772e9527d7ea648da9a97aae, c93b2c672c166b3884887e02c6d1600be, cb8d368a79b7aad7e47559a9683fcd4d0, c8243badc6a5905726e2f04ab7b07a33a);
                foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
                {
                    if (dtr.RowState != DataRowState.Deleted)
                    {
                        rate = rate + Convert.ToDecimal(dtr["MONTH_AMOUNT"]);
                    }
                }

           
                decimal rate_multi = 0;
                if (rate > 0)
                {
                    // For example, a first-line amount of 900 over MONTH_AMOUNT 200 and 400 gives
                    // a factor of 1.5 and row amounts of 300 and 600.
                    rate_multi = firstLine_Amount / rate;
                }

                foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
                {
                    decimal amount;
                    if (dtr.RowState != DataRowState.Deleted)
                    {
                        rate = rate + Convert.ToDecimal(dtr["MONTH_AMOUNT"]);
                        // Each row's share is rounded to 7 decimal places, and the factor itself
                        // is not rounded.
                        amount =  Functions.MathRoundDecimal(rate_multi*Convert.ToDecimal(dtr["MONTH_AMOUNT"]),7);
                        dtr["FIRST_LINE_AMOUNT"] = amount;
                        dtr.EndEdit();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets NEW_ORG_AMOUNT to MONTH_AMOUNT times a multiplier rounded to 4 places, using the
        /// fields passed as organization and period start.
        /// </summary>
        public void Cal_New_Org_Amount()
        {
            decimal rate = GetRate_New_Org(GARRERIAMain, c93b2c672c166b3884887e02c6d1600be, cb8d368a79b7aad7e47559a9683fcd4d0, c8243badc6a5905726e2f04ab7b07a33a);

            // An organization rate of zero, either because no assignment matched or because the
            // stored value is 0, switches to the slower per-employee lookup.
            if (rate != 0)
            {
                foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
                {
                        if (dtr.RowState != DataRowState.Deleted)
                        {
                            dtr["NEW_ORG_AMOUNT"] = Functions.MathRoundDecimal(Convert.ToDecimal(dtr["MONTH_AMOUNT"])*rate,4);
                            dtr.EndEdit();
                        }
                }
            }
            else
            {
                foreach (DataRow dtr in DataSet.Tables["dtbPR_ITEM"].Rows)
                {
                    if (dtr.RowState != DataRowState.Deleted)
                    {
                        string employee_id = dtr["EMPLOYEE_ID"].ToString();
                        // Runs one query per row, and an employee with no matching assignment gets
                        // a rate of 0, so NEW_ORG_AMOUNT becomes 0.
                        rate = GetRate_New_Org_By_Employee(employee_id, cb8d368a79b7aad7e47559a9683fcd4d0, c8243badc6a5905726e2f04ab7b07a33a);
                        dtr["NEW_ORG_AMOUNT"] =Functions.MathRoundDecimal(Convert.ToDecimal(dtr["MONTH_AMOUNT"]) * rate,4);
                        dtr.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the MULTI_BASIC_RATE of an organization assignment in effect on day_start, or 0
        /// when no row matches.
        /// </summary>
        public decimal GetRate_New_Org(GARRERIAMain ftsmain, string organization_id, DateTime day_start, DateTime day_end)
        {
            string c = string.Empty;
            decimal d = 0;
            string[] array = new string[6];
            array[0] = "SELECT MULTI_BASIC_RATE";
            array[1] = " FROM HR_ORGANIZATION_ASSIGN";
            array[2] = " WHERE [ORGANIZATION_ID]=" + ftsmain.BuildParameterName("Organization_ID");
            // Only rows whose IS_ACTIVE equals 0 are matched.
            array[3] = " AND  [IS_ACTIVE]=0";
            array[4] = " AND [DATE_EFFECT]<=" + ftsmain.BuildParameterName("DayStart");
            // An assignment whose DATE_EXPRIED is NULL or empty counts as open-ended, and the date
            // check uses only day_start.
            array[5] = "        AND ([DATE_EXPRIED]>=" + ftsmain.BuildParameterName("DayStart") + "  or isnull([DATE_EXPRIED],'')='')";
            c = string.Concat(array);
            DbCommand sqlStringCommand = ftsmain.DbMain.GetSqlStringCommand(c);
            ftsmain.DbMain.AddInParameter(sqlStringCommand, "Organization_ID", DbType.String, organization_id);
            ftsmain.DbMain.AddInParameter(sqlStringCommand, "DayStart", DbType.DateTime, day_start);
           
            using (IDataReader dataReader = ftsmain.DbMain.ExecuteReader(sqlStringCommand))
            {
                // If several assignments match, the value from the last row read is returned.
                while (dataReader.Read())
                {
                    d = dataReader.GetDecimal(0);
                }
            }
            return d;
        }

        /// <summary>
        /// Same lookup as GetRate_New_Org, but the organization comes from the employee's
        /// HR_EMPLOYEE row.
        /// </summary>
        public decimal GetRate_New_Org_By_Employee(string employee_id, DateTime day_start, DateTime day_end)
        {
            string c = string.Empty;
            decimal d = 0;
            string[] array = new string[9];
            array[0] = "SELECT MULTI_BASIC_RATE";
            array[1] = " FROM HR_ORGANIZATION_ASSIGN";
            // IN allows for more than one HR_EMPLOYEE row, and the last matching assignment read
            // still decides the result.
            array[2] = " WHERE [ORGANIZATION_ID] IN (SELECT ORGANIZATION_ID ";
            array[3] = "     FROM  HR_EMPLOYEE";
            array[4] = "     WHERE EMPLOYEE_ID=" + base.GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
            array[5] = " )";
            array[6] = " AND  [IS_ACTIVE]=0";
            array[7] = " AND [DATE_EFFECT]<=" + this.GARRERIAMain.BuildParameterName("DayStart");
            array[8] = "        AND ([DATE_EXPRIED]>=" + this.GARRERIAMain.BuildParameterName("DayStart") + "  or isnull([DATE_EXPRIED],'')='')";
            c = string.Concat(array);
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(c);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "EMPLOYEE_ID", DbType.String, employee_id);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "DayStart", DbType.DateTime, day_start);
            using (IDataReader dataReader = this.GARRERIAMain.DbMain.ExecuteReader(sqlStringCommand))
            {
                while (dataReader.Read())
                {
                    d = dataReader.GetDecimal(0);
                }
            }
            return d;
        }
    }
}
