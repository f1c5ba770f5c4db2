/*
 * Ties the Dm_Product table to the ObjectBase framework: the constructors register the product
 * columns through LoadFields and, unless asked for an empty object, call LoadData, which fills the
 * shared DataSet from a query whose WHERE 1=2 filter matches no rows. AddNew extends the base row
 * creation in two ways: it asks GetMaPhieuLonNhat for the next numeric product code, one above the
 * largest code already in Dm_Product, and it sets Fordering to 0. LoadOtherDm adds
 * Dm_Product_Category to the same DataSet unless NoDanhmuc was set, so values in fcategory_code
 * can be matched to category rows.
 */
#region -
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
#endregion

namespace GARRERIA.HRMBusiness.Rendara
{
    /// <summary>
    /// Quản lý, xử lý cho các thao tác với Dm_Product
    /// </summary>
    public class Dm_Product : ObjectBase
    {
        #region + Constructor +
        /// <summary>
        /// Unlike the two overloads below, this one builds FieldCollection before LoadData runs.
        /// </summary>
        public Dm_Product(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Product")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isEmpty true, LoadData is skipped and DataTable stays whatever the base constructor
        /// left it; LoadFields runs either way.
        /// </summary>
        public Dm_Product(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dm_Product")
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same as the overload above, but NoDanhmuc goes to the base, and LoadOtherDm reads it to
        /// decide whether the category table is loaded.
        /// </summary>
        public Dm_Product(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Dm_Product", NoDanhmuc)
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }
        #endregion

        #region ++ members of ITableStructure ++

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not register the
            // columns twice.
            this.FieldCollection = new List<FieldInfo>();
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fpro_code", DbType.String, true)); //Mã sản phẩm
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fpro_name", DbType.String, true)); //Tên sản phẩm
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ftax_rate", DbType.Decimal, true)); //Thuế suất
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fprice", DbType.Decimal, true)); //Giá tiền
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fserial", DbType.String, true)); //số Seri
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fordering", DbType.Int16, true)); //Số thứ tự
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fcategory_code", DbType.String, true)); //mã loại sản phẩm
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fmemo", DbType.String, true)); //Ghi chú
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fimage_url", DbType.String, true)); //Hình ảnh
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fprice_6month", DbType.Decimal, true)); //Giá tiền 6 tháng
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fprice_12month", DbType.Decimal, true)); //Giá tiền 12 tháng
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fprice_24month", DbType.Decimal, true)); //Giá tiền 24 tháng
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fmonthamount", DbType.Int16, true)); //Thời gian phân bổ
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fallocation_type", DbType.String, true)); //Kiểu phân bổ
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "factive", DbType.Int16, true)); //Kích hoạt
        }

        /// <summary>
        /// The suggested code is applied only when GetMaPhieuLonNhat returns a non-empty string;
        /// otherwise fpro_code keeps what base.AddNew gave it. EndEdit then commits both
        /// assignments on the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            string maPhieu = this.GetMaPhieuLonNhat();
            if (maPhieu != string.Empty)
            {
                dr["fpro_code"] = maPhieu;
            }

            dr["Fordering"] = 0;
            dr.EndEdit();
            return dr;
        }

        /// <summary> 
        /// Mã phiếu tiếp theo
        /// Hàm tính mã phiếu gợi ý tiếp theo
        /// </summary>
        /// <returns></returns>
        private string GetMaPhieuLonNhat()
        {
            // Codes are compared as integers, so 9 ranks below 10; an empty table makes MAX return
            // NULL, which arrives as DBNull.Value and leads to the string.Empty result.
            object maxCode = GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(@" SELECT MAX(cast(fpro_code AS int)) AS fpro_code FROM Dm_Product"));
            if (maxCode != null)
            {
                if (maxCode != DBNull.Value)
                {
                    try
                    {
                        // Example: a largest code of 41 gives 42, returned as "42". Any conversion
                        // exception is swallowed and the method falls through to string.Empty.
                        int ms = Convert.ToInt32(maxCode) + 1;
                        return ms.ToString().PadLeft(maxCode.ToString().Length, '0');
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Load data from other table.
        /// </summary>
        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, no lookup table is loaded at all.
            if (!base.NoDanhmuc)
            {
                // The IndexOf check means repeated calls add Dm_Product_Category to this DataSet
                // only once.
                if (this.DataSet.Tables.IndexOf("Dm_Product_Category") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Product_Category", "Dm_Product_Category", "SELECT * FROM Dm_Product_Category");
            }
        }

        public override void LoadData()
        {
            // The condition 1=2 is never true, so no existing products come back and the table
            // holds only rows added afterwards, such as through AddNew.
            string umCmdText = WebServiceGeneralV2.GetSelectHmcCommand("*", this.TableName, "WHERE 1=2");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(umCmdText);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Later calls reach the table that LoadDataSet filled under TableName through
            // DataTable.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion
    }
}
