/*
 * Loads and edits inspection-detail rows held in DataSet under TableName. Each load joins names
 * from the inspection, asset, status and employee tables, exposed as NAME_INSPECTION, CYCLE,
 * NAME_ASSET, NAME_STATUS and NAME_CREATE_BY. The constructors choose whether a load runs at once.
 * LoadEmptyData reads the table with no filter and then fills lookup tables through LoadOtherDm,
 * while LoadData and GetDataByFR_KEY filter on a key. Every loader clears the current DataTable
 * and then points DataTable at the reloaded table. AddNew relies on those joined columns, so a
 * load must run before it.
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
    public class Asm_Asset_Inspection_Details : ObjectBase
    {
        /// <summary>
        /// Key that LoadData filters on; it must be set before LoadData is called. The one-argument
        /// constructor calls LoadData before any caller can set it, so there it is still null.
        /// </summary>
        public string FR_KEY;

        /// <summary>
        /// Unlike the other two constructors, this one declares the fields before loading, and the
        /// load runs with FR_KEY unset.
        /// </summary>
        public Asm_Asset_Inspection_Details(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Asset_Inspection_Details") 
        {
            IsCheckId = false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing isEmpty as true skips the query, leaving DataTable as the base class set it.
        /// When a load does run here, it comes before LoadFields.
        /// </summary>
        public Asm_Asset_Inspection_Details(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Asset_Inspection_Details") 
        {
            IsCheckId = false;

            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-flag constructor, except NoDanhmuc is forwarded to the base constructor.
        /// </summary>
        public Asm_Asset_Inspection_Details(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Asset_Inspection_Details", NoDanhmuc) 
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
            // A new list is built on each call, so calling LoadFields again replaces the field
            // metadata instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FI_ASSET_INSPECTION", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN_STATUS_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUSSINESS_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGAY_TAO", DbType.DateTime, false));

            // Names the same seven columns as the Add calls above, as one comma-separated string.
            ExcludedFieldList = "FR_KEY,FI_ASSET_INSPECTION,IN_STATUS_KEY,REMARK,COMP_ID,BUSSINESS_KEY,NGAY_TAO";
        }

        /// <summary>
        /// Each lookup table is loaded only when DataSet has no table of that name yet. Repeated
        /// calls from LoadEmptyData therefore reuse the tables already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("CpSuMastIn") < 0)
            {
                DataTable dmAsArea = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CpSuMastIn", "CC_IN_KEY", "IN_INSPECTION");
            }

            if (DataSet.Tables.IndexOf("AsAssetMast") < 0)
            {
                DataTable dmAsAsset = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AsAssetMast", "FR_KEY", "FI_ASSET_INSPECTION");
            }

            if (DataSet.Tables.IndexOf("SoMastCf") < 0)
            {
                DataTable dmRefStatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SoMastCf", "CC_KEY", "IN_STATUS_KEY");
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

            // There is no WHERE clause, so every detail row is returned. The employee join needs
            // the creator, business key and company to all match; otherwise NAME_CREATE_BY is
            // null.
            strSql = @"SELECT Asm_Asset_Inspection_Details.*, 
                               CpSuMastIn.NAME AS NAME_INSPECTION, CpSuMastIn.PERIODIC_INSPECTION_IN_DAY AS CYCLE,
                               AsAssetMast.NAME AS NAME_ASSET, SoMastCf.NAME AS NAME_STATUS, MpEmpMast.NAME AS NAME_CREATE_BY
                        FROM Asm_Asset_Inspection_Details 
                            LEFT JOIN SoMastCf ON Asm_Asset_Inspection_Details.IN_STATUS_KEY = SoMastCf.CC_KEY
                            LEFT JOIN AsAssetMast ON Asm_Asset_Inspection_Details.FI_ASSET_INSPECTION = AsAssetMast.FR_KEY
                            LEFT JOIN CpSuMastIn ON Asm_Asset_Inspection_Details.FI_ASSET_INSPECTION = CpSuMastIn.CC_IN_KEY
                            LEFT JOIN MpEmpMast ON Asm_Asset_Inspection_Details.CREATE_BY = MpEmpMast.FR_KEY 
													AND Asm_Asset_Inspection_Details.BUSSINESS_KEY = MpEmpMast.BUSINESS_KEY 
													AND Asm_Asset_Inspection_Details.COMP_ID = MpEmpMast.COMP_ID ";
                       

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // DataTable is null before the first load, so Clear only runs on later calls. It drops
            // the rows left by the previous load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            // The reference is taken again after the load, so callers see the table that
            // LoadDataSet just filled.
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded after the main table, so they sit in the same DataSet as the
            // detail rows.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string strSql;
            DbCommand cmd;

            strSql = @"SELECT Asm_Asset_Inspection_Details.*, 
                               CpSuMastIn.NAME AS NAME_INSPECTION, CpSuMastIn.PERIODIC_INSPECTION_IN_DAY AS CYCLE, 
                               AsAssetMast.NAME AS NAME_ASSET, SoMastCf.NAME AS NAME_STATUS, MpEmpMast.NAME AS NAME_CREATE_BY
                        FROM Asm_Asset_Inspection_Details 
                        LEFT JOIN SoMastCf ON Asm_Asset_Inspection_Details.IN_STATUS_KEY = SoMastCf.CC_KEY
                            LEFT JOIN AsAssetMast ON Asm_Asset_Inspection_Details.FI_ASSET_INSPECTION = AsAssetMast.FR_KEY
                            LEFT JOIN CpSuMastIn ON Asm_Asset_Inspection_Details.FI_ASSET_INSPECTION = CpSuMastIn.CC_IN_KEY
                            LEFT JOIN MpEmpMast ON Asm_Asset_Inspection_Details.CREATE_BY = MpEmpMast.FR_KEY 
													AND Asm_Asset_Inspection_Details.BUSSINESS_KEY = MpEmpMast.BUSINESS_KEY 
													AND Asm_Asset_Inspection_Details.COMP_ID = MpEmpMast.COMP_ID WHERE Asm_Asset_Inspection_Details.FR_KEY = @FR_KEY";

            // When FR_KEY is empty the query gains business-key and company filters, and
            // @BUSSINESS_KEY and @COMP_ID are bound below as null on that path.
            if (StringUtil.IsEmpty(FR_KEY, string.Empty))
            {
                strSql += @" AND Asm_Asset_Inspection_Details.BUSSINESS_KEY = @BUSSINESS_KEY AND Asm_Asset_Inspection_Details.COMP_ID = @COMP_ID ";
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // FR_KEY is a string here and is bound as a Guid after passing through ConvertToNull.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, GARRERIAMain.CommonFunction.ConvertToNull(FR_KEY));
            if (StringUtil.IsEmpty(FR_KEY, string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "BUSSINESS_KEY", DbType.Guid, DBNull.Value);
                GARRERIAMain.DbMain.AddInParameter(cmd, "COMP_ID", DbType.String, DBNull.Value);
            }



            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // Marks the loaded rows Unchanged, so only later edits show up as pending changes.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Differs from LoadData in several ways. It has no status join, so NAME_STATUS is absent,
        /// and the employee join matches on creator alone. Rows are sorted newest first by
        /// NGAY_TAO, and fr_key is bound as a String. It also skips AcceptChanges and LoadOtherDm.
        /// </summary>
        public void GetDataByFR_KEY(string fr_key)
        {
            string strSql;
            DbCommand cmd;

            strSql = @"SELECT Asm_Asset_Inspection_Details.*, 
                               CpSuMastIn.NAME AS NAME_INSPECTION, CpSuMastIn.PERIODIC_INSPECTION_IN_DAY AS CYCLE, 
                               AsAssetMast.NAME AS NAME_ASSET, MpEmpMast.NAME AS NAME_CREATE_BY
                        FROM Asm_Asset_Inspection_Details 
                            LEFT JOIN AsAssetMast ON Asm_Asset_Inspection_Details.FI_ASSET_INSPECTION = AsAssetMast.FR_KEY
                            LEFT JOIN CpSuMastIn ON Asm_Asset_Inspection_Details.FI_ASSET_INSPECTION = CpSuMastIn.CC_IN_KEY
                            LEFT JOIN MpEmpMast ON Asm_Asset_Inspection_Details.CREATE_BY = MpEmpMast.FR_KEY 
                        WHERE Asm_Asset_Inspection_Details.FR_KEY = @FR_KEY ORDER BY NGAY_TAO DESC";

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
        /// Requires DataTable to exist and to hold the joined NAME_* and CREATE_BY columns.
        /// Indexing a missing column throws, so one of the loaders must have run first.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dr = DataTable.NewRow();
            // FR_KEY, BUSSINESS_KEY and FI_ASSET_INSPECTION each get a new, independent GUID.
            // IN_STATUS_KEY is not set, so it keeps the column default.
            dr["FR_KEY"] = System.Guid.NewGuid();
            dr["BUSSINESS_KEY"] = System.Guid.NewGuid();
            dr["FI_ASSET_INSPECTION"] = Guid.NewGuid();
            dr["NAME_INSPECTION"] = "";
            dr["NAME_ASSET"] = "";

            dr["REMARK"] = "";
            dr["COMP_ID"] = "";
            // Uses local machine time at the moment the row is created.
            dr["NGAY_TAO"] = DateTime.Now;
            dr["CREATE_BY"] = "";
            dr["NAME_CREATE_BY"] = "";
            // The row joins the table in the Added state and is returned so the caller can fill in
            // the remaining fields.
            DataTable.Rows.Add(dr);
            return dr;
        }
    }
}
