using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Collections;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.Recruitment;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Manager_Temp : ManagerBase
    {
        /// <summary>
        /// Section objects, each built on the shared DataSet. AddNewData writes candidate values at
        /// row_AddNew in each of them, and UpdateData reads and writes row 0.
        /// </summary>
        public Hr_Employee_Contract Hr_Contract;
        public Hr_Employee_Education Hr_Education;
        public Hr_Employee_Images Hr_Img;
        public Hr_Employee_Infor Hr_Info;
        public Hr_Employee_Other Hr_Other;
        public Hr_Employee_Position Hr_Position;
        public Hr_Employee_Status Hr_Status;
        public Hr_Employee_Address_New Hr_Address;
        /// <summary>
        /// Candidate position key. When both it and Candidate_ID are non-empty, UpdateOtherData
        /// switches that candidate position to the working status inside the save transaction.
        /// </summary>
        public string Key_position = string.Empty;
        public GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_New Salary_Base;
        public string TEMP_COMMUNES_ID = string.Empty;
        public string TEMP_DISTRICT_ID = string.Empty;
        public string TEMP_HAMLET = string.Empty;
        public string TEMP_PROVINCE_ID = string.Empty;
        /// <summary>
        /// When true, AddNewData calls ClearData before it adds the new set of section rows.
        /// </summary>
        public bool isClearData;
        /// <summary>
        /// Row index AddNewData uses for every candidate value it writes. It defaults to 0, which
        /// is the row UpdateData reads, so both assume the new employee is the first row of each
        /// section table.
        /// </summary>
        public int row_AddNew;
        /// <summary>
        /// Written into the other section's night work column by AddNewData. It is captured as
        /// today's date when the manager is constructed.
        /// </summary>
        public DateTime DateRound = DateTime.Today;

        /// <summary>
        /// Recreated on every UpdateOtherData call, so no state carries over from an earlier save.
        /// </summary>
        private Hr_Candidates_Document_Detail mCandidates_Document_Detail;
        /// <summary>
        /// Stored only by the constructor that takes an employee id.
        /// </summary>
        private bool isedit;
        /// <summary>
        /// Contract start date read from row 0 in UpdateData. It is copied into the status entry
        /// date, the position start, several personal dates and the salary apply date.
        /// </summary>
        private DateTime mStartDate = DateTime.Today;

        /// <summary>
        /// Builds an empty manager on the DataSet the base class provides, with every section
        /// created for an empty employee id.
        /// </summary>
        public Hr_Employee_Manager_Temp(GARRERIAMain ftsmain, String tranid)
            : base(ftsmain, tranid)
        {
            // LoadDm runs before any section is built, so the lookup tables are already in the
            // shared DataSet when the sections are created.
            LoadDm();
            Hr_Info = new Hr_Employee_Infor(ftsmain, DataSet, false, "");
            Hr_Position = new Hr_Employee_Position(ftsmain, DataSet, false, "");
            Hr_Contract = new Hr_Employee_Contract(ftsmain, DataSet, false, "");
            Hr_Status = new Hr_Employee_Status(ftsmain, DataSet, false, "");
            Hr_Img = new Hr_Employee_Images(GARRERIAMain, DataSet, false, "");
            Hr_Other = new Hr_Employee_Other(GARRERIAMain, DataSet, false, "");
            Hr_Education = new Hr_Employee_Education(GARRERIAMain, DataSet, false, "");
            Salary_Base = new PR.Pr_Employee_Salary_Base_New(GARRERIAMain, false, DataSet, false, "");
            Hr_Address = new Hr_Employee_Address_New(GARRERIAMain, DataSet, false, "");

            // The order of ObjectList is the order in which EndEdit visits the sections.
            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Hr_Status);
            ObjectList.Add(Hr_Img);
            ObjectList.Add(Hr_Other);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Salary_Base);
            ObjectList.Add(Hr_Address);

            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }

        /// <summary>
        /// Same setup as the first constructor, but ds goes to the base class. Because LoadDm skips
        /// any lookup table the DataSet already holds, tables the caller loaded earlier are not
        /// fetched again.
        /// </summary>
        public Hr_Employee_Manager_Temp(GARRERIAMain ftsmain, String tranid, DataSet ds)
            : base(ftsmain, tranid, ds)
        {
            LoadDm();
            Hr_Info = new Hr_Employee_Infor(ftsmain, DataSet, false, "");
            Hr_Position = new Hr_Employee_Position(ftsmain, DataSet, false, "");
            Hr_Contract = new Hr_Employee_Contract(ftsmain, DataSet, false, "");
            Hr_Status = new Hr_Employee_Status(ftsmain, DataSet, false, "");
            Hr_Img = new Hr_Employee_Images(GARRERIAMain, DataSet, false, "");
            Hr_Other = new Hr_Employee_Other(GARRERIAMain, DataSet, false, "");
            Hr_Education = new Hr_Employee_Education(GARRERIAMain, DataSet, false, "");
            Salary_Base = new PR.Pr_Employee_Salary_Base_New(GARRERIAMain, false, DataSet, false, "");
            Hr_Address = new Hr_Employee_Address_New(GARRERIAMain, DataSet, false, "");

            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Hr_Status);
            ObjectList.Add(Hr_Img);
            ObjectList.Add(Hr_Other);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Salary_Base);
            ObjectList.Add(Hr_Address);

            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }

        /// <summary>
        /// Builds the sections for an existing employee id. The personal section uses its own
        /// constructor overload that takes the id first.
        /// </summary>
        public Hr_Employee_Manager_Temp(GARRERIAMain ftsmain, String tranid, String employee_id, bool isedit)
            : base(ftsmain, tranid)
        {
            LoadDm();

            // Employee_Id is set before the sections are built because each section constructor
            // below receives this.Employee_Id.
            this.Employee_Id = employee_id;
            this.isedit = isedit;

            Hr_Info = new Hr_Employee_Infor(ftsmain, this.Employee_Id, DataSet);
            Hr_Position = new Hr_Employee_Position(ftsmain, DataSet, false, this.Employee_Id);
            Hr_Contract = new Hr_Employee_Contract(ftsmain, DataSet, false, this.Employee_Id);
            Hr_Status = new Hr_Employee_Status(ftsmain, DataSet, false, this.Employee_Id);
            Hr_Img = new Hr_Employee_Images(GARRERIAMain, DataSet, false, this.Employee_Id);
            Hr_Other = new Hr_Employee_Other(GARRERIAMain, DataSet, false, this.Employee_Id);
            Hr_Education = new Hr_Employee_Education(GARRERIAMain, DataSet, false, this.Employee_Id);
            Salary_Base = new PR.Pr_Employee_Salary_Base_New(GARRERIAMain, false, DataSet, false, this.Employee_Id);
            Hr_Address = new Hr_Employee_Address_New(GARRERIAMain, DataSet, false, "");
            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Hr_Status);
            ObjectList.Add(Hr_Img);
            ObjectList.Add(Hr_Other);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Salary_Base);
            ObjectList.Add(Hr_Address);

            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }

        /// <summary>
        /// Puts the no-permission function value into the base class field. What that value blocks
        /// is decided by the base class.
        /// </summary>
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        } // end public override void SetRole()

        #region Properties
        private string int_CandidateId = string.Empty;
        /// <summary>
        /// Candidate key kept as text. GetCandidateInfo binds it as an Int64 parameter, and
        /// UpdateOtherData uses any non-empty value to update candidate documents and status.
        /// </summary>
        public string Candidate_ID
        {
            get
            {
                return int_CandidateId;
            }
            set
            {
                this.int_CandidateId = value;
            }
        }

        private string int_CompanyId = string.Empty;
        /// <summary>
        /// Written as the salary company id on the position row by UpdateData.
        /// </summary>
        public string Company_Id
        {
            get
            {
                return int_CompanyId;
            }
            set
            {
                this.int_CompanyId = value;
            }
        }

        private string int_EmployeeId = string.Empty;
        /// <summary>
        /// UpdateData overwrites this from the personal row. An empty value or "0" there makes it
        /// generate a new id.
        /// </summary>
        public string Employee_Id
        {
            get
            {
                return int_EmployeeId;
            }
            set
            {
                this.int_EmployeeId = value;
            }
        }
        /// <summary>
        /// Sequence the id generator returns through auto_seq in AutoCreateEmployeeId.
        /// AutoCreateCardNo passes it to the enroll-number generator, so when no id was generated
        /// in this call it still holds its default 0, or the value from an earlier call.
        /// </summary>
        private decimal int_EmployeeSeq;
        private decimal int_Employee
        {
            get
            {
                return int_EmployeeSeq;
            }
            set
            {
                this.int_EmployeeSeq = value;
            }
        }
        private string int_OrgId = string.Empty;
        /// <summary>
        /// When non-empty, AutoCreateEmployeeId sends it, Pr_Org_id, Position_id,
        /// Employee_Level_id, NationalityId and Identity_No to the id generator. When it is empty
        /// all six inputs stay empty. AddNewData fills it from the candidate's organization if it
        /// is blank.
        /// </summary>
        public string Org_Id
        {
            get
            {
                return int_OrgId;
            }
            set
            {
                this.int_OrgId = value;
            }
        }

        private string int_FactoryId = string.Empty;
        /// <summary>
        /// Written as the company id on the position row by UpdateData.
        /// </summary>
        public string Factory_Id
        {
            get
            {
                return int_FactoryId;
            }
            set
            {
                this.int_FactoryId = value;
            }
        }

        private string int_WorkplaceId = string.Empty;
        /// <summary>
        /// Written as the work place id on the position row by UpdateData.
        /// </summary>
        public string Workplace_Id
        {
            get
            {
                return int_WorkplaceId;
            }
            set
            {
                this.int_WorkplaceId = value;
            }
        }

        private string int_WorkpositionId = string.Empty;
        /// <summary>
        /// Written as the work position id on the position row by UpdateData.
        /// </summary>
        public string Workposition_Id
        {
            get
            {
                return int_WorkpositionId;
            }
            set
            {
                this.int_WorkpositionId = value;
            }
        }

        private string int_PrOrgId = string.Empty;
        /// <summary>
        /// When set, AddNewData uses it for both the position's payroll organization and the
        /// personal primary branch. It wins over the candidate's work record and over the default.
        /// </summary>
        public string Pr_Org_id
        {
            get
            {
                return int_PrOrgId;
            }
            set
            {
                this.int_PrOrgId = value;
            }
        }

        private string int_PositionId = string.Empty;
        /// <summary>
        /// When set, AddNewData writes it as the position id instead of the candidate record's
        /// value or the default position.
        /// </summary>
        public string Position_id
        {
            get
            {
                return int_PositionId;
            }
            set
            {
                this.int_PositionId = value;
            }
        }

        private string int_EmployeeLevelId = string.Empty;
        /// <summary>
        /// When set, AddNewData writes it as the employee level instead of the candidate record's
        /// value or the default level.
        /// </summary>
        public string Employee_Level_id
        {
            get
            {
                return int_EmployeeLevelId;
            }
            set
            {
                this.int_EmployeeLevelId = value;
            }
        }

        private string int_IdentityNo = string.Empty;
        /// <summary>
        /// AddNewData fills it from the candidate only when it is empty. It reaches the id
        /// generator only when Org_Id is set.
        /// </summary>
        public string Identity_No
        {
            get
            {
                return int_IdentityNo;
            }
            set
            {
                this.int_IdentityNo = value;
            }
        }

        private string int_NationalityId = string.Empty;
        /// <summary>
        /// Reaches the id generator only when Org_Id is set. AddNewData does not fill it.
        /// </summary>
        public string NationalityId
        {
            get
            {
                return int_NationalityId;
            }
            set
            {
                this.int_NationalityId = value;
            }
        }

        private string int_ContractTypeId = string.Empty;
        /// <summary>
        /// When empty, AddNewData writes the configured default contract type instead.
        /// </summary>
        public string Contract_Type_Id
        {
            get
            {
                return int_ContractTypeId;
            }
            set
            {
                this.int_ContractTypeId = value;
            }
        }

        private DateTime int_StartDate = DateTime.Today;
        /// <summary>
        /// Written to the contract start column by AddNewData. UpdateData later reads the start
        /// back from the contract row, not from this property.
        /// </summary>
        public DateTime Start_Date
        {
            get
            {
                return int_StartDate;
            }
            set
            {
                this.int_StartDate = value;
            }
        }

        private DateTime? int_EndDate;
        /// <summary>
        /// A null value makes AddNewData store DBNull as the contract expiry. UpdateData then uses
        /// the start date as the status date.
        /// </summary>
        public DateTime? End_Date
        {
            get
            {
                return int_EndDate;
            }
            set
            {
                this.int_EndDate = value;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Adds one row to every section, linked by the personal row's employee id. If the
        /// candidate detail table holds rows, it copies the first one into the sections at
        /// row_AddNew; otherwise the rows stay as AddNew made them. EndEdit runs in both cases.
        /// </summary>
        public override void AddNewData()
        {
            if (isClearData)
            {
                ClearData();
            }
            // The personal row is added first because its employee id value is copied into each of
            // the other sections' new rows.
            DataRow c = Hr_Info.AddNew();
            {
                Hr_Position.AddNew()[Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();
                Hr_Contract.AddNew()[Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();
                Hr_Status.AddNew()[Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();
                Hr_Img.AddNew()[Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();
                // The other section's new row is kept in h because its sleeve value is read back
                // further down.
                DataRow h = Hr_Other.AddNew();
                h[GARRERIA.HRMBusiness.HR.Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();
                Hr_Education.AddNew()[Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();
                Salary_Base.AddNew()[Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();
                Hr_Address.AddNew()[Hr_Personal.FC_EMPLOYEE_ID] = c[Hr_Personal.FC_EMPLOYEE_ID].ToString();

                // The candidate table is present only after GetCandidateInfo or the caller loaded
                // it. With no table or no rows, no candidate value is copied.
                if (DataSet.Tables.IndexOf(Hr_Candidates_Document_Detail.FG_TABLE_NAME) >= 0)
                {
                    if (DataSet.Tables[Hr_Candidates_Document_Detail.FG_TABLE_NAME].Rows.Count > 0)
                    {
                        // Only the first candidate row is used, even if the query returned
                        // several.
                        DataRow r = DataSet.Tables[Hr_Candidates_Document_Detail.FG_TABLE_NAME].Rows[0];

                        // A blank or whitespace-only Org_Id takes the candidate's organization,
                        // which later decides whether AutoCreateEmployeeId sends the placement
                        // values.
                        if (string.IsNullOrEmpty(this.Org_Id.Trim()))
                        {
                            this.Org_Id = r[GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Document_Detail.FC_ORGANIZATION_ID].ToString();
                        }

                        // The placement source is the candidate's first work record for its
                        // character id, with the character record as fallback. Both lookups return
                        // null for a non-GUID id, which leaves car null so the defaults apply.
                        DataRow car = GetHr_Works(DataSet.Tables[Hr_Candidates_Document_Detail.FG_TABLE_NAME].Rows[0][GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Document_Detail.FC_CHARACTER_ID].ToString());

                        if (car == null)
                        {
                            car = GetHr_Character(DataSet.Tables[Hr_Candidates_Document_Detail.FG_TABLE_NAME].Rows[0][GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Document_Detail.FC_CHARACTER_ID].ToString());
                        }

                        // Looks up the candidate's resident commune by key in the commune lookup
                        // table loaded by LoadDm. If found, that row's name column is written into
                        // the personal row's company name column.
                        DataRow job = DataSet.Tables[Hr_Communes.FG_TABLE_NAME].Rows.Find(r[Hr_Employee_Infor.FC_COMMUNES_RESIDENT].ToString());
                        if (job != null)
                        {
                            Hr_Info.SetValue(row_AddNew, Hr_Candidates_Hr_Works.FC_COMPANY_NAME, job[Hr_Org_Infor.FC_SEQ_NAME].ToString());
                        }

                        // A blank candidate employee id is stored as "0". UpdateData treats "0"
                        // the same as empty and generates a new id, so a fresh candidate gets one
                        // at save time.
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_EMPLOYEE_ID, string.IsNullOrEmpty(r[Hr_Personal.FC_EMPLOYEE_ID].ToString().Trim()) ? "0" : r[Hr_Personal.FC_EMPLOYEE_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_FULL_NAME, r[Hr_Candidates_Info.FC_FULL_NAME]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_SEX, r[Hr_Personal.FC_SEX]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_SEX_TEXT, r[Hr_Personal.FC_SEX_TEXT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_DATE_OF_BIRTH, r[Hr_Personal.FC_DATE_OF_BIRTH]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_FULL_NAME, r[Hr_Candidates_Info.FC_FULL_NAME]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_PLACE_OF_BIRTH, r[Hr_Personal.FC_PLACE_OF_BIRTH]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_ETHNIC, r[Hr_Personal.FC_ETHNIC]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_RELIGION, r[Hr_Personal.FC_RELIGION]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_PLACE_OF_ISSUE, r[Hr_Personal.FC_PLACE_OF_ISSUE]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_ISSUE_DATE, r[Hr_Personal.FC_ISSUE_DATE]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_NATIONALITY, r[Hr_Personal.FC_NATIONALITY]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_NATION, r[Hr_Personal.FC_NATION]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_TEMP_ADDRESS, r[Hr_Personal.FC_TEMP_ADDRESS]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_TEMP_ADDRESS_ID, r[Hr_Personal.FC_TEMP_ADDRESS_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_IDENTITY_NO, r[Hr_Personal.FC_IDENTITY_NO]);
                        // The property takes the candidate's identity number only when the caller
                        // left it empty, so a value set beforehand is kept for the id generator.
                        if (string.IsNullOrEmpty(this.Identity_No)) { this.Identity_No = r[Hr_Personal.FC_IDENTITY_NO].ToString(); }
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_ADDRESS, r[Hr_Personal.FC_ADDRESS]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_ADDRESS_ID, r[Hr_Personal.FC_ADDRESS_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_PROVINCE_ID, r[Hr_Personal.FC_PROVINCE_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_DISTRICT_ID, r[Hr_Personal.FC_DISTRICT_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_COMMUNES_ID, r[Hr_Personal.FC_COMMUNES_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_MARITAL_STATUS, r[Hr_Personal.FC_MARITAL_STATUS]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_QTY_OF_CHILDREN, r[Hr_Personal.FC_QTY_OF_CHILDREN]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_PHONE_NO, r[Hr_Personal.FC_PHONE_NO]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_CONTACT_ADD, r[Hr_Personal.FC_CONTACT_ADD]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_CONTACT_ADD_ID, r[Hr_Candidates_Info.FC_CONTACT_ADD_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_EMERGENCY_PERSON, r[Hr_Candidates_Info.FC_EMERGENCY_PERSON]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_EMERGENCY_PHONE_NO, r[Hr_Candidates_Info.FC_EMERGENCY_PHONE_NO]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_EMERGENCY_RELATION, r[Hr_Candidates_Info.FC_EMERGENCY_RELATION]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_NATIONALITY_ID, r[Hr_Personal.FC_NATIONALITY_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_ETHNIC_ID, r[Hr_Personal.FC_ETHNIC_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_RELIGION_ID, r[Hr_Personal.FC_RELIGION_ID]);
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_EMAIL, r[Hr_Personal.FC_EMAIL]);
                        // This column is read and written by its literal name. Like every column
                        // here, it must exist in the candidate table or the DataRow indexer
                        // throws.
                        Hr_Info.SetValue(row_AddNew, "IS_HOURLY_WAGE", r["IS_HOURLY_WAGE"]);
                        // Every employee created from a candidate gets the approved accept status,
                        // whatever the candidate row holds.
                        Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_ACCEPT_STATUS, Hr_Employee_Accept_Status.Approved);

                        // The permanent resident address fields are copied one to one from the
                        // candidate row.
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_ADDRESS_RESIDENT, r[Hr_Employee_Infor.FC_ADDRESS_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_COMMUNES_RESIDENT, r[Hr_Employee_Infor.FC_COMMUNES_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_DISTRICT_RESIDENT, r[Hr_Employee_Infor.FC_DISTRICT_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_PROVINCE_RESIDENT, r[Hr_Employee_Infor.FC_PROVINCE_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_HAMLET_RESIDENT, r[Hr_Employee_Infor.FC_HAMLET_RESIDENT]);

                        // The temporary resident address fields are copied the same way.
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_ADDRESS_TEMP_RESIDENT, r[Hr_Employee_Infor.FC_ADDRESS_TEMP_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_COMMUNES_TEMP_RESIDENT, r[Hr_Employee_Infor.FC_COMMUNES_TEMP_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_DISTRICT_TEMP_RESIDENT, r[Hr_Employee_Infor.FC_DISTRICT_TEMP_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_PROVINCE_TEMP_RESIDENT, r[Hr_Employee_Infor.FC_PROVINCE_TEMP_RESIDENT]);
                        Hr_Info.SetValue(row_AddNew, Hr_Employee_Infor.FC_HAMLET_TEMP_RESIDENT, r[Hr_Employee_Infor.FC_HAMLET_TEMP_RESIDENT]);

                        // Resolution order for the payroll organization: the Pr_Org_id property,
                        // then car, then the configured default, and the same value goes to both
                        // position and primary branch. Example: if the property is empty and car
                        // holds X, both fields get X; if car is null, both get the default
                        // organization.
                        if (string.IsNullOrEmpty(this.Pr_Org_id))
                        {
                            if (car != null)
                            {
                                Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_PR_ORG_ID, car[Hr_Position_Infor.FC_PR_ORG_ID]);
                                Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_PRIMARY_BRANCH, car[Hr_Position_Infor.FC_PR_ORG_ID]);

                            }
                            else
                            {
                                Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_PR_ORG_ID, Hr_Default_Values.GetOrganization_Default(this.GARRERIAMain));
                                Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_PRIMARY_BRANCH, Hr_Default_Values.GetOrganization_Default(this.GARRERIAMain));
                            }
                        }
                        else
                        {
                            Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_PR_ORG_ID, this.Pr_Org_id);
                            Hr_Info.SetValue(row_AddNew, Hr_Personal.FC_PRIMARY_BRANCH, this.Pr_Org_id);
                        }
                        // The same three-step order decides the position id: Position_id, then
                        // car's position id, then the default position.
                        if (string.IsNullOrEmpty(this.Position_id))
                        {
                           
                                if (car != null)
                                {
                                    Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_POSITION_ID, car[Hr_Position_Infor.FC_POSITION_ID]);
                                }
                                else
                                {
                                    Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_POSITION_ID, Hr_Default_Values.GetPosition_Default(this.GARRERIAMain));
                                }
                        }
                        else
                        {
                            Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_POSITION_ID, this.Position_id);
                        }
                        // The same three-step order decides the employee level: Employee_Level_id,
                        // then car's level, then the default level.
                        if (string.IsNullOrEmpty(this.Employee_Level_id))
                        {
                            if (car != null)
                            {
                                Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_EMPLOYEE_LEVEL_ID, car[Hr_Position_Infor.FC_EMPLOYEE_LEVEL_ID]);
                            }
                            else
                            {
                                Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_EMPLOYEE_LEVEL_ID, Hr_Default_Values.GetLevel_Default(this.GARRERIAMain));
                            }
                        }
                        else
                        {
                            Hr_Position.SetValue(row_AddNew, Hr_Position_Infor.FC_EMPLOYEE_LEVEL_ID, this.Employee_Level_id);
                        }
                        
                        Hr_Status.SetValue(row_AddNew, Hr_Employee_Status.FC_EMPLOYEE_STATUS_ID, r[Hr_Candidates_Info.FC_EMPLOYEE_STATUS_ID]);
                        Hr_Status.SetValue(row_AddNew, Hr_Employee_Status.FC_EMPLOYEE_STATUS_ID, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));

                        // Contract type comes from Contract_Type_Id if it is set, otherwise from
                        // the configured default. The start date comes from Start_Date.
                        Hr_Contract.SetValue(row_AddNew, Hr_Employee_Contract.FC_EMPLOYEE_CONTRACT_TYPE_ID, string.IsNullOrEmpty(this.Contract_Type_Id) ? Hr_Default_Values.GetEmployee_Contract_Default(this.GARRERIAMain) : this.Contract_Type_Id);
                        Hr_Contract.SetValue(row_AddNew, Hr_Employee_Contract.FC_START_DATE, this.Start_Date);
                        // The expiry column gets End_Date when it has a value and DBNull
                        // otherwise. UpdateData checks for both null and DBNull before it uses the
                        // expiry.
                        if (this.End_Date.HasValue)
                            Hr_Contract.SetValue(row_AddNew, Hr_Employee_Contract.FC_EXPIRE_DATE, this.End_Date);
                        else
                            Hr_Contract.SetValue(row_AddNew, Hr_Employee_Contract.FC_EXPIRE_DATE, DBNull.Value);

                        // The measurement columns of the other section start at zero instead of
                        // taking candidate values.
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_HEIGHT, 0);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_WEIGHT, 0);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_ARM_LONG, 0);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_ARM_FATNESS, 0);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_BREAST_LINE, 0);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_BREAST_LINE_HANDED, 0);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_SIZE_LINE, 0);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_SIZE_LINE_HANDED, 0);
                        // Sleeve is copied from the other row h itself, so it keeps the value that
                        // row got from AddNew. Handedness comes from the candidate.
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_SLEEVE, h[Hr_Employee_Other.FC_SLEEVE]);
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_HANDED, r[Hr_Employee_Other.FC_HANDED]);
                        // The night work column gets DateRound, which is today's date at
                        // construction unless a caller changed it.
                        Hr_Other.SetValue(row_AddNew, Hr_Employee_Other.FC_NIGHT_WORK, DateRound);
                        //         //////////Education
                        Hr_Education.SetValue(row_AddNew, Hr_Candidates_Info.FC_LEVEL_ID, r[Hr_Candidates_Info.FC_LEVEL_ID]);
                        // Education level and specialization come from the candidate's level and
                        // specialized columns.
                        Hr_Education.SetValue(row_AddNew, Hr_Candidates_Info.FC_SPECIALIZED_ID, r[Hr_Candidates_Info.FC_SPECIALIZED_ID]);

                        // The address section receives the candidate's permanent and temporary
                        // address, province, district, commune and hamlet.
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_PERMANENT_ADDRESS, r[Hr_Employee_Address_New.FC_PERMANENT_ADDRESS]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_PERMANENT_PROVINCE_ID, r[Hr_Employee_Address_New.FC_PERMANENT_PROVINCE_ID]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_PERMANENT_DISTRICT_ID, r[Hr_Employee_Address_New.FC_PERMANENT_DISTRICT_ID]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_PERMANENT_COMMUNES_ID, r[Hr_Employee_Address_New.FC_PERMANENT_COMMUNES_ID]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_PERMANENT_HAMLET, r[Hr_Employee_Address_New.FC_PERMANENT_HAMLET]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_TEMP_ADDRESS, r[Hr_Employee_Address_New.FC_TEMP_ADDRESS]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_TEMP_PROVINCE_ID, r[Hr_Employee_Address_New.FC_TEMP_PROVINCE_ID]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_TEMP_DISTRICT_ID, r[Hr_Employee_Address_New.FC_TEMP_DISTRICT_ID]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_TEMP_COMMUNES_ID, r[Hr_Employee_Address_New.FC_TEMP_COMMUNES_ID]);
                        Hr_Address.SetValue(row_AddNew, Hr_Employee_Address_New.FC_TEMP_HAMLET, r[Hr_Employee_Address_New.FC_TEMP_HAMLET]);

                    } // END IF
                } // END IF
            }
            // Ends the pending edits on every section, including the case where no candidate data
            // was copied.
            this.EndEdit();

        } // end public override void AddNewData()

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        } // end public override void CheckBusinessRules()

        /// <summary>
        /// Calls EndEdit on each section in ObjectList order. It does not call base.EndEdit.
        /// </summary>
        public override void EndEdit()
        {
            foreach (ObjectBase bc in ObjectList)
            {
                bc.EndEdit();
            }
        } // end public override void EndEdit
        /// <summary>
        /// Loads the candidate detail rows for Candidate_ID into the table that AddNewData reads,
        /// so it has to run before AddNewData for candidate values to be copied.
        /// </summary>
        public void GetCandidateInfo()
        {
            string sql = string.Empty;

            if (DataSet.Tables.IndexOf(Hr_Candidates_Document_Detail.FG_TABLE_NAME) > 0)
                DataSet.Tables[Hr_Candidates_Document_Detail.FG_TABLE_NAME].Clear();
            // The query is bound with Candidate_ID as an Int64 parameter named after the candidate
            // id column.
            sql = GARRERIASelectSQL.SQL_CANDIDATES_KEY;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Info.FC_CANDIDATES_ID, DbType.Int64, this.Candidate_ID);
            // The result goes into the candidate detail table of the shared DataSet.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Candidates_Document_Detail.FG_TABLE_NAME);
        } // end public void GetCandidateInfo()

        /// <summary>
        /// Maps a payroll organization id to its organization id through the organization lookup's
        /// key. A missing row gives an empty string, and so does any exception, such as the lookup
        /// table being absent.
        /// </summary>
        public string GetOrganizationIDbyID(string pr_organization_id)
        {
            try
            {
                DataRow r = DataSet.Tables[Hr_Org_Infor.FG_TABLE_NAME].Rows.Find(pr_organization_id);

                if (r != null)
                {
                    return r[Hr_Org_Infor.FC_ORG_ID].ToString();
                }
                else { return string.Empty; }
            }
            catch
            {
                return string.Empty;
            }
        } // end public string GetOrganizationIDbyID(string pr_organization_id)

        /// <summary>
        /// Loads each lookup table into the shared DataSet only if it is not there yet, so repeated
        /// calls and DataSets passed in by callers do not reload it. Tables come from localized,
        /// filtered or command-based loaders depending on the table.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf(Hr_Empl_Education_Level.FG_TABLE_NAME) < 0)
            {
                DataTable dr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Empl_Education_Level.FG_TABLE_NAME, Hr_Empl_Education_Level.BG_TABLE_NAME, Hr_Empl_Education_Level.FC_ID);
            }

            if (DataSet.Tables.IndexOf(Hr_Org_Marital_Status.FG_TABLE_NAME) < 0)
            {
                DataTable fr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Marital_Status.FG_TABLE_NAME, Hr_Org_Marital_Status.BG_TABLE_NAME, Hr_Org_Marital_Status.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(Hr_Org_Infor.FG_TABLE_NAME) < 0)
            {
                DataTable gc = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Infor.FG_TABLE_NAME, Hr_Org_Infor.BG_TABLE_NAME, Hr_Org_Infor.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(Hr_Empl_Level.FG_TABLE_NAME) < 0)
            {
                DataTable gn = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Empl_Level.FG_TABLE_NAME, Hr_Empl_Level.BG_TABLE_NAME, Hr_Empl_Level.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(Hr_Char_Type.FG_TABLE_NAME) < 0)
            {
                DataTable gx = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Char_Type.FG_TABLE_NAME, Hr_Char_Type.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(Hr_Org_Nation.FG_TABLE_NAME) < 0)
            {
                DataTable hl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Nation.FG_TABLE_NAME, Hr_Org_Nation.BG_TABLE_NAME, Hr_Org_Nation.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(Hr_Blood_Type.FG_TABLE_NAME) < 0)
            {
                DataTable ht = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Blood_Type.FG_TABLE_NAME, Hr_Blood_Type.BG_TABLE_NAME, Hr_Blood_Type.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.PR.Pr_Malpractice_Type.FG_TABLE_NAME) < 0)
            {
                DataTable hx = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.HRMBusiness.PR.Pr_Malpractice_Type.FG_TABLE_NAME, Hr_Religion_Type.BG_TABLE_NAME, Hr_Religion_Type.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.PR.Pr_Susperded_Type.FG_TABLE_NAME) < 0)
            {
                DataTable id = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.HRMBusiness.PR.Pr_Susperded_Type.FG_TABLE_NAME, Hr_Religion_Type.BG_TABLE_NAME, Hr_Religion_Type.FC_ID);
            } // end if

            if (DataSet.Tables.IndexOf(PR.Pr_Ethnic.FG_TABLE_NAME) < 0)
            {
                DataTable iz = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, PR.Pr_Ethnic.FG_TABLE_NAME, PR.Pr_Ethnic.FC_ID);
            }
            if (DataSet.Tables.IndexOf(PR.Pr_Nation.FG_TABLE_NAME) < 0)
            {
                DataTable hr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR.Pr_Nation.FG_TABLE_NAME, Hr_Religion_Type.BG_TABLE_NAME, PR.Pr_Nation.FC_ID);
            }
            if (DataSet.Tables.IndexOf(Hr_Specialized.FG_TABLE_NAME) < 0)
            {
                DataTable jv = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Specialized.FG_TABLE_NAME, Hr_Religion_Type.BG_TABLE_NAME, Hr_Specialized.FC_ID);
            }

            if (DataSet.Tables.IndexOf(Hr_Provinces.FG_TABLE_NAME) < 0)
            {
                // Provinces and districts are loaded with their active-record filter constants.
                // Communes are loaded without a filter.
                string provinceFilter = Hr_Provinces.FILTER_ACTIVE;
                DataTable gt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Provinces.FG_TABLE_NAME, Hr_Religion_Type.BG_TABLE_NAME, Hr_Provinces.FC_ID, provinceFilter);
            }
            if (DataSet.Tables.IndexOf(Hr_Districts.FG_TABLE_NAME) < 0)
            {
                string districtFilter = Hr_Districts.FILTER_ACTIVE;
                DataTable gz = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Districts.FG_TABLE_NAME, Hr_Religion_Type.BG_TABLE_NAME, Hr_Districts.FC_ID, districtFilter);
            }
            if (DataSet.Tables.IndexOf(Hr_Communes.FG_TABLE_NAME) < 0)
            {
                DataTable hf = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Communes.FG_TABLE_NAME, Hr_Religion_Type.BG_TABLE_NAME, Hr_Communes.FC_ID);
            }
            if (DataSet.Tables.IndexOf(Hr_Religion_Type.FG_TABLE_NAME) < 0)
            {
                DataTable lo = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Religion_Type.FG_TABLE_NAME, Hr_Religion_Type.FC_ID);
            } // end if
            if (DataSet.Tables.IndexOf(Hr_Bank.FG_TABLE_NAME) < 0)
            {
                DataTable ly = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Bank.FG_TABLE_NAME, Hr_Bank.FC_ID);
            }
            if (DataSet.Tables.IndexOf(Hr_Health_Status.FG_TABLE_NAME) < 0)
            {
                DataTable mi = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Health_Status.FG_TABLE_NAME, Hr_Health_Status.FC_ID);
            }
            if (DataSet.Tables.IndexOf(Hr_Language.FG_TABLE_NAME) < 0)
            {
                DataTable ms = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Language.FG_TABLE_NAME, Hr_Language.FC_ID);
            }
            if (DataSet.Tables.IndexOf(Hr_Computer_Skill.FG_TABLE_NAME) < 0)
            {
                DataTable nc = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Computer_Skill.FG_TABLE_NAME, Hr_Computer_Skill.FC_ID);
            }
        } // end public override void LoadDm()

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="tablename"></param>
        public override void LoadDm(string tablename)
        {
            // Loads one of two view tables on demand. Any other table name does nothing, and a
            // table already in the DataSet is skipped.
            if (tablename == Hr_Education_Level_View.FG_TABLE_NAME)
            {
                if (DataSet.Tables.IndexOf(Hr_Education_Level_View.FG_TABLE_NAME) < 0)
                {
                    DataTable ei = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Education_Level_View.FG_TABLE_NAME, Hr_Education_Level_View.FC_ID);
                } // end if
            }
            else if (tablename == Hr_Employee_Level_View.FG_TABLE_NAME)
            {
                if (DataSet.Tables.IndexOf(Hr_Employee_Level_View.FG_TABLE_NAME) < 0)
                {
                    DataTable fv = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Employee_Level_View.FG_TABLE_NAME, Hr_Education_Level_View.BG_TABLE_NAME, Hr_Education_Level_View.FC_ID, Hr_Employee_Level_View.FC_ID);
                } // end if
            }
        }
        /// <summary>
        /// Unlike LoadDm, calls the loaders without checking whether the tables are present. It
        /// also loads the education level view and organization view tables, which LoadDm does not.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable as1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Empl_Education_Level.FG_TABLE_NAME, Hr_Empl_Education_Level.BG_TABLE_NAME, Hr_Empl_Education_Level.FC_ID);
            DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Infor.FG_TABLE_NAME, Hr_Org_Infor.BG_TABLE_NAME, Hr_Org_Infor.FC_ID);

            DataTable fn = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, PR.Pr_Ethnic.FG_TABLE_NAME, PR.Pr_Ethnic.FC_ID);
            DataTable fu = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR.Pr_Nation.FG_TABLE_NAME, PR.Pr_Nation.BG_TABLE_NAME, PR.Pr_Nation.FC_ID);

            DataTable ga = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Education_Level_View.FG_TABLE_NAME, Hr_Education_Level_View.FC_ID);
            DataTable gg = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Char_Type.FG_TABLE_NAME, Hr_Char_Type.FC_ID);

            DataTable gn = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Org_Infor_View.FG_TABLE_NAME, Hr_Org_Infor_View.BG_TABLE_NAME, Hr_Org_Infor_View.FC_ID);

            DataTable gt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Provinces.FG_TABLE_NAME, Hr_Provinces.FC_ID);
            DataTable gz = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Districts.FG_TABLE_NAME, Hr_Districts.FC_ID);
            DataTable hf = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Communes.FG_TABLE_NAME, Hr_Communes.FC_ID);

            DataTable hl = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Religion_Type.FG_TABLE_NAME, Hr_Religion_Type.FC_ID);
            DataTable hr = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Bank.FG_TABLE_NAME, Hr_Bank.FC_ID);
            DataTable hx = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Health_Status.FG_TABLE_NAME, Hr_Health_Status.FC_ID);

            DataTable id = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Language.FG_TABLE_NAME, Hr_Language.FC_ID);
        } // end public override void RefreshDm()

        /// <summary>
        /// Completes row 0 of every section and then saves. The completion step runs only when the
        /// info, status, position, contract, other and salary tables each hold a row; otherwise it
        /// goes straight to base.UpdateData.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                if (Hr_Info.DataTable.Rows.Count > 0)
                {
                    if (Hr_Status.DataTable.Rows.Count > 0)
                    {
                        if (Hr_Position.DataTable.Rows.Count > 0)
                        {
                            if (Hr_Contract.DataTable.Rows.Count > 0)
                            {
                                if (Hr_Other.DataTable.Rows.Count > 0)
                                {
                                    if (Salary_Base.DataTable.Rows.Count > 0)
                                    {
                                        // The employee id is read from personal row 0. Example: a
                                        // candidate copied by AddNewData with a blank id holds "0"
                                        // here, so a new id is generated.
                                        Employee_Id = Hr_Info.GetValue(0, Hr_Employee_Infor.FC_EMPLOYEE_ID).ToString();
                                        if (string.IsNullOrEmpty(Employee_Id) || Employee_Id.Trim() == "0")
                                        {
                                            // AutoCreateEmployeeId uses the enroll number to write
                                            // the new id onto stored personal and training rows
                                            // that carry that number.
                                            string enrollno = Hr_Info.GetValue(0, Hr_Employee_Infor.FC_ENROLL_NUMBER).ToString();
                                            string employeeid;
                                            // The contract start is parsed from text. An empty or
                                            // invalid value makes Convert.ToDateTime throw, and
                                            // the outer catch rethrows it, so nothing is saved.
                                            DateTime workingday = Convert.ToDateTime(Hr_Contract.GetValue(0, Hr_Employee_Contract.FC_START_DATE).ToString());
                                            string result = AutoCreateEmployeeId(enrollno, out employeeid, workingday);

                                            // An empty result means success. Any other text is an
                                            // error message, and it is raised as a
                                            // GARRERIAException so nothing is saved.
                                            if (result == string.Empty)
                                            {
                                                Employee_Id = employeeid;
                                                Hr_Info.SetValue(0, Hr_Employee_Infor.FC_EMPLOYEE_ID, employeeid);
                                            }
                                            else
                                            {
                                                throw new GARRERIAException(result);
                                            }
                                        }

                                        // A card number of zero triggers generation. Any other
                                        // number is kept as is.
                                        if (Convert.ToDecimal(Hr_Other.GetValue(0, Hr_Employee_Other.FC_CARD_NO)) == 0)
                                        {
                                            int Employee = 0;
                                            // The card number is generated from the employee id
                                            // and the sequence left in int_Employee, so this step
                                            // depends on the id step above having run first.
                                            string w = AutoCreateCardNo(Employee_Id, out Employee);
                                            if (w != string.Empty)
                                            {
                                                throw new GARRERIAException(w);
                                            }

                                            Hr_Other.SetValue(0, Hr_Employee_Other.FC_CARD_NO, Employee);

                                        }

                                        // The status date is the contract expiry when it is
                                        // present and convertible, otherwise the start date.
                                        // Example: start S with expiry E gives E, and start S with
                                        // DBNull expiry gives S.
                                        mStartDate = Convert.ToDateTime(Hr_Contract.GetValue(0, Hr_Employee_Contract.FC_START_DATE).ToString());
                                        DateTime Date_Status = mStartDate;
                                        try
                                        {
                                            if (Hr_Contract.GetValue(0, Hr_Employee_Contract.FC_EXPIRE_DATE) != null)
                                            {
                                                if (Hr_Contract.GetValue(0, Hr_Employee_Contract.FC_EXPIRE_DATE) != DBNull.Value)
                                                {

                                                    Date_Status = Convert.ToDateTime((Hr_Contract.GetValue(0, Hr_Employee_Contract.FC_EXPIRE_DATE)).ToString());
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            Date_Status = mStartDate;
                                        }


                                        // The status row gets the employee id, the status date,
                                        // the start as its entry date and the configured default
                                        // status. The section's EMPLOYEE_ID property is set as
                                        // well as the column.
                                        Hr_Status.SetValue(0, Hr_Employee_Status.FC_EMPLOYEE_ID, Employee_Id);
                                        Hr_Status.SetValue(0, Hr_Employee_Status.FC_HR_STATUS_DATE, Date_Status);
                                        Hr_Status.SetValue(0, Hr_Employee_Status.FC_ENTRY_DATE, mStartDate);
                                        Hr_Status.SetValue(0, Hr_Employee_Status.FC_EMPLOYEE_STATUS_ID, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));
                                        Hr_Status.EMPLOYEE_ID = Employee_Id;
                                        //////////////// HR_POSITION

                                        Hr_Position.SetValue(0, Hr_Position_Infor.FC_EMPLOYEE_ID, Employee_Id);
                                        // The position row takes the status date as its effective
                                        // date, the contract start, and the company, work
                                        // position, salary company and work place from the
                                        // properties.
                                        Hr_Position.SetValue(0, Hr_Position_Infor.FC_EFFECTIVE_DATE, Date_Status);
                                        Hr_Position.SetValue(0, Hr_Employee_Contract.FC_START_DATE, mStartDate);
                                        Hr_Position.SetValue(0, Hr_Position_Infor.FC_COMPANY_ID, this.Factory_Id);
                                        Hr_Position.SetValue(0, Hr_Position_Infor.FC_WORK_POSITION_ID, this.Workposition_Id);
                                        Hr_Position.SetValue(0, Hr_Position_Infor.FC_SALARY_COMPANY_ID, this.Company_Id);
                                        Hr_Position.SetValue(0, Hr_Position_Infor.FC_WORK_PLACE_ID, this.Workplace_Id);
                                        Hr_Position.EMPLOYEE_ID = Employee_Id;

                                        // The contract's organization id is derived from the
                                        // position's payroll organization through
                                        // GetOrganizationIDbyID, and it is empty when the lookup
                                        // finds no row.
                                        Hr_Contract.SetValue(0, Hr_Employee_Contract.FC_EMPLOYEE_ID, Employee_Id);
                                        Hr_Contract.EMPLOYEE_ID = Employee_Id;
                                        Hr_Contract.OGRANIZATION_ID = GetOrganizationIDbyID(Hr_Position.GetValue(0, Hr_Position_Infor.FC_PR_ORG_ID).ToString());
                                        Hr_Contract.PR_OGRANIZATION_ID = Hr_Position.GetValue(0, Hr_Position_Infor.FC_PR_ORG_ID).ToString();
                                        Hr_Contract.IsAddNewEmployee = false;
                                        // The old expiry value is taken from the personal row, not
                                        // from the contract row.
                                        Hr_Contract.SetValue(0, Hr_Employee_Contract.FC_EXPIRE_DATE_OLD, Hr_Info.GetValue(0, Hr_Employee_Contract.FC_EXPIRE_DATE_OLD));

                                        // The start, seniority, group and company dates on the
                                        // personal row all get the contract start.
                                        Hr_Info.SetValue(0, Hr_Personal.FC_START_DATE, this.mStartDate);
                                        Hr_Info.SetValue(0, Hr_Personal.FC_ON_DATE_SENIORITY, this.mStartDate);

                                        Hr_Info.SetValue(0, Hr_Personal.FC_ON_TO_GROUP, mStartDate);
                                        Hr_Info.SetValue(0, Hr_Personal.FC_ON_TO_COMPANY, mStartDate);
                                        // Status, contract type and primary branch are copied back
                                        // into the personal row so that it matches the other
                                        // sections.
                                        Hr_Info.SetValue(0, Hr_Employee_Infor.FC_EMPLOYEE_STATUS_ID, Hr_Status.GetValue(0, Hr_Employee_Status.FC_EMPLOYEE_STATUS_ID));

                                        Hr_Info.SetValue(0, Hr_Employee_Infor.FC_EMPLOYEE_CONTRACT_TYPE_ID, Hr_Contract.GetValue(0, Hr_Employee_Contract.FC_EMPLOYEE_CONTRACT_TYPE_ID));
                                        Hr_Info.SetValue(0, Hr_Personal.FC_PRIMARY_BRANCH, Hr_Position.GetValue(0, Hr_Position_Infor.FC_PR_ORG_ID));

                                        // When the seniority date is present and parses as a date,
                                        // its year goes into the year column. Otherwise that
                                        // column is left untouched.
                                        if (Hr_Info.GetValue(0, Hr_Employee_Infor.FC_SENIORITY_DATE) != null)
                                        {
                                            if (Hr_Info.GetValue(0, Hr_Employee_Infor.FC_SENIORITY_DATE) != DBNull.Value)
                                            {
                                                DateTime senioritydate;
                                                if (DateTime.TryParse(Hr_Info.GetValue(0, Hr_Employee_Infor.FC_SENIORITY_DATE).ToString(), out senioritydate))
                                                {
                                                    Hr_Info.SetValue(0, Hr_Personal.FC_CAN_YEAR, senioritydate.Year);
                                                }
                                            }
                                        }
                                        // Images, other and education rows receive the employee
                                        // id, and the other row also gets the employee name from
                                        // the personal row.
                                        Hr_Img.SetValue(0, Hr_Employee_Images.FC_EMPLOYEE_ID, Employee_Id);
                                        Hr_Other.SetValue(0, Hr_Candidates_Other.FC_EMPLOYEE_ID, Employee_Id);
                                        Hr_Other.SetValue(0, Hr_Candidates_Other.FC_EMPLOYEE_NAME, Hr_Info.GetValue(0, Hr_Candidates_Other.FC_EMPLOYEE_NAME));

                                        Hr_Education.SetValue(0, Hr_Employee_Education.FC_EMPLOYEE_ID, Employee_Id);
                                        Hr_Education.SetValue(0, Hr_Employee_Education.FC_PR_CERTIFICATE_ID, 1);

                                        // The salary base row gets the employee id, the start as
                                        // its apply date, and the team value of the other row as
                                        // its organization.
                                        Salary_Base.SetValue(0, Hr_Employee_Salary_Base.FC_EMPLOYEE_ID, Employee_Id);
                                        Salary_Base.SetValue(0, Hr_Employee_Salary_Base.FC_APPLY_DATE_FR, mStartDate);
                                        Salary_Base.SetValue(0, Hr_Position_Infor.FC_PR_ORGANIZATION_ID, Hr_Other.GetValue(0, Hr_Employee_Other.FC_ON_TO_TEAM));

                                        Hr_Address.SetValue(0, Hr_Employee_Infor.FC_EMPLOYEE_ID, Employee_Id);
                                    }
                                }
                            }
                        }
                    }
                }

                // The base save runs whether or not the completion block above ran.
                base.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } // end public override void UpdateData()

        /// <summary>
        /// Generates an employee id through Hr_Employee_Infor.AutoCreateEmployeeId. It returns an
        /// empty string on success with the id in employeeid, or otherwise the generator's message.
        /// Exceptions are logged and their message is returned, so UpdateData sees every failure as
        /// text.
        /// </summary>
        private string AutoCreateEmployeeId(string enrollno, out string employeeid, DateTime wworkingday)
        {
            try
            {
                string code = string.Empty;
                string business_org = string.Empty;
                string ogrganization_id = string.Empty;
                string position_id = string.Empty;
                string posistion_level_id = string.Empty;
                string nastionality_id = string.Empty;
                string identity_no = string.Empty;

                // Placement inputs are used only when Org_Id is set; otherwise all six stay empty
                // strings.
                if (string.IsNullOrEmpty(Org_Id) == false)
                {
                    business_org = Org_Id;
                    ogrganization_id = Pr_Org_id;
                    position_id = Position_id;
                    posistion_level_id = Employee_Level_id;
                    nastionality_id = NationalityId;
                    identity_no = Identity_No;
                }


                // For this customer, the business organization is replaced by a constant and the
                // organization and position by the defaults. Level, nationality and identity
                // number stay as set above.
                if (GARRERIAMain.Customer == CustomerCollection.SOLVABEX)
                {
                    business_org = SOLVABEX_EMPLOYEE_CODE_DEFAULT;
                    ogrganization_id = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
                    position_id = Hr_Default_Values.GetPosition_Default(GARRERIAMain);
                }


                string new_employee_id = "0";
                // tran starts as the shared latest transaction. In offline mode it is replaced by
                // a new transaction on the connection opened below; in online mode the shared one
                // is kept after BeginTransactionOnline.
                DbTransaction tran = MIRORIAFunctionCollection.LATEST_TRANSACTION;
                // auto_seq, up_employee_id and new_employee_id are passed by reference, and the
                // generator may change all three.
                decimal auto_seq = 1;
                string up_employee_id = HumanCandidateConfigCollection.EMPLOYEE_HEADISON;
                DateTime up_on_working_date = wworkingday;

                // Disposing the connection at the end of the using block closes the connection
                // that the offline transaction runs on.
                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {

                    if (GARRERIAMain.DbMain.WorkingMode == WorkingModeEnums.OFFLINE)
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == WorkingModeEnums.OFFLINE)
                        {
                            conn.Open();
                            tran = conn.BeginTransaction();
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    // Generator inputs are keyed by column name, and the contract type is always
                    // sent empty.
                    Hashtable h = new Hashtable();
                    h.Add(Hr_Personal.FC_ORGANIZATION_ID, business_org);
                    h.Add(Hr_Personal.FC_PR_ORGANIZATION_ID, ogrganization_id);
                    h.Add(Hr_Personal.FC_POSITION_ID, position_id);
                    h.Add(Hr_Personal.FC_EMPLOYEE_LEVEL_ID, posistion_level_id);
                    h.Add(Hr_Personal.FC_NATIONALITY_ID, nastionality_id);
                    h.Add(Hr_Personal.FC_IDENTITY_NO, identity_no);
                    h.Add(Hr_Employee_Infor.FC_EMPLOYEE_CONTRACT_TYPE_ID, "");
                    code = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, tran, h, up_on_working_date, ref up_employee_id, ref new_employee_id, ref auto_seq);
                    // The returned sequence is kept for AutoCreateCardNo.
                    int_Employee = auto_seq;

                    if (code == string.Empty)
                    {
                        // The generated id is committed before the two enroll-number updates, and
                        // those updates run through DbMain without tran.
                        tran.Commit();
                        employeeid = new_employee_id;
                        // Every personal row whose enroll number equals enrollno gets the new
                        // employee id. An empty enrollno updates no rows.
                        string sql = "UPDATE " + Hr_Employee_Infor.BG_TABLE_NAME + "  SET " + Hr_Employee_Infor.FC_EMPLOYEE_ID + " = @" + Hr_Employee_Infor.FC_EMPLOYEE_ID + " WHERE  " + Hr_Employee_Infor.FC_ENROLL_NUMBER + " = @" + Hr_Employee_Infor.FC_ENROLL_NUMBER;

                        DbCommand cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd2, Hr_Employee_Infor.FC_EMPLOYEE_ID, DbType.String, new_employee_id);
                        GARRERIAMain.DbMain.AddInParameter(cmd2, Hr_Employee_Infor.FC_ENROLL_NUMBER, DbType.String, enrollno);
                        int rows_affected = string.IsNullOrEmpty(enrollno) ? 0 : GARRERIAMain.DbMain.ExecuteNonQuery(cmd2);

                        // Training records whose character id equals enrollno receive the new id.
                        // As above, an empty enrollno runs no update.
                        sql = "UPDATE " + Hr_Training_Records.BG_TABLE_NAME + "  SET " + Hr_Training_Records.FC_EMPLOYEE_ID + " = @" + Hr_Employee_Infor.FC_EMPLOYEE_ID + " WHERE  " + Hr_Training_Records.FC_CHARACTER_ID + " = @" + Hr_Employee_Infor.FC_ENROLL_NUMBER;

                        cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd2, Hr_Employee_Infor.FC_EMPLOYEE_ID, DbType.String, new_employee_id);
                        GARRERIAMain.DbMain.AddInParameter(cmd2, Hr_Employee_Infor.FC_ENROLL_NUMBER, DbType.String, enrollno);
                        rows_affected = string.IsNullOrEmpty(enrollno) ? 0 : GARRERIAMain.DbMain.ExecuteNonQuery(cmd2);


                    }
                    else
                    {
                        // On a generator error the transaction is rolled back, employeeid is
                        // emptied and the message is returned as the result.
                        tran.Rollback();
                        employeeid = string.Empty;
                    }
                } // end using
                return code;
            }
            catch (Exception ex)
            {
                // employeeid must be assigned on every path because it is an out parameter.
                employeeid = string.Empty;
                ExceptionManager.SaveLogError("Hr_Temporary_Manager.AutoCreateEmployeeId", ex);

                return ex.Message;
            }
        } // end private string AutoCreateEmployeeId(string enrollno, out string employeeid, DateTime wworkingday)

        /// <summary>
        /// Tạo số thẻ
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="employee"></param>
        /// <returns></returns>
        private string AutoCreateCardNo(string employeeid, out int employee)
        {
            try
            {
                // Follows the same transaction pattern as AutoCreateEmployeeId: a new transaction
                // on its own connection offline, or the shared one online.
                string code = string.Empty;
                employee = 0;
                DbTransaction tran = MIRORIAFunctionCollection.LATEST_TRANSACTION;

                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingModeEnums.OFFLINE)
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == WorkingModeEnums.OFFLINE)
                        {
                            conn.Open();
                            tran = conn.BeginTransaction();
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    // The enroll-number generator gets the employee id and the sequence saved by
                    // the id step, and returns the new number through employee, which UpdateData
                    // stores as the card number.
                    code = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, tran, employeeid, int_Employee, ref employee);

                    if (code != string.Empty)
                    {
                        // On failure the transaction is rolled back and employee is reset to 0 so
                        // that no partial number is returned.
                        tran.Rollback();
                        employee = 0;

                    }
                    else
                    {
                        tran.Commit();
                    }

                } // end using
                return code;
            }
            catch (Exception ex)
            {
                employee = 0;
                ExceptionManager.SaveLogError("Hr_Temporary_Manager.AutoCreateEmployeeId", ex);

                return ex.Message;
            }
        }
        /// <summary>
        /// Gets the hr character.
        /// </summary>
        /// <param name="characterid">The characterid.</param>
        /// <returns></returns>
        private DataRow GetHr_Character(string characterid)
        {
            string sql = GARRERIASelectSQL.SQL_HR_CHARACTER;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A character id that is empty or not a GUID returns null.
            Guid characterguid;
            if (!Guid.TryParse(characterid, out characterguid)) { return null; }
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Candidates_Document_Detail.FC_CHARACTER_ID, DbType.Guid, characterguid);
            // Only the first row the query returns is used.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, Hr_Personal.FG_TABLE_NAME);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else { return null; }
        }
        /// <summary>
        /// Gets the hr works.
        /// </summary>
        /// <param name="characterid">The characterid.</param>
        /// <returns></returns>
        private DataRow GetHr_Works(string characterid)
        {
            // Placement lookup AddNewData tries first. It returns the first row of the works query
            // for the character id, or null when there is none.
            string sql = GARRERIASelectSQL.SQL_INACTIVE_HR_WORKS_BY_COMPANY_ID;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The same GUID rule as GetHr_Character applies: a non-GUID character id returns null.
            Guid characterguid;
            if (!Guid.TryParse(characterid, out characterguid)) { return null; }
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Candidates_Document_Detail.FC_CHARACTER_ID, DbType.Guid, characterguid);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, Hr_Personal.FG_TABLE_NAME);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            else { return null; }
        }


        /// <summary>
        /// Registers one configuration entry with its description and false as the default value.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue(ConstantClass.CONST_EXPIRE_DATE_CREATE_EMPL, ConstantClass.CONST_EXPIRE_DATE_CREATE_EMPL_DESCRIPTION, false);
        }


        /// <summary>
        /// Runs with the save transaction tran. When either Candidate_ID or Employee_Id is set, it
        /// loads the candidate document detail for them and updates it in that transaction. A
        /// GARRERIAException is shown in a message box and then rethrown; other exceptions pass
        /// through.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            try
            {
                mCandidates_Document_Detail = new Hr_Candidates_Document_Detail(GARRERIAMain, false);
                if (Candidate_ID != string.Empty || Employee_Id != string.Empty)
                {
                    mCandidates_Document_Detail.Candidates_ID = Candidate_ID;
                    mCandidates_Document_Detail.Employee_ID = Employee_Id;
                    mCandidates_Document_Detail.Is_Hr_Employee_Manager = true;
                    mCandidates_Document_Detail.LoadData();
                    mCandidates_Document_Detail.UpdateData(tran);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                throw ex;
            }

            // The candidate is switched to the employee status and its position to working only
            // when Candidate_ID and Key_position are both non-empty. Both changes use tran, so
            // they are part of the same save.
            if (Candidate_ID.Length > 0)
            {
                if (Key_position.Length > 0)
                {
                    Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, Candidate_ID, Hr_Candidates_Rec_Status.Is_Employee, tran);
                    Hr_Candidates_Position.Swicth_Status_Candidates_Position(GARRERIAMain, Key_position, Hr_Candidates_Position_Status.Working, tran);
                } // end if

            } // end if

        }
        #endregion
    }//end class
}//end namespace
