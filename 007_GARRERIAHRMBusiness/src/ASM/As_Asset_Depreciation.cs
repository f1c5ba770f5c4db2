/*
 * Holds the asset depreciation records and computes the depreciation for one asset in a given
 * month. The constructor builds on ObjectBase for the As_Depreciation table, loads data unless
 * asked for an empty object, and then registers the field list. GetDepreciationByAssetNo first
 * looks for that asset's row in the exact month. If none exists, it falls back to the asset's rows
 * from earlier creation dates. It then recalculates the rate and the input depreciation value on
 * the first returned row.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Asset_Depreciation : ObjectBase
    {
        public DateTime mStartDate;
        public DateTime mEndDate;
        public decimal Month_Change;

        /// <summary>
        /// isEmpty skips LoadData so a blank object can be built. NoDanhmuc goes to the base and
        /// later decides whether LoadOtherDm loads the asset lookup table.
        /// </summary>
        public As_Asset_Depreciation(Base.Systems.GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhmuc)
            : base(garreriaMain, TABLE_NAME.As_Depreciation, NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            // Runs whether or not data was loaded, so FieldCollection is always rebuilt after the
            // constructor. The RowID check inside LoadFields sees whatever state LoadData left.
            LoadFields();
        }

        #region CÁC HÀM DỜ

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it twice does not
        /// duplicate entries. The fields are added in this fixed order.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // The fourth argument is true only when RowID is not Guid.Empty. Every field below
            // passes that same flag, so an object with an existing row id gets all 34 fields
            // flagged, and a new one gets none.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Fr_key, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.CompanyCode, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Month, DbType.DateTime, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Asset_No, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Assets_Name, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Asset_Group, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.System_Date, DbType.DateTime, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Type, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Account, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Cost_Account, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Rate, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Days, DbType.DateTime, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Start, DbType.DateTime, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_End, DbType.DateTime, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Value_Old, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Depr_Value_Accumulated_Old, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Allocation_1, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Allocation_2, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Allocation_3, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Allocation_4, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Allocation_5, DbType.String, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Quantity, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Input_Value, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Input_Value_Depreciation, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Primary_Value, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Primary_Value_Accumulated, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Remain_Value_Accumulated, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Value_Input, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Value_Other, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Value_Increase, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Value_Decrease, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Value_Impair, DbType.Decimal, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Record_Status, DbType.Int32, (this.RowID == Guid.Empty ? false : true)));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_NAME.Is_Local, DbType.Boolean, (this.RowID == Guid.Empty ? false : true)));
        }

        public override void SetRole()
        {
            // Ties this object to the asset-depreciation CRUD function entry in
            // MIRORIAFunctionCollection.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_DEPRECIATION;
        }

        /// <summary>
        /// Nạp danh mục tài sản
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no asset lookup table is loaded at all.
            if (!this.NoDanhmuc)
            {

                // Loads As_Assets only when the DataSet does not yet hold that table, so repeated
                // calls reuse the first load instead of querying again.
                if (this.DataSet.Tables.IndexOf(TABLE_NAME.As_Assets) < 0)
                {
                    // Only rows with Actived = 1 are loaded. The other condition compares
                    // Assets_Type with a string formatted by Functions.ParseDate from the current
                    // time.
                    string sql = string.Format(@"SELECT * FROM As_Assets WHERE Assets_Type<>'{0}' AND Actived = 1", Functions.ParseDate(DateTime.Now));

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TABLE_NAME.As_Assets);
                }


            }
        }

        #endregion

        #region CÁC HÀM TRUY XUẤT DỮ LIỆU
        /// <summary>
        /// Requires fr_key to be non-null and its text to parse as a Guid. Otherwise ToString or
        /// Guid.Parse throws before any query runs.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // Clears the existing rows first so that LoadDataSet, which fills into the same named
            // table, does not mix rows from an earlier key with the new ones.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            string sql = string.Format(@"SELECT * FROM {0} WHERE Fr_key=@{1}", this.TableName, GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME.Fr_key));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_NAME.Fr_key, DbType.String, Guid.Parse(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Rebinds DataTable to the table inside the DataSet, which also covers the first call
            // when DataTable was still null.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Returns the shared "Dep_Inmonth" table of the DataSet, not a copy. A later call clears
        /// and refills it, so a caller holding the earlier result sees its rows replaced.
        /// </summary>
        public DataTable GetDepreciationByAssetNo(DateTime dt, string assetno)
        {
            DataTable tbl = null;
            //tài sản tạo trong chính tháng
            string sql = string.Format(@"SELECT *
                                        FROM   {0} FA
		                                        INNER JOIN As_Assets d ON FA.Asset_No = d.Asset_No
                                        WHERE  Depr_Month = @{1}
                                        AND FA.Asset_No = @{2}",
                                        this.TableName,
                                        GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME.Depr_Month),
                                        this.GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME.Asset_No));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_NAME.Depr_Month, DbType.DateTime, dt);
            GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_NAME.Asset_No, DbType.String, assetno);
            // The same table name is reused across calls, so it is cleared before each fill to
            // keep rows from accumulating.
            if (this.DataSet.Tables["Dep_Inmonth"] != null)
            {
                this.DataSet.Tables["Dep_Inmonth"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Dep_Inmonth");
            tbl = this.DataSet.Tables["Dep_Inmonth"];
            // Stays 0 when there is no earlier month's row. That 0 is what gets written to
            // Remain_Value_Accumulated in that case.
            decimal vao_thang_truoc = 0;
            //tài sản đã tạo ở tháng trước
            if (tbl.Rows.Count == 0)
            {
                #region Tài sản đã tạo trước thời điểm khấu hao

                // Runs only when no row exists for the exact month. It returns this asset's
                // depreciation rows whenever the asset's System_date is on or before dt, without
                // restricting Depr_Month, so several months' rows can come back.
                sql = string.Format(@"SELECT *
                                        FROM   {0} FA
		                                        INNER JOIN As_Assets a ON FA.Asset_No = a.Asset_No
                                        WHERE  a.System_date <= @{1} AND FA.Asset_No = @{2}",
                                this.TableName,
                                GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME.System_Date),
                                this.GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME.Asset_No));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_NAME.System_Date, DbType.DateTime, dt);
                GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_NAME.Asset_No, DbType.String, assetno);
                if (this.DataSet.Tables["Dep_Inmonth"] != null)
                {
                    this.DataSet.Tables["Dep_Inmonth"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Dep_Inmonth");
                tbl = this.DataSet.Tables["Dep_Inmonth"];
                #endregion
            }
            else
            {
                #region Tài sản mua trong tháng khấu hao
                // Runs only when a row for the exact month exists, and reads the accumulated value
                // from months strictly before dt.
                sql = string.Format(@"SELECT Depr_Value_Accumulated FROM {0}
                                    WHERE Depr_Month < @{1} AND Asset_No = @{2}
                                    ORDER BY Depr_Month
                                    ",
                                    this.TableName,
                                    this.GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME.Depr_Month),
                                    this.GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME.Asset_No));

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_NAME.Depr_Month, DbType.DateTime, dt);
                GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_NAME.Asset_No, DbType.String, assetno);

                using (var reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                {
                    // Rows are ordered by Depr_Month ascending and each read overwrites the
                    // variable. The value kept is therefore from the latest month before dt. For
                    // example, with January 100 and February 150 it ends as 150.
                    while (reader.Read())
                    {
                        vao_thang_truoc = reader.GetDecimal(0);
                    }
                }
                // Only the first row of the month's result receives the carried-over accumulated
                // value. Any further rows are left unchanged.
                tbl.Rows[0][FIELD_NAME.Remain_Value_Accumulated] = vao_thang_truoc;
                tbl.Rows[0].EndEdit();
                #endregion
            }
            //đã khấu hao cho tới hiện tại
            if (tbl.Rows.Count > 0)
            {
                // Reads the stored Month_Change from the first row. A DBNull there makes
                // Convert.ToDecimal throw InvalidCastException.
                decimal thang_da_khau_hao = Convert.ToDecimal(tbl.Rows[0][FIELD_NAME.Month_Change]);

                // The class-level Month_Change takes priority over the stored value when IsSameAs
                // reports it not equal to 0.
                if (!GARRERIAFormat.IsSameAs(Month_Change, 0))
                {
                    // Depr_Rate becomes the rounded result of GARRERIAFormat.Multi with 12 and the
                    // class-level Month_Change. The field value is also written back to the row as
                    // a string.
                    decimal SoThangDaKhauHao = Functions.MathRoundDecimal(GARRERIAFormat.Multi(12, Month_Change), CONTROL_TEXT_DEFAULT.Decimal_Maxlength);
                    tbl.Rows[0][FIELD_NAME.Month_Change] = Month_Change.ToString();
                    tbl.Rows[0][FIELD_NAME.Depr_Rate] = SoThangDaKhauHao;
                    //TÍNH LẠI GIÁ TRỊ
                    tbl.Rows[0][FIELD_NAME.Input_Value_Depreciation] = Functions.MathRoundDecimal(GARRERIAFormat.Multi(GARRERIAFormat.Minus(Convert.ToDecimal(tbl.Rows[0][FIELD_NAME.Primary_Value]), SoThangDaKhauHao), new decimal(0.8)), CONTROL_TEXT_DEFAULT.Decimal_Maxlength);

                }
                else if (GARRERIAFormat.IsSameAs(thang_da_khau_hao, 0))
                {
                    // This branch runs only when the class-level Month_Change is treated as 0 and
                    // the stored Month_Change also compares as 0. In that case the stored value,
                    // not the field, is what gets passed to GARRERIAFormat.Multi.
                    decimal SoThangDaKhauHao = Functions.MathRoundDecimal(GARRERIAFormat.Multi(12, thang_da_khau_hao), CONTROL_TEXT_DEFAULT.Decimal_Maxlength);
                    tbl.Rows[0][FIELD_NAME.Depr_Rate] = SoThangDaKhauHao;
                    //TÍNH LẠI GIÁ TRỊ
                    tbl.Rows[0][FIELD_NAME.Input_Value_Depreciation] = Functions.MathRoundDecimal(GARRERIAFormat.Multi(GARRERIAFormat.Minus(Convert.ToDecimal(tbl.Rows[0][FIELD_NAME.Primary_Value]), SoThangDaKhauHao), new decimal(0.8)), CONTROL_TEXT_DEFAULT.Decimal_Maxlength);
                }
            }
            // Can return an empty table when neither query found rows. In that case no
            // recalculation took place.
            return tbl;
        }

        #endregion



    }
}
