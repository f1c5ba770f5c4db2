/*
 * Loads, checks and completes one kind of staged employee record held in the "Hr_Employee_Temp"
 * table of a shared DataSet. A constructor picks the rows, either all of them, one employee_id, or
 * one primary key. It then calls LoadFields to register column metadata and LoadData to run the
 * SELECT into the DataSet. CheckBusinessRules works on the first loaded row: for one customer it
 * requires a fixed list of fields, then for every customer it rebuilds two pairs of address
 * columns. It builds them from street text plus commune, district and province names that the
 * three Get_*_Name lookups fetch and pair with a converted spelling.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Business object bound to the "Hr_Employee_Temp" table; ObjectBase supplies TableName,
    /// DataSet, DataTable and FieldCollection, which the overrides here fill in.
    /// </summary>
    public class Hr_Employee_Info_Temp_Web : ObjectBase
    {
		/// <summary>
		/// Optional employee_id filter read by LoadData; left empty, LoadData adds no WHERE clause
		/// and loads every row of the table.
		/// </summary>
		public string pEmployee_ID = string.Empty;
		#region Constructors
		/// <summary>
		/// Works on a caller-supplied DataSet, so the loaded table sits beside any other tables the
		/// caller already holds in it.
		/// </summary>
		public Hr_Employee_Info_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id):base(ftsmain,ds,nodanhmuc,"Hr_Employee_Temp") 
        {
			// The filter must be set before LoadData runs, because LoadData reads it to decide
			// whether to add the WHERE clause and parameter.
			pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }	
        /// <summary>
        /// Loads by primary key instead of employee_id; pr_key goes through ToString and the Guid
        /// constructor, so it may be a Guid or its string form, and any text that is not a valid
        /// Guid throws before any query runs.
        /// </summary>
        public Hr_Employee_Info_Temp_Web(GARRERIAMain ftsmain,DataSet ds, bool nodanhmuc, object pr_key):base(ftsmain,ds,nodanhmuc,"Hr_Employee_Temp") 
        {
            LoadFields();
            // pEmployee_ID stays empty here; the row is chosen only by the key handed to
            // LoadDataByID.
            LoadDataByID(new Guid(pr_key.ToString()));
        }	
        /// <summary>
        /// Same flow as the first constructor, but without a caller DataSet; the base constructor
        /// gets only the main object and the table name.
        /// </summary>
        public Hr_Employee_Info_Temp_Web(GARRERIAMain ftsmain, string employee_id):base(ftsmain,"Hr_Employee_Temp") 
        {
			pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isemty true nothing is queried and only field metadata is registered, which leaves
        /// an object with no loaded rows.
        /// </summary>
        public Hr_Employee_Info_Temp_Web(GARRERIAMain ftsmain, bool isemty):base(ftsmain,"Hr_Employee_Temp") 
        {
			// pEmployee_ID is still empty at this point, so a false isemty loads every row of the
			// table, in LoadData's sort order, before the fields are registered.
			if(!isemty) LoadData();
            LoadFields();
        }
        #endregion

        #region Overrides of DataControl
		/// <summary>
		/// Rebuilds the field metadata list from scratch on every call, so calling it twice
		/// replaces the list rather than adding to it.
		/// </summary>
		public override void LoadFields()
        {
            // The DbType passed with each column tells FieldManager how to type that field; for
            // example sex is Byte, sp_m_price is Decimal, and flag, has_certificate and ispartner
            // are Int32.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fullname", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sex", DbType.Byte));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dateofbirth", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "datejoincompany", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "waiting_plan_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "maritalstatus", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "maritalstatus_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "birthplacename", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "birthplacename_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_cardno", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cardno_iss_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_date_exp", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_place_of_issue", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_place_of_issue_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "address", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "temp_address", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "telephone", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "telephone_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "p_email", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "email", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "card_no", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "card_no_iss_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "card_no_exp_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "juridical_person", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "social_insurance_no", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bank", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "bank_no", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_flag", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_code", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_flag_shif", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "official_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "personal_tax_code", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "personal_tax_code_iss_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "personal_tax_code_exp_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d_scdmg_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "life_insurance_no", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nationality", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nationality_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ethnic", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ethnic_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "health_insurance_no", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "policeman_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_staff_profile_rec_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_person_mobile", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_person_address", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_person", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_person_relation", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "certificate_name", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d_schoolfaculty_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "certificate_name_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "english_level", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "english_level_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "speciality", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "speciality_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "main_work_task", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "skill", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "emergency_contact_name", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "emergency_contact_phone", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "communication_address", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "communication_address_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "district", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "district_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "province", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "province_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "p_sp_m_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sp_m_price", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sp_m_start_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sp_m_end_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "l_staff_type", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "d_position", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_email", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "commune", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "commune_oth", DbType.String));
			// The only binary field in the list; it is loaded in LoadData's SELECT like the text
			// and date columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fingerprint2", DbType.Binary));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_title", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "source_hr", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "flag", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "community", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "community_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ref_employee_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "page_sour", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_title_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "citydeptheadoffice", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "citydeptheadoffice_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "source_hr_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "staff_type_5s", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "has_certificate", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ispartner", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ispartner_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "workgroup", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "workgroup_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nationality_1", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nationality_1_oth", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "visa", DbType.String));
        }

        /// <summary>
        /// Fills DataSet.Tables[TableName] with either the whole table or the rows that match
        /// pEmployee_ID, then points DataTable at that table for CheckBusinessRules and the base
        /// class.
        /// </summary>
        public override void LoadData()
        {

            // This column list matches the fields registered in LoadFields, plus REC_ID and the
            // street and permanent-address columns read by CheckBusinessRules.
            string sqlCommand = @"SELECT HR_EMPLOYEE_TEMP.REC_ID,
							HR_EMPLOYEE_TEMP.EMPLOYEE_ID,
							HR_EMPLOYEE_TEMP.FULLNAME,
							HR_EMPLOYEE_TEMP.SEX,
							HR_EMPLOYEE_TEMP.DATEOFBIRTH,
							HR_EMPLOYEE_TEMP.DATEJOINCOMPANY,
							HR_EMPLOYEE_TEMP.START_DATE,
							HR_EMPLOYEE_TEMP.WAITING_PLAN_DATE,
							HR_EMPLOYEE_TEMP.MARITALSTATUS,
							HR_EMPLOYEE_TEMP.MARITALSTATUS_OTH,
							HR_EMPLOYEE_TEMP.BIRTHPLACENAME,
							HR_EMPLOYEE_TEMP.BIRTHPLACENAME_OTH,
							HR_EMPLOYEE_TEMP.ID_CARDNO,
							HR_EMPLOYEE_TEMP.CARDNO_ISS_DATE,
							HR_EMPLOYEE_TEMP.ID_DATE_EXP,
							HR_EMPLOYEE_TEMP.ID_PLACE_OF_ISSUE,
							HR_EMPLOYEE_TEMP.ID_PLACE_OF_ISSUE_OTH,
							HR_EMPLOYEE_TEMP.ADDRESS,
							HR_EMPLOYEE_TEMP.TEMP_ADDRESS,
							HR_EMPLOYEE_TEMP.TELEPHONE,
							HR_EMPLOYEE_TEMP.TELEPHONE_OTH,
							HR_EMPLOYEE_TEMP.P_EMAIL,
							HR_EMPLOYEE_TEMP.EMAIL,
							HR_EMPLOYEE_TEMP.CARD_NO,
							HR_EMPLOYEE_TEMP.CARD_NO_ISS_DATE,
							HR_EMPLOYEE_TEMP.CARD_NO_EXP_DATE,
							HR_EMPLOYEE_TEMP.JURIDICAL_PERSON,
							HR_EMPLOYEE_TEMP.SOCIAL_INSURANCE_NO,
							HR_EMPLOYEE_TEMP.BANK,
							HR_EMPLOYEE_TEMP.BANK_NO,
							HR_EMPLOYEE_TEMP.TAX_FLAG,
							HR_EMPLOYEE_TEMP.TAX_CODE,
							HR_EMPLOYEE_TEMP.TAX_FLAG_SHIF,
							HR_EMPLOYEE_TEMP.TAX_DATE,
							HR_EMPLOYEE_TEMP.OFFICIAL_DATE,
							HR_EMPLOYEE_TEMP.PERSONAL_TAX_CODE,
							HR_EMPLOYEE_TEMP.PERSONAL_TAX_CODE_ISS_DATE,
							HR_EMPLOYEE_TEMP.PERSONAL_TAX_CODE_EXP_DATE,
							HR_EMPLOYEE_TEMP.D_SCDMG_ID,
							HR_EMPLOYEE_TEMP.LIFE_INSURANCE_NO,
							HR_EMPLOYEE_TEMP.NATIONALITY,
							HR_EMPLOYEE_TEMP.NATIONALITY_OTH,
							HR_EMPLOYEE_TEMP.ETHNIC,
							HR_EMPLOYEE_TEMP.ETHNIC_OTH,
							HR_EMPLOYEE_TEMP.HEALTH_INSURANCE_NO,
							HR_EMPLOYEE_TEMP.POLICEMAN_ID,
							HR_EMPLOYEE_TEMP.HR_STAFF_PROFILE_REC_ID,
							HR_EMPLOYEE_TEMP.CONTACT_PERSON_MOBILE,
							HR_EMPLOYEE_TEMP.CONTACT_PERSON_ADDRESS,
							HR_EMPLOYEE_TEMP.CONTACT_PERSON,
							HR_EMPLOYEE_TEMP.CONTACT_PERSON_RELATION,
							HR_EMPLOYEE_TEMP.CERTIFICATE_NAME,
							HR_EMPLOYEE_TEMP.D_SCHOOLFACULTY_ID,
							HR_EMPLOYEE_TEMP.CERTIFICATE_NAME_OTH,
							HR_EMPLOYEE_TEMP.ENGLISH_LEVEL,
							HR_EMPLOYEE_TEMP.ENGLISH_LEVEL_OTH,
							HR_EMPLOYEE_TEMP.SPECIALITY,
							HR_EMPLOYEE_TEMP.SPECIALITY_OTH,
							HR_EMPLOYEE_TEMP.MAIN_WORK_TASK,
							HR_EMPLOYEE_TEMP.SKILL,
							HR_EMPLOYEE_TEMP.EMERGENCY_CONTACT_NAME,
							HR_EMPLOYEE_TEMP.EMERGENCY_CONTACT_PHONE,
							HR_EMPLOYEE_TEMP.COMMUNICATION_ADDRESS,
							HR_EMPLOYEE_TEMP.COMMUNICATION_ADDRESS_OTH,
							HR_EMPLOYEE_TEMP.DISTRICT,
							HR_EMPLOYEE_TEMP.DISTRICT_OTH,
							HR_EMPLOYEE_TEMP.PROVINCE,
							HR_EMPLOYEE_TEMP.PROVINCE_OTH,
							HR_EMPLOYEE_TEMP.P_SP_M_ID,
							HR_EMPLOYEE_TEMP.SP_M_PRICE,
							HR_EMPLOYEE_TEMP.SP_M_START_DATE,
							HR_EMPLOYEE_TEMP.SP_M_END_DATE,
							HR_EMPLOYEE_TEMP.L_STAFF_TYPE,
							HR_EMPLOYEE_TEMP.D_POSITION,
							HR_EMPLOYEE_TEMP.COMPANY_EMAIL,
							HR_EMPLOYEE_TEMP.COMMUNE,
							HR_EMPLOYEE_TEMP.COMMUNE_OTH,
							HR_EMPLOYEE_TEMP.FINGERPRINT2,
							HR_EMPLOYEE_TEMP.POSITION_TITLE,
							HR_EMPLOYEE_TEMP.SOURCE_HR,
							HR_EMPLOYEE_TEMP.FLAG,
							HR_EMPLOYEE_TEMP.COMMUNITY,
							HR_EMPLOYEE_TEMP.COMMUNITY_OTH,
							HR_EMPLOYEE_TEMP.REF_EMPLOYEE_ID,
							HR_EMPLOYEE_TEMP.PAGE_SOUR,
							HR_EMPLOYEE_TEMP.POSITION_TITLE_OTH,
							HR_EMPLOYEE_TEMP.CITYDEPTHEADOFFICE,
							HR_EMPLOYEE_TEMP.CITYDEPTHEADOFFICE_OTH,
							HR_EMPLOYEE_TEMP.SOURCE_HR_OTH,
							HR_EMPLOYEE_TEMP.STAFF_TYPE_5S,
							HR_EMPLOYEE_TEMP.HAS_CERTIFICATE,
							HR_EMPLOYEE_TEMP.ISPARTNER,
							HR_EMPLOYEE_TEMP.ISPARTNER_OTH,
							HR_EMPLOYEE_TEMP.WORKGROUP,
							HR_EMPLOYEE_TEMP.WORKGROUP_OTH,
							HR_EMPLOYEE_TEMP.NATIONALITY_1,
							HR_EMPLOYEE_TEMP.NATIONALITY_1_OTH,
							HR_EMPLOYEE_TEMP.VISA,
							HR_EMPLOYEE_TEMP.COMMUNICATION_STREET,
							HR_EMPLOYEE_TEMP.TEMP_STREET,
							HR_EMPLOYEE_TEMP.TEMP_PROVINCE,
							HR_EMPLOYEE_TEMP.TEMP_DISTRICT,
							HR_EMPLOYEE_TEMP.TEMP_COMMUNE,
							HR_EMPLOYEE_TEMP.TEMP_ADDRESS_OTH
							FROM HR_EMPLOYEE_TEMP";
 
			
			// The employee id is sent as a bound parameter, not pasted into the SQL text;
			// BuildParameterName supplies the provider-specific placeholder whose name matches the
			// AddInParameter call below.
			if(!string.IsNullOrEmpty(pEmployee_ID)) sqlCommand =sqlCommand +" WHERE employee_id = " + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
			
			// The ORDER BY is appended after the optional WHERE so the clauses stay in valid SQL
			// order; rows come out by STRING_PRIORITY first, then by EMPLOYEE_ID descending.
			sqlCommand = sqlCommand + " ORDER BY STRING_PRIORITY, EMPLOYEE_ID DESC";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // This condition must mirror the one that added the WHERE clause, so the parameter is
            // added only when the placeholder exists in the SQL.
            if(!string.IsNullOrEmpty(pEmployee_ID)) GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
            // Clearing the existing table first keeps rows from an earlier load from piling up
            // when LoadDataSet fills the same table name again.
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable now refers to the table inside the shared DataSet, so edits through either
            // one reach the same rows.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Checks and completes only the first row of DataTable, so at least one row must be
        /// loaded; with none, Rows[0] throws before any rule runs.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, so their exceptions take precedence over the checks below.
            base.CheckBusinessRules();
			
			DataRow dr = DataTable.Rows[0];
			// Required-field checks apply only when the configured customer is SYDAZO; other
			// customers skip straight to the address rebuild.
			if(GARRERIAMain.Customer == Customer.SYDAZO)
			{
				// ToString on DBNull yields an empty string, so a null column and an empty string
				// both fail, while a value of only spaces passes. The first missing field throws,
				// and its key doubles as the fallback text if no localized message exists.
				if(dr["sex"].ToString() == "")
					throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("sexchuanhapgioitinh","sexchuanhapgioitinh"));
	            if(dr["dateofbirth"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("dateofbirthchuanhapngaysinh","dateofbirthchuanhapngaysinh"));
				if(dr["address"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("addresschuanhapdiachi","addresschuanhapdiachi"));
				if(dr["telephone"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("telephonechuanhapsodienthoai","telephonechuanhapsodienthoai"));
				if(dr["id_cardno"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("id_cardnochuanhapcmnd","id_cardnochuanhapcmnd"));
	            if(dr["waiting_plan_date"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("waiting_plan_datechuanhapngaydudinhlamviec","waiting_plan_datechuanhapngaydudinhlamviec"));
				if(dr["maritalstatus"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("maritalstatuschuanhaptinhtranghonnhan","maritalstatuschuanhaptinhtranghonnhan"));
				if(dr["emergency_contact_name"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("emergency_contact_namechuanhapnguoilienhekhancap","emergency_contact_namechuanhapnguoilienhekhancap"));
				if(dr["emergency_contact_phone"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("emergency_contact_phonechuanhapsodienthoaikhancap","emergency_contact_phonechuanhapsodienthoaikhancap"));
				if(dr["certificate_name"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("certificate_namechuanhaptrinhdochuyenmon","certificate_namechuanhaptrinhdochuyenmon"));
				if(dr["d_schoolfaculty_id"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("d_schoolfaculty_idchuanhaptruongchuyenmon","d_schoolfaculty_idchuanhaptruongchuyenmon"));
				if(dr["speciality"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("specialitychuanhapchuyennganh","specialitychuanhapchuyennganh"));
				if(dr["citydeptheadoffice"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("citydeptheadofficechuanhapchinhanhnhanluong","citydeptheadofficechuanhapchinhanhnhanluong"));
				if(dr["visa"].ToString() == "")
					throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("visachuanhapvisa","visachuanhapvisa"));
				if(dr["bank"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("ngansacchuanhapnganhangnhanluong","ngansacchuanhapnganhangnhanluong"));
				if(dr["bank_no"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("bankchuanhapsotaikhoan","bankchuanhapsotaikhoan"));
				if(dr["birthplacename"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("birthplacenamechuanhapnoisinh","birthplacenamechuanhapnoisinh"));
				if(dr["nationality"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("nationalitychuanhapquoctich","nationalitychuanhapquoctich"));
				if(dr["province"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("nationalitychuanhaptinhthanhpho","nationalitychuanhaptinhthanhpho"));
				if(dr["district"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("nationalitychuanhapquanhuyen","nationalitychuanhapquanhuyen"));
				if(dr["commune"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("nationalitychuanhapxaphuong","nationalitychuanhapxaphuong"));
				// From here on the checks use the street and permanent-address columns that
				// LoadData selects in addition to the registered fields.
				if(dr["communication_street"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("communication_addresschuanhapdiachihientai","communication_addresschuanhapdiachihientai"));
				if(dr["temp_province"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("temp_provincechuanhaptinhthanhpho","temp_provincechuanhaptinhthanhpho"));
				if(dr["temp_district"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("temp_districtchuanhapquanhuyen","temp_districtchuanhapquanhuyen"));
				if(dr["temp_commune"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("temp_communechuanhapxaphuong","temp_communechuanhapxaphuong"));
				if(dr["temp_street"].ToString() == "")
		            throw new GARRERIAException(GARRERIAMain.ResourceManager.GetLocalizedText("temp_addresschuanhapdiachithuongtru","temp_addresschuanhapdiachithuongtru"));
			}

            // The rebuild below runs for every customer and assembles two parallel strings:
            // telephone holds the names as stored, and telephone_oth holds the converted second
            // part returned by each lookup.
            string[] strArr = new string[0];
            string telephone_oth = string.Empty, telephone = string.Empty;
            // A street of only spaces is kept untrimmed here; the next lines replace it with the
            // trimmed street plus ", " only when real text exists.
            telephone = dr["communication_street"].ToString();
            if (dr["communication_street"].ToString().Trim() != "")
                telephone = dr["communication_street"].ToString().Trim() + ", ";
            if (dr["commune"].ToString().Trim() != "")
            {
                // The lookup returns "stored name" + STR_SPLIT + "converted name"; piece 0 feeds
                // telephone and piece 1 feeds telephone_oth.
                strArr = Functions.ParseStringbySymbol(Get_Communes_Name(dr["commune"].ToString().Trim()), Global.Constant.STR_SPLIT);
                // Only lookups that split into at least two pieces contribute, so an unknown
                // commune ID, which gets an empty string back from the lookup, adds nothing to
                // either address.
                if (strArr.Length > 1)
                {
                    // Example: street "5 Main", commune result "A" + STR_SPLIT + "B", district
                    // "C"/"D", province "E"/"F" give telephone "5 Main, A, C, E" and telephone_oth
                    // "B, D, F".
                    telephone = telephone + strArr[0] + ", "; telephone_oth = telephone_oth + strArr[1] + ", ";
                }
            }
            if (dr["district"].ToString().Trim() != "")
            {
                strArr = Functions.ParseStringbySymbol(Get_District_Name(dr["district"].ToString().Trim()), Global.Constant.STR_SPLIT);
                if (strArr.Length > 1)
                {
                    telephone = telephone + strArr[0] + ", "; telephone_oth = telephone_oth + strArr[1] + ", ";
                }
            }
            if (dr["province"].ToString().Trim() != "")
            {
                strArr = Functions.ParseStringbySymbol(Get_Provinces_Name(dr["province"].ToString().Trim()), Global.Constant.STR_SPLIT);
                if (strArr.Length > 1)
                {
                    // The province is appended last and without a trailing separator, which closes
                    // both strings.
                    telephone = telephone + strArr[0]; telephone_oth = telephone_oth + strArr[1];
                }
            }

            // The target columns are overwritten only when something was built, so empty parts
            // leave their previous values in place.
            if (telephone.Length > 0) dr["communication_address"] = telephone;
            // telephone_oth gets no street text, so if every lookup fails it stays empty and
            // communication_address_oth keeps its old value.
            if (telephone_oth.Length > 0) dr["communication_address_oth"] = telephone_oth;

            // The same assembly repeats for the permanent address from the temp_* columns, and
            // telephone_oth is reset so the first address does not leak into the second.
            telephone = dr["temp_street"].ToString();
            telephone_oth = "";
            if (dr["temp_street"].ToString().Trim() != "")
                telephone = dr["temp_street"].ToString().Trim() + ", ";
            if (dr["temp_commune"].ToString().Trim() != "")
            {
                strArr = Functions.ParseStringbySymbol(Get_Communes_Name(dr["temp_commune"].ToString().Trim()), Global.Constant.STR_SPLIT);
                if (strArr.Length > 1)
                {
                    telephone = telephone + strArr[0] + ", "; telephone_oth = telephone_oth + strArr[1] + ", ";
                }
            }
            if (dr["temp_district"].ToString().Trim() != "")
            {
                strArr = Functions.ParseStringbySymbol(Get_District_Name(dr["temp_district"].ToString().Trim()), Global.Constant.STR_SPLIT);
                if (strArr.Length > 1)
                {
                    telephone = telephone + strArr[0] + ", "; telephone_oth = telephone_oth + strArr[1] + ", ";
                }
            }
            // The emptiness check here uses the untrimmed value, but Get_Provinces_Name trims the
            // ID itself before querying.
            if (dr["temp_province"].ToString() != "")
            {
                strArr = Functions.ParseStringbySymbol(Get_Provinces_Name(dr["temp_province"].ToString()), Global.Constant.STR_SPLIT);
                if (strArr.Length > 1)
                {
                    telephone = telephone + strArr[0]; telephone_oth = telephone_oth + strArr[1];
                }
            }

            // The results go into temp_address and temp_address_oth under the same rule as above:
            // a column is written only when its string is non-empty.
            if (telephone.Length > 0) dr["temp_address"] = telephone;
            if (telephone_oth.Length > 0) dr["temp_address_oth"] = telephone_oth;

        }
        /// <summary>
        /// Loads the Hr_District table into the shared DataSet once; if a table with that name
        /// already exists, nothing is reloaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Hr_District") < 0)
            {
                // The user's EmployeeId is placed inside a quoted literal with single quotes
                // doubled, and a null id becomes an empty string, so the filter text is always a
                // complete comparison.
                string strdistrictid = "HR_DISTRICT_ID = '" + (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''") + "'";
                System.Data.DataTable dtDistrict = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_District", "HR_DISTRICT_ID", "COLUMN_LISTID", strdistrictid);
            }
        }

        #endregion

        /// <summary>
        /// Returns the province's stored FULLNAME joined by STR_SPLIT to its converted form with
        /// "PHO" appended, or an empty string when no row or a null name is found.
        /// CheckBusinessRules depends on this two-part shape.
        /// </summary>
        public string Get_Provinces_Name(string pPROVINCES_ID)
        {

            string sqlCommand = " SELECT FULLNAME FROM hr_provinces WHERE ID = " + GARRERIAMain.BuildParameterName("PROVINCES_ID");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The ID is trimmed here, so callers may pass padded values; a null ID would throw on
            // Trim before any query runs.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PROVINCES_ID", DbType.String, pPROVINCES_ID.Trim());
            object objtemp = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (objtemp != null && objtemp != DBNull.Value)
            {
                string temp = Functions.ConvertStringVNtoEN(objtemp.ToString());
                // The suffix is added with no space, so a converted name "Alpha" becomes
                // "AlphaPHO" and the full result is "Alpha" + STR_SPLIT + "AlphaPHO" when
                // conversion leaves "Alpha" unchanged.
                temp = temp + "PHO";
                return objtemp.ToString() + Global.Constant.STR_SPLIT + temp;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the district's stored FULLNAME plus STR_SPLIT plus a converted form whose
        /// administrative prefix, if one is recognized, is removed and replaced by a marker; an
        /// empty string means no match.
        /// </summary>
        public string Get_District_Name(string pDistrict_Id)
        {

            string sqlCommand = " SELECT FULLNAME FROM hr_districts WHERE DISTRICT_ID = " + GARRERIAMain.BuildParameterName("DISTRICT_ID");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DISTRICT_ID", DbType.String, pDistrict_Id.Trim());
            object objtemp = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (objtemp != null && objtemp != DBNull.Value)
            {
                string temp = Functions.ConvertStringVNtoEN(objtemp.ToString());
                // Prefixes are tested on the upper-cased text but removed from temp by length, and
                // the first matching branch wins, so the order of the checks matters when one
                // prefix could overlap another.
                if (temp.ToUpper().StartsWith("QUẬN "))
                {
                    temp = temp.Remove(0, "QUẬN ".Length);
                    temp = temp + "DIST";
                }
                else if (temp.ToUpper().StartsWith("THỊ XÃ "))
                {
                    temp = temp.Remove(0, "THỊ XÃ ".Length);
                    temp = temp + "DIST";
                }
                else if (temp.ToUpper().StartsWith("HUYỆN "))
                {
                    temp = temp.Remove(0, "HUYỆN ".Length);
                    // Unlike the other branches, this one puts its marker in front of the name
                    // instead of after it.
                    temp = "HU" + temp;
                }
                else if (temp.ToUpper().StartsWith("Q. "))
                {
                    // Example: converted name "Q. 7" misses the earlier prefixes, matches "Q. ",
                    // loses its first three characters to give "7", and becomes "7DIST".
                    temp = temp.Remove(0, "Q. ".Length);
                    temp = temp + "DIST";
                }
                else if (temp.ToUpper().StartsWith("THÀNH PHỐ "))
                {
                    temp = temp.Remove(0, "THÀNH PHỐ ".Length);
                    temp = temp + "PHO";
                }
                else if (temp.ToUpper().StartsWith("TP. "))
                {
                    temp = temp.Remove(0, "TP. ".Length);
                    temp = temp + "PHO";
                }
                else if (temp.ToUpper().StartsWith("TX. "))
                {
                    temp = temp.Remove(0, "TX. ".Length);
                    // Example: "TX. Beta" becomes "BetaTOWN"; a name matching none of the prefixes
                    // is returned converted but otherwise unchanged.
                    temp = temp + "TOWN";
                }
                // The stored name, not the converted one, always comes first, so piece 0 in
                // CheckBusinessRules is the name as kept in the database.
                return objtemp.ToString() + Global.Constant.STR_SPLIT + temp;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same two-part contract as the other lookups for communes; only two prefix spellings are
        /// recognized, one followed by a space and one by a period.
        /// </summary>
        public string Get_Communes_Name(string pCommunes_Id)
        {

            string sqlCommand = " SELECT FULLNAME FROM hr_communes WHERE ID = " + GARRERIAMain.BuildParameterName("COMMUNE_ID");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The parameter name must match the "COMMUNE_ID" placeholder built above, even though
            // the column it filters is ID.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "COMMUNE_ID", DbType.String, pCommunes_Id.Trim());
            object objtemp = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (objtemp != null && objtemp != DBNull.Value)
            {
                string temp = Functions.ConvertStringVNtoEN(objtemp.ToString());
                if (temp.ToUpper().StartsWith("THỊ TRẤN "))
                {
                    temp = temp.Remove(0, "THỊ TRẤN ".Length);
                    // The appended marker ends in a space, so the converted commune name carries a
                    // trailing space before CheckBusinessRules adds ", ".
                    temp = temp + "TRAN ";
                }
                else if (temp.ToUpper().StartsWith("THỊ TRẤN."))
                {
                    temp = temp.Remove(0, "THỊ TRẤN.".Length);
                    temp = temp + "TRAN ";
                }
                return objtemp.ToString() + Global.Constant.STR_SPLIT + temp;
            }
            return string.Empty;
        }
    }
}
