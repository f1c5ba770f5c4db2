/*
 * Sets up the candidate list grid and fills it with data. The grid is first built from the
 * DataObject's DataSet and main table. Each field then gets a column type: text, date, number or
 * multi-column combo. BindData runs last. Most combo columns take their choices from lookup tables
 * that travel in the same DataSet, fetched by table name. Those tables must therefore already be
 * loaded when BindGrid runs. The whole method is one fixed sequence that keeps no state of its own
 * between calls.
 */
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using System.Data;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Filters : FrmDataList
    {
        /// <summary>
        /// Làm tươi dữ liệu
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the DataObject's DataSet, its DataTable and the form's
            // TableName. This must come before any Set*Column call, because those calls configure
            // the columns of the grid created here.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);

            // ID is the only text column set with a single flag. Every other text column passes
            // false twice, so ID's second setting is left to SetTextColumn's default.
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CreatedDate"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RecruitRequestID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RecruitRequest"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FullName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("External_CandidateID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SourceCandidateID"), false, false);
            // The date column is bound to DateOfBirth2, the field name exactly as it stands, not
            // to a field named DateOfBirth.
            grid.SetDateColumn(DataObject.GetFieldInfo("DateOfBirth2"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PlaceOfBirthID"), false, false);
            // Sex takes its choices from a list built through GARRERIAMain, not from
            // the DataSet. This column does not depend on which tables were loaded with the data.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SexID"), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            // Combo arguments are the field info, the lookup table, two column names,
            // ComboComType.IDOnly and false. DataSet.Tables[name] returns null when no table has
            // that name, so the lookup table must exist under exactly this name.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("NativeID"), DataObject.DataSet.Tables["TRAIT"], "CODE", "IDPK", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("NationID"), DataObject.DataSet.Tables["NATIONALITY"], "CODE", "IDPK", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDCard"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PasportNo"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PasportPlace"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("PasportDate"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TaxCode"), false, false);
            // The two column names here are in the opposite order to the TRAIT and NATIONALITY
            // combos above: the table's own ID column comes first, then CODE. When adding a combo,
            // copy the order used by a column on the same lookup table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MaritalStatus"), DataObject.DataSet.Tables["MARITALSTATUS"], "MARITALSTATUSID", "CODE", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MilitaryStatusID"), DataObject.DataSet.Tables["MILITARYSTATUS"], "MILITARYSTATUSID", "CODE", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Height"), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ReligionID"), DataObject.DataSet.Tables["RELIGION"], "RELIGIONID", "CODE", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BankAccount"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BankCodeID"), false, false);
            // IsRejectOffer is set up as a number column, not as a combo or text column, so its
            // stored numeric value is what the grid shows.
            grid.SetNumberColumn(DataObject.GetFieldInfo("IsRejectOffer"));
            grid.SetTextColumn(DataObject.GetFieldInfo("RejectReason"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ApplyChannel"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FileURL"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FileName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NoteMatching"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("ApplyDate"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NoteCapacity"), false, false);
            // HR_EMPLOYEE serves three combo columns: RecommendID, InterviewerID and
            // EmploymentTypeResultID. The first two pass CODE then IDPK, while
            // EmploymentTypeResultID passes HR_EMPLOYEEID then CODE. Changing how this table is
            // loaded affects all three columns.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("RecommendID"), DataObject.DataSet.Tables["HR_EMPLOYEE"], "CODE", "IDPK", ComboComType.IDOnly, false);
            // SHRD_ORGSTRUCTURE is also used by OrgStructureResultID further down, which passes
            // SHRD_ORGSTRUCTUREID then CODE instead of CODE then IDPK.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("OrgIntroID"), DataObject.DataSet.Tables["SHRD_ORGSTRUCTURE"], "CODE", "IDPK", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SourID"), DataObject.DataSet.Tables["HR_RECRUITMENTSOURCE"], "CODE", "IDPK", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("InterviewerID"), DataObject.DataSet.Tables["HR_EMPLOYEE"], "CODE", "IDPK", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DetailCareerPath"), false, false);  
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("DegreeID"), DataObject.DataSet.Tables["HR_F_DEGREE"], "HR_F_DEGREEID", "CODE", ComboComType.IDOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("GraduatedDate"));
            grid.SetTextColumn(DataObject.GetFieldInfo("GraduationRank"), false, false);
            // HR_RANK backs TitleRankID, StaffRankID and Src_RecRankID, and all three pass the
            // same HR_RANKID and CODE pair.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TitleRankID"), DataObject.DataSet.Tables["HR_RANK"], "HR_RANKID", "CODE", ComboComType.IDOnly, false);
            // RankLevel reads from HR_GolfRankLevel with HR_GOLFRANKLEVEL_CODE as its first
            // column. RankLevelID on the next line reads from a different table, HR_RANKLEVEL, so
            // the two rank-level columns do not share choices.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("RankLevel"), DataObject.DataSet.Tables["HR_GolfRankLevel"], "HR_GOLFRANKLEVEL_CODE", "CODE", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("RankLevelID"), DataObject.DataSet.Tables["HR_RANKLEVEL"], "HR_RANKLEVELID", "CODE", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("RankLevelItemID"), DataObject.DataSet.Tables["HR_RANKLEVELITEM"], "HR_RANKLEVELITEMID", "CODE", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MarqueeProjID"), DataObject.DataSet.Tables["PROJECT"], "PROJECTID", "CODE", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("OrgStructureResultID"), DataObject.DataSet.Tables["SHRD_ORGSTRUCTURE"], "SHRD_ORGSTRUCTUREID", "CODE", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EmploymentTypeResultID"), DataObject.DataSet.Tables["HR_EMPLOYEE"], "HR_EMPLOYEEID", "CODE", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SalaryProposal"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DateHire"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DateFirstRecall"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DateSecondRecall"));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("StaffRankID"), DataObject.DataSet.Tables["HR_RANK"], "HR_RANKID", "CODE", ComboComType.IDOnly, false);
            // StaffRankLevel reuses HR_RANKLEVEL with the same column pair as RankLevelID above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("StaffRankLevel"), DataObject.DataSet.Tables["HR_RANKLEVEL"], "HR_RANKLEVELID", "CODE", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_RecRankID"), DataObject.DataSet.Tables["HR_RANK"], "HR_RANKID", "CODE", ComboComType.IDOnly, false);      
            // The Src_ columns read from a separate set of Src_ lookup tables whose column names
            // are mixed case, such as Code and Recruit_Code. They do not use the upper-case tables
            // used by the columns above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_RecruitRequestID"), DataObject.DataSet.Tables["Src_Hr_Recruit_Request"], "Src_Hr_Recruit_RequestID", "Recruit_Code", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_RecruitChannelID"), DataObject.DataSet.Tables["Src_Hr_Recruit_Channel"], "Src_Hr_Recruit_ChannelID", "Code", ComboComType.IDOnly, false);            
            // Src_ProjectID and Src_Project, like the Src_ParentOrgStructure pair that follows,
            // are plain text columns. Their values are shown as stored, with no lookup table
            // behind them.
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_ProjectID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_Project"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_ParentOrgStructureID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_ParentOrgStructure"), false, false);
            // Src_Shrd_OrgStructure backs three combo columns, Src_OrgStructureID,
            // Src_OrgStructureResultID and Src_OrgIntroID, each with the same
            // Src_Shrd_OrgStructureID and Code pair.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_OrgStructureID"), DataObject.DataSet.Tables["Src_Shrd_OrgStructure"], "Src_Shrd_OrgStructureID", "Code", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_OrgStructureResultID"), DataObject.DataSet.Tables["Src_Shrd_OrgStructure"], "Src_Shrd_OrgStructureID", "Code", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_Code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_ReferrerID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_ReferrerCode"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Src_CreatedDate"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Src_Modified"));
            // Src_HR_Employee backs both Src_EmploymentTypeResultID and Src_InterviewerID with the
            // same column pair.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_EmploymentTypeResultID"), DataObject.DataSet.Tables["Src_HR_Employee"], "Src_HR_EmployeeID", "Code", ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_OrgIntroID"), DataObject.DataSet.Tables["Src_Shrd_OrgStructure"], "Src_Shrd_OrgStructureID", "Code", ComboComType.IDOnly, false);            
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_InterviewerID"), DataObject.DataSet.Tables["Src_HR_Employee"], "Src_HR_EmployeeID", "Code", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_HR_CandidateID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_ParentProjectID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_ParentProject"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Src_FullName"), false, false);
            // Src_ContactID is the only combo here whose second column is FullName rather than a
            // code. It draws on Src_HR_Candidate with Src_HR_CandidateID as the first column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Src_ContactID"), DataObject.DataSet.Tables["Src_HR_Candidate"], "Src_HR_CandidateID", "FullName", ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MaritalStatusNote"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CandidateLanguageDetail"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BankCode"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BankName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PrivateEmail"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PrivatePhoneNumber"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DateBackToWork"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DateOfFormality"));
            grid.SetTextColumn(DataObject.GetFieldInfo("RelativeFullName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RelativePhoneNumber"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RelativeEmail"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RelativeRelationship"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RelativeAdddress"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TaxAdddress"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TaxTranferID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TaxTranferDESC"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PermanentAddress"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CurrentAddress"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("PasportEndDate"));
            grid.SetDateColumn(DataObject.GetFieldInfo("IDCardEndDate"));
            // HR_Num_PersonalDependentID is set up as a number column, like IsRejectOffer above,
            // and is the last column configured before binding.
            grid.SetNumberColumn(DataObject.GetFieldInfo("HR_Num_PersonalDependentID"));
            // Loads the rows into the grid only after every column above has its type and lookup
            // source, so the data appears under those settings.
            grid.BindData();
        }
    }
}
