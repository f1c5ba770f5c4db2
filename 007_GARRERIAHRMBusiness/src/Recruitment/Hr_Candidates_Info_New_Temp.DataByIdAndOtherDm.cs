/*
 * Loads one candidate row from Hr_Candidates_Info_New_Temp into the object's DataSet, with many
 * lookup ids turned into display names in SQL, and then adds the reference tables that go with it.
 * LoadDataByID clears the current DataTable, runs a query with parameters, loads the result under
 * TableName, rebinds DataTable and then calls LoadOtherDm. LoadOtherDm adds each lookup table only
 * when the DataSet has no table of that name yet, so later loads reuse tables that are already
 * there. DataSet, DataTable and TableName are state shared by both methods.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Info_New_Temp: GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// idvalue is bound as a DbType.Int64 parameter, so it must convert to a 64-bit integer;
		/// the query returns at most the rows whose hr_candidate_id matches.
		/// </summary>
		public override void LoadDataByID(Object idvalue)
		{
			// DataTable is null before the first load, so it is only cleared on later calls;
			// clearing it keeps the previous candidate's rows from staying in the table that is
			// refilled below.
			if(DataTable != null)
			{
				DataTable.Clear();
			}
			// Each scalar subquery yields NULL when no lookup row matches, and SQL Server raises
			// an error if one matches more than once. For blood_group, a NULL
			// hr_mu_blood_group_name becomes 'NA' through ISNULL, so the name is looked up in
			// Hr_Rec_Blood_Groups by hr_rec_blood_group_id; a stored value of exactly 'NA' also
			// takes that lookup path.
			string strSQL = @"SELECT *,(dbo.fnc_ospace_Get_DGTypeNameByIDAndLanguage(hr_dg_open_type_id,@LanguageID)) as  hr_dg_open_type_name,
																		(select Name from Hr_Mu_Citys where city_id = hr_mu_city_id_birthplace) as birthplace,
																		(select Name from Hr_Mu_Citys where city_id = hr_mu_city_id_current) as current_place,
																		(dbo.fnc_hrm_Get_RecruitmentDocTitleByID(hr_recruitment_doc_title_id_pl,@LanguageID)) as position_applied,
																		(dbo.fnc_hrm_Get_CabinetNameByRealCabinetID(hr_rec_receive_cabinet_id,@LanguageID)) as receive_cabinet, 
																		(dbo.fnc_hrm_Get_DocIDByRecruitmentDocID(hr_rec_doc_id)) as receive_ref, 
																		(select name from Hr_Rec_Citys where hr_city_id=hr_mu_city_id_current) as other_city_current, 
																		(select name from Hr_Rec_Citys where hr_city_id=hr_resident_city_id) as other_city_birthplace, 
																		(select name from Hr_Rec_Districts where hr_district_id=hr_district_id_current) as other_district_current, 
																		(select name from Hr_Rec_Districts where hr_district_id=hr_district_id_birthplace) as other_district_birthplace, 
																		(select Name from Hr_Rec_Status where hr_status_id=hr_result_status_id) as result_status, 
																		( CASE ISNULL(hr_mu_blood_group_name,'NA') WHEN  'NA' THEN (SELECT hr_name FROM Hr_Rec_Blood_Groups WHERE hr_blood_group_id=hrcp.hr_rec_blood_group_id)ELSE(hr_mu_blood_group_name) END) as blood_group,
																		(SELECT hr_name FROM Hr_Rec_JobGrades WHERE hr_job_grade_id=hrcp.Hr_rec_jobgrade_id) as expected_jobgrade, 
																		(SELECT Name FROM Hr_Rec_TransportTypes WHERE hr_transport_type_id=hrcp.Hr_rec_transporttype_id) as transport_type,
																		(SELECT hr_name FROM Hr_Rec_Jobtypes WHERE hr_jobtype_id=hrcp.Hr_rec_jobtype_id) as expected_jobtype
															FROM	
																Hr_Candidates_Info_New_Temp hrcp
															WHERE  hr_candidate_id=@hr_candidate_id";

			// The statement is rewritten before the command is built, because GetSqlStringCommand
			// takes the final SQL text.
			strSQL = this.UpdateSQLStatement(strSQL, "GARRERIA_Companies", "Company_IDName");
			DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.AddInParameter(objCommand, "hr_candidate_id", DbType.Int64, idvalue);
			// The result is loaded into DataSet under TableName, the same name that is read back
			// on the next line.
			GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
			// Rebinding is needed because DataTable may have been null, or may not yet point at
			// the table that LoadDataSet filled.
			DataTable = DataSet.Tables[TableName];
			// Lookup tables go into the same DataSet, so bound controls can resolve ids against
			// them next to the candidate table.
			this.LoadOtherDm();
		}

		public override void LoadOtherDm()
		{
			// Every block follows this guard: a table already in the DataSet is never reloaded,
			// which makes repeated calls cheap.
			if (DataSet.Tables.IndexOf("Hrms_Races") < 0)
			{
				DataTable hrms_races_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hrms_Races", "race_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_ProConditions") < 0)
			{
				DataTable Hr_Rec_ProConditions_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_ProConditions", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Candidates_Types") < 0)
			{
				DataTable Hr_Rec_Candidates_Types_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Candidates_Types", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Mu_Countries") < 0)
			{
				DataTable hr_mu_countries_tbl_1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Mu_Countries", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Military_Stys") < 0)
			{
				DataTable Hr_Rec_Military_Stys_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Military_Stys", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Army_Drawees") < 0)
			{
				DataTable Hr_Rec_Army_Drawees_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Army_Drawees", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Army_People_Reasons") < 0)
			{
				DataTable Hr_Rec_Army_People_Reasons_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Army_People_Reasons", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Batuyenbinh_kind") < 0)
			{
				DataTable Hr_Rec_Batuyenbinh_Kind_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Batuyenbinh_kind", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Providewhes_detail") < 0)
			{
				// Only detail rows named information_compare whose value is warning are loaded
				// into this table.
				string filterResult = "hr_pwhes_name='information_compare' AND hr_pwhesd_value='warning'";
				DataTable hr_rec_providewhes_detail_tbl = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Rec_Providewhes_detail", "hr_pro_condition_id", "hr_name", filterResult);
				DataTable Hr_rec_providewhes_detail_info_tbl = DataSet.Tables["Hr_Rec_Providewhes_detail"];
				DataColumn[] keys_hr_candidate_id = new DataColumn[1];
				// The other-value column becomes the key, so callers can use Rows.Find on it;
				// setting PrimaryKey throws if that column holds duplicates or nulls.
				keys_hr_candidate_id[0] = DataSet.Tables["Hr_Rec_Providewhes_detail"].Columns["hr_pwhesd_other_value"];
				Hr_rec_providewhes_detail_info_tbl.PrimaryKey = keys_hr_candidate_id;
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Providewhes_detail_Sonhoa") < 0)
			{
				// Only rows whose hr_pwhes_name equals this filter value are loaded, into a table
				// with its own name so it does not clash with the detail table above.
				string filterResult_sonhoa = "hr_pwhes_name='sonhoa'";
				DataTable hr_rec_providewhes_detail_sonhoa_tbl = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Rec_Providewhes_detail_Sonhoa", "hr_pro_condition_id", "hr_name", filterResult_sonhoa);
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Models") < 0)
			{
				DataTable Hr_Rec_Models_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Models", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Candidates_Doc_File") < 0)
			{
				DataTable Hr_Candidates_Doc_File_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidates_Doc_File", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Foreign_Languages") < 0)
			{
				DataTable Hr_Rec_Foreign_Languages_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Foreign_Languages", "hr_pro_condition_id", "hr_name");
			}
			// Hr_Mu_Countries was already checked earlier in this method, so this block loads only
			// if the earlier call left no table of that name in the DataSet.
			if (DataSet.Tables.IndexOf("Hr_Mu_Countries") < 0)
			{
				DataTable hr_mu_countries_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Mu_Countries", "hr_country_id", "country_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Candidate_Countries_View") < 0)
			{
				DataTable hr_mu_countries_tbl_2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Candidate_Countries_View", "hr_pro_condition_id", "country_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Foreign_Levels") < 0)
			{
				DataTable Hr_Rec_Foreign_Levels_tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Foreign_Levels", "hr_pro_condition_id", "country_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Candidates_Rec_Status") < 0)
			{
				// Here the table is built by Hr_Candidates_Rec_Status.GetResultStatusWeb and added
				// directly instead of through TableManager; DataSet.Tables.Add throws if a table
				// with the same name is already present.
				DataSet.Tables.Add(Hr_Candidates_Rec_Status.GetResultStatusWeb(GARRERIAMain));
			}
			if (DataSet.Tables.IndexOf("Hr_Mu_Stand_Server_Tests") < 0)
			{
				DataTable hr_mu_stand_server_test = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Mu_Stand_Server_Tests", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Membership") < 0)
			{
				DataTable hr_rec_membership = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Membership", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Cards") < 0)
			{
				DataTable hr_rec_cards = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Cards", "hr_pro_condition_id", "hr_name");
			}
			if (DataSet.Tables.IndexOf("Hr_Rec_Digital_Office_Skills") < 0)
			{
				DataTable hr_rec_digital_office_skills = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rec_Digital_Office_Skills", "hr_pro_condition_id", "hr_name");
			}
		}
	}
}
