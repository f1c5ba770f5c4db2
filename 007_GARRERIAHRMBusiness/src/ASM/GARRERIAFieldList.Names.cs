// Names that As_Assets.cs read as GARRERIAFieldList.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIAFieldList
	{
		public const string Accumulated_Depreciation_Amt = "Accumulated_Depreciation_Amt";
		public const string Accumulated_Depreciation_Amt2 = "Accumulated_Depreciation_Amt2";
		public const string Alert_Maintenace_Before_X_Days = "Alert_Maintenace_Before_X_Days";
		public const string Asset_Allocation_No = "Asset_Allocation_No";
		public const string Asset_Class_Id = "Asset_Class_Id";
		public const string Asset_Source_Id = "Asset_Source_Id";
		public const string Asset_Status_Id = "Asset_Status_Id";
		public const string Assets_Adj_By_Department = "Assets_Adj_By_Department";
		public const string Assets_Adj_Diff_By_Department = "Assets_Adj_Diff_By_Department";
		public const string Assets_Card = "Assets_Card";
		public const string Assets_Group_Id = "Assets_Group_Id";
		public const string Assets_Name = "Assets_Name";
		public const string Assets_Name_Other = "Assets_Name_Other";
		public const string Assets_No = "Assets_No";
		public const string Assets_Org_Name = "Assets_Org_Name";
		public const string Assets_QR_Code = "Assets_QR_Code";
		public const string Assets_Type_Id = "Assets_Type_Id";
		public const string Barcode = "Barcode";
		public const string Components_Cost = "Components_Cost";
		public const string Created_At = "Created_At";
		public const string Created_By = "Created_By";
		public const string Department_ID = "Department_ID";
		public const string DepreciationMethod = "DepreciationMethod";
		public const string Employee_ID_Manager = "Employee_ID_Manager";
		public const string IS_Pool = "IS_Pool";
		public const string Init_Organization = "Init_Organization";
		public const string Is_Not_Used = "Is_Not_Used";
		public const string Is_Parent = "Is_Parent";
		public const string Is_Update_Checked = "Is_Update_Checked";
		public const string Maintenace_Type_ID = "Maintenace_Type_ID";
		public const string Manufacture_Date = "Manufacture_Date";
		public const string Model = "Model";
		public const string Modified_At = "Modified_At";
		public const string Modified_By = "Modified_By";
		public const string Monthly_Depreciation_Amt = "Monthly_Depreciation_Amt";
		public const string Monthly_Depreciation_Amt_USD = "Monthly_Depreciation_Amt_USD";
		public const string Ngay_Cap_Nhat = "Ngay_Cap_Nhat";
		public const string Ngay_Ket_Thuc = "Ngay_Ket_Thuc";
		public const string Ngay_Nhap = "Ngay_Nhap";
		public const string Nom_Fab = "Nom_Fab";
		public const string Number_Of_Remaining_Days = "Number_Of_Remaining_Days";
		public const string Origin_Price_Type = "Origin_Price_Type";
		public const string Original_Price = "Original_Price";
		public const string Original_Price2 = "Original_Price2";
		public const string Original_Price_Remaining = "Original_Price_Remaining";
		public const string Original_Price_USD = "Original_Price_USD";
		public const string PIC = "PIC";
		public const string Parent_Id = "Parent_Id";
		public const string Pr_Organization_Id = "Pr_Organization_Id";
		public const string Quantity = "Quantity";
		public const string Remaining_Value_By_Department = "Remaining_Value_By_Department";
		public const string Remark = "Remark";
		public const string Residual_Value = "Residual_Value";
		public const string Residual_Value_USD = "Residual_Value_USD";
		public const string Serial = "Serial";
		public const string Source_Of_Asset = "Source_Of_Asset";
		public const string Specifications = "Specifications";
		public const string Updated_At = "Updated_At";
		public const string Updated_By = "Updated_By";
		public const string Upgrade_Cost = "Upgrade_Cost";
		public const string WARRANTY_PERIOD = "WARRANTY_PERIOD";
		public const string WARRANTY_STATUS_ID = "WARRANTY_STATUS_ID";
		public const string Warranty_End_Date = "Warranty_End_Date";
		public const string Warranty_Start_Date = "Warranty_Start_Date";
		public const string Year_Start = "Year_Start";
		public const string its = "its";
	}
}
