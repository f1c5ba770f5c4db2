/*
 * Builds the list of employees still to be evaluated, for managers only, and puts it into the
 * caller's DataSet. When a specific Job_Tran_Id other than "DIEUHANH" is set and the DataSet has
 * no "Hr_Emp_Kpi_New" table yet, it matches unset evaluator rows to the period's KPI rows by
 * PerformerGroup and adds one row per Job_Tran_Id as "Hr_Emp_Kpi_New". Otherwise it queries by the
 * current user's EmployeeId and loads the result as "Hr_Emp_Kpi".
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New : Base.Classes.ObjectBase
    {
        public void ListEmpUnenvaluated(DataSet ds)
        {
            // Non-managers get no query at all, so the DataSet comes back unchanged.
            if (isManager)
            {
                var DbMain = GARRERIAMain.DbMain;
                string String_Query = String.Empty;
                DbCommand cmd = null;
                DataTable table_canthem_all = null;

                // An existing "Hr_Emp_Kpi_New" table sends control to the user-based query below,
                // so a second call does not add the table twice.
                if (!ds.Tables.Contains("Hr_Emp_Kpi_New"))
                {
                    if (Job_Tran_Id != "")
                    {
                        if (!string.Equals(Job_Tran_Id, "DIEUHANH"))
                        {
                            // Job_Tran_Id is already known to be non-empty here, so the EmployeeId
                            // branch of this ternary is never taken.
                            String_Query = String.Format(Sql.QueryStrings.Hr_Get_Emp_Evalutor_Unset,
                                Job_Tran_Id != string.Empty ? Job_Tran_Id : GARRERIAMain.UserInfo.EmployeeId, string.Empty);
                            cmd = DbMain.GetSqlStringCommand(String_Query);
                            var table_nhanvien_canthem = DbMain.LoadDataTable(cmd, "thongtinnhanvien");

                            String_Query = Sql.QueryStrings.Hr_Get_Emp_Evalutor_All;
                            cmd = DbMain.GetSqlStringCommand(String_Query);
                            // Day_Start and Day_End bound the KPI rows by period and are passed as
                            // DateTime values, while the fallback query below passes them as
                            // strings.
                            DbMain.AddInParameter(cmd, "F1", DbType.DateTime, Day_Start);
                            DbMain.AddInParameter(cmd, "F2", DbType.DateTime, Day_End);
                            table_canthem_all = DbMain.LoadDataTable(cmd, "thongtinkpi");

                            // Clone copies only the schema, so the new table starts empty but
                            // shares column types with the KPI result.
                            var dtCutMain = table_canthem_all.Clone();
                            dtCutMain.TableName = "Hr_Emp_Kpi_New";
                            // With Employee_Id as primary key, adding a second row for the same
                            // employee from another Job_Tran_Id group throws instead of adding a
                            // duplicate.
                            dtCutMain.PrimaryKey = new DataColumn[]
                            {
                            dtCutMain.Columns["Employee_Id"]
                            };

                            // Keeps only employee rows whose PerformerGroup appears in the KPI
                            // rows, then makes one group per Job_Tran_Id; each group becomes one
                            // output row.
                            table_nhanvien_canthem.AsEnumerable().Where(x => table_canthem_all.AsEnumerable().Any(y =>
                            y.Field<Guid?>("PerformerGroup") == x.Field<Guid?>("PerformerGroup"))).GroupBy(x => x.Field<Guid>("Job_Tran_Id")).ToList()
                            .ForEach(x =>
                            {
                                var item_nhom_canh_them_ds = table_canthem_all.AsEnumerable()
                                .Where(y => x.Any(z => z.Field<Guid?>("PerformerGroup") == y.Field<Guid?>("PerformerGroup")));
                                var item_nhom_canh_them = item_nhom_canh_them_ds.Any() ?
                                item_nhom_canh_them_ds.FirstOrDefault() : null;

                                var Department_Id = item_nhom_canh_them_ds.Any() ?
                                                    item_nhom_canh_them.Field<Guid>("Department_Id"):
                                                    x.First().Field<Guid>("Department_Id");

                                // Hr_Unit_Id stays null when no KPI row matches and is written as
                                // DBNull below.
                                var Hr_Unit_Id = item_nhom_canh_them_ds.Any() ?
                                                    (int?)item_nhom_canh_them.Field<int>("Hr_Unit_Id"):
                                                    null;


                                // Employee and job ids come from the group's first row; other rows
                                // in the group are not used.
                                var drRowData = x.ToArray()[0];
                                var pkDr = dtCutMain.NewRow();

                                pkDr["Employee_Id"] = drRowData["Employee_Id"];
                                pkDr["Job_Tran_Id"] = drRowData["Job_Tran_Id"];
                                pkDr["Department_Id"] = Department_Id;
                                pkDr["Hr_Unit_Id"] = Hr_Unit_Id.HasValue ? Hr_Unit_Id.Value : DBNull.Value;
                                dtCutMain.BeginLoadData();
                                dtCutMain.Rows.Add(pkDr);
                                dtCutMain.EndLoadData();
                            });

                            ds.Tables.Add(dtCutMain);
                            return;
                        }
                    }
                }

                // Reached when Job_Tran_Id is empty, equals "DIEUHANH", or the target table
                // already exists.
                String_Query = String.Format(Sql.QueryStrings.Hr_Get_Emp_Evalutor_Unset,
                        GARRERIAMain.UserInfo.EmployeeId, string.Empty);
                cmd = DbMain.GetSqlStringCommand(String_Query);
                DbMain.AddInParameter(cmd, "F1", DbType.String, Day_Start.ToString("yyyy-MM-dd"));
                DbMain.AddInParameter(cmd, "F2", DbType.String, Day_End.ToString("yyyy-MM-dd"));
                var table_dieu_hanh = DbMain.LoadDataTable(cmd, "dieuhanh");
                if (table_dieu_hanh.Rows.Count > 0)
                {
                    var ds_iten = ds;
                    // Distinct Job_Tran_Id values are joined with commas, e.g. rows A, A, B give
                    // "A,B", and passed as one string parameter.
                    string ids = String.Join(",", table_dieu_hanh.AsEnumerable().Select(x => x.Field<string>("Job_Tran_Id")).Distinct());
                    String_Query = Sql.QueryStrings.Hr_Get_Emp_Evalutor_Unset_Empty;
                    cmd = DbMain.GetSqlStringCommand(String_Query);
                    DbMain.AddInParameter(cmd, "F1", DbType.String, ids);
                    // ds_iten is the same DataSet as ds, so the loaded "Hr_Emp_Kpi" table lands in
                    // the caller's DataSet.
                    DbMain.LoadDataSet(cmd, ds_iten, "Hr_Emp_Kpi");
                }
            }
        }

        /// <summary>
        /// Returns whatever AddNew returns, with no extra work.
        /// </summary>
        public DataRow AddNew_Empty() => AddNew();
    }
}
