/*
 * Loads the candidates whose Rec_Status equals Hr_Candidates_Rec_Status.Not_Join_Recruitment into
 * the shared DataSet, along with the lookup tables for their coded columns, and lets flagged
 * candidates be assigned to a position in bulk. The constructor fills the data first and then
 * builds the field list. LoadData and LoadEmptyData both end in LoadOtherDm, which adds each
 * lookup table only when the DataSet does not hold it yet, while RefreshDm calls most of the same
 * loaders without that check. The Groupupdate column of each row is the selection flag:
 * Count_Selects counts flagged candidates, and InsertUpdateData turns each flagged row that has a
 * birthday into a new Hr_Candidates_Position row, clears its flag and saves all new rows in one
 * call. UpdateData and SetRole have empty bodies, so calling UpdateData on this object saves
 * nothing.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using GARRERIA.HRMBusiness.Recruitment;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// Candidates that have not yet joined a recruitment round.
	/// </summary>
	public class Hr_Candidates_Info_View:GARRERIA.Base.Classes.ObjectBase
	{
		#region Constructors and Destructor

		/// <summary>
		/// 
		/// </summary>
		/// <param name="garreriaMain"></param>
		public Hr_Candidates_Info_View(GARRERIA.Base.Systems.GARRERIAMain garreriaMain):base(garreriaMain,garreriaMain.TableManager.Hr_Candidates_Info_View_TableName)
		{
			
			// Data is loaded before the field list exists, and nothing LoadData reaches in this
			// class reads FieldCollection. Because LoadData catches every exception, construction
			// always goes on to LoadFields, even when the query fails.
			LoadData();
			// LoadFields assigns a fresh list to FieldCollection, so calling it again rebuilds the
			// list instead of appending a second copy of every field.
			LoadFields();
		}
		#endregion

		#region IGarreriaObject Members
		

		/// <summary>
		/// 
		/// </summary>
		public override void LoadFields()
		{
			// Each entry below passes four things: the table name, the column name held by
			// FieldManager, the DbType for that column, and a flag that is true when the matching
			// _Format constant is nonzero. The list order is the order of these calls. The
			// Groupupdate column, which Count_Selects and InsertUpdateData read from every row, is
			// used by name on the rows and is not registered here.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Candidate_Id is the value InsertUpdateData copies into each new position row, and it
            // is the value Count_Selects compares from one flagged row to the next.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidate_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidate_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_FirstName, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_FirstName_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Surname, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Surname_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Salutation, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Salutation_Format != 0));
			// Gender is held as an Int32 code. LoadOtherDm puts a Gender table into the same
			// DataSet, loaded with the active language field name where the other lookups pass
			// FieldActive.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Gender, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Gender_Format != 0));
			// Birthday is a DateTime field. InsertUpdateData skips any flagged row whose Birthday
			// gives an empty string, which is what a DBNull value gives, so such a row is never
			// assigned a position.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Birthday, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Birthday_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Place_Of_Birth, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Place_Of_Birth_Format != 0));
			// Country_Of_Native and Country_Of_Birth are both Int32 codes, and LoadOtherDm loads a
			// Country table into the DataSet.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Country_Of_Native, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Country_Of_Native_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Country_Of_Birth, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Country_Of_Birth_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Civil_Status, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Civil_Status_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Stature, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Stature_Format != 0));
			// Weight is the only field registered as DbType.Double, while Stature just above it is
			// Int32, so the two body measurements do not share a type.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Weight, DbType.Double, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Weight_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Skin_Colors, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Skin_Colors_Format != 0));
			// Social_Insurance, Tax_Code, Passport and Identification are registered as strings,
			// so values with leading zeros or letters are kept as text rather than converted to
			// numbers.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Social_Insurance, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Social_Insurance_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Tax_Code, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Tax_Code_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Religion, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Religion_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Race, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Race_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Passport, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Passport_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Passport_Expiration_Date, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Passport_Expiration_Date_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Passport_Place_Of_Licence, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Passport_Place_Of_Licence_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Identification_Date, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Identification_Date_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Identification, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Identification_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Identification_Place_Of_Licence, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Identification_Place_Of_Licence_Format != 0));
			// Position_Apply_Id, Recruitment_Position_Id and, near the end, Rec_Position_Id and
			// Position_Id are four separate Int32 fields. InsertUpdateData writes the
			// Recruitment_Position_Id and Position_Id column names on the new position rows.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Position_Apply_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Position_Apply_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruitment_Position_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruitment_Position_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Skill_Level, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Skill_Level_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Skill_Certificate, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Skill_Certificate_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Major_Certificate, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Major_Certificate_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Major_Type, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Major_Type_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Official_Date_Work, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Official_Date_Work_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Possition_Major, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Possition_Major_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Work_Place, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Work_Place_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Method, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Method_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Source_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Source_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Note, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Note_Format != 0));
			// The probation and contract columns mix Int32 codes, strings and DateTime values.
			// Probation_Type_Id and Contract_Expire_Type_Id are registered separately near the
			// end, and LoadOtherDm loads Hr_Probation_Type and Hr_Contract_Expire_Type tables.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Flag, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Flag_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Note, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Note_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Start_Date, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Start_Date_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_End_Date, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_End_Date_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Title_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Title_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Number, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Number_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Signed_Date, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Signed_Date_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Type, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Type_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Start_Date, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Start_Date_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Expire_Date, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Expire_Date_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recontract, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recontract_Format != 0));
			// Basic_Salary is the only field registered as DbType.Currency. Recruit_Last_Salary
			// two lines below is registered as Int32, so the two salary fields carry different
			// DbTypes.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Basic_Salary, DbType.Currency, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Basic_Salary_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruit_Last_Company, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruit_Last_Company_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruit_Last_Salary, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruit_Last_Salary_Format != 0));
			// Recruit_Last_Pay_Currency is an Int32 code, and LoadOtherDm loads a Currency table
			// into the DataSet.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruit_Last_Pay_Currency, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruit_Last_Pay_Currency_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Date_Expected_Receive, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Date_Expected_Receive_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Customer_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Customer_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Expx, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Expx_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Approver, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Approver_Format != 0));
			// Rec_Status is registered like the other fields. It is also the column LoadData
			// filters on, with the value Hr_Candidates_Rec_Status.Not_Join_Recruitment.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Status, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Status_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Type, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Type_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Company_Name, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Company_Name_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Work_Usually, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Work_Usually_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Work_Usually_Level, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Work_Usually_Level_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Work_Time, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Work_Time_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Income, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Income_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Receive_Apartment, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Receive_Apartment_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Expe_Apartment, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Expe_Apartment_Format != 0));
			// Vehicle is a string, while Receive_Vehicle and Expe_Vehicle after it are Int32.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Vehicle, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Vehicle_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Receive_Vehicle, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Receive_Vehicle_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Expe_Vehicle, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Expe_Vehicle_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Transfer, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Transfer_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Conditions, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Conditions_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Date_Work, DbType.DateTime, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Date_Work_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Type_Office, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Type_Office_Format != 0));
			// From Business_Road through Sales_Out_Of_Stock_1_Percent every field is registered as
			// Int32. The percentages in these names are only part of the column names; no range is
			// applied to the values here.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Business_Road, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Business_Road_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Wheather, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Wheather_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Natural_Disasters, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Natural_Disasters_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Epidemic, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Epidemic_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_War, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_War_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Strike, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Strike_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Facility_Failure, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Facility_Failure_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Bribery, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Bribery_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Price_Fluctua_1_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Price_Fluctua_1_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Price_Fluctua_2_Percent_To_5_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Price_Fluctua_2_Percent_To_5_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Private_Landlord_Percent_Down_30_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Private_Landlord_Percent_Down_30_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Cost_Drop_High_Pressure, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Cost_Drop_High_Pressure_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Cost_Standard_3, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Cost_Standard_3_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Enterprise, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Enterprise_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Serious_Accident, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Serious_Accident_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Minienvironmentdown, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Minienvironmentdown_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Minienvironmentup, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Minienvironmentup_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Environment_Passble_1, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Environment_Passble_1_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Left_Circle_30_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Left_Circle_30_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Shut_Down_30_Percent_To_70_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Shut_Down_30_Percent_To_70_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Shut_Down_More_1, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Shut_Down_More_1_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Customer_Percent_Down_30_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Customer_Percent_Down_30_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Sales_Balance_30_Percent_To_70_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Sales_Balance_30_Percent_To_70_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Sales_Out_Of_Stock_1_Percent, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Sales_Out_Of_Stock_1_Percent_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Traffic_Type, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Traffic_Type_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Traffic_Fare_Type, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Traffic_Fare_Type_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Reimbursement, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Reimbursement_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Less_Amount, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Less_Amount_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Missing_Application_Form_1_Time_Or_Wrong, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Missing_Application_Form_1_Time_Or_Wrong_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Missing_Application_Form_1_Time_Or_Wrong_Golden_Week, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Missing_Application_Form_1_Time_Or_Wrong_Golden_Week_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Absent_Without_Leave, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Absent_Without_Leave_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Trade, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Trade_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Length_Work, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Length_Work_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Total_Level, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Total_Level_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Comfirmation, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Comfirmation_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Content_Comfirmation, DbType.String, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Content_Comfirmation_Format != 0));
			// Status is an Int32 field separate from Rec_Status, and only Rec_Status takes part in
			// the query in LoadData.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Status, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Status_Format != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_In_Factory, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_In_Factory_Format != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Group_Company_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Group_Company_Id_Format != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Type_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Probation_Type_Id_Format != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Expire_Type_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Contract_Expire_Type_Id_Format != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Job_Title_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Job_Title_Id_Format != 0));
            // Candidates_Favourites_Id is an Int32. LoadOtherDm loads the Hr_Candidates_Favourites
            // table through a filtered command, not through LoadLocalizedTable.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidates_Favourites_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidates_Favourites_Id_Format != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Centralized_Decentralized, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Centralized_Decentralized_Format != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Status_Decentralized, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Status_Decentralized_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Position_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Position_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Position_Id, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Position_Id_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Leader, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Adv_Leader_Format != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Redundant_Resource, DbType.Int32, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Redundant_Resource_Format != 0));
		}

		/// <summary>
		/// 
		/// </summary>
		public override void LoadData()
		{
            // Every exception raised while building the query, filling the table or loading the
            // lookups is caught and dropped. Callers, the constructor included, therefore cannot
            // tell a failed load from an empty result, and a failure after the clear leaves the
            // table with no rows.
            try
			{
				string sql=string.Empty;
                
                // The SQL template is completed with the Rec_Status field name, the same name
                // under which the parameter is added below, so the statement and the parameter use
                // one column name.
                sql=GARRERIAMain.LanguageManager.replaceSqlTemplate(GARRERIAMain.TableManager.sql_Hr_Candidates_Info_View_GetRecByCandidates_Rec_Status, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Status);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // Only candidates whose Rec_Status equals
                // Hr_Candidates_Rec_Status.Not_Join_Recruitment are selected. That value goes in
                // as a bound Int32 parameter instead of being pasted into the SQL text.
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Rec_Status, DbType.Int32, Hr_Candidates_Rec_Status.Not_Join_Recruitment);

                // Clearing first makes a reload replace the rows already held instead of adding
                // the new result on top of them. The null check covers a DataTable that has not
                // been assigned yet. Unlike LoadEmptyData, this method does not reassign DataTable
                // after the fill.
                if (DataTable != null)
                    DataTable.Clear();
				// The result is loaded into the shared DataSet under TableName, the name given to
				// the base constructor.
				GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
				// Lookup tables load after the main table. LoadOtherDm skips any table the DataSet
				// already contains, so repeated LoadData calls query each lookup only once.
				LoadOtherDm();
			}
            catch
            {}
		}

        /// <summary>
        /// 
        /// </summary>
        public override void LoadEmptyData()
        {
            // Unlike LoadData, this path has no try/catch, so a database error reaches the caller,
            // and it does not clear the table before the fill.
            string sql = string.Empty;

            sql = GARRERIAMain.TableManager.sql_Hr_Candidates_Info_View_GetEmptyRec;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the DataSet table of this name, so later code that loops
            // over DataTable sees what was just loaded.
            DataTable = DataSet.Tables[TableName];
            // The same lookup tables as in LoadData are added, and tables already present are
            // skipped in the same way.
            LoadOtherDm();
        }
        
		/// <summary>
		/// 
		/// </summary>
		public override void SetRole()
		{
		}
		/// <summary>
		/// 
		/// </summary>
		public override void LoadOtherDm()
		{
            // Each lookup loads only when the DataSet has no table of that name yet, because
            // IndexOf returns -1 when the name is absent. Repeated calls therefore query each
            // table once, while RefreshDm calls the loaders without this check. Gender passes the
            // active language field name as its third argument, where the other localized tables
            // pass FieldActive.
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Gender) < 0) 
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Gender, GARRERIAMain.LanguageManager.ActiveFieldName, GARRERIAMain.FieldManager.FieldOrderNo);			
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Civil_Status) < 0) 
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Civil_Status, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);	
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Candidates_Major_Object) < 0) 
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Candidates_Major_Object, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Recruitment_Source) < 0) 
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Recruitment_Source, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_RecPosition) < 0) 
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_RecPosition, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Organization) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Organization, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Altercation_Contract_Object) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Altercation_Contract_Object, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Group_Company) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Group_Company, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Probation_Type) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Probation_Type, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Job_Title) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Job_Title, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            // Hr_Level_Bonus passes its own Hr_Level_Bonus_Active field instead of FieldActive.
            // Hr_Level_Bonus, Hr_Contract_Type and Hr_Skill_Level pass FieldCode as the last
            // argument, where the other tables pass FieldOrderNo.
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Level_Bonus) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Level_Bonus, GARRERIAMain.FieldManager.Hr_Level_Bonus_Active, GARRERIAMain.FieldManager.FieldCode);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Contract_Type) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Contract_Type, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldCode);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Skill_Level) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Skill_Level, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldCode);
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Currency) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Currency, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            // Hr_Contract_Expire_Type goes through LoadTableByFilter with only the order field and
            // no active-field argument.
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Contract_Expire_Type) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Contract_Expire_Type, GARRERIAMain.FieldManager.FieldOrderNo);
            // Hr_Candidates_Favourites is loaded through LoadTableByCommand, which also receives
            // the filter text held in TableManager besides the active and order fields.
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Hr_Candidates_Favourites) < 0)
            {
                string filter = GARRERIAMain.TableManager.sql_Hr_Candidates_Favourites_Filter;
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Candidates_Favourites, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo, filter);
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Country) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Country, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            // The check uses the Sys_Company table name, and what gets added is a copy of
            // TablePr_Hr_Organization. Copy is needed because a DataTable can belong to only one
            // DataSet, and DataTable.Copy brings both the structure and the rows.
            if (DataSet.Tables.IndexOf(GARRERIAMain.GARRERIATableParameter.TableName_Sys_Company) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
		}

		/// <summary>
		/// 
		/// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, each of the fifteen loaders here runs whether or not its table
            // is already in the DataSet, with the same arguments as its counterpart there. Every
            // call assigns its result to one local that the next line overwrites and nothing
            // reads.
            System.Data.DataTable reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Gender, GARRERIAMain.LanguageManager.ActiveFieldName, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Civil_Status, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Candidates_Major_Object, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Recruitment_Source, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_RecPosition, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Organization, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Altercation_Contract_Object, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Group_Company, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Probation_Type, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Job_Title, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            // Level_Bonus, Contract_Type and Skill_Level keep FieldCode here as in LoadOtherDm, so
            // a change to one list's arguments needs the same change in the other to keep first
            // load and refresh alike.
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Level_Bonus, GARRERIAMain.FieldManager.Hr_Level_Bonus_Active, GARRERIAMain.FieldManager.FieldCode);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Contract_Type, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldCode);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Skill_Level, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldCode);
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Currency, GARRERIAMain.FieldManager.FieldActive, GARRERIAMain.FieldManager.FieldOrderNo);
            // Contract_Expire_Type is the last table refreshed. Hr_Candidates_Favourites, Country
            // and the copied organization table from LoadOtherDm are not reloaded here.
            reFreshFormulaSalary = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIAMain.GARRERIATableParameter.TableName_Hr_Contract_Expire_Type, GARRERIAMain.FieldManager.FieldOrderNo);
        } 
		/// <summary>
		/// 
		/// </summary>
		public override void UpdateData()
		{
		}
		#endregion

        /// <summary>
        /// Inserts the update data.
        /// </summary>
        /// <param name="date_apply">The date_apply.</param>
        /// <param name="recruitment_position_id">The recruitment_position_id.</param>
        /// <param name="position_id">The position_id.</param>
        public void InsertUpdateData(DateTime date_apply, string recruitment_position_id, string position_id)
        {
            // Only GARRERIAException is caught and rethrown. Any other exception leaves the method
            // directly, such as the InvalidCastException that Convert.ToInt16 raises when a
            // Groupupdate value is DBNull.
            try
            {
                // With no rows nothing is built, and the Hr_Candidates_Position object is not even
                // created.
                if (DataTable.Rows.Count > 0)
                {
                    // One Hr_Candidates_Position object collects every new row, so all of them are
                    // saved together by the single UpdateData call after the loop.
                    Hr_Candidates_Position CPos = new Hr_Candidates_Position(GARRERIAMain);
                    // countRow counts only the rows actually added, and it decides whether the
                    // save runs at all.
                    int countRow = 0;
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // The deleted check comes first because reading a column of a deleted
                        // DataRow throws. A row is then used only if its Groupupdate converts to 1
                        // and its Birthday gives a non-empty string. For example, three flagged
                        // rows, one of them with no birthday, give two new position rows and
                        // countRow 2. The third row keeps its flag at 1.
                        if (dr.RowState != DataRowState.Deleted)
                            if (Convert.ToInt16(dr[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Groupupdate]) == 1)//1: update, 0: not update
                                if (dr[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Birthday].ToString().Length > 0)
                                {
                                    // AddNew on the position object supplies the new row, which is
                                    // filled using the view's FieldManager column names, so the
                                    // position table needs columns with those same names or the
                                    // assignment throws.
                                    DataRow row = CPos.AddNew();
                                    row[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidate_Id] = dr[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidate_Id];
                                    // recruitment_position_id and position_id arrive as strings
                                    // and are assigned unchanged. The DataColumn converts them to
                                    // its own type, so a value that does not convert throws here,
                                    // and every row created in this call gets the same two values.
                                    row[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Recruitment_Position_Id] = recruitment_position_id;
                                    row[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Position_Id] = position_id;
                                    // The same date_apply is written to Date_Work on every row
                                    // created in this call.
                                    row[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Date_Work] = date_apply;

                                    // The flag is reset after the copy, so a second call does not
                                    // add this candidate again and Count_Selects no longer counts
                                    // it. The reset happens before the save below, so if that save
                                    // fails these rows are already unflagged in memory. UpdateData
                                    // of this class is empty, so the reset is not written to the
                                    // database.
                                    dr[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Groupupdate] = 0;
                                    dr.EndEdit();
                                    countRow++;
                                }
                    }
                    // The save runs only when at least one row was added, so a pass with no valid
                    // selection makes no database call.
                    if (countRow > 0)
                        CPos.UpdateData();
                }
            }
            catch (GARRERIAException ex)
            {
                // The caught GARRERIAException is passed on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="num_employee"></param>
        public void Count_Selects(ref int num_employee)
        {
            // As in InsertUpdateData, only GARRERIAException is caught and rethrown, so other
            // errors, including a DBNull flag, reach the caller directly.
            try
            {
                // candidate_id_checked holds only the last counted Candidate_Id, so a repeated id
                // is skipped only when it comes right after itself. For example, flagged rows with
                // ids 5, 5, 7, 5 give 3, because the last 5 follows a 7.
                string candidate_id_checked = string.Empty;
                // num_employee is reset to 0 before counting, so any value the caller passed in is
                // discarded, and 0 comes back when no row is flagged.
                num_employee = 0;
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Unlike InsertUpdateData, this test does not look at Birthday, so the
                        // count can be larger than the number of position rows InsertUpdateData
                        // would create from the same flags.
                        if (Convert.ToInt16(dr[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Groupupdate]) == 1) 
                        {
                            if (candidate_id_checked != dr[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidate_Id].ToString())
                            {
                                candidate_id_checked = dr[GARRERIAMain.FieldManager.Hr_Candidates_Info_View_Candidate_Id].ToString();
                                // tong so luong nhan vien
                                num_employee = num_employee + 1;
                            }
                        }                        
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }
	}
}
