/*
 * Loads employee performance rows through a stored procedure and reshapes them into two report
 * tables, which are added to mDataSet_Public. The date range and filter come from the current time
 * and a localized string when isConfig is set. Otherwise they come from dayStart, dayEnd and
 * FilterStr. Rows with the top-employee mark become TABPERTOP: one heading row per code and
 * property name, then one detail row per year. AddPerTopLevel then processes that table once for
 * each level from StatusPerEmp to ProblemEmpPer. Rows with no mark become TABPEREMP, with one row
 * per code and property name.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Common;
using garreria = GARRERIA.ShareBusiness.Common.Const.TableNames.GARRERIA;
using hrm = GARRERIA.ShareBusiness.Common.Const.TableNames.HRM;
using SF = GARRERIA.HRMBusiness.Common.HRMShareConst.StoredProdure;
using static GARRERIA.ShareBusiness.Common.Helpers.OfficeHelper;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
        public void Mes_Performance_Emp_V3()
        {
            // ds is replaced on every call, so nothing from an earlier call survives in it.
            ds = new DataSet();
            string store = SF.HRM_M_EMP_PERFORMANCE_SELECT;
            var doc = CurrentSystem.DbMain.GetStoredProcCommand(store);
            doc.CommandType = CommandType.StoredProcedure;
            // In config mode both date bounds are taken from the current time, and the filter is a
            // localized text instead of FilterStr.
            if (isConfig)
            {
                CurrentSystem.DbMain.AddInParameter(doc, PK.fd_Emp_Per_Date, DbType.DateTime, DateTime.Now);
                CurrentSystem.DbMain.AddInParameter(doc, PK.fd_Emp_Per_Date_To, DbType.DateTime, DateTime.Now);
                CurrentSystem.DbMain.AddInParameter(doc, PK.fs_Str_Filter, DbType.String, LanguageServices.GetValue("HRM", "Manager", "O9399"));
            }
            else
            {
                CurrentSystem.DbMain.AddInParameter(doc, PK.fd_Emp_Per_Date, DbType.DateTime, dayStart);
                CurrentSystem.DbMain.AddInParameter(doc, PK.fd_Emp_Per_Date_To, DbType.DateTime, dayEnd);
                CurrentSystem.DbMain.AddInParameter(doc, PK.fs_Str_Filter, DbType.String, FilterStr);
            }
            // The result is kept only in the local data; it is not added to ds.
            DataTable data = CurrentSystem.DbMain.LoadDataTable(doc, "Performance");
            // Since ds was just replaced by an empty DataSet, this branch runs on each call. It
            // creates the language table in ds with name and code columns and keys it on the
            // column named PER_CODE.
            if (ds.Tables.IndexOf(TableNames.GARRERIA.TABLE_LANGUAGE) < 0)
            {
                DataTable t5 = CurrentSystem.TableManager.CreateTable(ds, TableNames.GARRERIA.TABLE_LANGUAGE, TableNames.GARRERIA.LANG_LANGUAGE_NAME, TableNames.GARRERIA.LANG_CODE);
                DataTable languageTable = ds.Tables[TableNames.GARRERIA.TABLE_LANGUAGE];
                DataColumn[] dataColumns = new DataColumn[1];
                dataColumns[0] = ds.Tables[TableNames.GARRERIA.TABLE_LANGUAGE].Columns[TableNames.GARRERIA.PER_CODE];
                languageTable.PrimaryKey = dataColumns;
            }
            // Every column below gets a default, so a row that sets only some fields still holds
            // empty strings, or 0 for CON_INT03, rather than DBNull.
            var tabEmpTop = new DataTable("TABPERTOP");

            {
                var t = tabEmpTop.Columns.Add(TableNames.GARRERIA.PER_CODE, typeof(string));
                tabEmpTop.Columns[TableNames.GARRERIA.PER_CODE].DefaultValue = string.Empty;
            };

            {
                var t = tabEmpTop.Columns.Add(TableNames.GARRERIA.PER_PROPERTY_NAME, typeof(string));
                tabEmpTop.Columns[TableNames.GARRERIA.PER_PROPERTY_NAME].DefaultValue = string.Empty;
            };

            {
                var t = tabEmpTop.Columns.Add(TableNames.GARRERIA.PER_CLASS_NAME, typeof(string));
                tabEmpTop.Columns[TableNames.GARRERIA.PER_CLASS_NAME].DefaultValue = string.Empty;
            };

            {
                var t = tabEmpTop.Columns.Add(TableNames.GARRERIA.CON_INT03, typeof(int));
                tabEmpTop.Columns[TableNames.GARRERIA.CON_INT03].DefaultValue = "0";
            };

            {
                var t = tabEmpTop.Columns.Add(TableNames.GARRERIA.LANG_COLUMN, typeof(string));
                tabEmpTop.Columns[TableNames.GARRERIA.LANG_COLUMN].DefaultValue = string.Empty;
            };

            {
                var t = tabEmpTop.Columns.Add(TableNames.GARRERIA.LANG_WORD_DATA, typeof(string));
                tabEmpTop.Columns[TableNames.GARRERIA.LANG_WORD_DATA].DefaultValue = string.Empty;
            };

            {
                var t = tabEmpTop.Columns.Add(TableNames.HRM.XWDCD_MARK, typeof(string));
                tabEmpTop.Columns[TableNames.HRM.XWDCD_MARK].DefaultValue = string.Empty;
            };
            // The key pairs code with mark and word data: the group heading row keeps the empty
            // default mark, so it does not collide with its detail rows, which carry the
            // top-employee mark and are told apart by the year in LANG_WORD_DATA.
            tabEmpTop.PrimaryKey = new DataColumn[] { tabEmpTop.Columns[TableNames.GARRERIA.PER_CODE], tabEmpTop.Columns[TableNames.HRM.XWDCD_MARK], tabEmpTop.Columns[TableNames.GARRERIA.LANG_WORD_DATA] };

            // Only rows whose mark equals XWDCD_MARK_TOP_EMP are kept; a DBNull mark becomes an
            // empty string through ToString and is left out. Each code and property-name pair
            // forms one group, which is passed to processPerTop.
            data.AsEnumerable().Where(
                s => !string.IsNullOrEmpty(s[TableNames.HRM.XWDCD_MARK].ToString()) && s[TableNames.HRM.XWDCD_MARK].ToString() == TableNames.HRM.XWDCD_MARK_TOP_EMP).GroupBy(w => new { p1 = w[TableNames.GARRERIA.PER_CODE], p2 = w[TableNames.GARRERIA.PER_PROPERTY_NAME] }).ToList().ForEach(processPerTop);
            // For a group with two source rows, this adds three rows: the heading row, with class
            // "TAB CAP CAO", CON_INT03 set to 1 and an empty mark, then one detail row per source
            // row, latest year first. Two rows in one group with the same year get the same key,
            // so Rows.Add throws ConstraintException. Two groups that share a code but differ in
            // property name produce heading rows with equal keys and throw the same way.
            void processPerTop(IGrouping<dynamic, DataRow> group)
            {
                DataRow row = tabEmpTop.NewRow();
                row[TableNames.GARRERIA.PER_CODE] = group.Key.p1;
                row[TableNames.GARRERIA.PER_PROPERTY_NAME] = group.Key.p2;
                row[TableNames.GARRERIA.PER_CLASS_NAME] = "TAB CAP CAO";
                row[TableNames.GARRERIA.LANG_WORD_DATA] = LanguageServices.GetValue("HRM", "Manager", "O9738");
                // The string "1" is converted to the int column. Detail rows keep the default 0,
                // which tells them apart from heading rows.
                row[TableNames.GARRERIA.CON_INT03] = "1";
                tabEmpTop.Rows.Add(row);

                foreach (var item in group.OrderByDescending(w => w[TableNames.GARRERIA.PER_YEAR]))
                {
                    DataRow row1 = tabEmpTop.NewRow();
                    row1[TableNames.GARRERIA.PER_CODE] = item[TableNames.GARRERIA.PER_CODE];
                    row1[TableNames.GARRERIA.PER_PROPERTY_NAME] = item[TableNames.GARRERIA.PER_PROPERTY_NAME];
                    row1[TableNames.HRM.XWDCD_MARK] = item[TableNames.HRM.XWDCD_MARK].ToString();
                    row1[TableNames.GARRERIA.PER_CLASS_NAME] = "TOP EMPLOYEE";
                    // The year is stored as text in LANG_WORD_DATA, which is part of the key.
                    row1[TableNames.GARRERIA.LANG_WORD_DATA] = item[TableNames.GARRERIA.PER_YEAR];
                    tabEmpTop.Rows.Add(row1);
                }
            };

            // The lambda captures i, but ForEach runs at once, so each AddPerTopLevel call sees
            // the current pass's value. The table is regrouped on each pass, so groups include
            // every row present after the previous pass. ToList snapshots the groups, so tabEmpTop
            // is not being enumerated while it is handed to AddPerTopLevel.
            for (int i = (int)StatusPerEmp; i <= (int)ProblemEmpPer; i++)
            {
                tabEmpTop.AsEnumerable().GroupBy(w => new { k1 = w[TableNames.GARRERIA.PER_CODE], k2 = w[TableNames.GARRERIA.PER_PROPERTY_NAME] }).ToList().ForEach(group => AddPerTopLevel(tabEmpTop, group, i));
            }
            // The view sorts by property name in ascending order. ToTable copies the rows in view
            // order into a new table with the same name, so mDataSet_Public must not already hold
            // a TABPERTOP table, or Add throws DuplicateNameException.
            DataView dvPerTop = new DataView(tabEmpTop);
            dvPerTop.Sort = "PROPERTY_NAME";
            mDataSet_Public.Tables.Add(dvPerTop.ToTable());

            var tabPerEmp = new DataTable("TABPEREMP");

            {
                var t = tabPerEmp.Columns.Add(TableNames.GARRERIA.PER_CODE, typeof(string));
                tabPerEmp.Columns[TableNames.GARRERIA.PER_CODE].DefaultValue = string.Empty;
            };

            {
                var t = tabPerEmp.Columns.Add(TableNames.GARRERIA.PER_PROPERTY_NAME, typeof(string));
                tabPerEmp.Columns[TableNames.GARRERIA.PER_PROPERTY_NAME].DefaultValue = string.Empty;
            };

            {
                var t = tabPerEmp.Columns.Add(TableNames.GARRERIA.PER_POINT, typeof(int));
                tabPerEmp.Columns[TableNames.GARRERIA.PER_POINT].DefaultValue = "0";
            };

            {
                var t = tabPerEmp.Columns.Add(TableNames.GARRERIA.LANG_COLUMN, typeof(string));
                tabPerEmp.Columns[TableNames.GARRERIA.LANG_COLUMN].DefaultValue = string.Empty;
            };

            {
                var t = tabPerEmp.Columns.Add(TableNames.GARRERIA.LANG_WORD_DATA, typeof(string));
                tabPerEmp.Columns[TableNames.GARRERIA.LANG_WORD_DATA].DefaultValue = string.Empty;
            };
            // LANG_COLUMN is never set below, so in effect the key is the code alone. Two groups
            // with the same code and different property names would throw ConstraintException.
            tabPerEmp.PrimaryKey = new DataColumn[] { tabPerEmp.Columns[TableNames.GARRERIA.PER_CODE], tabPerEmp.Columns[TableNames.GARRERIA.LANG_COLUMN] };

            // Only rows with an empty or DBNull mark are taken here. Each code and property-name
            // pair yields exactly one row with a localized label, with PER_POINT left at 0.
            data.AsEnumerable().Where(s => string.IsNullOrEmpty(s[TableNames.HRM.XWDCD_MARK].ToString())).GroupBy(s => new { v1 = s[TableNames.GARRERIA.PER_CODE], v2 = s[TableNames.GARRERIA.PER_PROPERTY_NAME] }).ToList().ForEach(processEmpPer);
            void processEmpPer(IGrouping<dynamic, DataRow> group)
            {
                DataRow row = tabPerEmp.NewRow();
                row[TableNames.GARRERIA.PER_CODE] = group.Key.v1;
                row[TableNames.GARRERIA.PER_PROPERTY_NAME] = group.Key.v2;
                row[TableNames.GARRERIA.LANG_WORD_DATA] = LanguageServices.GetValue("HRM", "Manager", "O9741");
                tabPerEmp.Rows.Add(row);
            };
            DataView dvPerEmp = new DataView(tabPerEmp);
            // Unlike TABPERTOP, this copy is sorted by property name in descending order. The same
            // duplicate-name rule applies when it is added to mDataSet_Public.
            dvPerEmp.Sort = "PROPERTY_NAME desc";
            mDataSet_Public.Tables.Add(dvPerEmp.ToTable());
        }
    }
}
