/*
 * Runs a stored procedure over a date range and filter, then builds two summary tables from its
 * rows and appends them to mDataSet_Public. Rows with a non-empty value in the filter column are
 * averaged and summed per worker and summary id. Those rows then get one extra total row per
 * worker and line in the same table. Rows whose filter value is exactly empty are summed per
 * worker and line into a second table. Each table is sorted through a DataView and copied into the
 * data set, grouped table first. The fields isConfig, dayStart, dayEnd, FilterStr and
 * mDataSet_Public must be set before the call.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
        public void Mes_Performance_Org_V3()
        {
            string _main_Query = Language.GetAlias(6928761);
                    DbCommand _cmdSelect = cb8973ed4db7270eff8905dee5ad823a7.DbMain.GetStoredProcCommand(_main_Query);
                    _cmdSelect.CommandType = CommandType.StoredProcedure;
                    // When isConfig is set, both dates come from DateTime.Now, read twice so the
                    // end may fall a tick after the start, and the filter is a fixed alias rather
                    // than FilterStr. Otherwise the caller's dayStart, dayEnd and FilterStr are
                    // passed.
                    if (isConfig)
                    {
                        cb8973ed4db7270eff8905dee5ad823a7.DbMain.AddInParameter(_cmdSelect, Language.GetAlias(1462358), DbType.DateTime, DateTime.Now);
                        cb8973ed4db7270eff8905dee5ad823a7.DbMain.AddInParameter(_cmdSelect, Language.GetAlias(1462375), DbType.DateTime, DateTime.Now);
                        cb8973ed4db7270eff8905dee5ad823a7.DbMain.AddInParameter(_cmdSelect, Language.GetAlias(6928361), DbType.String, Language.GetAlias(1002483));
                    }
                    else
                    {
                        cb8973ed4db7270eff8905dee5ad823a7.DbMain.AddInParameter(_cmdSelect, Language.GetAlias(1462358), DbType.DateTime, dayStart);
                        cb8973ed4db7270eff8905dee5ad823a7.DbMain.AddInParameter(_cmdSelect, Language.GetAlias(1462375), DbType.DateTime, dayEnd);
                        cb8973ed4db7270eff8905dee5ad823a7.DbMain.AddInParameter(_cmdSelect, Language.GetAlias(6928361), DbType.String, FilterStr);
                    }
                    // xResult holds the procedure's rows; both later passes read it and neither
                    // writes back to it.
                    var xResult = cb8973ed4db7270eff8905dee5ad823a7.DbMain.LoadDataTable(_cmdSelect, Language.GetAlias(6928818));
                    _main_Query = Language.GetAlias(6929191);
                    _cmdSelect = cb8973ed4db7270eff8905dee5ad823a7.DbMain.GetSqlStringCommand(_main_Query);
                    var iResult = cb8973ed4db7270eff8905dee5ad823a7.DbMain.LoadDataTable(_cmdSelect, Language.GetAlias(31283));
                    {
                        var dt = iResult;
                        // Setting a primary key checks the loaded rows, so it throws if the query
                        // returns one worker value twice.
                        dt.PrimaryKey = new[] { dt.Columns[Language.GetAlias(36334)] };
                        var dtAllGroup = new DataTable(Language.GetAlias(6929296)); //bảng tính tổng lost time all
                        var colpercsn = dtAllGroup.Columns.Add(Language.GetAlias(36334), typeof(String));
                        dtAllGroup.Columns[Language.GetAlias(36334)].DefaultValue = string.Empty;
                        var collineid = dtAllGroup.Columns.Add(Language.GetAlias(36371), typeof(String));
                        dtAllGroup.Columns[Language.GetAlias(36371)].DefaultValue = string.Empty;
                        var colSummaryMasterID = dtAllGroup.Columns.Add(Language.GetAlias(3864962), typeof(String));
                        dtAllGroup.Columns[Language.GetAlias(3864962)].DefaultValue = string.Empty;
                        var colIsTotal = dtAllGroup.Columns.Add(Language.GetAlias(6929351), typeof(Double));
                        dtAllGroup.Columns[Language.GetAlias(6929351)].DefaultValue = 0;
                        // Minute and quantity have no default, so they stay DBNull in any row that
                        // never sets them; total rows set minute but not quantity.
                        var colMinute_Fix = dtAllGroup.Columns.Add(Language.GetAlias(3043673), typeof(Double));
                        var colTotalQuantity = dtAllGroup.Columns.Add(Language.GetAlias(6929111), typeof(Double));
                        var colChksum = dtAllGroup.Columns.Add(Language.GetAlias(6928935), typeof(String));
                        dtAllGroup.Columns[Language.GetAlias(6928935)].DefaultValue = string.Empty; //colChksum
                        var colDateName = dtAllGroup.Columns.Add(Language.GetAlias(6928956), typeof(String));
                        dtAllGroup.Columns[Language.GetAlias(6928956)].DefaultValue = string.Empty; //colDateName
                        // The key is worker, line, checksum and summary id. Checksum is set to the
                        // worker, so each worker, line and summary id may appear once; a second
                        // row with the same values would make Rows.Add throw.
                        dtAllGroup.PrimaryKey = new[] { dtAllGroup.Columns[Language.GetAlias(36334)], dtAllGroup.Columns[Language.GetAlias(36371)], dtAllGroup.Columns[Language.GetAlias(6928935)], dtAllGroup.Columns[Language.GetAlias(3864962)] };
                        // Field<string> gives null for DBNull, and null is not equal to
                        // string.Empty, so null rows land in this pass and are left out of the
                        // lost time table, which keeps only exact empty strings.
                        xResult.AsEnumerable().Where(row => row.Field<string>(Language.GetAlias(6925210)) != string.Empty)
                            .GroupBy(row => new
                            {
                                percsn = row[Language.GetAlias(36334)],
                                SummaryMasterID = row[Language.GetAlias(3864962)]
                            }).ToList()
                            .ForEach(group =>
                            {
                                // Line and date name come from the group's first row only; other
                                // rows in the group may carry different values.
                                DataRow drAdd = group.Select(p => p).First();
                                DataRow dr_dtAllGroup = dtAllGroup.NewRow();
                                dr_dtAllGroup[Language.GetAlias(36334)] = group.Key.percsn.ToString();
                                dr_dtAllGroup[Language.GetAlias(36371)] = drAdd[Language.GetAlias(36371)].ToString();
                                dr_dtAllGroup[Language.GetAlias(3864962)] = group.Key.SummaryMasterID.ToString();
                                dr_dtAllGroup[Language.GetAlias(6929351)] = 0;
                                dr_dtAllGroup[Language.GetAlias(3043673)] = group.Sum(r => Convert.ToDouble(r[Language.GetAlias(45873)]))/group.Count();
                                dr_dtAllGroup[Language.GetAlias(6929111)] = group.Sum(r => Convert.ToDouble(r[Language.GetAlias(6925274)]));
                                dr_dtAllGroup[Language.GetAlias(6928935)] = group.Key.percsn.ToString();
                                dr_dtAllGroup[Language.GetAlias(6928956)] = drAdd[Language.GetAlias(6926575)].ToString();
                                dtAllGroup.Rows.Add(dr_dtAllGroup);
                            });

                        DataRow drTotal;
                        // The loop body runs once, with i at 0, so the i == 0 branch is taken for
                        // every group.
                        for (var i = 0; i <= 0; i++)
                        {
                            // ToList reads every detail row before the first total row is added,
                            // so total rows are never grouped again and the table is not changed
                            // while it is being enumerated.
                            dtAllGroup.AsEnumerable()
                                .GroupBy(row => new
                                {
                                    percsn = row[Language.GetAlias(36334)],
                                    lineid = row[Language.GetAlias(36371)]
                                }).ToList()
                                .ForEach(group =>
                                {
                                    // drTotal is shared by all lambda calls, but each group
                                    // assigns a fresh row before touching it.
                                    drTotal = dtAllGroup.NewRow();
                                    drTotal[Language.GetAlias(36334)] = group.Key.percsn.ToString();
                                    drTotal[Language.GetAlias(36371)] = group.Key.lineid.ToString();
                                    double minuteFix = 0;
                                    var countRow = group.Count();
                                    double TotalQuantity = group.Sum(r => Convert.ToDouble(r[Language.GetAlias(6929111)]));
                                    if (i == 0)
                                    {
                                        foreach (var row in group)
                                        {
                                            minuteFix += Convert.ToDouble(row[Language.GetAlias(3043673)]);
                                            // Every row in a worker and line group gets the same
                                            // suffix, so their keys stay distinct. The Contains
                                            // test below then sees the suffixed value.
                                            row[Language.GetAlias(3864962)] = row[Language.GetAlias(3864962)] + Language.GetAlias(553828) + group.Key.lineid.ToString();
                                            // When a group has only one row, the total row keeps
                                            // the default empty summary id. Its key is then
                                            // worker, line, worker and empty, which stays unique
                                            // as each worker and line gets one total row.
                                            if (countRow > 1)
                                            {
                                                // The adjustment runs on the running sum at that
                                                // row, and later rows keep adding to it. It works
                                                // out to plus or minus minuteFix, rounded to two
                                                // places. With TotalQuantity 5 and 2 rows, 3 * sum /
                                                // 3 leaves the sum unchanged. With TotalQuantity 1
                                                // and 2 rows, 1 * sum / -1 flips its sign. When
                                                // TotalQuantity equals the row count, 0 / 0 gives
                                                // NaN.
                                                if (row[Language.GetAlias(3864962)].ToString().Contains(Language.GetAlias(1002660))
                                                    && TotalQuantity > 0) //check total quantity > 0
                                                    minuteFix = Math.Round(Math.Abs(TotalQuantity - countRow) * minuteFix / (TotalQuantity - countRow), 2);
                                                // This is rewritten on each row, so the total row
                                                // keeps the summary id built from the group's last
                                                // row. The date name below is taken the same way.
                                                drTotal[Language.GetAlias(3864962)] = row[Language.GetAlias(30655)] + Language.GetAlias(553832) + group.Key.lineid.ToString()+ Language.GetAlias(553836) + row[Language.GetAlias(30655)];
                                            }
                                            drTotal[Language.GetAlias(6928935)] = group.Key.percsn.ToString();
                                            drTotal[Language.GetAlias(6928956)] = row[Language.GetAlias(6926575)].ToString(); //colDateName
                                            // A flag of 1 marks total rows; detail rows were given
                                            // 0.
                                            drTotal[Language.GetAlias(6929351)] = 1;
                                        }
                                    }
                                    // Unless the adjustment changed it, this is the plain sum of
                                    // the group's averaged minute values. TotalQuantity is used
                                    // only by the adjustment test and is never stored here.
                                    drTotal[Language.GetAlias(3043673)] = minuteFix;
                                    dtAllGroup.Rows.Add(drTotal);
                                });
                        }

                        var dvAllGroup = new DataView(dtAllGroup);
                        // ToTable copies the rows in this sort order and keeps the table's name.
                        // Running the method twice against the same mDataSet_Public would
                        // therefore try to add a second table with the same name, which DataSet
                        // rejects.
                        dvAllGroup.Sort = Language.GetAlias(6929370);
                        mDataSet_Public.Tables.Add(dvAllGroup.ToTable());
                        {
                            //tính lost time
                            var dtlosTime = new DataTable(Language.GetAlias(6929443));
                            var colpercsn1 = dtlosTime.Columns.Add(Language.GetAlias(36334), typeof(String));
                            dtlosTime.Columns[Language.GetAlias(36334)].DefaultValue = string.Empty;
                            var collineid1 = dtlosTime.Columns.Add(Language.GetAlias(36371), typeof(String));
                            dtlosTime.Columns[Language.GetAlias(36371)].DefaultValue = string.Empty;
                            var colIsTotal1 = dtlosTime.Columns.Add(Language.GetAlias(6929351), typeof(Double));
                            dtlosTime.Columns[Language.GetAlias(6929351)].DefaultValue = 0;
                            var colTotalQuantity1 = dtlosTime.Columns.Add(Language.GetAlias(6929111), typeof(Double));
                            var colChksum1 = dtlosTime.Columns.Add(Language.GetAlias(6928935), typeof(String));
                            dtlosTime.Columns[Language.GetAlias(6928935)].DefaultValue = string.Empty; //colChksum
                            // Each worker and line pair appears once for each key value.
                            dtlosTime.PrimaryKey = new[] { dtlosTime.Columns[Language.GetAlias(36334)], dtlosTime.Columns[Language.GetAlias(36371)], dtlosTime.Columns[Language.GetAlias(6928935)] };
                            // Only rows whose filter value is exactly the empty string are summed
                            // here, and they are keyed by worker and line with no summary id.
                            xResult.AsEnumerable().Where(row => row.Field<string>(Language.GetAlias(6925210)) == string.Empty)
                                .GroupBy(row => new
                                {
                                    percsn = row[Language.GetAlias(36334)],
                                    lineid = row[Language.GetAlias(36371)]
                                }).ToList()
                                .ForEach(group =>
                                {
                                    DataRow dr_dtAllGroup = dtlosTime.NewRow();
                                    dr_dtAllGroup[Language.GetAlias(36334)] = group.Key.percsn.ToString();
                                    dr_dtAllGroup[Language.GetAlias(36371)] = group.Key.lineid.ToString();
                                    dr_dtAllGroup[Language.GetAlias(6929351)] = 0;
                                    dr_dtAllGroup[Language.GetAlias(6929111)] = group.Sum(r => Convert.ToDouble(r[Language.GetAlias(6925274)]));
                                    dr_dtAllGroup[Language.GetAlias(6928935)] = group.Key.percsn.ToString();
                                    dtlosTime.Rows.Add(dr_dtAllGroup);
                                });
                            var dvlostTime = new DataView(dtlosTime);
                            dvlostTime.Sort = Language.GetAlias(6929502);
                            // Added after the grouped table, so it comes after it in
                            // mDataSet_Public.Tables.
                            mDataSet_Public.Tables.Add(dvlostTime.ToTable());
                        }
                    }
        }
    }
}
