/*
 * Builds two production summaries from the HR_DW_DATA_MES result for the dayStart to dayEnd range
 * and adds them to mDataSet_Public. Rows are grouped by line and step, and also by date in one of
 * the tables; STATUS and TARGET are summed as FQTY times FSTATUS_COUNT1 or FQTY_BATCHS. Line names
 * are looked up from _SP_GET_ListLine by LINE_ID. Mes_Performance_Item_Step_V2 runs the same
 * procedure without @FILTER2 and joins the distinct FMES_DETAIL values, and
 * Mes_Performance_Complete_Item reads the Number_Of_Line setting.
 */
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
        public void Mes_Performance_Item_Step()
        {
            // When FilterStr is empty, @FILTER2 gets the literal '' so the exec text stays valid;
            // otherwise FilterStr is inserted exactly as given, so it must already be in SQL
            // literal form.
            string query = $"exec HR_DW_DATA_MES" +
                $" @FDATE='{Functions.ParseDate(dayStart)}'" +
                $",@TDATE='{Functions.ParseDate(dayEnd)}'" +
                $",@FILTER2={(FilterStr == string.Empty ? "''" : FilterStr)}" +
                $",@FMO_ID=''";
            DbCommand dbCommand = cb8973ed4db7270eff8905dee5ad823a7.DbMain.GetSqlStringCommand(query);
            DataTable dataTableBi_MES = cb8973ed4db7270eff8905dee5ad823a7.DbMain.LoadDataTable(dbCommand, $"dataTableBi_MES");
            DataTable dataTableLINE = null;
            query = "exec _SP_GET_ListLine";
            dbCommand = cb8973ed4db7270eff8905dee5ad823a7.DbMain.GetSqlStringCommand(query);
            dataTableLINE = cb8973ed4db7270eff8905dee5ad823a7.DbMain.LoadDataTable(dbCommand, $"dataTableLINE");
            // The key lets Rows.Find look up a name by LINE_ID, and setting it throws if the line
            // list repeats a LINE_ID.
            dataTableLINE.PrimaryKey = new DataColumn[] { dataTableLINE.Columns["LINE_ID"] };
            DataTable dtBI_STEP_ITEM = new DataTable("BI_STEP_ITEM");
            dtBI_STEP_ITEM.Columns.Add("LINE_ID", typeof(string)).DefaultValue = string.Empty;
            dtBI_STEP_ITEM.Columns.Add("LINE_NAME", typeof(string)).DefaultValue = string.Empty;
            dtBI_STEP_ITEM.Columns.Add("STEP", typeof(string)).DefaultValue = string.Empty;
            dtBI_STEP_ITEM.Columns.Add("PRODUCTION_DATE", typeof(string)).DefaultValue = string.Empty;
            dtBI_STEP_ITEM.Columns.Add("STATUS", typeof(decimal)).DefaultValue = 0;
            dtBI_STEP_ITEM.Columns.Add("TARGET", typeof(decimal)).DefaultValue = 0;
            // GroupBy yields each line, step and date once, so adding one row per group never
            // breaks this three-column key.
            dtBI_STEP_ITEM.PrimaryKey = new DataColumn[]
            {
                dtBI_STEP_ITEM.Columns["LINE_ID"],
                dtBI_STEP_ITEM.Columns["STEP"],
                dtBI_STEP_ITEM.Columns["PRODUCTION_DATE"]
            };
            // For example, two rows for line L1, step S and date D with FQTY 10 and FSTATUS_COUNT1
            // 2, and FQTY 5 and FSTATUS_COUNT1 3, become one row with STATUS 10×2 + 5×3 = 35.
            dataTableBi_MES.AsEnumerable()
                .GroupBy(c => new
                {
                    LINE_ID = c["LINE_ID"],
                    STEP = c["STEP"].ToString(),
                    PRODUCTION_DATE = c["PRODUCTION_DATE"].ToString()
                })
                .ToList()
                .ForEach(c =>
                {
                    DataRow r = dtBI_STEP_ITEM.NewRow();
                    r["LINE_ID"] = c.Key.LINE_ID;
                    r["STEP"] = c.Key.STEP;
                    r["PRODUCTION_DATE"] = c.Key.PRODUCTION_DATE;

                    // A LINE_ID missing from the line list keeps the empty default LINE_NAME.
                    if (dataTableLINE.Rows.Find(c.Key.LINE_ID) != null)
                    {
                        r["LINE_NAME"] = dataTableLINE.Rows.Find(c.Key.LINE_ID)["LINE_NAME"].ToString().Trim();
                    }

                    // A row with a blank or whitespace STEP is multiplied by 0, so a group whose
                    // step is blank gets STATUS 0. A database null STEP also counts as blank
                    // because its ToString is empty.
                    r["STATUS"] = c
                    .Sum(d => Convert.ToDecimal(d["FQTY"]) * Convert.ToDecimal((d["STEP"] == null || string.IsNullOrEmpty(d["STEP"].ToString().Trim()) ? 0 : d["FSTATUS_COUNT1"])));

                    r["TARGET"] = c
                    .Sum(d => Convert.ToDecimal(d["FQTY"]) * Convert.ToDecimal((d["STEP"] == null || string.IsNullOrEmpty(d["STEP"].ToString().Trim()) ? 0 : d["FQTY_BATCHS"])));
                    dtBI_STEP_ITEM.Rows.Add(r);
                });
            // PRODUCTION_DATE is a string column, so the view orders dates by their text.
            var mView = new DataView(dtBI_STEP_ITEM);
            mView.Sort = "PRODUCTION_DATE";
            mDataSet_Public.Tables.Add(mView.ToTable());
            DataTable dtBI_STEP = new DataTable("BI_STEP");
            dtBI_STEP.Columns.Add("LINE_ID", typeof(string)).DefaultValue = string.Empty;
            dtBI_STEP.Columns.Add("LINE_NAME", typeof(string)).DefaultValue = string.Empty;
            dtBI_STEP.Columns.Add("STEP", typeof(string)).DefaultValue = string.Empty;
            dtBI_STEP.Columns.Add("STATUS", typeof(decimal)).DefaultValue = 0;
            dtBI_STEP.Columns.Add("TARGET", typeof(decimal)).DefaultValue = 0;
            dtBI_STEP.PrimaryKey = new DataColumn[] { dtBI_STEP.Columns["LINE_ID"], dtBI_STEP.Columns["STEP"] };
            // This pass uses the same sums without the date, which gives totals for each line and
            // step across the whole range.
            dataTableBi_MES.AsEnumerable()
                .GroupBy(c => new
                {
                    LINE_ID = c["LINE_ID"],
                    STEP = c["STEP"].ToString()
                })
                .ToList()
                .ForEach(c =>
                {
                    DataRow r = dtBI_STEP.NewRow();
                    r["LINE_ID"] = c.Key.LINE_ID;
                    r["STEP"] = c.Key.STEP;
                    if (dataTableLINE.Rows.Find(c.Key.LINE_ID) != null)
                    {
                        r["LINE_NAME"] = dataTableLINE.Rows.Find(c.Key.LINE_ID)["LINE_NAME"].ToString().Trim();
                    }

                    r["STATUS"] = c
                    .Sum(d => Convert.ToDecimal(d["FQTY"]) * Convert.ToDecimal((d["STEP"] == null || string.IsNullOrEmpty(d["STEP"].ToString().Trim()) ? 0 : d["FSTATUS_COUNT1"])));

                    r["TARGET"] = c
                    .Sum(d => Convert.ToDecimal(d["FQTY"]) * Convert.ToDecimal((d["STEP"] == null || string.IsNullOrEmpty(d["STEP"].ToString().Trim()) ? 0 : d["FQTY_BATCHS"])));
                    dtBI_STEP.Rows.Add(r);
                });
            mView = new DataView(dtBI_STEP);
            // STEP is also text, so a step of 10 sorts before a step of 9.
            mView.Sort = "STEP";
            mDataSet_Public.Tables.Add(mView.ToTable());
        }

        public void Mes_Performance_Item_Step_V2()
        {
            string query = $"exec HR_DW_DATA_MES" +
                $" @FDATE='{Functions.ParseDate(dayStart)}'" +
                $",@TDATE='{Functions.ParseDate(dayEnd)}'" +
                $",@FMO_ID=''";
            DbCommand dbCommand = cb8973ed4db7270eff8905dee5ad823a7.DbMain.GetSqlStringCommand(query);
            DataTable dataTableBi_MES = cb8973ed4db7270eff8905dee5ad823a7.DbMain.LoadDataTable(dbCommand, $"dataTableBi_MES");

            // Builds a comma-separated list of each distinct FMES_DETAIL value, in the order each
            // value first appears.
            string mstr = string.Join(",", dataTableBi_MES.AsEnumerable().Select(c => c["FMES_DETAIL"]).Distinct().ToList());
        }

        public void Mes_Performance_Complete_Item()
        {
            try
            {
                // Number_Of_Line is read as text and converted to an integer. The empty catch
                // means a missing or non-numeric setting ends the method without an error.
                int numberOfLine = Convert.ToInt32(cb8973ed4db7270eff8905dee5ad823a7.SystemVars["Number_Of_Line"].ToString());
            }
            catch { }
        }
        public void Mes_Performance_Complete_Order()
        {
        }
    }
}
