/*
 * Ties Dm_Product_Category to the ObjectBase framework in the same way as the product class: the
 * constructors register six columns through LoadFields and, unless isEmpty is true, call the
 * inherited LoadData. AddNew creates a row through the base and fills fcategory_code with the next
 * integer code from GetMaPhieuLonNhat when one can be computed. It also sets Fordering to 1. No
 * other table is loaded here; the product class pulls this one in as its lookup.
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
    /// Quản lý, xử lý cho các thao tác với Dm_Product_Category
    /// </summary>
    public class Dm_Product_Category : ObjectBase
    {
        #region + Constructor +
        /// <summary>
        /// Builds FieldCollection before loading; the overloads below load first and skip loading
        /// when isEmpty is true.
        /// </summary>
        public Dm_Product_Category(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Product_Category")
        {
           LoadFields();
           LoadData();
        }
        public Dm_Product_Category(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dm_Product_Category")
        {
           if (!isEmpty) LoadData();
           LoadFields();
        }
        /// <summary>
        /// NoDanhmuc is passed to the base only; nothing in this class reads it.
        /// </summary>
        public Dm_Product_Category(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Dm_Product_Category",
           NoDanhmuc)
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }
        #endregion

        #region ++ members of ITableStructure ++

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call.
            this.FieldCollection = new List<FieldInfo>();
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fcategory_code", DbType.String, true)); //mã loại sản phẩm
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fcategory_name", DbType.String, true)); //Tên loại sản phẩm
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fcategory_level", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "factive", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "/*fnoi_dung*/", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fordering", DbType.Int16, true)); //Số thứ tự
        }

        /// <summary>
        /// fcategory_code is overwritten only when a next code was found, and Fordering starts at 1
        /// rather than the 0 used for products; EndEdit commits both edits.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            string maPhieu = this.GetMaPhieuLonNhat();
            if (maPhieu != string.Empty)
            {
                dr["fcategory_code"] = maPhieu;
            }

            dr["Fordering"] = 1;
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
            // An empty category table makes MAX return NULL, seen here as DBNull.Value, so the
            // method returns string.Empty.
            object maxCategoryCode = GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(@" SELECT MAX(cast(fcategory_code AS int)) AS fcategory_code FROM Dm_Product_Category"));
            if (maxCategoryCode != null)
            {
                if (maxCategoryCode != DBNull.Value)
                {
                    try
                    {
                        // Example: a largest code of 7 gives 8, returned as "8". A failed
                        // conversion is caught and also ends in string.Empty.
                        int ms = Convert.ToInt32(maxCategoryCode) + 1;
                        return ms.ToString().PadLeft(maxCategoryCode.ToString().Length, '0');
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return string.Empty;
        }
        #endregion
    }
}
