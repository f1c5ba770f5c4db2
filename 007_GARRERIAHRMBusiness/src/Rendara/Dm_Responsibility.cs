/*
 * Ties Dm_Responsibility to the ObjectBase framework: the constructors register eight columns
 * through LoadFields and call the inherited LoadData unless isEmpty is true. AddNew creates a row
 * through the base and, when GetMaPhieuLonNhat can compute one, stores the next integer code in
 * fres_code. Unlike the product and category classes, it sets no Fordering default. Its code query
 * also takes the table name from TableName instead of a literal.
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
    /// Quản lý, xử lý cho các thao tác với Dm_Responsibility
    /// </summary>
    public class Dm_Responsibility : ObjectBase
    {
        #region + Constructor +
        /// <summary>
        /// Columns are registered before data is loaded here; the other overloads reverse that
        /// order.
        /// </summary>
        public Dm_Responsibility(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Responsibility")
        {
           LoadFields();
           LoadData();
        }
        public Dm_Responsibility(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dm_Responsibility")
        {
           if (!isEmpty) LoadData();
           LoadFields();
        }
        /// <summary>
        /// NoDanhmuc only reaches the base constructor; this class does not read it.
        /// </summary>
        public Dm_Responsibility(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Dm_Responsibility",
           NoDanhmuc)
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }
        #endregion

        #region ++ members of ITableStructure ++
        public override void LoadFields()
        {
            // Each call starts a new list, so the field set never accumulates duplicates.
            this.FieldCollection = new List<FieldInfo>();
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fres_code", DbType.String, true)); //mã trách nhiệm
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fres_name", DbType.String, true)); //Tên trách nhiệm
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "factive", DbType.Int16, true)); //Kích hoạt
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "frelated", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fcomputer_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "/*fnoi_dung*/", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fordering", DbType.Int16, true)); //Số thứ tự
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fclass", DbType.String, true));
        }

        /// <summary>
        /// Only fres_code is filled in; Fordering and the other columns keep what base.AddNew gave
        /// them before EndEdit commits the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            string maPhieu = this.GetMaPhieuLonNhat();
            if (maPhieu != string.Empty)
            {
                dr["fres_code"] = maPhieu;
            }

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
            // Every constructor fixes TableName to Dm_Responsibility, so the query always targets
            // that table. An empty table yields NULL, seen as DBNull.Value.
            object maxCode = GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(string.Format(@" SELECT MAX(cast(fres_code AS int)) AS fres_code FROM {0}", this.TableName)));
            if (maxCode != null)
            {
                if (maxCode != DBNull.Value)
                {
                    try
                    {
                        // Example: a largest code of 15 gives 16, returned as "16". Any conversion
                        // exception is swallowed, leaving string.Empty, and AddNew then keeps the
                        // default code.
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
        #endregion
    }
}
