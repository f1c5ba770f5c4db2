using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.IIBusiness.Dm
{ 
    /// <summary>
    /// Business object over the Hr_Employee_Info table. It registers the employee columns, loads
    /// the rows the current user may see, and adds the lookup tables the edit form binds to.
    /// </summary>
    public class Hr_Employee_Info:ObjectBase
    {
        /// <summary>
        /// Registers the fields first and then loads the data, so the rows and the lookup tables
        /// are ready once construction ends.
        /// </summary>
        public Hr_Employee_Info(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Info")
        {
            LoadFields();
            LoadData();
        }
		
		/// <summary>
		/// When isempty is true, no query runs and no lookup tables are added, because LoadOtherDm
		/// is only reached through LoadData. Only the field list is built in that case. When
		/// isempty is false, the data loads before the fields are registered, which is the reverse
		/// of the other constructor.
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
        /// Builds the field list fresh on each call, so calling it again replaces the earlier list
        /// instead of adding to it.
        /// </summary>
        public override void LoadFields() 
        {
            this.FieldCollection = new List<FieldInfo>();
            // EmployeeID is the only field registered with true as the last argument. Every other
            // field passes false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "EmployeeID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LastName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "FirstName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "JobTitle", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Address", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "City", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Region", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PostalCode", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "HomePhone", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Extension", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Notes", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Country", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "BirthDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Sex", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "BloodGroup", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Choler", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "HomeAdd", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "DateIssuIDCard", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "AddIssuIDCard", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "IDCard", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "NativeCountry", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "HealthRegion", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "IdentifyDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "NationalID", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "HealthInsuranceCardNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "InsuranceBenefitNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ChangeCardDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "SocialInsuranceNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "SocialInsuranceDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "CompanyInsuranceDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ReferenceID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "IdentifyPlace", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "TaxNumber", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "DateTaxNumber", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PasswordCardNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "WorkingRegion", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "BadgeCode", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ApplyHireDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "OfficalHireDate", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "MonthWageProgress", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "WageBookNo", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaborBookNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaborContractNo", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaborContractStartDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaborContractEndDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaborContractType", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaboredDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaboredCompDecision", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LaboredExpireDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "GuaranteeDateStart", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "GuaranteeDateEnd", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "GuaranteeCompDecision", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "TrialDateBegin", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "TrialDateEnd", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "TrialPositionID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "TrialDepartmentID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "CompanyEntryDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PresentLevelID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LevelRate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "LevelDateBegin", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PayRollCode", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "WageRule", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "WageProvisionID", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PayFormula", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "HealthInsurance", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "SocialInsurance", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "UnempInsurance", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "IncomeTaxDeductedby", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "AccountNo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PersonnelType", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Grade", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "DepartmentID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PositionID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ContactPerson1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ContactPerson2", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Phone", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "HireDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "EditedDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "EditedUserID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Photo", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Email", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "NickName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Mobile", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ChangePositionDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ChangeDepartmentDate", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "PrimaryPhone", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "CVSourceID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "BankName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "BankProvince", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "OriginPlace", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Folk", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Religion", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Dependents", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ContactAdd1", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "MobilePhone2", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ContactPerson3", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Degree", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Specialized", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "RecordShortName", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Country31", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "DistrictCapital31", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "AddresCapital31", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "Country32", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "ProvinceCapital32", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "DistrictCapital32", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.AddField(TableName, "AddresCapital32", DbType.String, false));

        }
        
        /// <summary>
        /// Each lookup table is added only when the DataSet does not already hold a table of that
        /// name. LoadData calls this on every reload, and adding a second table with the same name
        /// to a DataSet throws.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The lookup tables are loaded with an empty last argument, so the call passes no
            // extra restriction on their rows.
            if (DataSet.Tables.IndexOf("V_Hr_Employee_TrialPosition") < 0)
                GARRERIAMain.TableManager.LoadTable(DataSet, "V_Hr_Employee_TrialPosition", "Ca_AllCode", "");
            if (DataSet.Tables.IndexOf("Dm_Village") < 0)
                GARRERIAMain.TableManager.LoadTable(DataSet, "Dm_Village", "Ca_AllCode", "");
            if (DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
                GARRERIAMain.TableManager.LoadTable(DataSet, "DM_COUNTRY", "Ca_AllCode", "");
            if (DataSet.Tables.IndexOf("Dm_Position") < 0)
                GARRERIAMain.TableManager.LoadTable(DataSet, "Dm_Position", "Ca_AllCode", "");
            // DM_SEX is built in memory rather than read from the database. The same name check
            // keeps repeated reloads from adding it twice.
            if (DataSet.Tables.IndexOf("DM_SEX") < 0)
                DataSet.Tables.Add(DM_SEX(GARRERIAMain));
        }
        
        /// <summary>
        /// Builds the SELECT for the employee rows, always adds a WHERE clause, fills the table and
        /// then makes sure the lookup tables are present.
        /// </summary>
        public override void LoadData()
        {
            // This default names the table literally. It is replaced by the configured column list
            // and TableNameOrig whenever FieldList is not empty.
            string cmd = "SELECT  * from Hr_Employee_Info ";
            if (this.FieldList.Length > 0)
                cmd = string.Format(@"SELECT {0} from {1} ", this.FieldList, this.TableNameOrig);
            // The caller's condition goes first and the access filter is joined to it with "and".
            // A condition that contains a top-level OR should be wrapped in parentheses, or the OR
            // will bypass the filter.
            if (this.Condittion.Length > 0)
            {
                // With IsOrganizationFilter set, GetOrganizationFilter supplies the restriction on
                // its own. Otherwise the alias clause and the organisation IN list for the current
                // user's OrganizationID and UserID are both required.
                if (IsOrganizationFilter)
                    cmd += @" WHERE " + Condittion + @" and " + GetOrganizationFilter();
                else
                    cmd += @" WHERE " + Condittion + @" and " + GARRERIAMain.IdManager.GetAliasSQLString(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + @" and " + GARRERIAMain.OrgManager.GetOrgSQLIn(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            else
            {
                // Even with no condition, a WHERE clause is always written. This lets the IdField
                // clause below be appended with a plain "and".
                if (IsOrganizationFilter)
                    cmd += @" WHERE " + GetOrganizationFilter();
                else
                    cmd += @" WHERE " + GARRERIAMain.IdManager.GetAliasSQLString(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) + @" and " + GARRERIAMain.OrgManager.GetOrgSQLIn(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID);
            }
            // IdField is inserted into the SQL text as it stands, and the clause refers to the
            // alias M. The statement built above must expose that alias for the query to run.
            if (IdField.Length > 0)
                cmd += string.Format(" and M.TableID = {0} ", IdField);
            // Clears the rows already held before the fill, so that a reload replaces the previous
            // result instead of adding to it. On the first load the table may not exist yet, so it
            // is only cleared when it is not null.
            if (this.DataTable != null)
                this.DataTable.Clear();
            // Fills into the DataSet under TableName, so the object's table and the lookup tables
            // share one DataSet.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(cmd), this.DataSet, TableName);
            // Runs after the fill, so the lookups are added on every load path that reaches this
            // method.
            LoadOtherDm();
        }

        /// <summary>
        /// Ends the edit on the row returned by the base class, so the new row is not left in an
        /// open edit state.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr.EndEdit();
            return dr;
        }
		
		
		/// <summary>
		/// Builds the code/name table for the sex combo box. The codes are "1", "2" and "0", and
		/// "0" carries an empty name so the box can show a blank choice.
		/// </summary>
		public DataTable DM_SEX(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable();
            dt.TableName = "DM_SEX";
            DataColumn m_Code = dt.Columns.Add("Code", typeof(string));
            DataColumn m_Name = dt.Columns.Add("Name", typeof(string));

            DataRow m_DataRow = dt.Rows.Add("1", "Nam");
            DataRow m_DataRow1 = dt.Rows.Add("2", "Nữ");
            DataRow m_DataRow2 = dt.Rows.Add("0", "");
            // Marks the fixed rows as Unchanged, so they do not show up as pending inserts in
            // GetChanges or a later save.
            dt.AcceptChanges();

            // Setting the key on "Code" makes Rows.Find work by code and rejects any later row
            // that repeats a code.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["Code"] };

            return dt;
        }
    }
}
