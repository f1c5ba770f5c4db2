/*
 * Builds the column descriptors for this object's table. The one method here replaces
 * FieldCollection with a new list and fills it by asking GARRERIAMain.FieldManager.GetFieldInfo
 * for one FieldInfo per column. Every call passes the same TableName and the same trailing true
 * flag, so entries differ only by column name and DbType. Emp_Id is Int64 and the 195 other
 * columns are String, which includes the ones whose names read as dates, amounts or times. Once
 * the list is complete, the string "Emp_Id" is stored in ExcludedFieldList. Both TableName and
 * GARRERIAMain are read on every line, so they must be in place before LoadFields runs.
 */
using System;
using System.ComponentModel;
using System.Data;

using GARRERIA.Base.Systems;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_Temp_Import : Base.Classes.ObjectBase
	{
		/// <summary>
		/// Overrides the base LoadFields and returns nothing. Its only results are the new contents
		/// of FieldCollection and ExcludedFieldList. Each line calls GetFieldInfo(TableName, name,
		/// type, true) and appends the result, so the list order is exactly the source order:
		/// Emp_Id at index 0, Code at index 1, and Originally_Hired_Date last at index 195, for 196
		/// entries. Calling the method again builds a new list instead of adding to the old one, so
		/// repeat calls do not produce duplicates.
		/// </summary>
		public override void	LoadFields()
		{
			// The new list is assigned before any entry is fetched. If a GetFieldInfo call throws
			// partway through, FieldCollection is left holding only the entries added up to that
			// point. ExcludedFieldList is also left unchanged in that case, because its assignment
			// comes last. If GARRERIAMain or its FieldManager is null, the first Add fails with a
			// NullReferenceException and the list stays empty.
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
// Emp_Id is the only field registered as Int64; every other column here is String. The hard cast
// of GARRERIAMain throws InvalidCastException if the main object is not a GARRERIAMainBase, and it
// fails on the first field before any others are added.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Id", System.Data.DbType.Int64, true));
// From here on, every column is registered with DbType.String. Each line keeps the same shape, so
// adding a column means copying a line and changing only the name literal. The name goes to
// GetFieldInfo verbatim, with the same capitalisation and underscores, so it has to match the
// column name exactly as written here.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", System.Data.DbType.String, true));
// JoinDate is registered as String, not as a date type, and nothing in this method parses or
// checks its content. Whatever format the column holds is carried as text under this metadata. The
// same holds for Birthday_Date, Start_Date, End_Date and the other date-named fields further down.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JoinDate", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Manager", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Function", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit_Name", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Gender", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rank", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Education", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_name", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Marital_Status", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Birthday_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Date", System.Data.DbType.String, true));
// Gross_Salary is also registered as String, so this metadata carries no numeric type. Any
// arithmetic on the value needs an explicit conversion elsewhere. The same applies to Last_Wage,
// Height, Weight and the other number-like names in the list.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Gross_Salary", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_Code", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nra_Max", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cutoff", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Flight_Id", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Flight_Rank", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nra_Today", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Individual_Income_Paid", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CF_Nra", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Class", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Name", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Working_Type", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Multi_Rate", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nat_Id", System.Data.DbType.String, true));
// Nat_Id, ID_No and Passport_No are separate entries with separate names. Each becomes its own
// FieldInfo, at indexes 32, 33 and 34.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID_No", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Passport_No", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Social_Insurance", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Years_End_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Py_Scheme", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pay_Grid_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Grid", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Band", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Step", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_Start_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Category", System.Data.DbType.String, true));
// Asg_Id is String while Emp_Id is Int64. A column's "_Id" suffix therefore says nothing about its
// registered type here; only the DbType argument on each line decides it.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Asg_Id", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nationality", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mother_Name", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Birth_Place", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Religion", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Height", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hair_Color", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eye_Color", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Skin_Color", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Driving_Licence", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Marks_Of_Identification", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Functional", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Territory", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Level", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Gsmn_Grade", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "University", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Specialization", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Degree", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Egy_Class", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fail_Years", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Graduation_Year", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Wage", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Job", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Primary_Sector", System.Data.DbType.String, true));
// An address block starts here and runs through Addr_Line2 and Contact_No. Address, Address_Type,
// the three Street columns, Pin_Code, Pers_Area and the two Addr_Line columns are all separate
// String entries. Nothing in this method combines them or fills one from another.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address_Type", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Street1", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Street2", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Street3", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Home_No", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Extn_No", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Village", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Telephone", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address_Source", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Area", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pin_Code", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pers_Area", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Addr_Line1", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Addr_Line2", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contact_No", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emergency", System.Data.DbType.String, true));
// Last_Spousal_Working_Day through Date_Of_Dead form a run of spouse and marital-state columns.
// Each is registered as an independent String, and no field depends on another.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Spousal_Working_Day", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Husband_Wife_Name", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contact_No_1", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Of_Marriage", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Of_Separate", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Of_Divorce", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Of_Widow", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Of_Dead", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Family_Name", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Relation", System.Data.DbType.String, true));
// The two membership groups are spelled differently: Membership_Number_1 here and Member_Number_2
// two lines below. Because names are passed verbatim, any code that builds these names by pattern
// has to use each spelling exactly as it stands.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Membership1", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Membership_Number_1", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Membership_Date_1", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Membership2", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Member_Number_2", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Membership_Date_2", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Termination_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Termination_Reason", System.Data.DbType.String, true));
// Z_Create and Z_Changed use the same call as every other column: String type and the trailing
// true flag. No timestamp is computed or set here.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Z_Create", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Z_Changed", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Skill", System.Data.DbType.String, true));
// In_Emiratesid and the Crm_ and Us_Client columns that follow are ordinary String entries like
// the rest. Their positions run from index 109 (In_Emiratesid) to index 114 (Us_Client).
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "In_Emiratesid", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crm_Customerid", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crm_Agreemen", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crm_Serviceid", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crm_Jobid", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Us_Client", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Vehicle_Plate", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id_Expiry_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Passport_Expiry_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Medrep_Category", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crm_Userid", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Crm_Agree_Effective_Date", System.Data.DbType.String, true));
// Mullaqin, Liablity_Ins and the access and eligibility columns that follow are passed as the
// names stand. That includes the spelling Liablity_Ins, which has to match the table column
// character for character.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mullaqin", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Liablity_Ins", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Indirect_Access", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Direct_Access", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eligible_For_Conveyance", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eligible_For_Free_Ticket", System.Data.DbType.String, true));
// Freelance1 sits just before the contract blocks and is a single String entry with no From or To
// partner.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Freelance1", System.Data.DbType.String, true));
// Seven contract blocks follow, Contract1 to Contract7, each with the same seven entries in the
// same order: ContractN, ContractN_In_From, ContractN_In_To, ContractN_Out1_From,
// ContractN_Out1_To, ContractN_Out2_From and ContractN_Out2_To. That makes 49 lines. Contract1 is
// at index 128 and each later block starts 7 further on, so Contract7 is at index 170. Adding or
// removing a block moves every later entry by 7.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract1", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract1_In_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract1_In_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract1_Out1_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract1_Out1_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract1_Out2_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract1_Out2_To", System.Data.DbType.String, true));
// Contract2 begins its block at index 135 (128 + 7). Its six From/To columns follow in the same
// In, Out1, Out2 order as Contract1.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract2", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract2_In_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract2_In_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract2_Out1_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract2_Out1_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract2_Out2_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract2_Out2_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract3", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract3_In_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract3_In_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract3_Out1_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract3_Out1_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract3_Out2_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract3_Out2_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract4", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract4_In_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract4_In_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract4_Out1_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract4_Out1_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract4_Out2_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract4_Out2_To", System.Data.DbType.String, true));
// Contract5 starts at index 156 (128 + 4 × 7), and its last entry, Contract5_Out2_To, is at index
// 162.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract5", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract5_In_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract5_In_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract5_Out1_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract5_Out1_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract5_Out2_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract5_Out2_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract6", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract6_In_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract6_In_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract6_Out1_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract6_Out1_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract6_Out2_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract6_Out2_To", System.Data.DbType.String, true));
// Contract7 is the last block, at indexes 170 to 176. Contract7_Out2_To is followed directly by
// Leave_Type at index 177.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract7", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract7_In_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract7_In_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract7_Out1_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract7_Out1_To", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract7_Out2_From", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Contract7_Out2_To", System.Data.DbType.String, true));
// Leave_Type, Deduction_Type and Eligible_Ovt are String entries like the rest, so no list of
// allowed values is attached in this method. Start_Work_Time and End_Work_Time likewise carry
// times as text.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Leave_Type", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Deduction_Type", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Eligible_Ovt", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Work_Time", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Work_Time", System.Data.DbType.String, true));
// Adjustment_Date and Adjustment_Type are separate String entries, registered next to each other
// but independently.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Adjustment_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Adjustment_Type", System.Data.DbType.String, true));
// The document-expiry and document-number columns from here to Driving_License_Number are all
// String entries. Residency_Issuance_Dat is passed exactly as written, so it has to match the
// table column name character for character.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nationalid_ID_Expiry_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Residency_Issuance_Dat", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Labour_Card_Expiry_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Social_Insurance_Card_Expiry_Date", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Driving_License_Expiry_Date", System.Data.DbType.String, true));
// The number columns for the residency, labour card, social insurance card and driving license
// documents come after their date columns. They are separate entries at indexes 189 to 192.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Residency_Number", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Labour_Card_Number", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Social_Insurance_Card_Number", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Driving_License_Number", System.Data.DbType.String, true));
// KIN_Contact and KIN_Contact2 are two separate String entries at indexes 193 and 194.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KIN_Contact", System.Data.DbType.String, true));
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KIN_Contact2", System.Data.DbType.String, true));
// Originally_Hired_Date is the last column, at index 195, giving 196 entries in total: 1 Int64 and
// 195 String.
this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Originally_Hired_Date", System.Data.DbType.String, true));
            // This runs only after all 196 entries have been added, and it assigns one bare column
            // name as a plain string rather than a list. Emp_Id is still present in
            // FieldCollection at index 0, so ExcludedFieldList and FieldCollection both hold it.
            this.ExcludedFieldList = "Emp_Id";
		}
	}
}
