/*
 * Builds the column schema for a candidate record. LoadFields overrides the ObjectBase hook and
 * fills FieldCollection with one FieldInfo per stored column. Each entry comes from
 * GARRERIAMain.FieldManager, which is given the instance's TableName, a column name and an ADO.NET
 * DbType. The list holds 153 entries, covering link ids, personal and contact details, interview
 * and contract dates, language scores, file paths, resignation workflow columns and uniform
 * measurements. Afterwards the method sets ExcludedFieldList to one comma-separated string of
 * further names, none of which matches a registered column name exactly.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New : ObjectBase
    {
        /// <summary>
        /// The method takes no arguments and returns nothing. Its whole effect is the two
        /// assignments to FieldCollection and ExcludedFieldList. It reads TableName on every
        /// GetFieldInfo call, so TableName must already hold the intended table when this runs, or
        /// all 153 entries are built against whatever value it has. Every call passes true as the
        /// fourth argument, so that flag never tells one column apart from another here; its
        /// meaning is decided inside FieldManager.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call instead of clearing or appending to the old one.
            // Calling LoadFields twice therefore gives the same 153 entries, not 306 duplicates. A
            // reference to FieldCollection taken before the call still points at the previous
            // list.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
			// Entries are added in source order, so a column's index in FieldCollection is its
			// position here: ID is 0, CandidateId is 1, Candidate_apply_history_id is 2, and so
			// on. If anything reads fields by position, inserting or moving a line shifts every
			// later index. Appending new columns at the end keeps earlier indexes stable.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CandidateId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidate_apply_history_id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Group_Department_Id", DbType.Int32, true));
			// User_Own is declared as String, as are User_Own_Start_working, User_Own_Communicator
			// and User_Own_Interview_Scheduled further down. In contrast, Entry_User,
			// Last_Mod_User and the Resign_*_user columns are Int32, so values for these two
			// groups must be supplied in different types.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Own", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Source_Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Source_LinkApply", DbType.String, true));
			// NameFile and PathFile are one file name/path pair. The list also registers eight
			// numbered CV path columns, a separate ID card path and two file-content paths. Each
			// is its own String column, so writing one does not fill the others.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameFile", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFile", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fullname_VN", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sex_id", DbType.Int32, true));
			// DbType.Date is the ADO.NET type for a date with no time part. The same DbType is
			// used for every date-like column in this list, including Interview_Time, Entry_Date,
			// Last_Mod_Date and the Resign_*_date columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BirthDay", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Phone", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Website", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address", DbType.String, true));
			// Sys_Country_Id, Sys_City_Id and Sys_Region_Id form one set of place ids. Similar
			// sets appear later with Today, From/To and FromId/CurrentId in their names. Each is a
			// distinct column, so a value written to one set is not copied to any other.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Country_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_City_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Region_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Interested_Region", DbType.Int32, true));
			// Experire_year is Decimal, so a value such as 2.5 years can be held. Experire_text,
			// registered further down, keeps a free-text form beside it. Column names are passed
			// as literal strings, so any lookup must match them exactly as spelled here, including
			// Experire and the later Protal and Sofl prefixes.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Experire_year", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Interview_Result", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Interview_Time", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Interview_Location", DbType.String, true));
			// The probation and official periods each get a start date, an end date and an Int32
			// contract type id. That is four Date columns plus two ids, all kept separate, so one
			// period can be filled while the other stays empty.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Probation_StartDate", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Probation_EndDate", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Offical_StartDate", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Offical_EndDate", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Probation_ContractTypeId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Offical_ContractTypeId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Marial_Status_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Experire_text", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sample_CVURL", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Height", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Weight", DbType.Decimal, true));
			// Tax, SI and ID card numbers are String rather than numeric. Any leading zeros or
			// separators in these values are therefore kept as given.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_No", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_No", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_Location", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SI_Batch", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_Card_No", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Issue_Date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Issue_Location", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Protal_Email", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Protal_Pass", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Blood_Type", DbType.String, true));
			// Sys_CountryFrom_Id, Sys_CountryTo_Id, Sys_RegionFrom_Id and Sys_RegionTo_Id differ
			// from the later Sys_Country_FromId and Sys_City_FromId only in underscore placement.
			// They are separate strings, so both spellings are registered as different columns.
			// Sys_Region_FromId and Sys_Region_ToId appear only in ExcludedFieldList.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_CountryFrom_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_CountryTo_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_RegionFrom_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_RegionTo_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hobbies_Note", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Interview_Note", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidate_Note", DbType.String, true));
			// The four Sofl skill scores and Sofl_All are Decimal, which allows fractional scores
			// such as 6.5. Sofl_Level is a String, so the level is stored as text, not derived
			// from the scores by this code.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sofl_All", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sofl_Listening", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sofl_Reading", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sofl_Speaking", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sofl_Writing", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sofl_Level", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Skype", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Protal_Company", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Protal_Code", DbType.String, true));
			// These four Int32 columns hold single ids for the interview, skill evolution,
			// recruitment info and benefit records. Each therefore links to at most one of each.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidate_Interview_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidate_SkillEvolution_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Recruitment_Info_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Recruitment_Benefit_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Company_id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_CompanyAd_id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Country_Today_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_City_Today_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Region_Today_Id", DbType.Int32, true));
			// Comunication_To is an Int32 id. Hr_Communication_Id, Hr_Communication_Time and
			// Hr_Communication_Company are registered later as a separate group, with Time stored
			// as a String rather than a Date.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comunication_To", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_Place", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lastname_VN", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidate_code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ethnic", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Religion", DbType.Int32, true));
			// Entry_Date/Entry_User and Last_Mod_Date/Last_Mod_User are the record-level audit
			// pairs. The resignation block further down has its own created and modified pairs, so
			// updating one set leaves the other unchanged.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Entry_Date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Entry_User", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Mod_Date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Mod_User", DbType.Int32, true));
			// File_Content is declared as String, so file content is carried as text in this
			// column, alongside File_Type.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "File_Content", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "File_Type", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Own_Start_working", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Own_Communicator", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Own_Interview_Scheduled", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Referrer_Phone", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Language_Skill_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Language_Level_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "degrees_special_desc", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "degrees_other_desc", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Protal_Link_Follow_up", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Protal_Email_Company", DbType.String, true));
			// Save_Active is String, whereas Save_Resign_Start is Int32. The same holds for
			// Ischeck, IsTermination and IsUniformSize, which are String even though their names
			// read like flags. Values must be passed in the declared type.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Save_Active", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "path_id_card", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "path_id_file_content", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "path_extract_file_content", DbType.String, true));
			// Copy_Right_CompanyId keeps the Int32 id, and Copy_Right_Company keeps a String
			// beside it. Both are registered, so each must be written separately.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Copy_Right_CompanyId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Copy_Right_Company", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Communication_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Communication_Time", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Communication_Company", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ischeck", DbType.String, true));
			// This set uses FromId and CurrentId endings and a City column. It does not replace
			// Sys_CountryFrom_Id or Sys_Country_Today_Id registered earlier.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Country_FromId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_City_FromId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_Country_CurrentId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_City_CurrentId", DbType.Int32, true));
			// Eight CV path slots are registered: PathFilecv, then PathFilecv2 through
			// PathFilecv8. The count is fixed by these lines, so a ninth slot would need its own
			// Add call.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv2", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv3", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv4", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv5", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv6", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv7", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PathFilecv8", DbType.String, true));
			// The resignation columns start here. There is a reason id plus a free-text reason,
			// Int32 approver ids for direct, head, HR and MD, and Date columns for notice, last
			// day and post date. They end with their own created and modified user/date pairs.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_reason_id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_reason", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Return_enterprise", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_Approval_DirectId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_Approval_HeadId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_Approval_HrId", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Save_Resign_Start", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_Approval_MdId", DbType.Int32, true));
			// Resign_NoticeDate, Resign_LastDay and Resign_PostDate are all DbType.Date. Nothing
			// in this method enforces any ordering between them.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_NoticeDate", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_LastDay", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_PostDate", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_ReplacePerson", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_Note", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Head_AdviseNote", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_AdviseNote", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_created_user", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_created_date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_modified_user", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Resign_modified_date", DbType.Date, true));
			// These four Group_Department_*_Id columns follow the same director/head/HR/MD split
			// as the Resign_Approval_* ids above. They are separate columns, and this method does
			// not link the two sets.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Department_Director_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Department_Head_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Department_HR_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Department_MD_Id", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DevicePassword", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsTermination", DbType.String, true));
			// Termination_Date is a Date column registered next to the String IsTermination.
			// Because they are independent, one can be set without the other.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Termination_Date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_Aplicant", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize", DbType.String, true));
			// The IsUniformSize_* measurements are all Decimal, so fractional sizes are allowed.
			// IsUniformSize_Description is the only String in the group apart from IsUniformSize
			// itself.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_ChestLine", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_Shoulder", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_Waist", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_YardilsNo1", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_YardilisNo2", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_HipMeasurement", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_Face", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_SizeWidth", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsUniformSize_Description", DbType.String, true));
            // ExcludedFieldList is one string, with names separated by commas and no spaces. A new
            // name must follow the same form, since a space would become part of the name. None of
            // these names matches a FieldCollection entry exactly. For example, Reference_Phone
            // differs from Referrer_Phone, and Sys_Region_FromId differs from Sys_RegionFrom_Id.
            // Many excluded names sit beside a registered id column as its Name counterpart, such
            // as SexName beside Sex_id and Ethnic_Name beside Ethnic.
            ExcludedFieldList = "Get_Photo,Get_Photo_Name,Sys_Country_FromName,Sys_Country_To_Name,Sys_Region_To_Name,Sys_Region_From_Name,Comunication_Name,ContractTypeProbationName,ContractTypeOfficalName,Sofl_Level_Name,Protal_Company_Name,Candidate_InterviewName,Candidate_SkillEvolutionName,SexName,MarialStatusName,Sys_Language_Skill_Name,Sys_Language_Level_Name,Candidate_Interview_Int_Resul,Candidate_type_mark,Sys_Region_Today_Name,Sys_City_Today_Name,Sys_Country_Today_Name,Entry_User_Name,Last_Mod_UserName,User_OwnName,User_Own_Start_workingName,User_Own_CommunicatorName,User_Own_Interview_ScheduledName,Sofl_LevelName,Sys_Country_ToName,CommunicaterName,Ethnic_Name,Religion_Name,SpecialName,Candidate_Interview_Int_Result_Name,ProbationContractName,OffcialContractName,Hr_Recruitment_Info_Code,Sys_FunctionListId,Sys_FunctionListName,Hr_Recruitment_Info_Position,Hr_Recruitment_Info_Quantity,Hr_Recruitment_Benefit_Salary_Propose,Hr_Recruitment_Benefit_Salary_Net,Hr_Recruitment_Benefit_Budget_From,Hr_Recruitment_Benefit_Other_Benefit,CompanyName,Hr_Are_People_Quit,Candidate_Interview_Experience_Year,Sys_Region_FromName,Candidate_Interview_Experience_Desc,Candidate_apply_history_IsView,Candidate_Experience_Position,Candidate_apply_history_created_stringDate,history_modified_stringDate,Interview_last_Modified_StringDate,Interview_created_stringDate,Experice_code_Position,Sys_Group_Department_Name,Candidate_Coment_Detail,Candidate_Cost_Money,Candidate_Cost_Type,Candidate_Interview_Coment_Relear,Candidate_typeName,Candidate_type_Name,Candidate_active_Name,Hr_Recruitment_Benefit_Salary_Note,Recruiter_Status_Id,Candidate_Toecic_Code,Candidate_Toeic_Name,Candidate_languge_name,Candidate_Last_Name,Candidate_First_Name,Candidate_Fullname,Candidate_History_Code,Hr_Recruitment_Info_created_stringDate,Comunication_Time,Comunication_Commpany,Reference_Phone,Hobbies_Hobby_Name,Candidate_File_Orgin,Paper_fit,Language_History_Language_Name,Language_History_Skill_Name,Hr_Recruitment_Info_Last_Modified_StringDate,Degree_Code,Interview_Code,IsView,Candidate_evalute_Id,Language_Skill_Name,Sys_File_Management_Id,Candidate_Statistic_Id,Candidate_Resigning_Reason,Sys_File_Management_Extract,Sys_Region_FromId,Sys_Region_ToId,TypeName";
        }
    }
}
