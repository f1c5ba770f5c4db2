// Names that Hr_Candidates_Collated.cs read as Hr_Candidates_Collated_Name.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Collated_Name
	{
		public const string Field_Address_Of_Company = "Field_Address_Of_Company";
		public const string Field_Candidates_ID = "Field_Candidates_ID";
		public const string Field_Collated_Date_Of_Birth = "Field_Collated_Date_Of_Birth";
		public const string Field_Collated_Fullname = "Field_Collated_Fullname";
		public const string Field_Collated_Position = "Field_Collated_Position";
		public const string Field_Collated_Sex = "Field_Collated_Sex";
		public const string Field_Company_Name = "Field_Company_Name";
		public const string Field_Contact_Fullname = "Field_Contact_Fullname";
		public const string Field_Contact_Name = "Field_Contact_Name";
		public const string Field_Contact_Phone = "Field_Contact_Phone";
		public const string Field_Contact_Position = "Field_Contact_Position";
		public const string Field_Contact_Type = "Field_Contact_Type";
		public const string Field_Contact_Value = "Field_Contact_Value";
		public const string Field_Level_Of_Experience_Achieved = "Field_Level_Of_Experience_Achieved";
		public const string Field_Reason_For_Termination = "Field_Reason_For_Termination";
		public const string Field_Remark = "Field_Remark";
		public const string Field_To_Perform_Job = "Field_To_Perform_Job";
		public const string Field_Warning_Content = "Field_Warning_Content";
		public const string Field_Work_Begin = "Field_Work_Begin";
		public const string Field_Work_End = "Field_Work_End";
		public const string Table_Collated_Type = "Table_Collated_Type";
		public const string Table_Name = "Hr_Candidates_Collated_Name";
	}
}
