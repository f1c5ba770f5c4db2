// Names that Hr_Certification_Temp_Web.cs reads as Hr_Certification_Temp_Web_MetaData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Certification_Temp_Web_MetaData
    {
        public const string SqlLoadEmployeeId = "";
        public const string c_Academic_Rank_ID = "c_Academic_Rank_ID";
        public const string c_Academic_Rank_ID_Search = "c_Academic_Rank_ID_Search";
        public const string c_Certification_ID = "c_Certification_ID";
        public const string c_Certification_ID_Search = "c_Certification_ID_Search";
        public const string c_Code = "c_Code";
        public const string c_Code_Search = "c_Code_Search";
        public const string c_Convert_Money = "c_Convert_Money";
        public const string c_Convert_Money_Search = "c_Convert_Money_Search";
        public const string c_Convert_Rate_Money = "c_Convert_Rate_Money";
        public const string c_Convert_Rate_Money_Search = "c_Convert_Rate_Money_Search";
        public const string c_Decision_Date = "c_Decision_Date";
        public const string c_Decision_Date_Search = "c_Decision_Date_Search";
        public const string c_Decision_Number = "c_Decision_Number";
        public const string c_Decision_Number_Search = "c_Decision_Number_Search";
        public const string c_Description = "c_Description";
        public const string c_Description_Search = "c_Description_Search";
        public const string c_Education_ID = "c_Education_ID";
        public const string c_Education_ID_Search = "c_Education_ID_Search";
        public const string c_Employee_ID_Search = "c_Employee_ID_Search";
        public const string c_Issue_Date = "c_Issue_Date";
        public const string c_Issue_Date_Search = "c_Issue_Date_Search";
        public const string c_Languague_ID = "c_Languague_ID";
        public const string c_Languague_ID_Search = "c_Languague_ID_Search";
        public const string c_Languague_Rank_ID = "c_Languague_Rank_ID";
        public const string c_Languague_Rank_ID_Search = "c_Languague_Rank_ID_Search";
        public const string c_Name = "c_Name";
        public const string c_Name_Search = "c_Name_Search";
        public const string c_PM_Certification_Group = "c_PM_Certification_Group";
        public const string c_PM_Certification_Group_Search = "c_PM_Certification_Group_Search";
        public const string c_PM_Certification_Kind = "c_PM_Certification_Kind";
        public const string c_PM_Certification_Kind_Search = "c_PM_Certification_Kind_Search";
        public const string c_Reward_Name = "c_Reward_Name";
        public const string c_Reward_Name_Search = "c_Reward_Name_Search";
        public const string c_Source = "c_Source";
        public const string c_Source_Country = "c_Source_Country";
        public const string c_Source_Country_Search = "c_Source_Country_Search";
        public const string c_Source_District = "c_Source_District";
        public const string c_Source_District_Search = "c_Source_District_Search";
        public const string c_Source_Province = "c_Source_Province";
        public const string c_Source_Province_Search = "c_Source_Province_Search";
        public const string c_Source_Search = "c_Source_Search";
        public const string c_Source_Ward = "c_Source_Ward";
        public const string c_Source_Ward_Search = "c_Source_Ward_Search";
        public const string m_TableName = "m_TableName";
    }
}
