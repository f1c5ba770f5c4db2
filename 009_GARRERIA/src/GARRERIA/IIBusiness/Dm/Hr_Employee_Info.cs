/*
 * Represents employee records on top of ObjectBase. It registers the column schema of the
 * Hr_Employee_Info table with the field manager, then builds and runs a SELECT filtered by the
 * caller's condition and by organization scope. After the query it loads the lookup tables into
 * the same DataSet. LoadData always ends by calling LoadOtherDm, so each reload also makes sure
 * the lookups are present. The constructors differ only in call order and in whether rows are
 * fetched at all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.IIBusiness.Dm
{ 
    /// <summary>
    /// Employee entity whose rows and lookup tables share the single DataSet held by ObjectBase
    /// under the table name passed to the base constructor.
    /// </summary>
    public class Hr_Employee_Info:ObjectBase
    {
        /// <summary>
        /// Builds the field schema first and then queries rows, so FieldCollection is already
        /// filled when LoadData runs.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Info")
        {
            LoadFields();
            LoadData();
        }
		
		/// <summary>
		/// When isempty is true no query runs and the object holds only the field schema. When it
		/// is false, LoadData runs before LoadFields, the reverse of the other constructor.
		/// </summary>
		public Hr_Employee_Info(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Info")
        {
            if(!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        
        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again rebuilds the
        /// schema instead of appending duplicate entries. Each entry is resolved by the field
        /// manager from the table name, the column name, a DbType and a flag, in the order listed
        /// here.
        /// </summary>
        public override void LoadFields() 
        {
            this.FieldCollection = new List<FieldInfo>();
            // EmployeeID is the only column registered with the flag set to true; every other call
            // passes false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FirstName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobTitle", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "City", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Region", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PostalCode", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HomePhone", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Extension", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Country", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BirthDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sex", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BloodGroup", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Choler", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HomeAdd", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateIssuIDCard", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddIssuIDCard", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDCard", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NativeCountry", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HealthRegion", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IdentifyDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NationalID", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HealthInsuranceCardNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InsuranceBenefitNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChangeCardDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SocialInsuranceNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SocialInsuranceDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CompanyInsuranceDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReferenceID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IdentifyPlace", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxNumber", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateTaxNumber", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PasswordCardNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingRegion", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BadgeCode", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApplyHireDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OfficalHireDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MonthWageProgress", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WageBookNo", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaborBookNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaborContractNo", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaborContractStartDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaborContractEndDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaborContractType", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaboredDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaboredCompDecision", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LaboredExpireDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GuaranteeDateStart", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GuaranteeDateEnd", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GuaranteeCompDecision", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrialDateBegin", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrialDateEnd", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrialPositionID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TrialDepartmentID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CompanyEntryDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PresentLevelID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LevelRate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LevelDateBegin", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PayRollCode", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WageRule", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WageProvisionID", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PayFormula", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HealthInsurance", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SocialInsurance", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnempInsurance", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IncomeTaxDeductedby", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PersonnelType", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Grade", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PositionID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContactPerson1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContactPerson2", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Phone", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HireDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EditedDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EditedUserID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Photo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NickName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mobile", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChangePositionDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChangeDepartmentDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrimaryPhone", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CVSourceID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankProvince", DbType.String, false));
			// The columns ending in 31 and 32 form two parallel groups. The 32 group has
			// ProvinceCapital32, which has no counterpart in the 31 group.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OriginPlace", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Folk", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Religion", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dependents", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContactAdd1", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MobilePhone2", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContactPerson3", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Degree", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Specialized", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RecordShortName", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Country31", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DistrictCapital31", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddresCapital31", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Country32", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProvinceCapital32", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DistrictCapital32", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AddresCapital32", DbType.String, false));

        }
        
        /// <summary>
        /// Adds each lookup table to the shared DataSet only when a table of that name is absent,
        /// because IndexOf returns -1 for a missing name. DataSet.Tables.Add throws on a duplicate
        /// table name, so repeated LoadData calls depend on these checks.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The four database lookups all go through LoadLocalizedTable with the same second and
            // third arguments, and differ only by table name.
            if (DataSet.Tables.IndexOf("V_Hr_Employee_TrialPosition") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "V_Hr_Employee_TrialPosition", "Ca_AllCode", "");
            if (DataSet.Tables.IndexOf("Dm_Village") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Village", "Ca_AllCode", "");
            if (DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "Ca_AllCode", "");
            if (DataSet.Tables.IndexOf("Dm_Position") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Position", "Ca_AllCode", "");
            // DM_SEX is built in memory by the method below instead of being read from the
            // database.
            if (DataSet.Tables.IndexOf("DM_SEX") < 0)
                DataSet.Tables.Add(DM_SEX(GARRERIAMain));
        }
        
        /// <summary>
        /// Assembles the SQL text by concatenation and then loads it. For example, with an empty
        /// FieldList, Condittion "X = 1" and IsOrganizationFilter true, the text becomes "SELECT  *
        /// from Hr_Employee_Info  WHERE X = 1 and " followed by the organization filter.
        /// </summary>
        public override void LoadData()
        {
            // The default query names the table literally. The FieldList branch below uses
            // TableNameOrig and selects only the listed columns.
            string cmd = "SELECT  * from Hr_Employee_Info ";
            if (this.FieldList.Length > 0)
                cmd = string.Format(@"SELECT {0} from {1} ", this.FieldList, this.TableNameOrig);
            // Both branches always append a WHERE clause, which lets the IdField step further down
            // begin with " and ".
            if (this.Condittion.Length > 0)
            {
                // With IsOrganizationFilter false, two scope fragments are joined with "and". One
                // comes from IdManager for the user's OrganizationID, and one from OrgManager for
                // that OrganizationID together with the UserID.
                if (IsOrganizationFilter)
                    cmd += @" WHERE " + Condittion + @" and " + GetOrganizationFilter();
                else
                    cmd += @" WHERE " + Condittion + @" and " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + @" and " + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            else
            {
                // With no caller condition, the WHERE clause holds only the scope filters, in the
                // same form as the branch above.
                if (IsOrganizationFilter)
                    cmd += @" WHERE " + GetOrganizationFilter();
                else
                    cmd += @" WHERE " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + @" and " + GARRERIAMain.OrgManager.GetCodeValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            // The IdField text is placed as-is after M.TableID, without quoting, so it must
            // already be a valid SQL expression.
            if (IdField.Length > 0)
                cmd += string.Format(" and M.TableID = {0} ", IdField);
            // Empties the rows from any earlier load before the new result is loaded into the same
            // table name. On the first load DataTable may still be null, which is why it is
            // checked.
            if (this.DataTable != null)
                this.DataTable.Clear();
            // The result goes into the shared DataSet under TableName, the same name the base
            // class was given in the constructors.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(cmd), this.DataSet, TableName);
            // Runs after the main rows so the lookup tables are checked and loaded on every
            // reload.
            LoadOtherDm();
        }

        /// <summary>
        /// Takes the row created by the base AddNew and calls EndEdit on it, so any edit the base
        /// left open is ended before the caller gets the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr.EndEdit();
            return dr;
        }
		
		
		/// <summary>
		/// Builds a small code table with string columns Code and Name and three fixed rows. The
		/// ftsmain argument is not read in this method.
		/// </summary>
		public DataTable DM_SEX(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "DM_SEX";
            DataColumn m_Code = dt.Columns.Add("Code", typeof(string));
            DataColumn m_Name = dt.Columns.Add("Name", typeof(string));

            DataRow m_DataRow = dt.Rows.Add("1", "Nam");
            DataRow m_DataRow1 = dt.Rows.Add("2", "Nữ");
            // Code "0" maps to an empty name.
            DataRow m_DataRow2 = dt.Rows.Add("0", "");
            // AcceptChanges marks the three rows as Unchanged, so they are not treated as pending
            // inserts if the table is later compared with or written back to a store.
            dt.AcceptChanges();

            // The primary key is set after the rows are added. It succeeds because the three codes
            // are distinct. It also enables Rows.Find by code and rejects a later row that repeats
            // an existing code.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Code"] };

            return dt;
        }
    }
}
