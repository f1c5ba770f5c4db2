/*
 * Defines the record type for the "Dm_Hr_Function" table on top of ObjectBase. Each constructor
 * hands the table name, and optionally a caller's DataSet, to the base class and ends with
 * LoadFields, which registers the five columns this type works with. Only the two constructors
 * without a DataSet can call LoadData, so only they fetch rows themselves. LoadOtherDm, RefreshDm
 * and SetRole are empty overrides, so nothing beyond these columns is loaded or set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Building
{
    /// <summary>
    /// Ðịnh nghĩa lớp dữ liệu Dm_Hr_Function
    /// </summary>
    /// 
    public class Dm_Hr_Function : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructors

        /// <summary>
        /// Khởi tạo lớp Dm_Hr_Function
        /// </summary>
        /// 
        public Dm_Hr_Function(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Function")
        {
            // LoadData runs before the field list is built here; the isempty overload below skips
            // only this first step.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo lớp  Dm_Hr_Function
        /// </summary>
        /// 
        public Dm_Hr_Function(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "Dm_Hr_Function")
        {
            // With isempty true the object gets its field list but no LoadData call, so it starts
            // without fetched rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The caller's DataSet goes to the base constructor and LoadData is never called, so the
        /// rows come from whatever that DataSet already holds.
        /// </summary>
        public Dm_Hr_Function(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Function")
        {
            LoadFields();
        }

        /// <summary>
        /// Both the caller's tablename and "Dm_Hr_Function" are passed to the base constructor,
        /// which decides how they are used.
        /// </summary>
        public Dm_Hr_Function(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Function")
        {
            LoadFields();
        }
        #endregion

        #region Methods

        #region LoadFields

        /// <summary>
        /// Nạp phương thức LoadFields
        /// </summary>
        /// 
        public override void LoadFields()
        {
            // A fresh list is made on each call, so calling LoadFields again replaces the
            // registered fields instead of appending duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Each entry is fetched from FieldManager by this table's name, the column name, its
            // DbType and a true flag; "Order" is the only Int32 column.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ParentId", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order", DbType.Int32, true));
        }

        #endregion

        /// <summary>
		/// Nạp dm khác
		/// </summary>
		/// 
		public override void LoadOtherDm()
        {

        }

        /// <summary>
        /// Nạp lại Dm
        /// </summary>
        /// 
        public override void RefreshDm()
        {

        }

        /// <summary>
        /// Nạp độ ưu tiên
        /// </summary>
        /// 
        public override void SetRole()
        {

        }

        #endregion

    }

}
