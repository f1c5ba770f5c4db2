/*
 * Loads certification data for one certification name and prepares a cross-tab layout from it.
 * getDataSource runs three queries in sequence, since each later query is parameterised with
 * values taken from the result before it, and stores the tables in static fields. It then hands
 * the detail result to GetDataCrossTab, which adds a de-duplicated copy to dsMultiValuesBinhChon
 * and rebuilds dtCross with a group of columns for each remaining row. Every call replaces the
 * shared static state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        /// <summary>
        /// Static state shared by both methods; it reflects only the most recent call to
        /// getDataSource.
        /// </summary>
        static DataSet dsMultiValuesBinhChon = new DataSet();
        static DataSet dsDetail = new DataSet();
        static DataTable dtCross = new DataTable();
        static List<string> lstLabel = new List<string>();
        static List<string> lstFilter = new List<string>();
        static List<string> lstColumnValue = new List<string>();
        static string strspList = string.Empty;
        static string strcolValueName = string.Empty;

        static void getDataSource(GARRERIAMain garreriaMain, string CertificationName, DateTime TransDateFrom, DateTime TransDateTo)
        {
            // Fresh DataSets so tables from an earlier call do not pile up alongside the new ones.
            dsMultiValuesBinhChon = new DataSet();
            dsDetail = new DataSet();

            #region lấy ds master
            string sql = LinkHr.ESVN_spName(33447);
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, LinkHr.ESVN_sName(55107), DbType.String, CertificationName);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, LinkHr.ESVN_spName(57042));
            dsDetail.Tables.Add(dt);

            lstLabel = dt.AsEnumerable().Select(i => i.Field<string>(LinkHr.ESVN_sName(62388))).ToList();
            lstFilter = dt.AsEnumerable().Select(i => i.Field<string>(LinkHr.ESVN_sName(43972))).ToList();
            // Keeps only distinct, non-empty values and joins them with a separator; for example
            // labels A, A, null, B become A and B joined once.
            strspList = string.Join(LinkHr.ESVN_sName(26525), lstLabel.Distinct().Where(x => !string.IsNullOrEmpty(x)));
            strcolValueName = string.Join(LinkHr.ESVN_sName(26525), lstFilter.Distinct().Where(x => !string.IsNullOrEmpty(x)));
            #endregion

            #region lấy ds detail
            sql = LinkHr.ESVN_spName(57043);
            cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, LinkHr.ESVN_sName(56728), DbType.String, strspList);
            // The range is widened to whole calendar years: a from-date in May of one year and a
            // to-date in February of the next become January 1 of the first through December 31 of
            // the second.
            garreriaMain.DbMain.AddInParameter(cmd, LinkHr.ESVN_sName(55015), DbType.DateTime, new DateTime(TransDateFrom.Year, 1, 1));
            garreriaMain.DbMain.AddInParameter(cmd, LinkHr.ESVN_sName(55994), DbType.DateTime, new DateTime(TransDateTo.Year, 12, 31));

            DataTable dtResult = garreriaMain.DbMain.LoadDataTable(cmd, LinkHr.ESVN_spName(45281));
            dsDetail.Tables.Add(dtResult);

            //Lay ra noi dung tra loi cot valueaswer
            sql = LinkHr.ESVN_spName(57044);
            cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, LinkHr.ESVN_sName(42553), DbType.String, strcolValueName);
            DataTable dtValueAnswer = garreriaMain.DbMain.LoadDataTable(cmd, LinkHr.ESVN_spName(52698));

            lstColumnValue = dtValueAnswer.AsEnumerable().Distinct().Select(i => i.Field<string>(LinkHr.ESVN_sName(26259))).ToList();
            dsDetail.Tables.Add(dtValueAnswer);
            #endregion

            // Called for its side effects on dsMultiValuesBinhChon and dtCross.
            DataTable dtCT = GetDataCrossTab(dtResult, dsMultiValuesBinhChon); //dt chitiet
        }

        static DataTable GetDataCrossTab(DataTable dtResult, DataSet dsMultiValuesBinhChon)
        {
            // Works on a copy so the column removals leave dtResult, already stored in dsDetail,
            // untouched; the first four columns must exist or Remove throws, while the fifth is
            // optional.
            DataTable dtCT = dtResult.Copy();
            dtCT.Columns.Remove(LinkHr.ESVN_sName(5561));
            dtCT.Columns.Remove(LinkHr.ESVN_sName(5566));
            dtCT.Columns.Remove(LinkHr.ESVN_sName(3532));
            dtCT.Columns.Remove(LinkHr.ESVN_sName(3536));
            if (dtCT.Columns.Contains(LinkHr.ESVN_sName(4973)))
                dtCT.Columns.Remove(LinkHr.ESVN_sName(4973));
            //Add tmp
            DataColumn dcTmp = dtCT.Columns.Add(LinkHr.ESVN_sName(3544));
            foreach (DataRow item in dtCT.Rows)
            {
                // Every row gets the same constant value in the added column.
                item[LinkHr.ESVN_sName(3544)] = LinkHr.ESVN_sName(34801);
            }
            #region xu ly cot Label
            if (dtCT.Rows.Count > 1)
            {
                // DataRowComparer compares all field values, so rows that differed only in the
                // removed columns collapse here; the count guard skips CopyToDataTable, which
                // throws on an empty sequence.
                dtCT = dtCT.AsEnumerable().Distinct(DataRowComparer.Default).CopyToDataTable();
            }
            #endregion
            dtCT.TableName = LinkHr.ESVN_sName(50490);
            dsMultiValuesBinhChon.Tables.Add(dtCT);

            #region Prepare DataTable for cross-tabulation
            dtCross = new DataTable();

            DataColumn dcMan = dtCross.Columns.Add(LinkHr.ESVN_sName(531));
            DataColumn dcIdTransactionTable = dtCross.Columns.Add(LinkHr.ESVN_sName(5561));
            DataColumn dcStt = dtCross.Columns.Add(LinkHr.ESVN_sName(276));
            DataColumn dcMST = dtCross.Columns.Add(LinkHr.ESVN_sName(60022));

            foreach (DataRow dr in dtCT.Rows)
            {
                // Each row adds four columns named from its value plus a fixed suffix, the last
                // typed DateTime; a repeated value would give a duplicate column name and Add
                // would throw.
                DataColumn dc = dtCross.Columns.Add(dr[LinkHr.ESVN_sName(4975)].ToString() + LinkHr.ESVN_sName(20113), typeof(string));
                DataColumn dcRatio = dtCross.Columns.Add(dr[LinkHr.ESVN_sName(4975)].ToString() + LinkHr.ESVN_sName(20114), typeof(string));
                DataColumn dcTotalRatio = dtCross.Columns.Add(dr[LinkHr.ESVN_sName(4975)].ToString() + LinkHr.ESVN_sName(44205), typeof(string));

                DataColumn dcRefree = dtCross.Columns.Add(dr[LinkHr.ESVN_sName(4975)].ToString() + LinkHr.ESVN_sName(45101), typeof(DateTime));
            }

            // Trailing columns come after all per-row groups, so their position depends on how
            // many rows survived de-duplication.
            DataColumn dcExtra1 = dtCross.Columns.Add(LinkHr.ESVN_sName(45102));
            DataColumn dcExtra2 = dtCross.Columns.Add(LinkHr.ESVN_sName(277));
            DataColumn dcExtra3 = dtCross.Columns.Add(LinkHr.ESVN_sName(60023));
            DataColumn dcExtra4 = dtCross.Columns.Add(LinkHr.ESVN_sName(45103));
            #endregion
            // Returns the same de-duplicated table instance that was added to the DataSet.
            return dtCT;
        }

    }
}
