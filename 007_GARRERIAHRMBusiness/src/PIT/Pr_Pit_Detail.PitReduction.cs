/*
 * Adds amounts into the rows of the object's own DataTable for one tax period, in four passes.
 * Each pass runs a fixed outer command and then per-employee queries. The first pass counts
 * dependent records with status 'Stopped' whose tax window covers the period and adds that count
 * to khoi_tru, along with rounded amounts to noptru and kptru_cho. The other three passes follow
 * one pattern: read two selector amounts from the outer row, fetch the employee's info_pay records
 * covering the period, choose a value from those amounts, and add it to khoankhac. Rows are
 * matched by primary key and skipped when absent, so each pass adds on top of what earlier passes
 * wrote.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Detail : ObjectBase
    {
        /// <summary>
        /// base.DataTable must have a primary key whose values are the slugs, because every update
        /// goes through Rows.Find, which throws on a table without a primary key. day_start bounds
        /// tax_start_date and the time_sheets sign_date, and day_end bounds tax_end_date. The
        /// method returns nothing; its results exist only in the table's rows.
        /// </summary>
        public void PitReduction(DateTime day_start, DateTime day_end)
        {
            #region Declare Variables
            // Every query in the method reuses dbCommand and strAttrs, and each new command
            // replaces the previous reference.
            DbCommand dbCommand;
            string strAttrs;

            // gd_nguoi_phu_thuoc holds so_lieu from the current outer row in the first pass.
            // tr_ngay_nop_thue and st_thu_nhap_loai_2 hold columns 1 and 2 of the current outer
            // row in the later passes and choose which branch sets the amount.
            decimal gd_nguoi_phu_thuoc = 0, khau_tru_gd_nguoi_phu_thuoc = 0,
                    tr_ngay_nop_thue = 0, st_thu_nhap_loai_2 = 0;
            // There is one holder per pass for the amount added to khoankhac. They are declared
            // outside the loops, so a holder that no branch assigns keeps whatever it held after
            // its NullToValue call.
            decimal bilat_le_khai_dao = 0, bilat_bhlt = 0, bilat_dtu_chuong = 0;
            #endregion
            try
            {
                dbCommand = null;
                strAttrs = string.Empty;
                MathGARRERIA.NullToValue(ref gd_nguoi_phu_thuoc);
                MathGARRERIA.NullToValue(ref khau_tru_gd_nguoi_phu_thuoc);
                //Giảm trừ người phụ thuộc
                strAttrs = "download_nguoiphuthuoc";
                // download_nguoiphuthuoc is sent as a text command. Each result row must supply
                // slug and so_lieu, and columns 4 and 5 are also read by position below.
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                using (IDataReader lstReader = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                {
                    while (lstReader.Read())
                    {
                        // slug2 is kept as text for the Find below, while the employee parameter
                        // binds the raw slug column value.
                        string slug2 = lstReader["slug"].ToString();
                        gd_nguoi_phu_thuoc = Convert.ToDecimal(lstReader["so_lieu"]);
                        // The query counts this employee's 'Stopped' dependent records whose tax
                        // window covers the whole period. A record qualifies if it starts on or
                        // before day_start and ends on or after day_end, or has no end date. All
                        // values are bound as parameters.
                        strAttrs = "SELECT COUNT(person_card) FROM ad_persondependents WHERE employee=" + this.GARRERIAMain.BuildParameterName(DBParameter.ParamEmployee)
                            + " AND tax_start_date<=" + this.GARRERIAMain.BuildParameterName("@FROM_DATE")
                            + " AND (tax_end_date >= " + this.GARRERIAMain.BuildParameterName("@TO_DATE")
                            + " OR tax_end_date IS NULL) AND [status]='Stopped'";
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DBParameter.ParamEmployee, DbType.String, lstReader["slug"]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FROM_DATE", DbType.Date, day_start);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TO_DATE", DbType.Date, day_end);
                        // This reader opens while lstReader is still open, so the count query runs
                        // once per outer row.
                        using (IDataReader cReader = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (cReader.Read())
                            {
                                // The row is looked up by the "slug" column of the outer row.
                                DataRow row = base.DataTable.Rows.Find(slug2);
                                if (row != null)
                                {
                                    //Giảm trừ cho người phụ thuộc
                                    khau_tru_gd_nguoi_phu_thuoc = cReader.GetDecimal(0);
                                    // The count from column 0 is added to khoi_tru, so three
                                    // matching dependents add 3. A second outer row with the same
                                    // slug adds again.
                                    row["khoi_tru"] = MathGARRERIA.Add(MathGARRERIA.ToDecimal(row["khoi_tru"]), khau_tru_gd_nguoi_phu_thuoc);
                                    //Giảm trừ cho người nộp thuế
                                    decimal taxdep = MathGARRERIA.Multiplication(cReader.GetDecimal(1), gd_nguoi_phu_thuoc);
                                    // noptru becomes its current value rounded by MathRoundInteger
                                    // to numdigit, plus column 2 minus column 3 times the outer
                                    // row's column 4. That difference is rounded to DECIMAL_AMOUNT
                                    // and then by MathRoundInteger. For example, 1000 - 2 x 300
                                    // adds 400 before rounding.
                                    row["noptru"] = MathGARRERIA.Add(Functions.MathRoundInteger(MathGARRERIA.ToDecimal(row["noptru"]), numdigit)
                                        , Functions.MathRoundInteger(Functions.MathRoundDecimal(MathGARRERIA.Subtraction(cReader.GetDecimal(2), MathGARRERIA.Multiplication(cReader.GetDecimal(3), lstReader.GetDecimal(4))), DECIMAL_AMOUNT), numdigit));
                                    // kptru_cho grows by column 4 of the count row times column 5
                                    // of the outer row, with the same two roundings. The existing
                                    // value is also re-rounded before the sum.
                                    row["kptru_cho"] = MathGARRERIA.Add(Functions.MathRoundInteger(MathGARRERIA.ToDecimal(row["kptru_cho"]), numdigit)
                                        , Functions.MathRoundInteger(Functions.MathRoundDecimal(MathGARRERIA.Multiplication(cReader.GetDecimal(4), lstReader.GetDecimal(5)), DECIMAL_AMOUNT), numdigit));

                                    // Ends any edit on the row once its three columns are set.
                                    row.EndEdit();
                                }
                            }
                        }
                    }
                }

                // Nothing from the first pass feeds the later passes, and each outer row below
                // overwrites these two selectors.
                MathGARRERIA.NullToValue(ref tr_ngay_nop_thue);
                MathGARRERIA.NullToValue(ref st_thu_nhap_loai_2);

                // In the second pass, each download_thukhac row supplies the employee in column 0,
                // the two selectors in columns 1 and 2, and a dividend in column 3.
                strAttrs = "download_thukhac";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                using (IDataReader dataReader = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        // Columns are read by position, so the outer command must return them in
                        // this order. Convert.ToDecimal throws on DBNull or a non-numeric value,
                        // and that exception is not a GARRERIAException.
                        tr_ngay_nop_thue = Convert.ToDecimal(dataReader[1]);
                        st_thu_nhap_loai_2 = Convert.ToDecimal(dataReader[2]);
                        // The query sums total and total_amount over the employee's time_sheets
                        // signed on or before day_start. GROUP BY employee yields at most one row,
                        // and none when no sheet matches.
                        strAttrs = "SELECT SUM(total), SUM(total_amount) FROM time_sheets WHERE employee=" + this.GARRERIAMain.BuildParameterName(DBParameter.ParamEmployee)
                            + " AND sign_date<=" + this.GARRERIAMain.BuildParameterName("@DATE")
                            + " GROUP BY employee";
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DBParameter.ParamEmployee, DbType.String, dataReader[0]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATE", DbType.Date, day_start);
                        using (IDataReader bh2Reader = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (bh2Reader.Read())
                            {
                                decimal bh_tax_dependents = bh2Reader.GetDecimal(0);
                                decimal taxdep = bh2Reader.GetDecimal(1);
                            }
                        }
                        // This uses the same coverage test as the dependents query, on info_pay.
                        // Each matching record can add an amount, so two overlapping records add
                        // twice.
                        strAttrs = "SELECT * FROM info_pay WHERE employee=" + this.GARRERIAMain.BuildParameterName(DBParameter.ParamEmployee)
                            + " AND tax_start_date<=" + this.GARRERIAMain.BuildParameterName("@FROM_DATE")
                            + " AND (tax_end_date >= " + this.GARRERIAMain.BuildParameterName("@TO_DATE")
                            + " OR tax_end_date IS NULL)";
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DBParameter.ParamEmployee, DbType.String, dataReader[0]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FROM_DATE", DbType.Date, day_start);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TO_DATE", DbType.Date, day_end);
                        using (IDataReader dataReader7 = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (dataReader7.Read())
                            {
                                // Unlike the first pass, the table row is found by the slug of the
                                // info_pay record, not by the outer row's employee.
                                DataRow row = base.DataTable.Rows.Find(dataReader7["slug"]);
                                if (row != null)
                                {
                                    // This runs before each matched record. In the case where no
                                    // branch assigns, the amount added is whatever the holder
                                    // holds after this call.
                                    MathGARRERIA.NullToValue(ref bilat_le_khai_dao);
                                    // When outer column 1 is zero, the record's own columns decide
                                    // the amount. Otherwise, the amount becomes a quotient only
                                    // when outer column 2 is zero. When both are non-zero, nothing
                                    // is assigned here.
                                    if (MathGARRERIA.IsEqual(tr_ngay_nop_thue, 0))
                                    {
                                        // tr_ngay_nop_thue is zero on this path, so this tests
                                        // whether record column 2 is zero and, if so, adds zero.
                                        // Otherwise record column 1 is used: column 2 = 500 and
                                        // column 1 = 200 gives 200.
                                        if (MathGARRERIA.IsEqual(Convert.ToDecimal(dataReader7[2]), tr_ngay_nop_thue))
                                        {
                                            bilat_le_khai_dao = tr_ngay_nop_thue;
                                        }
                                        else
                                        {
                                            bilat_le_khai_dao = Convert.ToDecimal(dataReader7[1]);
                                        }
                                    }
                                    else if (MathGARRERIA.IsEqual(st_thu_nhap_loai_2, 0))
                                    {
                                        // For example, outer column 3 of 1200 and record column 0
                                        // of 12 give 100 to add.
                                        bilat_le_khai_dao = MathGARRERIA.Division(Convert.ToDecimal(dataReader[3]), Convert.ToDecimal(dataReader7[0]));
                                    }
                                    // The running total is rounded by MathRoundInteger with
                                    // numdigit on every addition, not once at the end.
                                    row["khoankhac"] = Functions.MathRoundInteger(MathGARRERIA.Add(MathGARRERIA.ToDecimal(row["khoankhac"]), bilat_le_khai_dao), numdigit);
                                    row.EndEdit();
                                }
                            }
                        }
                    }
                }

                // The third pass repeats the second with download_bilat2 as the outer command and
                // bilat_bhlt as the holder, again adding to khoankhac.
                strAttrs = "download_bilat2";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                using (IDataReader dataReader2 = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                {
                    while (dataReader2.Read())
                    {
                        // No reset runs before this pass, but each outer row overwrites both
                        // selectors before they are used.
                        tr_ngay_nop_thue = Convert.ToDecimal(dataReader2[1]);
                        st_thu_nhap_loai_2 = Convert.ToDecimal(dataReader2[2]);
                        // This is the same time_sheets sum as in the second pass, bounded by
                        // day_start.
                        strAttrs = "SELECT SUM(total), SUM(total_amount) FROM time_sheets WHERE employee=" + this.GARRERIAMain.BuildParameterName(DBParameter.ParamEmployee)
                            + " AND sign_date<=" + this.GARRERIAMain.BuildParameterName("@DATE")
                            + " GROUP BY employee";
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DBParameter.ParamEmployee, DbType.String, dataReader2[0]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATE", DbType.Date, day_start);
                        using (IDataReader bhbbReader = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (bhbbReader.Read())
                            {
                                decimal bhbb_tax_dependents = bhbbReader.GetDecimal(0);
                                decimal taxdep = bhbbReader.GetDecimal(1);
                            }
                        }
                        // Only info_pay records covering the whole period from day_start to
                        // day_end are returned.
                        strAttrs = "SELECT * FROM info_pay WHERE employee=" + this.GARRERIAMain.BuildParameterName(DBParameter.ParamEmployee)
                            + " AND tax_start_date<=" + this.GARRERIAMain.BuildParameterName("@FROM_DATE")
                            + " AND (tax_end_date >= " + this.GARRERIAMain.BuildParameterName("@TO_DATE")
                            + " OR tax_end_date IS NULL)";
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DBParameter.ParamEmployee, DbType.String, dataReader2[0]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FROM_DATE", DbType.Date, day_start);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TO_DATE", DbType.Date, day_end);
                        using (IDataReader dataReader8 = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (dataReader8.Read())
                            {
                                // Matching again uses the info_pay record's slug.
                                DataRow row = base.DataTable.Rows.Find(dataReader8["slug"]);
                                if (row != null)
                                {
                                    // If no branch below assigns, the holder's value after this
                                    // call is what gets added.
                                    MathGARRERIA.NullToValue(ref bilat_bhlt);
                                    // A zero selector in column 1 defers to record column 2; a
                                    // zero in column 2 picks the quotient.
                                    if (MathGARRERIA.IsEqual(tr_ngay_nop_thue, 0))
                                    {
                                        if (MathGARRERIA.IsEqual(Convert.ToDecimal(dataReader8[2]), tr_ngay_nop_thue))
                                        {
                                            bilat_bhlt = tr_ngay_nop_thue;
                                        }
                                        else
                                        {
                                            bilat_bhlt = Convert.ToDecimal(dataReader8[1]);
                                        }
                                    }
                                    else if (MathGARRERIA.IsEqual(st_thu_nhap_loai_2, 0))
                                    {
                                        // Divides outer column 3 by record column 0; a zero
                                        // divisor is left to MathGARRERIA.Division.
                                        bilat_bhlt = MathGARRERIA.Division(Convert.ToDecimal(dataReader2[3]), Convert.ToDecimal(dataReader8[0]));
                                    }
                                    // This adds to the same khoankhac column as the second pass,
                                    // so a row matched in both passes holds the sum.
                                    row["khoankhac"] = Functions.MathRoundInteger(MathGARRERIA.Add(MathGARRERIA.ToDecimal(row["khoankhac"]), bilat_bhlt), numdigit);
                                    row.EndEdit();
                                }
                            }
                        }
                    }
                }

                // These calls run before the fourth pass, whose outer rows then overwrite both
                // selectors.
                MathGARRERIA.NullToValue(ref tr_ngay_nop_thue);
                MathGARRERIA.NullToValue(ref st_thu_nhap_loai_2);

                // The fourth pass, driven by download_thedo, follows the same steps with
                // bilat_dtu_chuong as the holder.
                strAttrs = "download_thedo";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                using (IDataReader dataReader4 = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                {
                    while (dataReader4.Read())
                    {
                        // sEmployee holds column 0 as text, but the parameter below binds the raw
                        // column value.
                        string sEmployee = dataReader4[0].ToString();
                        tr_ngay_nop_thue = Convert.ToDecimal(dataReader4[1]);
                        st_thu_nhap_loai_2 = Convert.ToDecimal(dataReader4[2]);
                        // This is the time_sheets sum for the employee up to day_start, as in the
                        // earlier passes.
                        strAttrs = "SELECT SUM(total), SUM(total_amount) FROM time_sheets WHERE employee=" + this.GARRERIAMain.BuildParameterName(DBParameter.ParamEmployee)
                            + " AND sign_date<=" + this.GARRERIAMain.BuildParameterName("@DATE")
                            + " GROUP BY employee";
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DBParameter.ParamEmployee, DbType.String, dataReader4[0]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATE", DbType.Date, day_start);
                        using (IDataReader dataReader5 = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (dataReader5.Read())
                            {
                                decimal tax_dependents = dataReader5.GetDecimal(0);
                                decimal taxdep = dataReader5.GetDecimal(1);
                            }
                        }
                        // Records must start on or before day_start and end on or after day_end,
                        // or have no end date.
                        strAttrs = "SELECT * FROM info_pay WHERE employee=" + this.GARRERIAMain.BuildParameterName(DBParameter.ParamEmployee)
                            + " AND tax_start_date<=" + this.GARRERIAMain.BuildParameterName("@FROM_DATE")
                            + " AND (tax_end_date >= " + this.GARRERIAMain.BuildParameterName("@TO_DATE")
                            + " OR tax_end_date IS NULL)";
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strAttrs);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, DBParameter.ParamEmployee, DbType.String, dataReader4[0]);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FROM_DATE", DbType.Date, day_start);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TO_DATE", DbType.Date, day_end);
                        // Each covering info_pay record is matched to a table row by its own slug.
                        using (IDataReader dataReader6 = this.GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                        {
                            while (dataReader6.Read())
                            {
                                string sSlug = dataReader6["slug"].ToString();
                                DataRow row = base.DataTable.Rows.Find(dataReader6["slug"]);
                                if (row != null)
                                {
                                    MathGARRERIA.NullToValue(ref bilat_dtu_chuong);
                                    // This uses the same selection as the earlier passes: a zero
                                    // column 1 means record column 2 decides between zero and
                                    // record column 1.
                                    if (MathGARRERIA.IsEqual(tr_ngay_nop_thue, 0))
                                    {
                                        if (MathGARRERIA.IsEqual(Convert.ToDecimal(dataReader6[2]), tr_ngay_nop_thue))
                                        {
                                            bilat_dtu_chuong = tr_ngay_nop_thue;
                                        }
                                        else
                                        {
                                            bilat_dtu_chuong = Convert.ToDecimal(dataReader6[1]);
                                        }
                                    }
                                    else if (MathGARRERIA.IsEqual(st_thu_nhap_loai_2, 0))
                                    {
                                        // Column 3 of the outer row is divided by column 0 of the
                                        // pay record. A zero divisor falls to
                                        // MathGARRERIA.Division.
                                        bilat_dtu_chuong = MathGARRERIA.Division(Convert.ToDecimal(dataReader4[3]), Convert.ToDecimal(dataReader6[0]));
                                    }
                                    // This is the third addition to khoankhac. A row matched in
                                    // all three passes, or by several records, collects every
                                    // amount, rounded after each addition.
                                    row["khoankhac"] = Functions.MathRoundInteger(MathGARRERIA.Add(MathGARRERIA.ToDecimal(row["khoankhac"]), bilat_dtu_chuong), numdigit);
                                    row.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException exc)
            {
                // Only GARRERIAException is caught and passed to background handling. Any other
                // exception, such as a cast or division failure, reaches the caller. Rows already
                // updated before the failure keep their new values.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);
            }
        }
    }
}
