/*
 * Business object for asset records. Loading starts from one stored-procedure call, appends filter
 * clauses taken from the public fields, then overwrites each loaded asset's depreciation columns
 * with today's depreciation values. LoadOtherDm fills the shared DataSet with lookup tables and
 * reads default ids from system variables into private fields, which CheckBusinessRules then
 * writes into blank rows. Before the base save, the save methods and AutoGenerate give new rows an
 * asset number and card code built from a key counter, system-variable affixes and the year of
 * Ngay_Nhap. A static method sums asset balances from several queries grouped by asset number.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;


namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Assets: ObjectBase
    {
        /// <summary>
        /// When Is_Parent is false and this is non-empty, LoadData restricts the load to this asset
        /// number as a bound parameter. When Is_Parent is true, it is the value bound to that
        /// filter. LoadDataByWarrantyStatus also filters on it.
        /// </summary>
        public string Assets_No = string.Empty;
        public string View_Position = string.Empty;
        /// <summary>
        /// Inserted verbatim inside "IN (...)" in LoadData, so the caller supplies the list already
        /// quoted and comma-separated, for example "'G1','G2'".
        /// </summary>
        public string Assets_Group_Id = string.Empty;
        /// <summary>
        /// Used like Assets_Group_Id: pasted verbatim into an "a.asset_type_id IN (...)" clause
        /// when non-empty.
        /// </summary>
        public string Assets_Type_Id = string.Empty;
        /// <summary>
        /// StartDate and EndDate default to today. LoadData uses them when Condittion is non-empty,
        /// and LoadDataByWarrantyStatus uses them as the Warranty_End_Date range.
        /// </summary>
        public DateTime StartDate = DateTime.Today;
        public DateTime EndDate = DateTime.Today;
        /// <summary>
        /// Has no initial value, so null or empty means no organization filter in LoadData.
        /// </summary>
        public string InitOrganization;
        /// <summary>
        /// A non-empty value only switches on the warranty-status clause in
        /// LoadDataByWarrantyStatus. The value bound there is that method's argument, not this
        /// field.
        /// </summary>
        public string WARRANTY_STATUS_ID = string.Empty;
        /// <summary>
        /// Appended to the SQL text with no separator or escaping, so a non-empty value must begin
        /// with its own space and connective, such as " AND ...".
        /// </summary>
        public string TYPE_ASSETS = string.Empty;
        /// <summary>
        /// When true, CheckBusinessRules fills no defaults, and UpdateData(tran) neither generates
        /// numbers nor writes components, so imported rows keep the values they arrived with.
        /// </summary>
        public bool Is_Import;
        /// <summary>
        /// When true, LoadData filters on the Is_Parent column instead of on the asset number,
        /// binding the Assets_No field as the compared value.
        /// </summary>
        public bool Is_Parent;
        /// <summary>
        /// Loads rows before LoadFields, and before the caller can set any filter field, so this
        /// first load uses only the field defaults and the base-class condition.
        /// </summary>
        public As_Assets(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.HRMBusiness.TABLE.AS_ASSETS)
		{
            LoadData();
            LoadFields();           
		}

        /// <summary>
        /// Passing isempty as true skips the database query entirely, leaving only the field
        /// structure, so a caller can set filters and call LoadData itself.
        /// </summary>
        public As_Assets(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIA.HRMBusiness.TABLE.AS_ASSETS)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base class. LoadOtherDm reads it back as NoDanhmuc, and when it is
        /// true no lookup tables are added.
        /// </summary>
        public As_Assets(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc)
            : base(ftsmain, GARRERIA.HRMBusiness.TABLE.AS_ASSETS,nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Stores the condition so that LoadData takes its date-range branch. Here LoadFields runs
        /// before LoadData, the opposite order to the first constructor.
        /// </summary>
        public As_Assets(GARRERIAMain ftsmain, string Condittion)
            : base(ftsmain, GARRERIA.HRMBusiness.TABLE.AS_ASSETS, Condittion)
        {
            if (Condittion != string.Empty || Condittion != null)
            {
                this.Condittion = Condittion;
            }
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Wraps a table that already sits in the supplied DataSet under tablename. No query runs,
        /// and only the field structure is built.
        /// </summary>
        public As_Assets(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GARRERIA.HRMBusiness.TABLE.AS_ASSETS)
        {
            LoadFields();
        }

    	/// <summary>
		/// Hàm tải cấu trúc của bảng
		/// </summary>
		public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling LoadFields twice does not duplicate
			// entries. Each entry pairs a column of this table with the DbType used for it. For
			// example, Quantity and the price columns are Decimal, and IS_Pool and Department_ID
			// are Int32.
			FieldCollection = new List<FieldInfo>();

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_No,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Card,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Name,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Name_Other,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Nom_Fab,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Serial,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Model,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Group_Id,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Type_Id,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Pr_Organization_Id,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Init_Organization,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Employee_ID_Manager,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.IS_Pool,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Quantity,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.WARRANTY_PERIOD,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Asset_Status_Id,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.WARRANTY_STATUS_ID,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Original_Price,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Original_Price2,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Original_Price_USD,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Accumulated_Depreciation_Amt,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Residual_Value,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Residual_Value_USD,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Asset_Class_Id,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Asset_Source_Id,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Department_ID,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Ngay_Cap_Nhat,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Ngay_Nhap,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Ngay_Ket_Thuc,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Warranty_End_Date,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Year_Start,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Warranty_Start_Date,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Number_Of_Remaining_Days,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Monthly_Depreciation_Amt,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Monthly_Depreciation_Amt_USD,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Remark,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.PIC,DbType.Byte,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Barcode,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Created_By,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Created_At,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Modified_By,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Modified_At,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Is_Update_Checked,DbType.Boolean,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Updated_At,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Updated_By,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Is_Not_Used,DbType.Boolean,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Asset_Allocation_No,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Source_Of_Asset,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Specifications,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Maintenace_Type_ID,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Alert_Maintenace_Before_X_Days,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.DepreciationMethod,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Origin_Price_Type,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Adj_By_Department,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Adj_Diff_By_Department,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Remaining_Value_By_Department,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Manufacture_Date,DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Original_Price_Remaining,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Is_Parent,DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Parent_Id,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_Org_Name,DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Accumulated_Depreciation_Amt2,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Upgrade_Cost,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Components_Cost,DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,GARRERIAFieldList.Assets_QR_Code,DbType.String,false));


			 // Set after the field list so the base class also knows which fields to leave out.
			 // The set comes from a field-list constant whose contents live with that constant.
			 ExcludedFieldList = GARRERIAFieldList.its;
        }

        /// <summary>
        /// The four properties below read and write private fields that LoadOtherDm fills from
        /// system variables and hard-coded constants. Setting them before LoadOtherDm runs is
        /// overwritten by that method.
        /// </summary>
        public string Pr_Organization_Id
        {
            get { return pr_organization_id; }
            set { pr_organization_id = value; }
        }
        public string Employee_ID_Manager
        {
            get { return employee_id_manager; }
            set { employee_id_manager = value; }
        }

        public string DepreciationMethod
        {
            get { return depreciationMethod; }
            set { depreciationMethod = value; }
        }
       

        public string Origin_Price_Type
        {
            get { return origin_Price_Type; }
            set { origin_Price_Type = value; }
        }

        #region fields
        /// <summary>
        /// Defaults used by CheckBusinessRules for blank rows. employee_id_manager is also passed
        /// as an extra argument to several AddCond calls in LoadData.
        /// </summary>
        private string pr_organization_id = string.Empty;
        private string employee_id_manager = string.Empty;
        private string depreciationMethod = string.Empty;
      
        private string origin_Price_Type = string.Empty;
        /// <summary>
        /// These five ids start empty. LoadOtherDm replaces each one only when its system variable
        /// can be read, so an unreadable entry leaves the value already held.
        /// </summary>
        private string asset_status_id = string.Empty;
        private string asset_source_id = string.Empty;
        private string asset_class_id = string.Empty;
        private string asset_type_id = string.Empty;
        private string asset_group_id = string.Empty;

        public string Asset_Status_Id
        {
            get { return asset_status_id; }
            set { asset_status_id = value; }
        }

        public string Asset_Source_Id
        {
            get { return asset_source_id; }
            set { asset_source_id = value; }
        }

        public string Asset_Class_Id
        {
            get { return asset_class_id; }
            set { asset_class_id = value; }
        }

        public string Asset_Type_Id
        {
            get { return asset_type_id; }
            set { asset_type_id = value; }
        }

        public string Asset_Group_Id
        {
            get { return asset_group_id; }
            set { asset_group_id = value; }
        }
        #endregion
        /// <summary>
        /// Every load path starts from this procedure name and then appends its own condition text
        /// with AddCond, so they all share one column set.
        /// </summary>
        private string BuildSqlLoadData()
        {
            string sql = "usp_As_Assets_Load_DATA";
            return sql;
        }
        /// <summary>
        /// Phương thức load dữ liệu theo điều kiện vào DataTable.
        /// </summary>
        public override void LoadData()
        {
            string sql = BuildSqlLoadData();
            // The "(1=1)" seed gives the later "AND ..." fragments a condition to attach to.
            // Several later AddCond calls pass the same "(1=1)" marker as an argument.
            sql = sql.AddCond( "(1=1)");
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                // The array has nine slots, but only the first five are filled: the current SQL,
                // the " AND " connective, StartDate formatted plain, StartDate formatted and
                // quoted, and EndDate formatted. Functions.Build then combines them into the new
                // SQL text.
                string[] aParam = new string[9];
                aParam[0] = sql;
                aParam[1] = " AND ";
                aParam[2] = GARRERIA.Base.Utilities.Functions.ParseDate(StartDate);
                aParam[3] = "'" + GARRERIA.Base.Utilities.Functions.ParseDate(StartDate) + "'";
                aParam[4] = GARRERIA.Base.Utilities.Functions.ParseDate(EndDate);
                sql = GARRERIA.Base.Utilities.Functions.Build(aParam);
            }
            if (!string.IsNullOrEmpty(this.Assets_Group_Id))
            {
                // The group list is concatenated, not bound, because a list cannot be passed as a
                // single IN parameter.
                sql = sql.AddCond("AND a.asset_group_id IN (" + Assets_Group_Id + ")", "(1=1)");
            }
            if (!string.IsNullOrEmpty(this.Assets_Type_Id))
            {
                sql = sql.AddCond("AND a.asset_type_id IN (" + Assets_Type_Id + ")", "(1=1)");
            }
            if (!string.IsNullOrEmpty(this.InitOrganization))
            {
                // Doubling quotes keeps a quote inside the value from ending the SQL literal; for
                // example, "O'K" becomes "O''K". The LIKE pattern then uses at most the first
                // three characters of the escaped value, so "H001" matches on '%H00%'. The OR
                // branch also admits rows whose Init_Organization is '01' in the listed
                // organizations while the current time is before Year_Start. A null
                // Init_Organization is replaced by the value itself, so such rows also pass.
                string initOrganization = InitOrganization.Replace("'", "''");
                sql = sql.AddCond("AND((ISNULL(a.Init_Organization,'" + initOrganization + "') LIKE '%" + (initOrganization.Length > 3 ? initOrganization.Substring(0, 3) : initOrganization) + "%') OR (GETDATE() < Year_Start and a.Init_Organization='01' AND a.Pr_Organization_id in ('C001','H001','H002','MM0')))", employee_id_manager);
            }
            // The TYPE_ASSETS text goes on the end of the SQL as it stands, after all previous
            // clauses.
            if (this.TYPE_ASSETS != null && this.TYPE_ASSETS != string.Empty)
                sql += TYPE_ASSETS;

            // With several organizations, a user with no organization id is limited to the
            // organizations in their role range for the asset function. A user with an
            // organization id is limited to that organization and its children, as returned by the
            // SQL function.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (string.IsNullOrEmpty(GARRERIAMain.UserInfo.OrganizationID))
                    sql = sql.AddCond("AND (a.[Pr_Organization_id] IN (" + GARRERIAMain.UserInfo.RoleRange.Desc_Table(GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_AS_ASSETS) + "))", employee_id_manager);
                else
                    sql = sql.AddCond("AND (a.[Pr_Organization_id] IN( SELECT [Dbo].ufn_Dm_Pr_Organization_Get_IDChild(" + GARRERIA.Base.Utilities.Functions.BuildString(GARRERIAMain.UserInfo.OrganizationID) + ")))", employee_id_manager);
            }

            // The parent filter and the asset-number filter exclude each other, and both use the
            // same parameter name.
            if (Is_Parent)
            {
                sql = sql.AddCond("AND a.Is_Parent ={0}", GARRERIAMain.BuildParameterName(GARRERIAFieldList.Assets_No), "(1=1)");
            }
            else
            {
                if (!string.IsNullOrEmpty(this.Assets_No))
                {
                    sql = sql.AddCond("AND a.Assets_No ={0}", GARRERIAMain.BuildParameterName(GARRERIAFieldList.Assets_No), "(1=1)");
                }
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // This mirrors the two branches above. The parameter is added exactly when one of them
            // put its placeholder into the SQL.
            if (Is_Parent || !string.IsNullOrEmpty(this.Assets_No))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFieldList.Assets_No, DbType.String, this.Assets_No);
            }
            if(DataSet.Tables[this.TableName]!=null)
			{
				// Clearing the existing table first means a reload replaces the earlier rows
				// instead of merging with them.
				DataSet.Tables[this.TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
  
            // The key on Assets_No lets Rows.Find locate assets in the loop below. If the result
            // contains the same Assets_No twice, setting the key throws.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Assets_No"] };
            // Today's depreciation rows are matched to loaded assets by Assets_No. For example, an
            // asset with accumulated 1,000 and a Dep_Val of 50 ends with monthly 50 and
            // accumulated 1,050. These in-memory edits leave the touched rows in the Modified
            // state.
            DataTable DataTableDepOfAsset = As_Asset_Dep_Info.GetAllDepOfAsset(this.GARRERIAMain, System.DateTime.Today);
            String Assets_No = String.Empty;
            DataRow rAssetInfo = null;
            foreach (DataRow rAssetDepInfo in DataTableDepOfAsset.Rows)
            {
                // Reading a deleted row's values throws, so deleted depreciation rows are skipped.
                if (rAssetDepInfo.RowState != DataRowState.Deleted)
                {
                    Assets_No = rAssetDepInfo["Assets_No"].ToString();
                    // Find returns null for depreciation rows whose asset was filtered out of this
                    // load, and those rows are ignored.
                    rAssetInfo = DataTable.Rows.Find(Assets_No);
                    if (rAssetInfo != null)
                    {
                        rAssetInfo["Monthly_Depreciation_Amt"] = Convert.ToDecimal(rAssetDepInfo["Dep_Val"]);
                        // The cast to decimal needs a non-null Accumulated_Depreciation_Amt in the
                        // asset row; a DBNull value there makes the cast throw.
                        rAssetInfo["Accumulated_Depreciation_Amt"] = Functions.Add((decimal)rAssetInfo["Accumulated_Depreciation_Amt"], Convert.ToDecimal(rAssetDepInfo["Dep_Val"]));
                    }
                }

            }
        }


        /// <summary>
        /// Each lookup table is added only when the DataSet lacks a table of that name. Repeat
        /// calls therefore add nothing, and Tables.Add never meets a duplicate name. The default
        /// values at the end are set on every call, including when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TABLE.DM_Pr_Organization) < 0)
                {
                    // The organization lookup is built in memory from three fixed id and
                    // description rows, not read from the database.
                    DataTable Dm_Pr_Organization = new DataTable();
                    Dm_Pr_Organization.TableName = GARRERIA.HRMBusiness.TABLE.DM_Pr_Organization;
                    DataColumn Id = Dm_Pr_Organization.Columns.Add(GARRERIA.HRMBusiness.TABLE.DM_Pr_OrganizationFieldList.Id, Type.GetType("System.String"));
                    DataColumn Desrciption = Dm_Pr_Organization.Columns.Add(GARRERIA.HRMBusiness.TABLE.DM_Pr_OrganizationFieldList.Description, Type.GetType("System.String"));

                    DataRowCollection rowCollection = Dm_Pr_Organization.Rows;
                    object[] objMaBP0 = { "H001", "HÀ NAM" };
                    DataRow rowMaBP0 = rowCollection.Add(objMaBP0);

                    rowCollection = Dm_Pr_Organization.Rows;
                    object[] objMaBP1 = { "H002", "HÀ TĨNH" };
                    DataRow rowMaBP1 = rowCollection.Add(objMaBP1);

                    rowCollection = Dm_Pr_Organization.Rows;
                    object[] objMaBP2 = { "C001", "HÀ NỘI" };
                    DataRow rowMaBP2 = rowCollection.Add(objMaBP2);

                    // AcceptChanges marks the fixed rows Unchanged, so they do not count as
                    // pending inserts.
                    Dm_Pr_Organization.AcceptChanges();
                    Dm_Pr_Organization.PrimaryKey = new DataColumn[] { Dm_Pr_Organization.Columns["Id"] };
                    DataSet.Tables.Add(Dm_Pr_Organization);
                }

                if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TABLE.DM_Warranty_Status) < 0)
                {
                    DataSet.Tables.Add(Warranty_Status.GetDataTable(GARRERIAMain));
                }

                 if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.TABLE.DM_Assets_Group) < 0)
                {
                    // Each localized lookup is loaded into this DataSet with its key column. The
                    // empty last argument is passed as it stands.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Assets_Group, TABLE.DM_Assets_GroupFieldList.Id, string.Empty);
                }


                 if (DataSet.Tables.IndexOf(TABLE.DM_Asset_Status) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Asset_Status, TABLE.DM_Asset_StatusFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_Asset_Source) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Asset_Source, TABLE.DM_Asset_SourceFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_Asset_Type) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Asset_Type, TABLE.DM_Asset_TypeFieldList.Id, string.Empty);
                }

                if (DataSet.Tables.IndexOf(TABLE.DM_Asset_Class) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Asset_Class, TABLE.DM_Asset_ClassFieldList.Id, string.Empty);
                } if (DataSet.Tables.IndexOf(TABLE.DM_Asset_Adj_By_Department) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Asset_Adj_By_Department, TABLE.DM_Asset_Adj_By_DepartmentFieldList.Id, string.Empty);
                }if (DataSet.Tables.IndexOf(TABLE.DM_As_Asset_Type_Assets) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_As_Asset_Type_Assets, TABLE.DM_As_Asset_Type_AssetsFieldList.Id, string.Empty);
                }if (DataSet.Tables.IndexOf(TABLE.DM_Origin_Price_Type) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Origin_Price_Type, TABLE.DM_Origin_Price_TypeFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_Depreciation_Method) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Depreciation_Method, TABLE.DM_Depreciation_MethodFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_As_Asset_Livestock_Type) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_As_Asset_Livestock_Type, TABLE.DM_As_Asset_Livestock_TypeFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_As_Livestock_Status) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_As_Livestock_Status, TABLE.DM_As_Livestock_StatusFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_Accounting_Type) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Accounting_Type, TABLE.DM_Accounting_TypeFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_Budget_Type) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Budget_Type, TABLE.DM_Budget_TypeFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_Job) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Job, TABLE.DM_JobFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_Property_Types) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_Property_Types, TABLE.DM_Property_TypesFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.DM_TT_Debt_Account_Code) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_TT_Debt_Account_Code, TABLE.DM_TT_Debt_Account_CodeFieldList.Id, string.Empty);
                }

                 if (DataSet.Tables.IndexOf(TABLE.TAB) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.TAB, TABLE.TABFieldList.Tab, string.Empty);
                }

                // For one customer value, the ward lookup is limited to wards whose district's
                // province name matches a fixed pattern, through two left joins. Every other
                // customer gets the full localized ward table.
                if (DataSet.Tables.IndexOf(TABLE.DM_As_Ward) < 0)
                {
                    if (GARRERIAMain.Customer == GARRERIACustomerList.EvroRio)
                    {
                        string strSql = "SELECT a.* FROM GARRERIA.GARRERIA.DM_As_Ward a LEFT JOIN GARRERIA.GARRERIA.DM_Dp_District b ON a.District_Id = b.Id LEFT JOIN GARRERIA.GARRERIA.DM_Dp_Province c ON b.Province_Id = c.Id WHERE c.Province_Name LIKE N'%Hà Tĩnh%'";
                        DbCommand cmdchild = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                        GARRERIAMain.DbMain.LoadDataSet(cmdchild,DataSet, TABLE.DM_As_Ward);
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.DM_As_Ward, TABLE.DM_As_WardFieldList.Id, string.Empty);
                    }
                }

                if (DataSet.Tables.IndexOf(FTSDMList.TAB_Organization) < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // main object keeps its own instance.
                    DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf(TABLE.PT_WARANTY_STATUS) < 0)
                {
                    // Unlike the other localized lookups, this one passes the AllUser table-list
                    // constant instead of an empty string.
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.PT_WARANTY_STATUS, TABLE.PT_WARANTY_STATUSFieldList.ID, GARRERIATablesList.AllUser);
                }

                 if (DataSet.Tables.IndexOf(TABLE.AS_MAINTENACE_TYPE) < 0)
                 {
                     DataSet.Tables.Add(HRMBusiness.ASSET_V2.Dm_Asm_Maintenace_Type.Maintence_Type(GARRERIAMain));
                 }
            }
            // The null-conditional falls back to an empty string when the system variable entry is
            // null, so the defaults are never null.
            employee_id_manager = GARRERIAMain.SystemVars["EMPLOYEE_ID_MANAGER"]?.ToString() ?? string.Empty;
            pr_organization_id = GARRERIAMain.SystemVars["PR_ORGANIZATION_ID_MANAGER"]?.ToString() ?? string.Empty;
            // The depreciation method and origin-price type always start from fixed constants, not
            // from system variables.
            depreciationMethod = AssetTransaction_Type_List.BY_MONTH;
            origin_Price_Type = GARRERIA.HRMBusiness.ASM.Origin_Price_Type.Price_Type_Bugdet;
            // ToString on a null entry throws; the empty catch keeps the previous value, which
            // starts as an empty string. The four blocks below follow the same pattern.
            try
            {
                asset_status_id = GARRERIAMain.SystemVars["Default_As_Status"].ToString();
            }
            catch
            {

            }
            try
            {
                asset_class_id = GARRERIAMain.SystemVars["As_Assets_Default_Asset_Class_Value"].ToString();
            }
            catch { }
            try
            {
                asset_group_id = GARRERIAMain.SystemVars["As_Assets_Default_Assets_Group_Value"].ToString();
            }
            catch { }
            try
            {
                asset_type_id = GARRERIAMain.SystemVars["As_Assets_Default_Assets_Type_Value"].ToString();
            }
            catch { }
            try
            {
                asset_source_id = GARRERIAMain.SystemVars["As_Assets_Default_Asset_Source_Value"].ToString();
            }
            catch { }
        }
        public override void LoadEmptyData()
        {
            string sql = BuildSqlLoadData();
            // "(1=0)" matches no rows but still returns the procedure's column set, giving an
            // empty table with the right schema for new entries.
            sql = sql.AddCond("(1=0)");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            string sql = BuildSqlLoadData();
            // The asset number is bound as a parameter, not concatenated.
            sql = sql.AddCond("(a."+GARRERIAFieldList.Assets_No+"={0})",GARRERIAMain.BuildParameterName(GARRERIAFieldList.Assets_No));
            if (DataTable != null)
            {
                // Clearing first means the table ends up holding only the requested asset, or
                // nothing if the number is unknown.
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFieldList.Assets_No, DbType.String, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // Lookups are loaded afterwards so the row can be shown or edited with its reference
            // data and defaults in place.
            LoadOtherDm();
        }
        public DataTable LoadAllAssetFromRotation(string tableName,string Cond)
        {
            // Builds a procedure call with two quoted dates: the first of January of the current
            // year and the day before the next first of January, which is the thirty-first of
            // December. Both are formatted with SQLDateFormat in the invariant culture, so the
            // text does not depend on the machine's locale.
            string[] aParam = new string[5];
            aParam[0] = "usp_As_Assets_Load_DATA '";
            aParam[1] = new DateTime(DateTime.Today.Year, 1, 1).ToString(GARRERIA.Base.Utilities.Functions.SQLDateFormat, System.Globalization.CultureInfo.InvariantCulture);
            aParam[2] = "', '";
            aParam[3] = new DateTime(DateTime.Today.Year + 1, 1, 1).AddDays(-1).ToString(GARRERIA.Base.Utilities.Functions.SQLDateFormat, System.Globalization.CultureInfo.InvariantCulture);
            aParam[4] = "'";
            string sql = string.Concat(aParam);
            // A non-empty Cond is taken as an organization id and bound as a parameter, not
            // inserted as condition text.
            if (Cond != string.Empty)
            {
                sql = sql + " AND (a.pr_organization_id =" + GARRERIAMain.BuildParameterName(GARRERIAFieldList.Pr_Organization_Id) + ")";
            }
            // The shift filter is appended on every call, whatever Cond holds.
            sql = sql + " AND shift ='Shift1'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (Cond != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAFieldList.Pr_Organization_Id, DbType.String, Cond);
            }
            // Returns a standalone table under tableName; this object's DataSet and DataTable are
            // left untouched.
            return GARRERIAMain.DbMain.LoadDataTable(cmd, tableName);
        }
        /// <summary>
        /// Unlike LoadDataByID, the table is not cleared before loading. The lookups and defaults
        /// are then loaded through LoadOtherDm.
        /// </summary>
        public void loadByAssetsCard(string assetsCard)
        {            
            string sql = BuildSqlLoadData();
            sql = sql.AddCond("(a." + TABLE.AS_ASSETSFieldList.Assets_Card + "={0})", GARRERIAMain.BuildParameterName(TABLE.AS_ASSETSFieldList.Assets_Card));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, TABLE.AS_ASSETSFieldList.Assets_Card, DbType.String, assetsCard);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Same query shape as loadByAssetsCard but keyed on Assets_No, and it loads no lookups.
        /// </summary>
        public void loadByAssetsNo(string assetsNo)
        {
            string sql = BuildSqlLoadData();
            sql = sql.AddCond("(a." + TABLE.AS_ASSETSFieldList.Assets_No + "={0})", GARRERIAMain.BuildParameterName(TABLE.AS_ASSETSFieldList.Assets_No));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, TABLE.AS_ASSETSFieldList.Assets_No, DbType.String, assetsNo);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Queries the table directly rather than through the load procedure, so no depreciation
        /// overlay or organization-rights filter applies.
        /// </summary>
        public void LoadDataByWarrantyStatus(string warranty_status)
        {
            string SQL = @"SELECT * FROM GARRERIA.GARRERIA.AS_ASSETS AS TAS WHERE (1=1) ";
            if (WARRANTY_STATUS_ID != string.Empty)
            {
                SQL = SQL.AddCond("AND TAS.WARRANTY_STATUS_ID = " + GARRERIAMain.BuildParameterName("WARRANTY_STATUS_ID"));
            }
            if (Assets_No != string.Empty)
            {
                SQL = SQL.AddCond("AND TAS.Assets_No = " + GARRERIAMain.BuildParameterName(TABLE.AS_ASSETSFieldList.Assets_No));
            }
            // The connective carries {0} and {1} placeholders. Functions.Build receives StartDate
            // plain, StartDate quoted and EndDate to produce the Warranty_End_Date range clause.
            // Four of the nine slots stay unfilled.
            string[] aParam = new string[9];
            aParam[0] = SQL;
            aParam[1] = "AND (tas.Warranty_End_Date between {0} and {1})";
            aParam[2] = GARRERIA.Base.Utilities.Functions.ParseDate(StartDate);
            aParam[3] = "'" + GARRERIA.Base.Utilities.Functions.ParseDate(StartDate) + "'";
            aParam[4] = GARRERIA.Base.Utilities.Functions.ParseDate(EndDate);
            SQL = GARRERIA.Base.Utilities.Functions.Build(aParam);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);            
            // Both parameters are added to the command whether or not their clauses were appended
            // above.
            GARRERIAMain.DbMain.AddInParameter(cmd, "WARRANTY_STATUS_ID", DbType.String, warranty_status);
            GARRERIAMain.DbMain.AddInParameter(cmd,TABLE.AS_ASSETSFieldList.Assets_No, DbType.String, Assets_No);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Kiem tra xem du lieu da ton tai
        /// </summary>
        public bool Check_Assets_No(String AssetNo)
        {
            // TOP(1) stops at the first match. Any non-null, non-DBNull scalar means the number is
            // already taken.
            string SQL = "SELECT TOP(1) Assets_No FROM " + TableName + " WHERE Assets_No=" + GARRERIAMain.BuildParameterName(GARRERIAFieldList.Assets_No);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd,GARRERIAFieldList.Assets_No, DbType.String, AssetNo);
            object oResult = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (oResult != null && oResult != DBNull.Value)
            {
                return true;
            }
            return false;           
        }

        /// <summary>
        /// Kiem tra xem du lieu da ton tai
        /// </summary>
        public bool Check_Assets_Card(String AssetCard)
        {
            // Same existence check as Check_Assets_No, but matching on Assets_Card. It returns
            // true as soon as any row carries the card code.
            string SQL = "SELECT TOP(1) Assets_No FROM " + TableName + " WHERE Assets_Card=" + GARRERIAMain.BuildParameterName(GARRERIAFieldList.Assets_Card);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd,GARRERIAFieldList.Assets_Card, DbType.String, AssetCard);
            object oResult = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (oResult != null && oResult != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills blank manager and organization values with the defaults loaded by LoadOtherDm. If
        /// LoadOtherDm has not run, those defaults are empty strings, so the blanks stay blank.
        /// Values that are only whitespace count as blank because of the Trim.
        /// </summary>
        public override void CheckBusinessRules()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (!Is_Import)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Only rows that are not deleted are touched, because reading a deleted
                        // row's values throws.
                        if (row[GARRERIAFieldList.Employee_ID_Manager].ToString().Trim() == string.Empty)
                        {
                            {
                                row[GARRERIAFieldList.Employee_ID_Manager] = employee_id_manager;
                            }

                        }
                        if (row[GARRERIAFieldList.Pr_Organization_Id].ToString().Trim() == string.Empty)
                        {
                            {
                                // A blank organization also overwrites Init_Organization with the
                                // same default, so both columns start out equal.
                                row[GARRERIAFieldList.Pr_Organization_Id] = pr_organization_id;
                                row[GARRERIAFieldList.Init_Organization] = pr_organization_id;
                            }

                        }

                    }



                }
            }
        }
        public override void UpdateData()
        {

            // The affixes are read before any row is touched; a null system variable makes
            // ToString throw, and then no row is changed.
            string sAssetCodePrefix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Prefix"].ToString();
            string sAssetCodePostfix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Postfix"].ToString();
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {

                    // Ngay_Nhap must be set on every added row, because Convert.ToDateTime throws
                    // on DBNull.
                    DateTime restOfDate = Convert.ToDateTime(row[GARRERIAFieldList.Ngay_Nhap]);

                    string year = DateTime.Today.Year.ToString().Substring(DateTime.Today.Year.ToString().Length - 2, 2);
                    // The key counter is padded to at least four digits, so 37 becomes "0037",
                    // while a counter above 9999 keeps all its digits. Assets_No is the last two
                    // digits of Ngay_Nhap's year, then the prefix, then the code; with prefix "P"
                    // and year ending 23 that gives "23P0037". The card is the postfix, then the
                    // last two digits of today's year, then the same code.
                    string AssetCode = GARRERIA.Base.Utilities.Functions.GetPr_key(GARRERIAFieldList.Assets_No, GARRERIAMain).ToString("0000");
                    row[GARRERIAFieldList.Assets_No] = restOfDate.Year.ToString().Substring(restOfDate.Year.ToString().Length - 2) + sAssetCodePrefix + AssetCode;
                    row[GARRERIAFieldList.Assets_Card] = sAssetCodePostfix + year + AssetCode;
                }
            }
            // Numbers are assigned before the base save, so inserted rows carry the generated
            // keys.
            base.UpdateData();  
           
        }

        /// <summary>
        /// The counter is read inside the given transaction. The layout differs from UpdateData():
        /// here Assets_No is prefix, then year, then code, and the card has no year.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            string sAssetCodePrefix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Prefix"].ToString();
            string sAssetCodePostfix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Postfix"].ToString();
            foreach (DataRow row in DataTable.Rows)
            {
                if (!Is_Import)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        DateTime restOfDate = Convert.ToDateTime(row[GARRERIAFieldList.Ngay_Nhap]);
                        string AssetCode;
                        // With prefix "P", a Ngay_Nhap year ending 23 and counter 37, Assets_No
                        // becomes "P230037" and the card becomes the postfix followed by "0037".
                        decimal AssetCodeDe = GARRERIA.Base.Utilities.Functions.GetPr_key(GARRERIAFieldList.Assets_No, GARRERIAMain, tran);
                        AssetCode = AssetCodeDe.ToString("0000");
                        row[GARRERIAFieldList.Assets_No] = sAssetCodePrefix + restOfDate.Year.ToString().Substring(restOfDate.Year.ToString().Length - 2) + AssetCode;
                        row[GARRERIAFieldList.Assets_Card] = sAssetCodePostfix + AssetCode;
                    }
                    // Requires a Component_Block column holding a value Convert.ToBoolean accepts.
                    // The component link is written in the same transaction, using the row's
                    // Assets_No as set above.
                    if (Convert.ToBoolean(row["Component_Block"]))
                    {
                        // Insert Asset Component
                        Add_Assets_Component(row[GARRERIAFieldList.Assets_No].ToString(), row["Component_Class_Id"].ToString(), tran);
                    }
                }
                
            }
            // The base save runs after every row is processed, in the same transaction as any
            // component writes.
            base.UpdateData(tran);
        }
        public bool CheckIfExistInStatus(String Assets_No)
        {
            // Looks the asset number up as a Code in the livestock status lookup table. The
            // parameter name in the SQL text is fixed in the string.
            string SQL = "SELECT TOP 1 Code FROM GARRERIA.GARRERIA.DM_As_Livestock_Status WHERE Code=@Assets_No";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd,GARRERIAFieldList.Assets_No, DbType.String, Assets_No);
            // Any non-null scalar, including DBNull, counts as found.
            if (GARRERIAMain.DbMain.ExecuteScalar(cmd) != null)
            {
                return true;
            }
            return false;
        }
        public override void SetRole()
        {
            // This is the same function constant that LoadData uses to read the user's role range.
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS;
        }

        /// <summary>
        /// Unlike the save paths, the code width comes from a system-variable format; for example,
        /// format "00000" turns key 42 into "00042". The same row instance is changed and returned.
        /// </summary>
        public DataRow AutoGenerate(DataRow row)
        {
            string sAssetCodePrefix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Prefix"].ToString();
            string sAssetCodePostfix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Postfix"].ToString();
            string sAssetCodeFormat = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Format"].ToString();
            DateTime restOfDate = Convert.ToDateTime(row["Ngay_Nhap"]);
            decimal AssetCodeDe = GARRERIA.Base.Utilities.Functions.GetPr_key(GARRERIAFieldList.Assets_No, GARRERIAMain);
            string AssetCode = AssetCodeDe.ToString(sAssetCodeFormat);
            // Assets_No is the prefix, then the last two digits of Ngay_Nhap's year, then the
            // formatted code. The card is the postfix followed by the code.
            row[GARRERIAFieldList.Assets_No] = sAssetCodePrefix + restOfDate.Year.ToString().Substring(restOfDate.Year.ToString().Length - 2) + AssetCode;
            row[GARRERIAFieldList.Assets_Card] = sAssetCodePostfix + AssetCode;
            
            return row;
        }

        /// <summary>
        /// Like AutoGenerate(row), but the counter is read inside the transaction and checked
        /// against rows already in this DataSet.
        /// </summary>
        public DataRow AutoGenerate(DbTransaction tran, DataRow row)
        {
            string sAssetCodePrefix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Prefix"].ToString();
            string sAssetCodePostfix = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Postfix"].ToString();
            string sAssetCodeFormat = GARRERIAMain.SystemVars["As_Assets_Auto_Generate_Assets_No_Format"].ToString();
            DateTime restOfDate = Convert.ToDateTime(row["Ngay_Nhap"]);
            decimal AssetCodeDe = GARRERIA.Base.Utilities.Functions.GetPr_key(GARRERIAFieldList.Assets_No, GARRERIAMain, tran);
            // The filter compares Assets_No with the raw counter as a number. For example, if a
            // row with Assets_No 42 is present, the counter 42 becomes 43. The check runs once, so
            // 43 itself is not re-checked.
            if (DataSet.Tables[TableName].Select(string.Format("Assets_No = {0}", AssetCodeDe)).Length != 0)
            {
                AssetCodeDe = decimal.Add(AssetCodeDe, 1);
            }
            string AssetCode = AssetCodeDe.ToString(sAssetCodeFormat);
            row[GARRERIAFieldList.Assets_No] = sAssetCodePrefix + restOfDate.Year.ToString().Substring(restOfDate.Year.ToString().Length - 2) + AssetCode;
            row[GARRERIAFieldList.Assets_Card] = sAssetCodePostfix + AssetCode;
           
            return row;
        }

        /// <summary>
        /// Works on a private DataSet and returns a grouped copy, so callers get a table that
        /// belongs to no DataSet. The effective date is moved back one day before every comparison
        /// and query.
        /// </summary>
        public static DataTable LoadAssetBlance(GARRERIAMain ftsmain, string asset_no,string employee_id, string pr_organization_id,DateTime effectiveDate)
        {
            DataSet ds = new DataSet();
            string strSQL = string.Empty;
            DbCommand cmd;
            effectiveDate = effectiveDate.AddDays(-1);
            DateTime DateAsset_Start_Min = ftsmain.Get_DateAsset_Start_Min();
            // On or before the earliest asset start date, a single start-and-end procedure
            // supplies the balance. Quantity_End is summed per Assets_No into "Sumvalue".
            if (effectiveDate.CompareTo(DateAsset_Start_Min) <= 0)
            {
                strSQL = GARRERIA.HRMBusiness.Procedure.USP_AS_ASSETS_Load_Balance_Start_End;
                cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                ftsmain.DbMain.LoadDataSet(cmd, ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets);
                Functions.GroupTable(ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets, GARRERIA.HRMBusiness.TABLE.Balance_AssetsFieldList.Assets_No, GARRERIA.HRMBusiness.TABLE.Balance_AssetsFieldList.Quantity_End, "Sumvalue");
                // The grouped table is found under the Assets_No field name and copied before
                // ClearDataSet empties the set, so the caller's table survives the cleanup.
                DataTable balanceTable = ds.Tables[GARRERIA.HRMBusiness.TABLE.Balance_AssetsFieldList.Assets_No].Copy();
                Functions.ClearDataSet(ds);
                return balanceTable;
            }

            string WhereCond = string.Empty;

            // Builds an organization condition from the child nodes of pr_organization_id, with
            // its quotes doubled, joined by OR.
            WhereCond = GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetIdNodeChild(ftsmain, pr_organization_id).AddCond("Pr_Organization_Id", pr_organization_id.Replace("'", "''"), "OR");
            if (WhereCond.Length > 3)
            {
                // Drops the first three characters and the last one of the built condition. For
                // example, a 20-character string becomes the 16 characters that start at index 3;
                // it is later placed inside "IN (...)".
                WhereCond = WhereCond.Substring(3, WhereCond.Length - 4);
            }
            DateTime Date_Inventory = ftsmain.Get_Date_Asset_Inventory();
            // The inventory month and day are placed into the year of the result of
            // DayStartOfMonth(1, effectiveDate.Year).
            DateTime PreviousPickupDate = Functions.DayStartOfMonth(1, effectiveDate.Year);
            PreviousPickupDate = new DateTime(PreviousPickupDate.Year, Date_Inventory.Month, Date_Inventory.Day);

            // Adding one day and then subtracting one leaves PreviousPickupDate on the same date,
            // while Date_Inventory ends one day after it.
            Date_Inventory = PreviousPickupDate.AddDays(1);
            PreviousPickupDate = Date_Inventory.AddDays(-1);
            // The pickup query binds PreviousPickupDate as both the inventory date and the
            // Ngay_Nhap limit. The asset, employee and organization filters are appended only when
            // their inputs are non-empty, and each added placeholder gets a matching parameter
            // below.
            strSQL = GARRERIA.HRMBusiness.Procedure.USP_AS_ASSETS_Load_Balance_StartToEnd_PickupLivestock + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Date_Inventory) + " AND ass.Ngay_Nhap <= " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Ngay_Nhap);
            if (asset_no.Length > 0)
            {
                strSQL = strSQL + " AND ass.Assets_No = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Assets_No);
            }
            if (employee_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Employee_Id = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Employee_Id);
            }
            if (WhereCond.Length > 0)
            {
                strSQL = strSQL + " AND ads.Pr_Organization_Id IN (" + WhereCond + ")";
            }
            cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Date_Inventory, DbType.DateTime, PreviousPickupDate);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Ngay_Nhap, DbType.DateTime, PreviousPickupDate);
            if (asset_no.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Assets_No, DbType.String, asset_no);
            }
            if (employee_id.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Employee_Id, DbType.String, employee_id);
            }
            ftsmain.DbMain.LoadDataSet(cmd, ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets);
            // When the pickup query returns nothing, the method calls itself with Date_Inventory
            // minus one day, which is PreviousPickupDate, and adds the returned grouped table to
            // this set.
            if (ds.Tables[GARRERIA.HRMBusiness.TABLE.Balance_Assets].Rows.Count == 0)
            {
                DataTable tblTemp = LoadAssetBlance(ftsmain, asset_no, employee_id, pr_organization_id, Date_Inventory.AddDays(-1));
                ds.Tables.Add(tblTemp);
            }

            // The rotation-change query uses the same filters as the pickup query, but its
            // Ngay_Nhap limit is the adjusted effective date.
            strSQL = GARRERIA.HRMBusiness.Procedure.USP_AS_ASSETS_Load_Balance_StartToEnd_ChangedRotation + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Date_Inventory) + " AND ass.Ngay_Nhap <= " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Ngay_Nhap);
            if (asset_no.Length > 0)
            {
                strSQL = strSQL + " AND ass.Assets_No = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Assets_No);
            }
            if (employee_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Employee_Id = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Employee_Id);
            }
            if (WhereCond.Length > 0)
            {
                strSQL = strSQL + " AND ads.Pr_Organization_Id IN (" + WhereCond + ")";
            }
            cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Date_Inventory, DbType.DateTime, PreviousPickupDate);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Ngay_Nhap, DbType.DateTime, effectiveDate);
            if (asset_no.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Assets_No, DbType.String, asset_no);
            }
            if (employee_id.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Employee_Id, DbType.String, employee_id);
            }
            // All four queries load under the same Balance_Assets table name, so the later
            // grouping works over their combined rows.
            ftsmain.DbMain.LoadDataSet(cmd, ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets);

            // The three status queries share one shape: the inventory-date placeholder, then an
            // Ngay_Nhap limit at the effective date. Here the organization clause depends on
            // pr_organization_id being non-empty, not on WhereCond.
            string[] aParam = new string[5];
            aParam[0] = GARRERIA.HRMBusiness.Procedure.USP_AS_ASSETS_Load_Balance_StartToEnd_Status;
            aParam[1] = ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Date_Inventory);
            aParam[2] = " AND (ass.Ngay_Nhap <= ";
            aParam[3] = ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.EffectiveDate);
            aParam[4] = ")";
            strSQL = string.Concat(aParam);
            if (asset_no.Length > 0)
            {
                strSQL = strSQL + " AND ass.Assets_No = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Assets_No);
            }
            if (employee_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Employee_Id = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Employee_Id);
            }
            if (pr_organization_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Pr_Organization_Id IN (" + WhereCond + ")";
            }
            cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Date_Inventory, DbType.DateTime, PreviousPickupDate);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.EffectiveDate, DbType.DateTime, effectiveDate);
            if (asset_no.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Assets_No, DbType.String, asset_no);
            }
            if (employee_id.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Employee_Id, DbType.String, employee_id);
            }
            ftsmain.DbMain.LoadDataSet(cmd, ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets);

            // Second status query, built and bound exactly like the first, with only the procedure
            // text changed.
            aParam = new string[5];
            aParam[0] = GARRERIA.HRMBusiness.Procedure.USP_AS_ASSETS_Load_Balance_StartToEnd_Status2;
            aParam[1] = ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Date_Inventory);
            aParam[2] = " AND (ass.Ngay_Nhap <= ";
            aParam[3] = ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.EffectiveDate);
            aParam[4] = ")";
            strSQL = string.Concat(aParam);
            if (asset_no.Length > 0)
            {
                strSQL = strSQL + " AND ass.Assets_No = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Assets_No);
            }
            if (employee_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Employee_Id = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Employee_Id);
            }
            if (pr_organization_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Pr_Organization_Id IN (" + WhereCond + ")";
            }
            cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Date_Inventory, DbType.DateTime, PreviousPickupDate);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.EffectiveDate, DbType.DateTime, effectiveDate);
            if (asset_no.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Assets_No, DbType.String, asset_no);
            }
            if (employee_id.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Employee_Id, DbType.String, employee_id);
            }
            ftsmain.DbMain.LoadDataSet(cmd, ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets);

            // Third status query, with the same filters and parameters as the two before it.
            aParam = new string[5];
            aParam[0] = GARRERIA.HRMBusiness.Procedure.USP_AS_ASSETS_Load_Balance_StartToEnd_Status3;
            aParam[1] = ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Date_Inventory);
            aParam[2] = " AND (ass.Ngay_Nhap <= ";
            aParam[3] = ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.EffectiveDate);
            aParam[4] = ")";
            strSQL = string.Concat(aParam);
            if (asset_no.Length > 0)
            {
                strSQL = strSQL + " AND ass.Assets_No = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Assets_No);
            }
            if (employee_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Employee_Id = " + ftsmain.BuildParameterName(GARRERIA.HRMBusiness.Param.Employee_Id);
            }
            if (pr_organization_id.Length > 0)
            {
                strSQL = strSQL + " AND ads.Pr_Organization_Id IN (" + WhereCond + ")";
            }
            cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Date_Inventory, DbType.DateTime, PreviousPickupDate);
            ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.EffectiveDate, DbType.DateTime, effectiveDate);
            if (asset_no.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Assets_No, DbType.String, asset_no);
            }
            if (employee_id.Length > 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Param.Employee_Id, DbType.String, employee_id);
            }
            ftsmain.DbMain.LoadDataSet(cmd, ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets);

            // Marks the combined rows Unchanged before they are grouped.
            ds.Tables[GARRERIA.HRMBusiness.TABLE.Balance_Assets].AcceptChanges();
            // Sums Quantity_End per Assets_No into "Sumvalue", as in the early-return branch. The
            // copy is taken before ClearDataSet empties the set.
            Functions.GroupTable(ds, GARRERIA.HRMBusiness.TABLE.Balance_Assets, GARRERIA.HRMBusiness.TABLE.Balance_AssetsFieldList.Assets_No, GARRERIA.HRMBusiness.TABLE.Balance_AssetsFieldList.Quantity_End, "Sumvalue");
            DataTable dataReturn = ds.Tables[GARRERIA.HRMBusiness.TABLE.Balance_AssetsFieldList.Assets_No].Copy();
            Functions.ClearDataSet(ds);
            return dataReturn;
        }

        /// <summary>
        /// Links the given asset number to a component class, inside the caller's transaction.
        /// </summary>
        private void Add_Assets_Component(String Assets_No, String Asset_Component, DbTransaction transaction)
        {
            // Check if there is component for this asset already? // Sometime we want to update asset assambly
            As_Assets_Component as_assets_component = new As_Assets_Component(GARRERIAMain, true);
            // Loads the existing component record for this component class with no asset-number
            // filter, so it finds the record whatever asset it points to now.
            as_assets_component.Asset_Component = Asset_Component;
            as_assets_component.Assets_No = String.Empty;
            as_assets_component.LoadData();
            // When no record exists, a new row is created for this asset with quantity 1.
            if (as_assets_component.DataTable.Rows.Count == 0)
            {
                DataRow row = as_assets_component.AddNew();
                row[GARRERIAFieldList.Assets_No] = Assets_No;
                row[TABLE.AS_ASSETS_COMPONENTFieldList.Asset_Component] = Asset_Component;
                row[GARRERIAFieldList.Created_By] = GARRERIAMain.UserInfo.UserID;
                row[GARRERIAFieldList.Created_At] = GARRERIAMain.UserInfo.OrganizationID;

                row[TABLE.AS_ASSETS_COMPONENTFieldList.Quantity] = 1;
                row[GARRERIAFieldList.Ngay_Nhap] = 1;
            }
            else
            {
                //Update asset_no to component 
                as_assets_component.DataTable.Rows[0][GARRERIAFieldList.Assets_No] = Assets_No;
            }
            // Update database   
            as_assets_component.UpdateData(transaction);

        }

    }
}
