// Names that Hr_Candidates_Info_New.UpdateData.cs read as FNames.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class FNames
	{
		public const string Aso_Quan_Huyen_Id = "Aso_Quan_Huyen_Id";
		public const string Aso_Tinh_Tphcm_Id = "Aso_Tinh_Tphcm_Id";
		public const string DATE_OF_BIRTH = "DATE_OF_BIRTH";
		public const string DOB_YEAR = "DOB_YEAR";
		public const string Hr_CandidatesId = "Hr_CandidatesId";
		public const string Name_EN = "Name_EN";
		public const string Name_VN = "Name_VN";
		public const string Native_Place = "Native_Place";
		public const string Native_Place_Aso_Quan_Huyen_Id = "Native_Place_Aso_Quan_Huyen_Id";
		public const string Native_Place_District_Id = "Native_Place_District_Id";
		public const string Native_Place_EN = "Native_Place_EN";
		public const string Native_Place_Prefix = "Native_Place_Prefix";
		public const string Native_Place_Province_Id = "Native_Place_Province_Id";
		public const string Native_Place_VN = "Native_Place_VN";
		public const string Permanent_Residence_Address = "Permanent_Residence_Address";
		public const string Permanent_Residence_City_Id = "Permanent_Residence_City_Id";
		public const string Permanent_Residence_District_Id = "Permanent_Residence_District_Id";
		public const string Permanent_Residence_Full_EN = "Permanent_Residence_Full_EN";
		public const string Permanent_Residence_Full_VN = "Permanent_Residence_Full_VN";
		public const string Place_of_Birth = "Place_of_Birth";
		public const string Place_of_Birth_Aso_Quan_Huyen_Id = "Place_of_Birth_Aso_Quan_Huyen_Id";
		public const string Place_of_Birth_District_Id = "Place_of_Birth_District_Id";
		public const string Place_of_Birth_EN = "Place_of_Birth_EN";
		public const string Place_of_Birth_Prefix = "Place_of_Birth_Prefix";
		public const string Place_of_Birth_Province_ID = "Place_of_Birth_Province_ID";
		public const string Place_of_Birth_VN = "Place_of_Birth_VN";
		public const string Temporary_Residence_Address = "Temporary_Residence_Address";
		public const string Temporary_Residence_City_Id = "Temporary_Residence_City_Id";
		public const string Temporary_Residence_District_Id = "Temporary_Residence_District_Id";
		public const string Temporary_Residence_Full_EN = "Temporary_Residence_Full_EN";
		public const string Temporary_Residence_Full_VN = "Temporary_Residence_Full_VN";
	}
}
