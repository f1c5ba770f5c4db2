// Names that Hr_Candidates_Info_New_Temp.LoadFields.cs read as DataCatalog.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DataCatalog
	{
		public static class Hr_Candidates_Info_New_Temp
		{
			public const string AccountNumber = "AccountNumber";
			public const string Applied_Position_Code = "Applied_Position_Code";
			public const string Bank = "Bank";
			public const string Birth_Day = "Birth_Day";
			public const string Birthplace = "Birthplace";
			public const string Branch_Bank = "Branch_Bank";
			public const string CV_Content = "CV_Content";
			public const string Candidate = "Candidate";
			public const string Car_License_Expire = "Car_License_Expire";
			public const string CountryCode = "CountryCode";
			public const string Create_Date = "Create_Date";
			public const string Curent_Locality_Code = "Curent_Locality_Code";
			public const string Current_Address = "Current_Address";
			public const string Education_Common_Level_Code = "Education_Common_Level_Code";
			public const string Education_Grade_Code = "Education_Grade_Code";
			public const string Education_Stage_Code = "Education_Stage_Code";
			public const string Email = "Email";
			public const string ExcludedList = "ExcludedList";
			public const string FatherName_Birthday = "FatherName_Birthday";
			public const string FatherName_IDNumber = "FatherName_IDNumber";
			public const string FatherName_IDNumber_Date = "FatherName_IDNumber_Date";
			public const string FatherName_IDNumber_Province = "FatherName_IDNumber_Province";
			public const string FatherName_Job = "FatherName_Job";
			public const string FatherName_Nation = "FatherName_Nation";
			public const string Fathername = "Fathername";
			public const string Filer = "Filer";
			public const string Filing_Date = "Filing_Date";
			public const string Filing_Status_Code = "Filing_Status_Code";
			public const string Hobbies = "Hobbies";
			public const string HusbandName_Birthday = "HusbandName_Birthday";
			public const string HusbandName_IDNumber = "HusbandName_IDNumber";
			public const string HusbandName_IDNumber_Date = "HusbandName_IDNumber_Date";
			public const string HusbandName_IDNumber_Province = "HusbandName_IDNumber_Province";
			public const string HusbandName_Job = "HusbandName_Job";
			public const string HusbandName_Nation = "HusbandName_Nation";
			public const string ID = "ID";
			public const string IDDate = "IDDate";
			public const string IDNumber = "IDNumber";
			public const string IDNumber_Date = "IDNumber_Date";
			public const string IDNumber_Province = "IDNumber_Province";
			public const string IDPlace = "IDPlace";
			public const string IdentityField = "IdentityField";
			public const string Is_HaveRelative = "Is_HaveRelative";
			public const string Is_HaveVideoClip = "Is_HaveVideoClip";
			public const string Marital_Status_Code = "Marital_Status_Code";
			public const string Married_Day = "Married_Day";
			public const string Married_and_Single_Type = "Married_and_Single_Type";
			public const string MotherName_Birthday = "MotherName_Birthday";
			public const string MotherName_IDNumber = "MotherName_IDNumber";
			public const string MotherName_IDNumber_Date = "MotherName_IDNumber_Date";
			public const string MotherName_IDNumber_Province = "MotherName_IDNumber_Province";
			public const string MotherName_Job = "MotherName_Job";
			public const string MotherName_Nation = "MotherName_Nation";
			public const string Mothername = "Mothername";
			public const string Nation_Code = "Nation_Code";
			public const string Nationality = "Nationality";
			public const string Native_Nation_Code = "Native_Nation_Code";
			public const string Note = "Note";
			public const string Notes_Experience = "Notes_Experience";
			public const string Permanent_Address = "Permanent_Address";
			public const string Permanent_Locality_Code = "Permanent_Locality_Code";
			public const string Phone_Number = "Phone_Number";
			public const string Photo = "Photo";
			public const string PitsAccount = "PitsAccount";
			public const string Recruitment_Resource_Code = "Recruitment_Resource_Code";
			public const string Referencer = "Referencer";
			public const string Religion_Code = "Religion_Code";
			public const string Sex_Code = "Sex_Code";
			public const string ShareID = "ShareID";
			public const string Special_Health = "Special_Health";
			public const string Special_Skill = "Special_Skill";
			public const string Spouse = "Spouse";
			public const string Taxi_Code = "Taxi_Code";
			public const string Type_Of_Car = "Type_Of_Car";
			public const string WifeName_Birthday = "WifeName_Birthday";
			public const string WifeName_IDNumber = "WifeName_IDNumber";
			public const string WifeName_IDNumber_Date = "WifeName_IDNumber_Date";
			public const string WifeName_IDNumber_Province = "WifeName_IDNumber_Province";
			public const string WifeName_Job = "WifeName_Job";
			public const string WifeName_Nation = "WifeName_Nation";
			public const string YourChild1_Birthday = "YourChild1_Birthday";
			public const string YourChild1_IDNumber = "YourChild1_IDNumber";
			public const string YourChild1_IDNumber_Date = "YourChild1_IDNumber_Date";
			public const string YourChild1_IDNumber_Province = "YourChild1_IDNumber_Province";
			public const string YourChild1_Name = "YourChild1_Name";
			public const string YourChild1_Nation = "YourChild1_Nation";
			public const string YourChild2_Birthday = "YourChild2_Birthday";
			public const string YourChild2_IDNumber = "YourChild2_IDNumber";
			public const string YourChild2_IDNumber_Date = "YourChild2_IDNumber_Date";
			public const string YourChild2_IDNumber_Province = "YourChild2_IDNumber_Province";
			public const string YourChild2_Name = "YourChild2_Name";
			public const string YourChild2_Nation = "YourChild2_Nation";
			public const string checkcandidates = "checkcandidates";
		}
	}
}
