/*
 * Loads material transaction rows for a date window into a shared DataSet through a stored
 * procedure, and can also add lookup tables beside them. Each constructor registers the field list
 * first and then loads data unless an empty instance is requested. Day_Start and Day_End are read
 * only when LoadData runs, so they must be set before calling it again to query another range.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Material_Trans : ObjectBase
    {
        #region khai bao bien
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        #endregion
        #region cac ham tao
        /// <summary>
        /// Loads data right away, so this first query always runs with the default Day_Start and
        /// Day_End.
        /// </summary>
        public Mes_Material_Trans(GARRERIAMain ftsmain) : base(ftsmain, "Mes_Material_Trans") { LoadFields(); LoadData(); }
        /// <summary>
        /// Passing isempty as true skips LoadData, which lets the caller set the date bounds before
        /// the first query. NoDanhMuc is handed to the base class.
        /// </summary>
        public Mes_Material_Trans(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Mes_Material_Trans", NoDanhMuc)
        { LoadFields(); if (!isempty) LoadData(); }
        #endregion

        #region cac ham ghi du lieu
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CID", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Coupon_CID", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_CID", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Style_No", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPC", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Size", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Color", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Barcode", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supplier", System.Data.DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Material_Name", System.Data.DbType.Int64, true));
        }
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
        }
        #endregion
        #region cac ham doc du lieu
        #region ham doc danh muc
        public override void LoadOtherDm()
        {
            // Lookup tables are added only when NoDanhmuc is false. Each one is loaded only if the
            // DataSet has no table of that name yet, so repeated calls neither reload nor
            // duplicate tables.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Emp_Profile") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Emp_Profile", "Emp_Profile", "CID");
                if (DataSet.Tables.IndexOf("Mes_Status_Data") < 0)
                    DataSet.Tables.Add(Mes_Status.Dm_Type_Data(GARRERIAMain));
                if (DataSet.Tables.IndexOf("Auth") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Auth", "Auth", "CID");
            }
        }
        #endregion
        #region ham doc data
        public override void LoadData()
        {
            // Of the names in this list, this method adds values only for @Day_Start and @Day_End.
            string sql = SqlHelper.GetStoreSql("dbo." + "Mes_Material_Trans_Load", TableName, @"@Pageindex
									, @Pagesize
									, @Sortexpression
									, @Sortdirection
									, @All_Cols
									, @Deleted
									, @Day_Start
									, @Day_End");
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_Start", System.Data.DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_End", System.Data.DbType.DateTime, Day_End);
            // The existing table is emptied first, so after loading it holds only this call's
            // result and not rows from an earlier range.
            if (DataSet.Tables.IndexOf(TableName) >= 0)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // Points DataTable at the table just filled inside the shared DataSet.
            DataTable = DataSet.Tables[TableName];
        }
        #endregion
        #endregion
    }
}
