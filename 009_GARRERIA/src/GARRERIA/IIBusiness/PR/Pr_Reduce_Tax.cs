/*
 * Wraps the pr_reduce_tax table as a data object and offers a static lookup of the gtbt and gtnpt
 * amounts stored for one exact date. The constructors either load the table's data, skip loading
 * when asked, or adopt a given DataSet, and each then calls LoadFields to build the field list.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.IIBusiness.PR
{
    public class Pr_Reduce_Tax : ObjectBase
    {
        public Pr_Reduce_Tax(GARRERIAMain ftsmain) : base(ftsmain, "pr_reduce_tax")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, no data is loaded, but the field list is still built.
        /// </summary>
        public Pr_Reduce_Tax(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "pr_reduce_tax")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Pr_Reduce_Tax(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "pr_reduce_tax")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "adate", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "gtbt", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "gtnpt", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_editor", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "macn", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_edit", DbType.Date));

        }
        /// <Summary>
        ///  Lệnh thêm mới dòng dữ liệu vào DataSet, DataRow
        /// </Summary>
        public override DataRow AddNew()
        {

            return base.AddNew();
        }
        public override void SetRole()
        {

        }
        /// <summary>
        /// Tải danh mục từ bên ngoài vào ( nếu có )
        /// </summary>
        public override void LoadOtherDm()
        {

        }
        public override void RefreshDm()
        {

        }
        /// <summary>
        /// Returns true with the first matching row's amounts when a row exists for exactly
        /// effecitve_date; otherwise returns false with both outputs left at zero.
        /// </summary>
        public static bool Get_GTBT_GTNPT(GARRERIAMain ftsmain, DateTime effecitve_date, out decimal gtbt, out decimal gtnpt)
        {
            gtbt = 0;
            gtnpt = 0;
            // Ordering by last_edit descending makes row 0 the most recently edited entry when
            // several rows share the date; with(nolock) reads without taking shared locks.
            string strSql = string.Format("Select * from pr_reduce_tax with(nolock) where adate ={0} order by last_edit desc", ftsmain.BuildParameterName("adate"));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
            ftsmain.DbMain.AddInParameter(cmd, "adate", DbType.Date, effecitve_date);
            var d = ftsmain.DbMain.LoadDataTable(cmd, "pr_reduce_tax");
            if (d.Rows.Count > 0)
            {
                // A NULL gtbt or gtnpt makes Convert.ToDecimal throw rather than give zero.
                gtbt = Convert.ToDecimal(d.Rows[0]["gtbt"]);
                gtnpt = Convert.ToDecimal(d.Rows[0]["gtnpt"]);
                return true;
            }
            return false;
        }

    }
}
