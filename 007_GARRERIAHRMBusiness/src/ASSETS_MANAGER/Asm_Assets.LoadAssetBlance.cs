/*
 * Works out each asset's quantity balance as of the end of the day before the given date. Up to
 * the earliest asset start date it simply groups the full asset list. Otherwise it finds the start
 * of the inventory period holding that day and fills one table in four stages: the quantity on the
 * period's first day, the changes during the period, and three parts of the decreases, each run
 * with the same optional filters. When the first stage returns nothing, the method calls itself
 * for the day before the period, so earlier periods are used in turn. The rows are grouped into a
 * balance table, which is copied and returned.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets : ObjectBase
    {
        /// <summary>
        /// Callers pass empty strings for filters they do not want. The three string arguments are
        /// read through Length, so none of them may be null.
        /// </summary>
        public static DataTable LoadAssetBlance(GARRERIAMain ftsmain, string asset_no, string employee_id, string pr_organization_id, DateTime effectiveDate)
            {
                DataSet ds = new DataSet();
               
                string s = string.Empty;
                DbCommand cm = null;
                // All later work uses the end of the previous day, so any date filter built from
                // effectiveDate excludes the passed day itself.
                effectiveDate = effectiveDate.AddDays(-1);
                DateTime date_min = ftsmain.Get_DateAsset_Start_Min();
                // This branch also ends the recursion further down, because each recursive call
                // passes a strictly earlier date.
                if (effectiveDate.CompareTo(date_min) <= 0)
                {
                    s = SQLString.As_Assets.LoadAssets;
                    
                    cm = ftsmain.DbMain.GetSqlStringCommand(s);

                    ftsmain.DbMain.LoadDataSet(cm, ds, TableNames.As_Assets);
                    Functions.GroupTable(ds, TableNames.As_Assets, TableNames.BalanceTable, IndentityName.Asset_no, IndentityName.Quantity);
                    // The copy is taken before ClearDataSet, so the returned table stays filled
                    // after the data set is emptied.
                    DataTable dt = ds.Tables[TableNames.BalanceTable].Copy();
                    Functions.ClearDataSet(ds);
                    return dt;
                }

                string id_list = "";
                // The list covers the asset groups configured for the organization and its child
                // nodes, as returned by GetIdNodeChild.
                id_list = SQLString.Fw_reportConfigura.List_Group_Report_ID(Fw_Object_Type.Asset_Group, pr_organization_id, Dm_Pr_Organization._Type, Dm_Pr_Organization.GetIdNodeChild(ftsmain, pr_organization_id));
                // The last character is dropped only when the list is longer than one character.
                // An empty list stays empty, and that turns off the group filter on the first two
                // queries.
                if (id_list.Length > 1)
                {
                    id_list = id_list.Substring(0, id_list.Length - 1);
                }
                DateTime dateIventory = ftsmain.Get_Date_Asset_Inventory();
                // Only the year of this date is used. The inventory date keeps its configured
                // month and day but is moved into the year of effectiveDate, or into the year
                // before when it would fall after effectiveDate.
                DateTime StartDate = Functions.DayStartOfMonth(2, effectiveDate.Year);
                dateIventory = new DateTime(StartDate.Year, dateIventory.Month, dateIventory.Day);
                
                dateIventory = dateIventory.AddDays(-1);
                // Example: with an inventory day of 1 January and effectiveDate 9 March,
                // dateIventory becomes 31 December of the year before. date_form is then 1
                // January, and the period runs from 1 January to 9 March.
                DateTime date_form = dateIventory.AddDays(1);
                // Example: with an inventory day of 1 June and effectiveDate 9 March, date_form
                // would be 1 June and so later than effectiveDate. It moves back to 1 June of the
                // year before, and dateIventory becomes 31 May of that year.
                if (date_form > effectiveDate)
                {
                    date_form = date_form.AddYears(-1);
                    dateIventory = date_form.AddDays(-1);
                }
                s = SQLString.As_Assets.Get_Asset_Quantity_In_Day(ftsmain.DatabaseNameERP, ftsmain.DatabaseNameSYS);
                if (asset_no.Length > 0)
                {
                    // Each filter is spliced into the SQL text only when its argument is
                    // non-empty. The matching AddInParameter calls below test the same conditions,
                    // so the two sets of checks must stay in step.
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, IndentityName.Asset_no, ftsmain.DatabaseNameERP);
                }
                if (employee_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "employee_id", ftsmain.DatabaseNameERP);
                }
                if (id_list.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumnIn(s, DD_Ad_Object.ID, ftsmain.DatabaseNameAR, IndentityName.ID);
                }
                cm = ftsmain.DbMain.GetSqlStringCommand(s);

                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameERP, DbType.DateTime, date_form);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameSYS, DbType.DateTime, date_form);
                // The id_list parameter is added even when the list is empty.
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameAR, DbType.String, id_list);
                if (asset_no.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, IndentityName.Asset_no, DbType.String, asset_no);
                }
                if (employee_id.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, "employee_id", DbType.String, employee_id);
                }
                ftsmain.DbMain.LoadDataSet(cm, ds, TableNames.As_Assets);
                // With no opening rows, the balance is computed again for the end of dateIventory,
                // since the recursive call subtracts one day from date_form. The resulting table
                // is then added to this data set.
                if (ds.Tables[TableNames.As_Assets].Rows.Count == 0)
                {
                    DataTable dt = LoadAssetBlance(ftsmain,  asset_no,  employee_id,  pr_organization_id,  dateIventory.AddDays(1));
                    ds.Tables.Add(dt);
                }

                // The rows for changes between date_form and effectiveDate are loaded into the
                // same As_Assets table, after the opening rows.
                s = SQLString.As_Assets.Get_Asset_Change_In_Month(ftsmain.DatabaseNameSYS);
                if (asset_no.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "as_asset.asset_no", ftsmain.DatabaseNameERP);
                }
                if (employee_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "employee_id", ftsmain.DatabaseNameERP);
                }
                if (id_list.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumnIn(s, DD_Ad_Object.ID, ftsmain.DatabaseNameAR, IndentityName.ID);
                }
                cm = ftsmain.DbMain.GetSqlStringCommand(s);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameERP, DbType.DateTime, date_form);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameSYS, DbType.DateTime, effectiveDate);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameAR, DbType.String, id_list);
                if (asset_no.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, IndentityName.Asset_no, DbType.String, asset_no);
                }
                if (employee_id.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, "employee_id", DbType.String, employee_id);
                }
                ftsmain.DbMain.LoadDataSet(cm, ds, TableNames.As_Assets);

                // The query is assembled from five pieces through Shared.Queries. The first piece
                // is the opening text and the last is the literal "Balance".
                string[] temp = new string[5];
                temp[0] = SQLString.As_Assets.Get_Asset_Decrease_In_Month;
                temp[1] = ftsmain.DatabaseNameERP;
                temp[2] = Fw_Object_Type.RD_year;
                temp[3] = ftsmain.DatabaseNameSYS;
                temp[4] = "Balance";
                s = SQLString.Shared.Queries(temp);
                if (asset_no.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "as_asset.asset_no", ftsmain.DatabaseNameERP);
                }
                if (employee_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "employee_id", ftsmain.DatabaseNameERP);
                }
                // In the decrease queries, the organization filter depends on pr_organization_id
                // rather than on id_list. id_list is written into the SQL text, so no id_list
                // parameter is added for these commands.
                if (pr_organization_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumnIn(s, "as_asset.pr_organization_id", id_list, "pr_organization_id");
                }
                cm = ftsmain.DbMain.GetSqlStringCommand(s);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameERP, DbType.DateTime, date_form);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameSYS, DbType.DateTime, effectiveDate);

                if (asset_no.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, IndentityName.Asset_no, DbType.String, asset_no);
                }
                if (employee_id.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, "employee_id", DbType.String, employee_id);
                }
                ftsmain.DbMain.LoadDataSet(cm, ds, TableNames.As_Assets);

                string[] temp2 = new string[5];
                // The second decrease part uses the same pieces, filters and parameters as the
                // first, with only its opening text changed.
                temp2[0] = SQLString.As_Assets.Get_Asset_Decrease_In_Month_Part2;
                temp2[1] = ftsmain.DatabaseNameERP;
                temp2[2] = Fw_Object_Type.RD_year;
                temp2[3] = ftsmain.DatabaseNameSYS;
                temp2[4] = "Balance";
                s = SQLString.Shared.Queries(temp2);
                if (asset_no.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "as_asset.asset_no", ftsmain.DatabaseNameERP);
                }
                if (employee_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "employee_id", ftsmain.DatabaseNameERP);
                }
                if (pr_organization_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumnIn(s, "as_asset.pr_organization_id", id_list, "pr_organization_id");
                }
                cm = ftsmain.DbMain.GetSqlStringCommand(s);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameERP, DbType.DateTime, date_form);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameSYS, DbType.DateTime, effectiveDate);

                if (asset_no.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, IndentityName.Asset_no, DbType.String, asset_no);
                }
                if (employee_id.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, "employee_id", DbType.String, employee_id);
                }
                ftsmain.DbMain.LoadDataSet(cm, ds, TableNames.As_Assets);

                string[] temp3 = new string[5];
                temp3[0] = SQLString.As_Assets.Get_Asset_Decrease_In_Month_Part3;
                temp3[1] = ftsmain.DatabaseNameERP;
                temp3[2] = Fw_Object_Type.RD_year;
                temp3[3] = ftsmain.DatabaseNameSYS;
                // The third part has its own closing text in place of "Balance".
                temp3[4] = SQLString.As_Assets.Get_Asset_Decrease_In_Month_Part3_End;
                s = SQLString.Shared.Queries(temp3);
                if (asset_no.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "as_asset.asset_no", ftsmain.DatabaseNameERP);
                }
                if (employee_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumn(s, "employee_id", ftsmain.DatabaseNameERP);
                }
                if (pr_organization_id.Length > 0)
                {
                    s = SQLString.AREncodeDecode.EncodeOrDecodeColumnIn(s, "as_asset.pr_organization_id", id_list, "pr_organization_id");
                }
                cm = ftsmain.DbMain.GetSqlStringCommand(s);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameERP, DbType.DateTime, date_form);
                ftsmain.DbMain.AddInParameter(cm, ftsmain.DatabaseNameSYS, DbType.DateTime, effectiveDate);

                if (asset_no.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, IndentityName.Asset_no, DbType.String, asset_no);
                }
                if (employee_id.Length > 0)
                {
                    ftsmain.DbMain.AddInParameter(cm, "employee_id", DbType.String, employee_id);
                }
                ftsmain.DbMain.LoadDataSet(cm, ds, TableNames.As_Assets);
                // All the loaded rows are marked as unchanged before grouping.
                ds.Tables[TableNames.As_Assets].AcceptChanges();

                // The grouping covers every row loaded into As_Assets by the four stages. The
                // table from a recursive call was added under its own name, so its rows are not
                // part of this grouping.
                Functions.GroupTable(ds, TableNames.As_Assets, TableNames.BalanceTable, "asset_no", "quantity");
                DataTable dtr = ds.Tables[TableNames.BalanceTable].Copy();
                // The copy is taken before ClearDataSet empties the data set, which also keeps the
                // returned table filled.
                Functions.ClearDataSet(ds);
                return dtr;
             }
    }
}
