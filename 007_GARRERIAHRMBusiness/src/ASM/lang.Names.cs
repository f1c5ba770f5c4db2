// Names that Dm_Hr_Assets_Sources.cs, Dm_Hr_Assets_Status.cs, Dm_Hr_Assets_Suppliers.cs ... read as lang.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class lang
	{
		public const string Address = "Address";
		public const string Assets_Sources_Code = "Assets_Sources_Code";
		public const string Assets_Status_Code = "Assets_Status_Code";
		public const string Assets_Suppliers_Code = "Assets_Suppliers_Code";
		public const string Assets_Type_Code = "Assets_Type_Code";
		public const string Assets_Type_Description = "";
		public const string Created_Date = "Created_Date";
		public const string Email = "Email";
		public const string Last_Modified_Date = "Last_Modified_Date";
		public const string Mobile_Phone = "Mobile_Phone";
		public const string Name_Contact = "Name_Contact";
		public const string Remark = "Remark";
		public const string Status = "Status";
		public const string Supplier_Code = "Supplier_Code";
		public const string Supplier_Id = "Supplier_Id";
		public const string Supplier_Name = "Supplier_Name";
		public const string User_Created = "User_Created";
		public const string User_Modified = "User_Modified";
		public const string Web_Site = "Web_Site";
		public const string _Temp_Id_ = "_Temp_Id_";
	}
}
