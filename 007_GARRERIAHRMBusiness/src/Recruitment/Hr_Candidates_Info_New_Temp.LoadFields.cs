/*
 * Builds the column metadata for the candidate temp table record by asking the application's field
 * manager for one FieldInfo per catalog column, each tagged with a DbType, and then stores the
 * catalog's excluded-column list beside it. LoadFields replaces FieldCollection with a fresh list
 * rather than appending to it, so calling it again rebuilds the same 91 entries instead of
 * duplicating them. Entries are appended in source order, which fixes each column's position in
 * the list. GARRERIAMain must be non-null before this runs, since every entry is obtained through
 * its FieldManager, and TableName is passed unchanged to every call.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Candidates_Info_New_Temp : ObjectBase
    {
        /// <summary>
        /// Override of the ObjectBase hook; it takes no input and returns nothing, leaving its
        /// result in FieldCollection and ExcludedFieldList. The fourth argument of every
        /// GetFieldInfo call is the same expression read from the catalog's IdentityField, so it
        /// cannot differ between columns: if that value converts to 1, every entry receives true,
        /// and for 0 or any other integer every entry receives false. Column names are never typed
        /// as literals here; each one is a constant from DataCatalog.Hr_Candidates_Info_New_Temp,
        /// so renaming a column means changing the catalog, not this method.
        /// </summary>
        public override void LoadFields()
		{
			// A new list is assigned instead of clearing the old one, so earlier entries are
			// discarded, and any reference to the previous list held elsewhere keeps its old
			// contents. If the first GetFieldInfo call throws, for example because Convert.ToInt32
			// rejects the IdentityField value, the exception propagates and FieldCollection is
			// left as this empty list rather than null. Because the flag expression is identical
			// on every line, a conversion failure would surface on this first call, not partway
			// through.
			this.FieldCollection = new List<FieldInfo>();
			// Registered first, so this entry sits at index 0 of FieldCollection; inserting or
			// moving a line above it shifts the index of every entry after it by one. ID is
			// described as Int32 and gets the same identity flag as every other column, because
			// the flag comes from the shared IdentityField expression rather than from anything
			// specific to this column.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.ID, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Name and free-text columns use DbType.String. The DbType chosen on each line is only
			// what is handed to GetFieldInfo; changing it changes how this column is described to
			// the field manager, not the column itself.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Candidate, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Fathername, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Mothername, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Date columns are registered as DbType.DateTime, which carries both a date and a time
			// part; the same type is used for every date column below, including the
			// identity-document dates and the relatives' birthdays.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Birth_Day, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Birthplace, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.IDNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.IDPlace, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.IDDate, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Sex_Code is registered as Int32, while Marital_Status_Code on the next line and most
			// other code columns are String. The type is chosen line by line, so a new code column
			// needs its DbType checked on its own rather than copied from its neighbour.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Sex_Code, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Marital_Status_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Nation_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Religion_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Recruitment_Resource_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Education_Stage_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Education_Common_Level_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Education_Grade_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Phone_Number is described as String, so leading zeros, plus signs and separators
			// survive, which an integer type would not keep.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Phone_Number, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Email, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Create_Date is only described here as a DateTime column; nothing in this method
			// supplies or checks its value.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Create_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Curent_Locality_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Special_Health, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Current_Address, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Permanent_Address, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Permanent_Locality_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Applied_Position_Code is a String like the other code columns in this run, so its
			// values are compared and stored as text rather than as numbers.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Applied_Position_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Hobbies, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Referencer, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Filing_Status_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Filer, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Filing_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Photo is described as Int32, so the field manager treats its value as a whole number
			// in the same way as ID and Sex_Code, while CV_Content and Note on the next lines are
			// String.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Photo, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.CV_Content, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Note, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Special_Skill, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Taxi_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Type_Of_Car, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Car_License_Expire, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// checkcandidates is one of the Int32 entries in this block, together with
			// Married_and_Single_Type, Is_HaveVideoClip and Is_HaveRelative below; their spelling
			// is the catalog's own and must match its constants exactly.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.checkcandidates, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Married_Day is a DateTime and Spouse a String; both are registered for every record,
			// whatever Married_and_Single_Type holds, because this list does not depend on any row
			// values.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Married_Day, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Spouse, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Married_and_Single_Type, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Nationality, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Native_Nation_Code, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// PitsAccount and AccountNumber are String, so account numbers keep leading zeros and
			// any formatting characters; Bank and Branch_Bank further down are String as well.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.PitsAccount, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.AccountNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Notes_Experience, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Is_HaveVideoClip is registered as Int32 rather than as a Boolean type, so whatever
			// values the column stores are passed through as integers.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Is_HaveVideoClip, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Bank, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Branch_Bank, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.Is_HaveRelative, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// CountryCode is a String, as are Nationality and Native_Nation_Code above; none of
			// these entries is tied to the others by this method.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.CountryCode, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// The relatives' columns follow a fixed pattern per person: job as String, birthday as
			// DateTime, ID number as String, ID-number date as DateTime, ID-number province as
			// String and nation as String. The father's group starts with his job, but the
			// candidate's own IDNumber_Date and IDNumber_Province come on the next two lines
			// before the rest of his group; the parents' names themselves are Fathername and
			// Mothername near the top.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.FatherName_Job, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.IDNumber_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.IDNumber_Province, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// The father's birthday and his ID-number date are DateTime, while his ID number and
			// province are String, so an ID number with leading zeros is kept intact.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.FatherName_Birthday, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.FatherName_IDNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.FatherName_IDNumber_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.FatherName_IDNumber_Province, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.FatherName_Nation, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// The mother's group repeats the father's six-entry pattern in the same order: job,
			// birthday, ID number, ID-number date, ID-number province and nation.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.MotherName_Job, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.MotherName_Birthday, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.MotherName_IDNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.MotherName_IDNumber_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.MotherName_IDNumber_Province, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.MotherName_Nation, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// The wife's group uses the same six-entry pattern; it is registered for every record,
			// since nothing in this method reads Sex_Code or Married_and_Single_Type before adding
			// entries.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.WifeName_Job, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.WifeName_Birthday, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.WifeName_IDNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.WifeName_IDNumber_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.WifeName_IDNumber_Province, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.WifeName_Nation, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// The husband's group mirrors the wife's group column for column, so both spouse
			// groups always appear in FieldCollection side by side.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.HusbandName_Job, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.HusbandName_Birthday, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.HusbandName_IDNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.HusbandName_IDNumber_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.HusbandName_IDNumber_Province, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.HusbandName_Nation, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Children are held in two fixed slots, YourChild1 and YourChild2, each with a name
			// plus the same five columns the relatives use: birthday, ID number, ID-number date,
			// ID-number province and nation. A third child would need six more entries here and
			// matching catalog constants.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild1_Name, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild1_Birthday, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild1_IDNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild1_IDNumber_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild1_IDNumber_Province, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild1_Nation, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// The second child slot repeats the first slot's six entries with the same types and
			// order, so position within each slot is identical.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild2_Name, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild2_Birthday, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild2_IDNumber, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild2_IDNumber_Date, DbType.DateTime, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild2_IDNumber_Province, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.YourChild2_Nation, DbType.String, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// ShareID is the last entry, described as Int32; with it FieldCollection holds 91
			// entries, counted from ID at index 0.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DataCatalog.Hr_Candidates_Info_New_Temp.ShareID, DbType.Int32, (Convert.ToInt32(DataCatalog.Hr_Candidates_Info_New_Temp.IdentityField) == 1 ? true : false)));
			// Assigned after the list is complete. This method does not remove the excluded
			// columns from FieldCollection, so any column named in ExcludedList still has its
			// FieldInfo in the list built above, and the two collections describe overlapping sets
			// of columns.
			this.ExcludedFieldList = DataCatalog.Hr_Candidates_Info_New_Temp.ExcludedList;
		}
    }
}
