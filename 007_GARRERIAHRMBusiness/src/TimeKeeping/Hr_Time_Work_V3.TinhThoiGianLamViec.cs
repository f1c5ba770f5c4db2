/*
 * Works out credited work time from a pair of clock scans measured against two time windows, and
 * reads one employee's stored work time from this.DataTable. It also looks up check-in times in
 * the DataSet table "hr_check_time", which these methods expect to be loaded already, and reloads
 * the "hr_time_work" table for a date range. tinhThoiGianLamViec is self-contained and uses only
 * its arguments, CalcRound and cf8704336d15a45f7de7a603718d2001b. The lookup methods keep no state
 * between calls. Prepare replaces the contents of "hr_time_work" and rebuilds the view held in
 * c29be771ad6ae28d822a9a3ffd8de6a0b.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        /// <summary>
        /// The first window runs from thoiGianBatDauChamCongVao to thoiGianBatDauMoChamCongVao, and
        /// the second from thoiGianKetThucChamCongVao to thoiGianKetThucMoChamCongVao. Each window
        /// credits the overlap of [in scan, out scan] with it, passed through CalcRound, and the
        /// two results are summed. The boundaries are assumed to be in ascending order.
        /// </summary>
        private Decimal tinhThoiGianLamViec(
            DateTime thoiGianQuetMayVao,
            DateTime thoiGianQuetMayRa,
            DateTime thoiGianBatDauChamCongVao,
            DateTime thoiGianBatDauMoChamCongVao,
            DateTime thoiGianKetThucChamCongVao,
            DateTime thoiGianKetThucMoChamCongVao
        )
        {
            Decimal[] soPhutDuocTinh = new Decimal[2];
            soPhutDuocTinh[0] = 0M;
            soPhutDuocTinh[1] = 0M;
            // Out scan falls inside the first window, so only the first window earns time and the
            // second stays zero.
            if (thoiGianQuetMayRa.CompareTo(thoiGianBatDauChamCongVao) > 0 && thoiGianQuetMayRa.CompareTo(thoiGianBatDauMoChamCongVao) <= 0)
            {
                // The start is clipped to the window start: with the window starting 08:00, an in
                // scan of 07:50 and an out scan of 11:00 credit 11:00-08:00, while an in scan of
                // 08:15 credits 11:00-08:15.
                if (thoiGianQuetMayVao.CompareTo(thoiGianBatDauChamCongVao) >= 0)
                {
                    soPhutDuocTinh[0] = CalcRound(thoiGianQuetMayRa - thoiGianQuetMayVao, cf8704336d15a45f7de7a603718d2001b);
                }
                else 
                {
                    soPhutDuocTinh[0] = CalcRound(thoiGianQuetMayRa - thoiGianBatDauChamCongVao, cf8704336d15a45f7de7a603718d2001b);
                }
                soPhutDuocTinh[1] = 0M;
            }
            else if (thoiGianQuetMayRa.CompareTo(thoiGianBatDauMoChamCongVao) > 0)
            {
                if (thoiGianQuetMayVao.CompareTo(thoiGianBatDauChamCongVao) <= 0)
                {
                    soPhutDuocTinh[0] = CalcRound(thoiGianBatDauMoChamCongVao - thoiGianBatDauChamCongVao, cf8704336d15a45f7de7a603718d2001b);
                }
                else if (thoiGianQuetMayVao.CompareTo(thoiGianBatDauMoChamCongVao) < 0)
                {
                    soPhutDuocTinh[0] = CalcRound(thoiGianBatDauMoChamCongVao - thoiGianQuetMayVao, cf8704336d15a45f7de7a603718d2001b);
                }
                else
                {
                    soPhutDuocTinh[0] = 0M;
                }

                // Tinh phut di lam buoi chieu
                if (thoiGianQuetMayRa.CompareTo(thoiGianKetThucChamCongVao) > 0 && thoiGianQuetMayRa.CompareTo(thoiGianKetThucMoChamCongVao) <= 0)
                {
                    // Same clipping as the first window, applied when the out scan lands inside
                    // the second window.
                    if (thoiGianQuetMayVao.CompareTo(thoiGianKetThucChamCongVao) >= 0)
                    {
                        soPhutDuocTinh[1] = CalcRound(thoiGianQuetMayRa - thoiGianQuetMayVao, cf8704336d15a45f7de7a603718d2001b);
                    }
                    else
                    {
                        soPhutDuocTinh[1] = CalcRound(thoiGianQuetMayRa - thoiGianKetThucChamCongVao, cf8704336d15a45f7de7a603718d2001b);
                    }
                }
                else if (thoiGianQuetMayRa.CompareTo(thoiGianKetThucMoChamCongVao) > 0)
                {
                    // Out scan is past the second window end, so credit is capped at that end. An
                    // in scan equal to the end yields a zero span rather than the else branch.
                    if (thoiGianQuetMayVao.CompareTo(thoiGianKetThucChamCongVao) <= 0)
                    {
                        soPhutDuocTinh[1] = CalcRound(
                            thoiGianKetThucMoChamCongVao - thoiGianKetThucChamCongVao,
                            cf8704336d15a45f7de7a603718d2001b
                        );
                    }
                    else if (thoiGianQuetMayVao.CompareTo(thoiGianKetThucMoChamCongVao) <= 0)
                    {
                        soPhutDuocTinh[1] = CalcRound(
                            thoiGianKetThucMoChamCongVao - thoiGianQuetMayVao,
                            cf8704336d15a45f7de7a603718d2001b
                        );
                    }
                    else
                    {
                        soPhutDuocTinh[1] = 0M;
                    }
                }
                else
                {
                    soPhutDuocTinh[1] = 0M;
                }
            }
            else
            {
                // Out scan at or before the first window start credits nothing in either window.
                soPhutDuocTinh[0] = 0M;
                soPhutDuocTinh[1] = 0M;
            }
            
            // Example with windows 08:00-12:00 and 13:00-17:00, in 07:50 and out 17:30:
            // CalcRound(4h) plus CalcRound(4h).
            return soPhutDuocTinh[0] + soPhutDuocTinh[1];
        }

        /// <summary>
        /// Returns 0 when no row matches. Rows.Find needs this.DataTable to have a two-column
        /// primary key ordered as ce5dc7a1573e964f931561d3f0c4ad16a, then employee id.
        /// </summary>
        public Decimal GetWorkTime(string employee_id)
        {
            decimal time_gone_work = 0;
            DataRow Row = this.DataTable.Rows.Find(new object[] { this.ce5dc7a1573e964f931561d3f0c4ad16a, employee_id });
            if (Row != null)
            {
                time_gone_work = Convert.ToDecimal(Row[Hr_Time_Work.FIELD_TIME_WORK]);
            }
            return time_gone_work;
        }

        /// <summary>
        /// intime is a comma-separated id list. Entries are tried in list order and rows in table
        /// order, and the first row with a matching employee_id and a non-empty check_time_in wins.
        /// </summary>
        private string ConvertEvenOneCheckTime(string intime, ref Boolean IsTempLeave)
        {
            try
            {
                // Reset first so that an empty input or a failed match reports false.
                IsTempLeave = false;
                if (intime.Length > 0)
                {
                    string strArray = intime;
                    string[] str = strArray.Split(',');
                    // The loop stops before the last element: "A,B," tests A and B, while "A,B"
                    // tests only A.
                    for (int i = 0; i < str.Length - 1; i++)
                    {
                        foreach (var item in DataSet.Tables["hr_check_time"].Rows)
                        {
                            DataRow rowBack = (DataRow)item;
                            if (rowBack["employee_id"].ToString() == str[i] &&
                                rowBack["check_time_in"].ToString() != "")
                            {
                                IsTempLeave = Convert.ToBoolean(rowBack["is_add"]);
                                return rowBack["check_time_in"].ToString();
                            }
                        }
                    }
                    return String.Empty;
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Treats the whole of intime as one id with no splitting, and returns the first non-empty
        /// check_time_in for it.
        /// </summary>
        private string ConvertTwoTime(string intime)
        {
            try
            {
                if (intime.Length > 0)
                {
                    foreach (var item in DataSet.Tables["hr_check_time"].Rows)
                    {
                        DataRow rowBack = (DataRow)item;
                        // Only the input is trimmed and upper-cased, so the stored employee_id
                        // must already be in that form to match.
                        if (rowBack["employee_id"].ToString() == intime.Trim().ToUpper())
                        {
                            if (rowBack["check_time_in"].ToString() != "")
                                return rowBack["check_time_in"].ToString();
                        }
                    }
                    return String.Empty;
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a parameterised query over Form_Date, with optional Im_Key and Im_Key_Out filters
        /// taken from the comma-separated intime and outTime, then loads the result into
        /// "hr_time_work".
        /// </summary>
        private void Prepare(DateTime FromDate, DateTime ToDate, string intime, string outTime)
        {
            string strArray = intime;
            string[] str = strArray.Split(',');

            string strArray1 = outTime;
            string[] str1 = strArray1.Split(',');

            string _strserialnumber = "SELECT * FROM Hr_Time_Work WHERE Hr_Time_Work.Form_Date BETWEEN " + GARRERIAMain.BuildParameterName("FormDate") + " AND " + GARRERIAMain.BuildParameterName("ToDate");
            DbCommand dbCommand;
            // The IN filter is added only when intime contains a comma. A single value without a
            // comma leaves Im_Key unfiltered, and empty entries still receive parameters.
            if (str.Length > 1)
            {
                _strserialnumber = _strserialnumber + " And Hr_Time_Work.Im_Key in ( ";
                for (int i = 0; i < (str.Length); i++)
                {
                    _strserialnumber = _strserialnumber + " " + GARRERIAMain.BuildParameterName("Im_Key" + i.ToString());
                    if (i < str.Length - 1)
                    {
                        _strserialnumber = _strserialnumber + ",";
                    }
                }
                _strserialnumber = _strserialnumber + ") ";
            }
            // Each non-empty outTime entry adds an exclusion clause followed by AND. The trailing
            // "1 = 1" closes the last AND, so "A,B" gives "Im_Key_Out <> p0 AND Im_Key_Out <> p1
            // AND 1 = 1".
            if (str1.Length > 1)
            {
                _strserialnumber = _strserialnumber + " AND ";
                for (int i = 0; i < (str1.Length); i++)
                {
                    if (str1[i].ToString() != string.Empty)
                    {
                        _strserialnumber = _strserialnumber + "Hr_Time_Work.Im_Key_Out <> " + GARRERIAMain.BuildParameterName("Im_Key_out" + i.ToString());
                        _strserialnumber = _strserialnumber + " AND ";
                    }
                }
                _strserialnumber = _strserialnumber + "1 = 1";
            }
            _strserialnumber = _strserialnumber + " ORDER BY Hr_Time_Work.Form_Date";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_strserialnumber);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FormDate", DbType.DateTime, FromDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "ToDate", DbType.DateTime, ToDate);
            // Parameter names and indexes must match those written into the SQL above, so both
            // loops use the same conditions and the same skipping of empty entries.
            if (str.Length > 1)
            {
                for (int i = 0; i < (str.Length); i++)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Im_Key" + i.ToString(), DbType.DateTime, str[i]);
                }
            }
            if (str1.Length > 1)
            {
                for (int i = 0; i < (str1.Length); i++)
                {
                    if (str1[i].ToString() != string.Empty)
                    {
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "Im_Key_out" + i.ToString(), DbType.DateTime, str1[i]);
                    }
                }
            }
            // Cleared before loading so that LoadDataSet does not add these rows to ones left from
            // an earlier call.
            if (DataSet.Tables["hr_time_work"] != null)
            {
                DataSet.Tables["hr_time_work"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "hr_time_work");
            // Rebuilt after each load so the view reflects the new rows.
            this.c29be771ad6ae28d822a9a3ffd8de6a0b = new DataView(DataSet.Tables["hr_time_work"]);
        }
    }
}
