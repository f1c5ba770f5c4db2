/*
 * Loads and edits warranty-detail rows held in DataSet under TableName. Each load joins the
 * warranty name and cycle, the asset name and the creator name. The constructors decide whether
 * rows load at once. LoadEmptyData reads every row and then fills lookups through LoadOtherDm,
 * while LoadData and GetDataByFR_KEY filter on a key. Each loader clears DataTable before
 * reloading it, and AddNew appends a defaulted row to the loaded table.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Tools;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Asm_Asset_Warranty_Details : ObjectBase
    {
        /// <summary>
        /// Filter value for LoadData; set it before calling LoadData. The one-argument constructor
        /// loads while it is still null.
        /// </summary>
        public string FR_KEY;

        /// <summary>
        /// Fields are declared first, then one load runs with FR_KEY unset.
        /// </summary>
        public Asm_Asset_Warranty_Details(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Asset_Warranty_Details") 
        {
            IsCheckId = false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isEmpty is false, LoadData runs before LoadFields. When it is true, no query is
        /// issued.
        /// </summary>
        public Asm_Asset_Warranty_Details(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain,"Asm_Asset_Warranty_Details") 
        {
            IsCheckId = false;

            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Adds the NoDanhmuc flag, which is handed straight to the base constructor.
        /// </summary>
        public Asm_Asset_Warranty_Details(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Asset_Warranty_Details", NoDanhmuc) 
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list on every call keeps repeated LoadFields calls from duplicating entries.
            // PERIOD is the only integer field.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FI_ASSET_WARRANTY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIOD", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUSSINESS_KEY", DbType.Guid, false));

            // The same seven columns again, listed as a comma-separated string.
            ExcludedFieldList = "FR_KEY,FI_ASSET_WARRANTY,PERIOD,WARRANTY_DATE,EXPIRE_DATE,COMP_ID,BUSSINESS_KEY";
        }

        /// <summary>
        /// Three lookup tables are loaded, each skipped when a table with that name is already in
        /// DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("CpSuMastWa") < 0)
            {
                DataTable dmAsArea = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CpSuMastWa", "CC_WA_KEY", "WARRANTY_INSPECTION");
            }

            if (DataSet.Tables.IndexOf("AsAssetMast") < 0)
            {
                DataTable dmAsAsset = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AsAssetMast", "FR_KEY", "FI_ASSET_WARRANTY");
            }

            if (DataSet.Tables.IndexOf("MpEmpMast") < 0)
            {
                DataTable dmRefStatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MpEmpMast", "FR_KEY", "CREATE_BY");
            }
        }

        public override void LoadEmptyData()
        {
            string strSql;
            DbCommand cmd;

            // An unfiltered read of the whole table. The warranty join uses WARRANTY_INSPECTION,
            // not FI_ASSET_WARRANTY. The employee name appears only when creator, business key and
            // company all match.
            strSql = @"SELECT Asm_Asset_Warranty_Details.*, 
                               CpSuMastWa.NAME AS NAME_WARRANTY, CpSuMastWa.WARRANTY_CYCLE AS CYCLE, AsAssetMast.NAME AS NAME_ASSET, 
                               MpEmpMast.NAME AS NAME_CREATE_BY
                        FROM Asm_Asset_Warranty_Details 
                            LEFT JOIN AsAssetMast ON Asm_Asset_Warranty_Details.FI_ASSET_WARRANTY = AsAssetMast.FR_KEY
                            LEFT JOIN CpSuMastWa ON Asm_Asset_Warranty_Details.WARRANTY_INSPECTION = CpSuMastWa.CC_WA_KEY
                            LEFT JOIN MpEmpMast ON Asm_Asset_Warranty_Details.CREATE_BY = MpEmpMast.FR_KEY
													AND Asm_Asset_Warranty_Details.BUSSINESS_KEY = MpEmpMast.BUSINESS_KEY 
													AND Asm_Asset_Warranty_Details.COMP_ID = MpEmpMast.COMP_ID ";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // Skipped on the first load, when DataTable is still null. Later loads start from an
            // empty table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // Lookup tables are fetched only after the main rows are in place.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string strSql;
            DbCommand cmd;

            strSql = @"SELECT Asm_Asset_Warranty_Details.*,  
                               CpSuMastWa.NAME AS NAME_WARRANTY, CpSuMastWa.WARRANTY_CYCLE AS CYCLE, AsAssetMast.NAME AS NAME_ASSET, 
                               MpEmpMast.NAME AS NAME_CREATE_BY
                        FROM Asm_Asset_Warranty_Details 
                            LEFT JOIN AsAssetMast ON Asm_Asset_Warranty_Details.FI_ASSET_WARRANTY = AsAssetMast.FR_KEY
                            LEFT JOIN CpSuMastWa ON Asm_Asset_Warranty_Details.WARRANTY_INSPECTION = CpSuMastWa.CC_WA_KEY
                            LEFT JOIN MpEmpMast ON Asm_Asset_Warranty_Details.CREATE_BY = MpEmpMast.FR_KEY
													AND Asm_Asset_Warranty_Details.BUSSINESS_KEY = MpEmpMast.BUSINESS_KEY 
													AND Asm_Asset_Warranty_Details.COMP_ID = MpEmpMast.COMP_ID WHERE Asm_Asset_Warranty_Details.FR_KEY = @FR_KEY";

            // An empty FR_KEY adds business-key and company filters whose parameters are bound
            // below as null.
            if (StringUtil.IsEmpty(FR_KEY, string.Empty))
            {
                strSql += @" AND Asm_Asset_Warranty_Details.BUSSINESS_KEY = @BUSSINESS_KEY AND Asm_Asset_Warranty_Details.COMP_ID = @COMP_ID ";
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // ConvertToNull is applied to the string key before it is bound as a Guid.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, GARRERIAMain.CommonFunction.ConvertToNull(FR_KEY));
            if (StringUtil.IsEmpty(FR_KEY, string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "BUSSINESS_KEY", DbType.Guid, DBNull.Value);
                GARRERIAMain.DbMain.AddInParameter(cmd, "COMP_ID", DbType.String, DBNull.Value);
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // Leaves every loaded row Unchanged, so later edits are the only pending changes.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Unlike LoadData, the employee join uses the creator key only and the key is bound as a
        /// String. Results are ordered by NGAY_TAO newest first. Neither AcceptChanges nor
        /// LoadOtherDm is called.
        /// </summary>
        public void GetDataByFR_KEY(string fr_key)
        {
            string strSql;
            DbCommand cmd;

            strSql = @"SELECT Asm_Asset_Warranty_Details.*,  
                               CpSuMastWa.NAME AS NAME_WARRANTY, CpSuMastWa.WARRANTY_CYCLE AS CYCLE, AsAssetMast.NAME AS NAME_ASSET, 
                               MpEmpMast.NAME AS NAME_CREATE_BY
                        FROM Asm_Asset_Warranty_Details 
                            LEFT JOIN AsAssetMast ON Asm_Asset_Warranty_Details.FI_ASSET_WARRANTY = AsAssetMast.FR_KEY
                            LEFT JOIN CpSuMastWa ON Asm_Asset_Warranty_Details.WARRANTY_INSPECTION = CpSuMastWa.CC_WA_KEY
                            LEFT JOIN MpEmpMast ON Asm_Asset_Warranty_Details.CREATE_BY = MpEmpMast.FR_KEY
                        WHERE Asm_Asset_Warranty_Details.FR_KEY = @FR_KEY ORDER BY NGAY_TAO DESC";

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, fr_key);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// DataTable must already come from a load that produced the NAME_*, REMARK, NGAY_TAO and
        /// CREATE_BY columns, or the indexers throw.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dr = DataTable.NewRow();
            // FR_KEY and BUSSINESS_KEY get separate new GUIDs. FI_ASSET_WARRANTY and PERIOD are
            // not set and keep their column defaults.
            dr["FR_KEY"] = System.Guid.NewGuid();
            dr["BUSSINESS_KEY"] = System.Guid.NewGuid();
            dr["NAME_WARRANTY"] = "";
            dr["NAME_ASSET"] = "";
            dr["REMARK"] = "";
            dr["COMP_ID"] = "";
            // Both dates take the current time, so a new row starts with WARRANTY_DATE equal to
            // EXPIRE_DATE until a caller changes them.
            dr["WARRANTY_DATE"] = DateTime.Now;
            dr["EXPIRE_DATE"] = DateTime.Now;
            dr["NGAY_TAO"] = DateTime.Now;
            dr["CREATE_BY"] = "";
            dr["NAME_CREATE_BY"] = "";
            // Adding the row marks it Added; it is returned for the caller to complete.
            DataTable.Rows.Add(dr);
            return dr;
        }
    }
}
