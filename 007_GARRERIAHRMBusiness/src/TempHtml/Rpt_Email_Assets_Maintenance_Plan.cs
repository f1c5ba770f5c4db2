/*
 * Builds an HTML email report of asset maintenance plans, drawn from the report views named in its
 * queries. Each constructor sets one way to pick rows: a condition string, a year, or a key. It
 * then calls LoadData and LoadParameter in that order. LoadData fills mDataSet with plan rows,
 * newest first, plus the items of the first plan. GetVarList names the template placeholders, and
 * GetParameter resolves each of them mostly from GARRERIAMain.SystemVars.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Security.Cryptography;
using GARRERIA.Base;


namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Assets_Maintenance_Plan : TemplateHtm
    {
        /// <summary>
        /// Key to filter plans by pr_key; LoadData uses it only when neither Condittion nor year is
        /// set.
        /// </summary>
        public object PrKey;
        public DataRow rowTran;

        /// <summary>
        /// Zero means no year was given, which lets LoadData fall through to the PrKey or
        /// unfiltered query.
        /// </summary>
        public int year;

        /// <summary>
        /// The condition is kept in the inherited Condittion property; year stays 0 and PrKey stays
        /// null.
        /// </summary>
        public Rpt_Email_Assets_Maintenance_Plan(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, "rptHtmMaintenancePlan_Period")
        {
            Report_File_Name = "Rpt_Email_Assets_Maintenance_Plan";

            this.Condittion = condittion;



            // LoadData must run before LoadParameter so that the dataset is filled when parameters
            // are resolved.
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Assets_Maintenance_Plan(GARRERIAMain ftsmain, int year)
            : base(ftsmain, "rptHtmMaintenancePlan_Period")
        {
            Report_File_Name = "Rpt_Email_Assets_Maintenance_Plan";

            this.year = year;
            LoadData();
            LoadParameter();
        }
        public Rpt_Email_Assets_Maintenance_Plan(GARRERIAMain ftsmain, object prkey,DataRow rowTran)
          : base(ftsmain, "rptHtmMaintenancePlan_Period")
        {
            Report_File_Name = "Rpt_Email_Assets_Maintenance_Plan";

            this.PrKey = prkey;
            this.rowTran = rowTran;
            LoadData();
            LoadParameter();
        }


        public override void LoadData()
        {
            DateTime fromDate = DateTime.Today;
            DateTime toDate = DateTime.Today;

            string sql = string.Empty;
            System.Data.Common.DbCommand dbCommand;
            sql = "SELECT * FROM dbo.rptHtmMaintenancePlan_Period_rtblognoidung";

            // A condition takes precedence over the year, and the year over PrKey. With none set,
            // every row is loaded.
            if (!string.IsNullOrEmpty(Condittion))
            {
                // fromIndex points just past the first single quote, and toIndex is the length up
                // to the next quote. For example, "bdate >= '2023-05-01'" yields "2023-05-01".
                int fromIndex = Condittion.IndexOf("'") + 1;
                int toIndex = Condittion.IndexOf("'", fromIndex) - fromIndex;

                // The quoted text must be exactly yyyy-MM-dd or ParseExact throws. Only its year
                // is kept, so month and day never narrow the range.
                System.DateTime date = System.DateTime.ParseExact(Condittion.Substring(fromIndex, toIndex), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                int year = date.Year;

                // The range runs from month 1 to month 12 of that year, so any date in 2023
                // selects all of 2023.
                fromDate = Functions.DayStartOfMonth(1, year);
                toDate = Functions.DayEndOfMonth(12, year);


                sql = sql + " WHERE bdate BETWEEN @FromDate AND @ToDate";
            }
            else if (this.year != 0)
            {
                fromDate = Functions.DayStartOfMonth(1, this.year);
                toDate = Functions.DayEndOfMonth(12, this.year);

                sql = sql + " WHERE bdate BETWEEN @FromDate AND @ToDate";
            }
            else if (PrKey != null)
            {
                sql = sql + " WHERE pr_key = @PrKey";

            }

            sql = sql + " ORDER BY bdate DESC";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // This mirrors the WHERE branches above, so each placeholder added to the SQL gets
            // exactly one value.
            if (!string.IsNullOrEmpty(Condittion) || this.year != 0)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FromDate", System.Data.DbType.DateTime, fromDate);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ToDate", System.Data.DbType.DateTime, toDate);

            }
            else if (PrKey != null)
            {
                // The key is sent as a string whatever its runtime type.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PrKey", System.Data.DbType.String, PrKey.ToString());
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);

            // Items are loaded only for row 0, which under ORDER BY bdate DESC is the plan with
            // the latest bdate. Other plans in a year range get no items.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];


                sql = @"SELECT * FROM dbo.rptHtmMaintenancePlan_Period_maintenanceitem WHERE Assets_Maintenance_Plan_Key = @PlanKey AND bdate = @BDate";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Items are matched on both the plan key and the plan's bdate.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PlanKey", System.Data.DbType.Int64, dr["pr_key"]);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@BDate", System.Data.DbType.DateTime, dr["bdate"]);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, "rptHtml_Assets_Maintenance_Plan_Items");

            }





        }


        public override string GetParameter(string paraname)
        {
            // The SystemVars value "@yearPulled" is used below as a CSS font family, e.g. "Arial"
            // becomes "font-family: Arial, sans-serif;".
            string fontFamily = GARRERIAMain.SystemVars["@yearPulled"].ToString();

            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "@symbol_nationality":
                    return GARRERIAMain.SystemVars["@symbol_nationality"].ToString().Trim();
                case "@symbol_company":
                    // Some of these lookups use keys without a leading @, e.g. "symbol_company",
                    // and others keep it.
                    return GARRERIAMain.SystemVars["symbol_company"].ToString().Trim();
                case "@symbol_division":
                    return GARRERIAMain.SystemVars["symbol_division"].ToString().Trim();
                case "@comp_name":
                    return GARRERIAMain.SystemVars["comp_name"].ToString().Trim();
                case "@symbol_department":
                    return GARRERIAMain.SystemVars["symbol_department"].ToString().Trim();
                case "@symbol_section":
                    return GARRERIAMain.SystemVars["@symbol_section"].ToString().Trim();
                case "@localpath":
                    return GARRERIAMain.SystemVars["@localpath"].ToString().Trim();
                case "@yearPulled":
                    string style = fontFamily + ", sans-serif";
                    return "font-family: " + style + ";";

                // Unknown placeholder names resolve to an empty string rather than throwing.
                default: return "";
            }

        }

        public override List<string> GetVarList()
        {
            // Entries 0 to 7 match the cases GetParameter handles.
            string[] a = new string[10];
            a[0] = "@symbol_nationality";
            a[1] = "@symbol_company";
            a[2] = "@symbol_division";
            a[3] = "@comp_name";
            a[4] = "@symbol_department";
            a[5] = "@symbol_section";
            a[6] = "@localpath";
            a[7] = "@yearPulled";


            return new List<string>(a);
        }


    }
}
