/*
 * Holds warranty detail rows tied to a master record through PRKEY_MASTER. The constructors build
 * the field list and, unless isempty is true, run the base class's LoadData, because this class
 * does not override it. LoadByPrKey fetches only the details that belong to one master. The table
 * name is fixed, so every instance works on As_Assets_WarrantyDetail.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Mô tả cho bảng : As_Assets_WarrantyDetail
    /// </summary>
    public class As_Assets_WarrantyDetail : GARRERIA.Base.Classes.ObjectBase
    {
        public string Prkey;

        public As_Assets_WarrantyDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain): base(ftsmain,"As_Assets_WarrantyDetail")
        {
			
            LoadFields();
            LoadData();
        }
        //Hàm tạo không nạp dữ liệu
        public As_Assets_WarrantyDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Assets_WarrantyDetail")
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
        public override void LoadFields()
    	{
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            
            //Thêm vào hệ thống
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SNO", System.Data.DbType.Int64, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRKEY_MASTER", System.Data.DbType.Int64, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TABLE_LOG", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_CODE", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NAME", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_CODE", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAORDER_CODE", System.Data.DbType.String, "0" != "0"));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORDER_CODE", System.Data.DbType.String, "0" != "0"));
				
			// Unlike the verification plan class, ExcludedFieldList is empty here, so PRKEY is not
			// listed as excluded.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRKEY", System.Data.DbType.Int64, "0" != "0"));

            //Thêm vào danh sách cần disable
            base.ExcludedFieldList = "";
        }

        /// <summary>
        /// No lookup tables are loaded for this entity.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        //Nạp dữ liệu  Truyền tham số
        public void LoadByPrKey(object prkeyreferenc)
        {
            // Rows from an earlier call are cleared before the reload into the same table.
            if ((this.DataTable != null))this.DataTable.Clear();
            // The query text uses TableNameOrig, while the DataSet table is addressed by
            // TableName.
            string sqlStatement = "SELECT * FROM " + this.TableNameOrig + " WHERE PRKEY_MASTER = " + GARRERIAMain.DbMain.BuildParameterName("@PRKEY_MASTER");
                    
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStatement);
            // The key is bound as a string through ToString, so a master key of 42 is sent as "42"
            // even though PRKEY_MASTER is registered as Int64, and a null argument throws
            // NullReferenceException here.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PRKEY_MASTER", DbType.String, prkeyreferenc.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet,TableName);
            this.DataTable  = this.DataSet.Tables[TableName];
        
        }

        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSETS_WARRANTY_DETAIL;
        }
    }
}
