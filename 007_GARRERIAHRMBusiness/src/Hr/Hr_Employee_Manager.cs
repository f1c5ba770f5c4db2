/*
 * Builds and saves one employee record made of many parts: personal info, position, contract,
 * status, images, other data, education, base salary, concurrent positions, address and emergency
 * contact. Each part is a sub-object over one shared DataSet, and the constructors register them
 * in ObjectList. LoadDm first fills that DataSet with the lookup tables the parts and helper
 * lookups read. AddNewData creates a linked blank row in each part and can prefill it from a
 * candidate row that GetCandidateInfo loaded beforehand. UpdateData copies the employee id and
 * dates across the parts before saving, and UpdateOtherData then updates candidate documents and
 * statuses inside the save transaction.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMBusiness.Common;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;

#endregion


namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Coordinates the employee sub-objects and the lookup tables they share, and decides on save
    /// which columns are copied between them depending on isUpdate.
    /// </summary>
    public class Hr_Employee_Manager : ManagerBase
    {
        #region GLOBAL

        /// <summary>
        /// Each part below wraps its own table in the shared DataSet. The constructors create them,
        /// AddNewData adds a linked row to each, and UpdateData stamps EMPLOYEE_ID on each before
        /// saving.
        /// </summary>
        public Hr_Employee_Contract Hr_Contract;
        public Hr_Employee_Emergency_Contact Hr_Eme_Contact;
        public Hr_Employee_Education Hr_Education;
        public Hr_Employee_Images Hr_Img;
        public Hr_Employee_Infor Hr_Info;
        public Hr_Employee_Other Hr_Other;
        public Hr_Employee_Position Hr_Position;
        public Hr_Employee_Status Hr_Status;

        /// <summary>
        /// Only three of the four constructors create this. The one that takes the nodanhmuc flag
        /// leaves it null and out of ObjectList.
        /// </summary>
        public Hr_Employee_Address_New Hr_Address;

        /// <summary>
        /// Candidate position key. GetCandidateInfo passes it as a query parameter, and
        /// UpdateOtherData switches that position's status only when both this and Candidate_ID are
        /// non-empty.
        /// </summary>
        public string Key_position = string.Empty;
        /// <summary>
        /// Base-salary part. On save it receives DECISION_DATE from the contract start date and
        /// BASIC_SALARY from the other-data part's SALARY_BASE.
        /// </summary>
        public Pr_Employee_Salary_Base_New Salary_Base;
        public string TEMP_COMMUNES_ID = string.Empty;
        public string TEMP_DISTRICT_ID = string.Empty;
        public string TEMP_HAMLET = string.Empty;
        public string TEMP_PROVINCE_ID = string.Empty;
        /// <summary>
        /// Built anew on every UpdateOtherData call, so no document state carries over between
        /// saves.
        /// </summary>
        private Hr_Candidates_Document_Detail _Candidates_Document_Detail;
        public Hr_Employee_Position_Concurrently Hr_Pos_Concurrent;
        /// <summary>
        /// Set from the isedit argument of the employee-id constructor. GetCandidateInfo uses it to
        /// choose between its two stored procedures.
        /// </summary>
        private bool _IsDontLoadData;
        /// <summary>
        /// Starts as today, but UpdateData overwrites it with the contract FROM_DATE before any
        /// copying. It then serves as the start date written to the status, position, employee and
        /// salary rows.
        /// </summary>
        private DateTime _IssueDate = DateTime.Today;

        /// <summary>
        /// When true, UpdateData hands the whole manager to Json_Data instead of calling
        /// base.UpdateData. Only the constructor that takes an external DataSet sets it.
        /// </summary>
        public bool isAddToJsonData;

        /// <summary>
        /// Backing fields for the public properties below. All default to empty strings, which the
        /// candidate checks in UpdateOtherData treat as "not set".
        /// </summary>
        private string _Candidate_ID = string.Empty;
        private string _Company_Id = string.Empty;
        private string _Employee_Id = string.Empty;
        private string _Factory_Id = string.Empty;
        private string _Workplace_Id = string.Empty;
        private string _Workposition_Id = string.Empty;

        #endregion

        #region CONTRUCTORS/DECONTRUCTORS

        /// <summary>
        /// Chooses the UpdateData branch. When true, an existing employee's summary columns are
        /// re-synced. When false, the status, position and contract rows are filled as for a new
        /// hire.
        /// </summary>
        public bool isUpdate;

        /// <summary>
        /// Default constructor. It loads lookup tables, then builds all eleven parts with an empty
        /// employee id and gives each its default values for TranId.
        /// </summary>
        public Hr_Employee_Manager(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain, tranid)
        {
            // Runs before any part is built, so every lookup table is already in DataSet when the
            // parts are created over it.
            LoadDm();
            Hr_Info = new Hr_Employee_Infor(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52418"), "");
            Hr_Info.LoadDefaultValue(TranId);
            Hr_Position = new Hr_Employee_Position(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52422"), "");
            Hr_Position.LoadDefaultValue(TranId);
            Hr_Contract = new Hr_Employee_Contract(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52426"), "");
            Hr_Contract.LoadDefaultValue(TranId);
            Hr_Status = new Hr_Employee_Status(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52430"), "");
            Hr_Status.LoadDefaultValue(TranId);
            Hr_Img = new Hr_Employee_Images(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52434"), "");
            Hr_Img.LoadDefaultValue(TranId);
            Hr_Other = new Hr_Employee_Other(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52438"), "");
            Hr_Other.LoadDefaultValue(TranId);
            Hr_Education = new Hr_Employee_Education(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52442"), "");
            Hr_Education.LoadDefaultValue(TranId);
            Salary_Base = new Pr_Employee_Salary_Base_New(GARRERIAMain, GARRERIAConvertHelper.ToBoolean("52446"), DataSet,
                                                          GARRERIAConvertHelper.ToBoolean("52450"), "");
            Salary_Base.LoadDefaultValue(TranId);
            Hr_Pos_Concurrent = new Hr_Employee_Position_Concurrently(ftsmain, DataSet,
                                                                      GARRERIAConvertHelper.ToBoolean("52454"), "");
            Hr_Pos_Concurrent.LoadDefaultValue(TranId);
            Hr_Address = new Hr_Employee_Address_New(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52538"), "",
                                                     GARRERIAConvertHelper.ToBoolean("52542"));
            Hr_Address.LoadDefaultValue(TranId);
            Hr_Eme_Contact = new Hr_Employee_Emergency_Contact(ftsmain, DataSet, "", "");
            Hr_Eme_Contact.LoadDefaultValue(TranId);

            // The order here is the order in which EndEdit walks the parts.
            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Hr_Status);
            ObjectList.Add(Hr_Img);
            ObjectList.Add(Hr_Other);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Salary_Base);
            ObjectList.Add(Hr_Pos_Concurrent);
            ObjectList.Add(Hr_Address);
            ObjectList.Add(Hr_Eme_Contact);

            // This manager names no transaction date, number or id column; all three are set to
            // empty strings.
            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            // Runs only after every part is in ObjectList.
            RegisterDefaultValues();
        }

        /// <summary>
        /// Same as the default constructor, except that the lookup load is skipped when nodanhmuc
        /// is true. This constructor builds only nine parts: Hr_Address and Hr_Eme_Contact stay
        /// null and are not registered.
        /// </summary>
        public Hr_Employee_Manager(GARRERIAMain ftsmain, string tranid, bool nodanhmuc)
            : base(ftsmain, tranid)
        {
            // With nodanhmuc true, no lookup tables are loaded here, so callers must already have
            // them in DataSet if they need them.
            if (!nodanhmuc)
                LoadDm();
            Hr_Info = new Hr_Employee_Infor(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52458"), "");
            Hr_Info.LoadDefaultValue(TranId);
            Hr_Position = new Hr_Employee_Position(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52462"), "");
            Hr_Position.LoadDefaultValue(TranId);
            Hr_Contract = new Hr_Employee_Contract(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52466"), "");
            Hr_Contract.LoadDefaultValue(TranId);
            Hr_Status = new Hr_Employee_Status(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52470"), "");
            Hr_Status.LoadDefaultValue(TranId);
            Hr_Img = new Hr_Employee_Images(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52474"), "");
            Hr_Img.LoadDefaultValue(TranId);
            Hr_Other = new Hr_Employee_Other(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52478"), "");
            Hr_Other.LoadDefaultValue(TranId);
            Hr_Education = new Hr_Employee_Education(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52482"), "");
            Hr_Education.LoadDefaultValue(TranId);
            Salary_Base = new Pr_Employee_Salary_Base_New(GARRERIAMain, GARRERIAConvertHelper.ToBoolean("52486"), DataSet,
                                                          GARRERIAConvertHelper.ToBoolean("52490"), "");
            Salary_Base.LoadDefaultValue(TranId);
            Hr_Pos_Concurrent = new Hr_Employee_Position_Concurrently(ftsmain, DataSet,
                                                                      GARRERIAConvertHelper.ToBoolean("52494"), "");
            Hr_Pos_Concurrent.LoadDefaultValue(TranId);

            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Hr_Status);
            ObjectList.Add(Hr_Img);
            ObjectList.Add(Hr_Other);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Salary_Base);
            ObjectList.Add(Hr_Pos_Concurrent);


            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller and passed to the base. Hr_Info is bound to
        /// the hr_employee table name from SystemTables, and the JSON save mode can be chosen.
        /// </summary>
        public Hr_Employee_Manager(GARRERIAMain ftsmain, string tranid, DataSet ds, bool isAddToJsonData = false)
            : base(ftsmain, tranid, ds)
        {
            LoadDm();
            Hr_Info = new Hr_Employee_Infor(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52498"),
                                            SystemTables.DataTable_hr_employee);
            Hr_Info.LoadDefaultValue(TranId);
            Hr_Position = new Hr_Employee_Position(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52502"), "");
            Hr_Position.LoadDefaultValue(TranId);
            Hr_Contract = new Hr_Employee_Contract(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52506"), "");
            Hr_Contract.LoadDefaultValue(TranId);
            Hr_Status = new Hr_Employee_Status(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52510"), "");
            Hr_Status.LoadDefaultValue(TranId);
            Hr_Img = new Hr_Employee_Images(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52514"), "");
            Hr_Img.LoadDefaultValue(TranId);
            Hr_Other = new Hr_Employee_Other(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52518"), "");
            Hr_Other.LoadDefaultValue(TranId);
            Hr_Education = new Hr_Employee_Education(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52522"), "");
            Hr_Education.LoadDefaultValue(TranId);
            Salary_Base = new Pr_Employee_Salary_Base_New(GARRERIAMain, GARRERIAConvertHelper.ToBoolean("52526"), DataSet,
                                                          GARRERIAConvertHelper.ToBoolean("52530"), "");
            Salary_Base.LoadDefaultValue(TranId);
            Hr_Pos_Concurrent = new Hr_Employee_Position_Concurrently(ftsmain, DataSet,
                                                                      GARRERIAConvertHelper.ToBoolean("52534"), "");
            Hr_Pos_Concurrent.LoadDefaultValue(TranId);
            Hr_Address = new Hr_Employee_Address_New(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52538"), "",
                                                     GARRERIAConvertHelper.ToBoolean("52542"));
            Hr_Address.LoadDefaultValue(TranId);
            Hr_Eme_Contact = new Hr_Employee_Emergency_Contact(ftsmain, DataSet, "", "");
            Hr_Eme_Contact.LoadDefaultValue(TranId);

            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Hr_Status);
            ObjectList.Add(Hr_Address);
            ObjectList.Add(Hr_Img);
            ObjectList.Add(Hr_Other);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Salary_Base);
            ObjectList.Add(Hr_Pos_Concurrent);
            ObjectList.Add(Hr_Address);
            ObjectList.Add(Hr_Eme_Contact);
            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
            // Assigned last. The setting only matters in UpdateData, so nothing in the constructor
            // depends on it.
            this.isAddToJsonData = isAddToJsonData;
        }

        /// <summary>
        /// Opens an existing employee. The id is stored first because every part is constructed
        /// with it, and Hr_Info uses its own overload that takes the id directly.
        /// </summary>
        public Hr_Employee_Manager(GARRERIAMain ftsmain, string tranid, string employee_id, bool isedit)
            : base(ftsmain, tranid)
        {
            LoadDm();
            Employee_Id = employee_id;
            // Stores isedit for GetCandidateInfo, where true selects the
            // SP_GetHrCandidatesInformation procedure.
            _IsDontLoadData = isedit;

            Hr_Info = new Hr_Employee_Infor(ftsmain, Employee_Id, DataSet);
            Hr_Info.LoadDefaultValue(TranId);
            Hr_Position = new Hr_Employee_Position(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52546"), Employee_Id);
            Hr_Position.LoadDefaultValue(TranId);
            Hr_Contract = new Hr_Employee_Contract(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52550"), Employee_Id);
            Hr_Contract.LoadDefaultValue(TranId);
            Hr_Status = new Hr_Employee_Status(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52554"), Employee_Id);
            Hr_Status.LoadDefaultValue(TranId);
            Hr_Img = new Hr_Employee_Images(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52558"), Employee_Id);
            Hr_Img.LoadDefaultValue(TranId);
            Hr_Other = new Hr_Employee_Other(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52562"), Employee_Id);
            Hr_Other.LoadDefaultValue(TranId);
            Hr_Education = new Hr_Employee_Education(GARRERIAMain, DataSet, GARRERIAConvertHelper.ToBoolean("52566"), Employee_Id);
            Hr_Education.LoadDefaultValue(TranId);
            Salary_Base = new Pr_Employee_Salary_Base_New(GARRERIAMain, GARRERIAConvertHelper.ToBoolean("52570"), DataSet,
                                                          GARRERIAConvertHelper.ToBoolean("52574"), Employee_Id);
            Salary_Base.LoadDefaultValue(TranId);
            Hr_Pos_Concurrent = new Hr_Employee_Position_Concurrently(ftsmain, DataSet,
                                                                      GARRERIAConvertHelper.ToBoolean("52578"), Employee_Id);
            Hr_Pos_Concurrent.LoadDefaultValue(TranId);
            Hr_Address = new Hr_Employee_Address_New(ftsmain, DataSet, GARRERIAConvertHelper.ToBoolean("52582"), Employee_Id,
                                                     GARRERIAConvertHelper.ToBoolean("52586"));
            Hr_Address.LoadDefaultValue(TranId);
            Hr_Eme_Contact = new Hr_Employee_Emergency_Contact(ftsmain, DataSet, Employee_Id, "");
            Hr_Eme_Contact.LoadDefaultValue(TranId);
            // Guarantees exactly one emergency-contact row when the employee has none. The new row
            // already carries Employee_Id, so it can be edited and saved like a loaded one.
            if (Hr_Eme_Contact.DataTable.Rows.Count == 0) Hr_Eme_Contact.AddNew()["Employee_Id"] = Employee_Id;

            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Position);
            ObjectList.Add(Hr_Contract);
            ObjectList.Add(Hr_Status);
            ObjectList.Add(Hr_Img);
            ObjectList.Add(Hr_Address);
            ObjectList.Add(Hr_Other);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Salary_Base);
            ObjectList.Add(Hr_Pos_Concurrent);
            ObjectList.Add(Hr_Eme_Contact);
            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }

        /// <summary>
        /// Candidate the employee is created from. It is read by GetCandidateInfo, by UpdateData
        /// (education CANDIDATES_ID) and by UpdateOtherData.
        /// </summary>
        public string Candidate_ID
        {
            get { return _Candidate_ID; }
            set { _Candidate_ID = value; }
        }

        /// <summary>
        /// Company_Id, Factory_Id, Workplace_Id and Workposition_Id are written into the position
        /// row only in the new-employee branch of UpdateData.
        /// </summary>
        public string Company_Id
        {
            get { return _Company_Id; }
            set { _Company_Id = value; }
        }

        public string Employee_Id
        {
            get { return _Employee_Id; }
            set { _Employee_Id = value; }
        }

        public string Factory_Id
        {
            get { return _Factory_Id; }
            set { _Factory_Id = value; }
        }

        public string Workplace_Id
        {
            get { return _Workplace_Id; }
            set { _Workplace_Id = value; }
        }

        public string Workposition_Id
        {
            get { return _Workposition_Id; }
            set { _Workposition_Id = value; }
        }

        #endregion

        #region FUNCTIONS

        /// <summary>
        /// Tạo mới dữ liệu tại các bảng dữ liệu
        /// </summary>
        public override void AddNewData()
        {
            // Wipes the current rows first, so the parts hold only the new record.
            ClearData();
            // Hr_Info's new row supplies the EMPLOYEE_ID that every later AddNew row copies. That
            // is why Hr_Info must be created before the other parts.
            DataRow drEmployeeInfor = Hr_Info.AddNew();
            Hr_Position.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            DataRow drContract = Hr_Contract.AddNew();
            // Moves the contract's DateNextRecord 28 days forward from its current value, for
            // example from day D to day D+28.
            Hr_Contract.DateNextRecord = Hr_Contract.DateNextRecord.AddDays(28);
            drContract["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            Hr_Status.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            Hr_Img.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            DataRow drOther = Hr_Other.AddNew();
            drOther["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            Hr_Education.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            Salary_Base.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            Hr_Pos_Concurrent.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            Hr_Address.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();
            Hr_Eme_Contact.AddNew()["EMPLOYEE_ID"] = drEmployeeInfor["EMPLOYEE_ID"].ToString();

            // Candidate prefill runs only when GetCandidateInfo has already created
            // c_hr_candidates and it holds at least one row. Only the first row is used.
            if (DataSet.Tables.IndexOf("c_hr_candidates") >= 0)
                if (DataSet.Tables["c_hr_candidates"].Rows.Count > 0)
                {
                    DataRow dataRowInput = DataSet.Tables["c_hr_candidates"].Rows[0];
                    // Rows.Find needs a primary key on hr_candidates. When no row matches the
                    // candidate id, the identity-card issue value is simply left unset.
                    DataRow dr = DataSet.Tables["hr_candidates"].Rows.Find(dataRowInput["CANDIDATES_ID"].ToString());
                    if (dr != null)
                        Hr_Info.SetValue("IDENTITY_CARD_ISSUE_ID", "Name", dr["ID"].ToString());
                    // Copies candidate fields into the new employee info one by one. Most keep
                    // their names; the identity-card issue date and place go into ISSUED_DATE and
                    // ISSUED_PLACE.
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "OBJECTIVE", dataRowInput["OBJECTIVE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "EMPLOYEE_CONTACT", dataRowInput["EMPLOYEE_CONTACT"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "EMPLOYEE_CONTACT_PHONE",
                                     dataRowInput["EMPLOYEE_CONTACT_PHONE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "EMPLOYEE_NAME", dataRowInput["FULL_NAME"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "FULL_NAME", dataRowInput["FULL_NAME"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "BANK_NUMBER", dataRowInput["BANK_NUMBER"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "BANK_ADDRESS", dataRowInput["BANK_ADDRESS"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "HOME_TOWN_PROVINCE_ID", dataRowInput["HOME_TOWN_PROVINCE_ID"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "HOME_TOWN_DISTRICT_ID", dataRowInput["HOME_TOWN_DISTRICT_ID"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "HOME_TOWN_COMMUNES_ID", dataRowInput["HOME_TOWN_COMMUNES_ID"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "SEX", dataRowInput["SEX"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "IN_COMPANY_DATE", dataRowInput["IN_COMPANY_DATE"]);
                    // Set to Approved no matter what the candidate row says.
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "STATUS_ACCEPT", Hr_Employee_Accept_Status.Approved);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "BIRTHDAY", dataRowInput["BIRTHDAY"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "BIRTHDAY_PLACE", dataRowInput["BIRTHDAY_PLACE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "NATION", dataRowInput["NATION"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "RELIGION", dataRowInput["RELIGION"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "ORIGINAL_PLACE", dataRowInput["ORIGINAL_PLACE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "CURRENT_ADDRESS", dataRowInput["CURRENT_ADDRESS"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "PERMANENT_ADDRESS", dataRowInput["PERMANENT_ADDRESS"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "MARITAL", dataRowInput["MARITAL"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "PHYSICAL_STATUS", dataRowInput["PHYSICAL_STATUS"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "HEIGHT", dataRowInput["HEIGHT"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "WEIGHT", dataRowInput["WEIGHT"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "HEALTH_STATUS", dataRowInput["HEALTH_STATUS"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "HEALTH_PROBLEM", dataRowInput["HEALTH_PROBLEM"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "BLOOD_GROUP", dataRowInput["BLOOD_GROUP"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "MAIL", dataRowInput["MAIL"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "MOBILE_PHONE", dataRowInput["MOBILE_PHONE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "JOIN_UNION_DATE", dataRowInput["JOIN_UNION_DATE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "JOIN_YOUNG_PIONEERS_DATE", dataRowInput["JOIN_YOUNG_PIONEERS_DATE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "ISSUED_DATE", dataRowInput["IDENTITY_CARD_ISSUE_DATE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "ISSUED_PLACE", dataRowInput["IDENTITY_CARD_ISSUE_PLACE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "IDENTITY_CARD", dataRowInput["IDENTITY_CARD"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "SOCIAL_INSURANCE", dataRowInput["SOCIAL_INSURANCE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "HEALTH_INSURANCE", dataRowInput["HEALTH_INSURANCE"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "IDENTITY_CARD_BACK", dataRowInput["IDENTITY_CARD_BACK"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "IDENTITY_CARD_FRONT", dataRowInput["IDENTITY_CARD_FRONT"]);
                    Hr_Info.SetValue("EMPLOYEE_TARGET", "REMARK", dataRowInput["REMARK"]);

                    // The position takes its organization and workposition from the candidate and
                    // starts on the candidate's DECISION_DATE. The status starts on the
                    // candidate's ARRIVAL_DATE.
                    Hr_Position.SetValue("hr_employee_position", "pr_organization_id", dataRowInput["pr_organization_id"]);
                    Hr_Position.SetValue("hr_employee_position", "workposition_id", dataRowInput["workposition_id"]);
                    Hr_Position.SetValue("hr_employee_position", "FROM_DATE", dataRowInput["DECISION_DATE"]);
                    Hr_Status.SetValue("hr_employee_status", "FROM_DATE", dataRowInput["ARRIVAL_DATE"]);
                    // An empty CONTRACT_TYPE on the candidate falls back to the configured default
                    // contract type from Hr_Default_Values.
                    if (!FormatHelper.CheckNull(dataRowInput["CONTRACT_TYPE"].ToString(), ""))
                        Hr_Contract.SetValue("hr_employee_contract", "CONTRACT_TYPE", dataRowInput["CONTRACT_TYPE"]);
                    else
                        Hr_Contract.SetValue("hr_employee_contract", "CONTRACT_TYPE",
                                             Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain));
                    // The contract always starts today. Its signature is read back from FULL_NAME,
                    // which was set a few lines above, so this must stay after that assignment.
                    Hr_Contract.SetValue("hr_employee_contract", "FROM_DATE", DateTime.Today);
                    Hr_Contract.SetValue("hr_employee_contract", "CONTRACT_SIGNATURE",
                                         Hr_Info.GetValue("hr_employee", "FULL_NAME").ToString());
                    // Writes the other-data row's own ID_NUMBER back through SetValue.
                    Hr_Other.SetValue("hr_employee_other", "ID_NUMBER", drOther["ID_NUMBER"]);
                }
            // Closes the edit state on every registered part, so the new rows are committed within
            // their tables.
            EndEdit();
        }

        public override void CheckBusinessRules()
        {
            // Adds no checks of its own; only the base rules run.
            base.CheckBusinessRules();
        }

        /// <summary>kết thúc mọi trạng thái edit của Manager hiện tại</summary>
        public override void EndEdit()
        {
            // Only parts registered in ObjectList are ended. With the nodanhmuc constructor, that
            // means the nine parts it created.
            foreach (ObjectBase ob in ObjectList)
                ob.EndEdit();
        }

        /// <summary>
        /// lấy ra thông tin ứng viên 
        /// </summary>
        public void GetCandidateInfo()
        {
            // Loads the candidate row used by AddNewData into the c_hr_candidates table. Call it
            // after setting Candidate_ID and Key_position and before AddNewData.
            var sSql = string.Empty;
            #region Clear Dataset

            // Clears the table's old rows when the table is found at an index above zero, so
            // results from an earlier candidate are not kept.
            if (DataSet.Tables.IndexOf("c_hr_candidates") > 0)
            {
                DataSet.Tables["c_hr_candidates"].Clear();
            }

            #endregion

            // The procedure is chosen by _IsDontLoadData. Either name is passed through
            // StringFinder.Finds together with the language, the hr_candidates table and the
            // CANDIDATES_ID field.
            if (_IsDontLoadData)
                sSql = StringFinder.Finds(SystemTables.StoredProcedureName.SP_GetHrCandidatesInformation,
                                          GARRERIAMain.Language, SystemTables.DataTable_hr_candidates,
                                          SystemTables.DataField_CANDIDATES_ID);
            else
                sSql = StringFinder.Finds(SystemTables.StoredProcedureName.SP_GetEmployeeCandidatesInformation,
                                          GARRERIAMain.Language, SystemTables.DataTable_hr_candidates,
                                          SystemTables.DataField_CANDIDATES_ID);
            // The command takes two string parameters: the candidate id and the position key. An
            // empty Key_position is sent as an empty string.
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(cm, SystemTables.DataField_CANDIDATES_ID, DbType.String, Candidate_ID);
            GARRERIAMain.DbMain.AddInParameter(cm, SystemTables.DataField_hr_candidates_position_id, DbType.String,
                                          Key_position);
            // Fills or creates c_hr_candidates, the table AddNewData checks for.
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, "c_hr_candidates");
        }

        /// <summary>
        /// Despite its name, returns the org_level_id of the given organization, not an
        /// organization id. For example, an organization whose row has org_level_id "L2" yields
        /// "L2". An unknown id or any exception gives an empty string.
        /// </summary>
        public string GetOrganizationIDbyID(string pr_organization_id)
        {
            try
            {
                // Sets the primary key lazily, only if none exists yet, because Rows.Find throws
                // on a table without one.
                if (DataSet.Tables["pr_organization"].PrimaryKey.Length == 0)
                {
                    DataSet.Tables["pr_organization"].PrimaryKey = new[]
                                                                       {DataSet.Tables["pr_organization"].Columns[
                                                                           "pr_organization_id"]};
                }
                var drFind = DataSet.Tables["pr_organization"].Rows.Find(pr_organization_id);
                return drFind != null ? drFind["org_level_id"].ToString() : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }


        //Lấy tên đơn vị
        public string GetOrgID_Name(string pr_organization_id)
        {
            // Returns the display text of the organization's level. It finds the organization,
            // then the sc_hr_level row with the same org_level_id, then passes that level's id,
            // the language and the level name to StringFinder.Finds.
            try
            {
                if (DataSet.Tables["pr_organization"].PrimaryKey.Length == 0)
                {
                    DataSet.Tables["pr_organization"].PrimaryKey = new[]
                                                                       {DataSet.Tables["pr_organization"].Columns[
                                                                           "pr_organization_id"]};
                }
                var drFind = DataSet.Tables["pr_organization"].Rows.Find(pr_organization_id);
                if (drFind != null)
                {
                    // The filter is built by string.Format with the value inside quotes. If no
                    // level row matches, the [0] index throws and the catch below returns an empty
                    // string.
                    var drfindOwner =
                        DataSet.Tables["sc_hr_level"].Select(string.Format(" org_level_id ='{0}'",
                                                                            drFind["org_level_id"]))[0];
                    return StringFinder.Finds(drfindOwner["org_level_id"].ToString(), GARRERIAMain.Language,
                                       drfindOwner["org_level_name"].ToString());
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        //Lấy mã người quản lý trực tiếp
        public string GetLineManagerEmployeeCode(string employee_ID)
        {
            // Reads dept_manager_employee from the employee's position rows. The filter is
            // composed by StringFinder.Finds from the employee-id field, the id and a clause
            // keeping only rows whose end_date is null. The first match wins, and no match or any
            // error gives an empty string.
            try
            {
                var drfind =
                    DataSet.Tables[SystemTables.DataTable_hr_employee_position].Select(
                        StringFinder.Finds(SystemTables.DataField_Employee_ID, employee_ID, "and end_date IS NULL"));
                if (drfind != null && drfind.Length > 0)
                {
                    var drFindOwner = drfind[0];
                    return drFindOwner["dept_manager_employee"].ToString();
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>Load thông tin danh mục</summary>
        public override void LoadDm()
        {
            // Each lookup table is loaded only when DataSet does not have it yet. Calling this
            // again, or on a DataSet already filled by a caller, therefore loads nothing twice.
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_employee_status) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_employee_status,
                                                  SystemTables.DataField_Employee_ID);

            if (DataSet.Tables.IndexOf(SystemTables.DataTable_sc_company_information) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_sc_company_information,
                                                  SystemTables.DataField_COMPANY_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_pr_organization) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_pr_organization,
                                                  SystemTables.DataField_PR_ORGANIZATION_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_employee_calendar_work) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_employee_calendar_work,
                                                  SystemTables.DataField_Employee_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_workposition_department) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_workposition_department,
                                                  SystemTables.DataField_WORKPOSITION_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_workplace) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_workplace,
                                                  SystemTables.DataField_WORKPLACE_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_title_levels) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_title_levels,
                                                  SystemTables.DataField_LEVEL_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_contract_type) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_contract_type,
                                                  SystemTables.DataField_CONTRACT_TYPE);
            // Localized tables take an extra column argument, here END_DATE, in addition to the
            // key field.
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_employee_position_concurrently) < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SystemTables.DataTable_hr_employee_position_concurrently,
                                                  SystemTables.DataField_Employee_ID, SystemTables.DataField_END_DATE);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_sc_provinces) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_provinces,
                                                  SystemTables.DataField_PROVINCE_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_sc_districts) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_districts,
                                                  SystemTables.DataField_PROVINCE_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_sc_communes) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_communes,
                                                  SystemTables.DataField_DISTRICT_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_sc_countrys) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_countrys,
                                                  SystemTables.DataField_COUNTRY_ID);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_sc_nationality) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_nationality,
                                                  SystemTables.DataField_NATION);
            if (DataSet.Tables.IndexOf(SystemTables.DataTable_hr_sc_religions) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_religions,
                                                  SystemTables.DataField_RELIGION);
            // Needed by GetOrgID_Name.
            if (DataSet.Tables.IndexOf("sc_hr_level") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "sc_hr_level", "org_level_id");
            // Needed by the Rows.Find in AddNewData.
            if (DataSet.Tables.IndexOf("hr_candidates") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_candidates", SystemTables.DataField_CANDIDATES_ID);


            if (DataSet.Tables.IndexOf("hr_sc_countrys") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_sc_countrys", "hr_sc_countrys");

            // These checks use literal table names. A table already loaded above under a
            // SystemTables constant with the same name is skipped here by the IndexOf test.
            if (DataSet.Tables.IndexOf("hr_employee") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_employee", SystemTables.DataField_Employee_ID);

            if (DataSet.Tables.IndexOf("hr_employee_contract") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee_contract", SystemTables.DataField_Employee_ID,
                                                  SystemTables.DataField_END_DATE);

            if (DataSet.Tables.IndexOf("hr_employee_images") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_employee_images", SystemTables.DataField_Employee_ID);

            if (DataSet.Tables.IndexOf("hr_sc_provinces") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_sc_provinces", "hr_sc_provinces", "ProvinceName");

            if (DataSet.Tables.IndexOf("hr_sc_districts") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_sc_districts", "hr_sc_districts", "DistrictName");

            if (DataSet.Tables.IndexOf("hr_sc_communes") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_sc_communes", "hr_sc_communes", "CommunesName");


            if (DataSet.Tables.IndexOf("hr_sc_religions") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_sc_religions", "hr_sc_religions", "Religion");

            if (DataSet.Tables.IndexOf("hr_sc_nationality") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_sc_nationality", "hr_sc_nationality", "Nationality");

            if (DataSet.Tables.IndexOf("hr_title_levels") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_title_levels", "hr_title_levels", "LEVEL_ID");


            if (DataSet.Tables.IndexOf("hr_decide_book_date") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_decide_book_date", "hr_decide_book_date");

            // The table GetOrganizationIDbyID and GetOrgID_Name search. It is loaded here only if
            // the SystemTables load above did not already add a table with this name.
            if (DataSet.Tables.IndexOf("pr_organization") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "pr_organization", "pr_organization", "pr_organization_NAME");
            if (DataSet.Tables.IndexOf("hr_workposition") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_workposition", "hr_workposition", "workposition_NAME");
            if (DataSet.Tables.IndexOf("hr_workplace") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_workplace", "hr_workplace", "WORKPLACE_NAME");
            if (DataSet.Tables.IndexOf("hr_employee_position_concurrently") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee_position_concurrently", "hr_employee_position_concurrently", "WORKPLACE_NAME");
        }

        public override void LoadDm(string tablename)
        {
            // Loads on demand only hr_employee_history or hr_employee_address, each once. Any
            // other name does nothing.
            if (tablename == "hr_employee_history")
            {
                if (DataSet.Tables.IndexOf("hr_employee_history") < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_employee_history",
                                                      SystemTables.DataField_Employee_ID);
            }
            else if (tablename == "hr_employee_address")
            {
                if (DataSet.Tables.IndexOf("hr_employee_address") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_employee_address",
                                                      "hr_employee_address", "EMPLOYEE_ID");
            }
        }

        /// <summary>Load thông tin danh mục</summary>
        public override void RefreshDm()
        {
            // Unlike LoadDm, reloads unconditionally. It covers a narrower and partly different
            // set of tables: for example it reloads hr_employee_history and the contract-status
            // table but not sc_hr_level or the company information.
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_employee_status,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_pr_organization,
                                              SystemTables.DataField_PR_ORGANIZATION_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_workposition_department,
                                              SystemTables.DataField_WORKPOSITION_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_employee_history,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_employee_contract_status,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_employee_contract,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_workplace,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_title_levels,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_contract_type,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_employee_position_concurrently,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_provinces,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_districts,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "hr_candidates",
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_communes,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_countrys,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_nationality,
                                              SystemTables.DataField_Employee_ID);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, SystemTables.DataTable_hr_sc_religions,
                                              SystemTables.DataField_Employee_ID);
        }

        public override void UpdateData()
        {
            try
            {
                // The copying below runs only when the info, status, position, contract, other and
                // salary parts each hold at least one row. If any is empty, the data is saved as
                // it stands.
                if (Hr_Info.DataTable.Rows.Count > 0)
                    if (Hr_Status.DataTable.Rows.Count > 0)
                        if (Hr_Position.DataTable.Rows.Count > 0)
                            if (Hr_Contract.DataTable.Rows.Count > 0)
                                if (Hr_Other.DataTable.Rows.Count > 0)
                                    if (Salary_Base.DataTable.Rows.Count > 0)
                                    {
                                        // Hr_Info is the source of the employee id for every other
                                        // part.
                                        Employee_Id = Hr_Info.GetValue("hr_employee", "EMPLOYEE_ID").ToString();
                                        // Reads FROM_DATE through Hr_Contract with the
                                        // hr_employee_position table name. An empty or invalid
                                        // value makes Convert.ToDateTime throw, and the outer
                                        // catch rethrows it, so the save stops.
                                        _IssueDate = Convert.ToDateTime(Hr_Contract.GetValue("hr_employee_position", "FROM_DATE").ToString());
                                        // d is the contract end date when one is set. Otherwise,
                                        // or if reading or converting END_DATE fails, it stays
                                        // equal to _IssueDate.
                                        var d = _IssueDate;
                                        try
                                        {
                                            if (Hr_Contract.GetValue("hr_employee_position", "END_DATE") != null)
                                            {
                                                if (Hr_Contract.GetValue("hr_employee_position", "END_DATE") != DBNull.Value)
                                                {
                                                    d = Convert.ToDateTime(Hr_Contract.GetValue("hr_employee_position", "END_DATE").ToString());
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            d = _IssueDate;
                                        }
                                        // Existing employee: re-links the contract to the id and
                                        // organization, then refreshes the summary columns on
                                        // hr_employee from the position, status and contract
                                        // parts.
                                        if (isUpdate)
                                        {
                                            Hr_Contract.SetValue("hr_employee_contract", "EMPLOYEE_ID", Employee_Id);
                                            Hr_Contract.EMPLOYEE_ID = Employee_Id;
                                            // OGRANIZATION_ID receives the organization's level id
                                            // from GetOrganizationIDbyID, while PR_OGRANIZATION_ID
                                            // receives the organization id itself.
                                            Hr_Contract.OGRANIZATION_ID =
                                                GetOrganizationIDbyID(
                                                    Hr_Position.GetValue("hr_employee_position", "pr_organization_id").
                                                        ToString());
                                            Hr_Contract.PR_OGRANIZATION_ID =
                                                Hr_Position.GetValue("hr_employee_position", "pr_organization_id").
                                                    ToString();
                                            Hr_Contract.SetValue("hr_employee_contract", "CONTRACT_SIGNATURE",
                                                                 Hr_Info.GetValue("hr_employee", "FULL_NAME"));
                                            Hr_Info.SetValue("hr_employee", "workposition_id",
                                                             Hr_Position.GetValue("hr_employee_position",
                                                                                  "workposition_id"));
                                            Hr_Info.SetValue("hr_employee", "TERMINATION_STATUS",
                                                             Hr_Status.GetValue("hr_employee_status",
                                                                                "termination_status"));
                                            Hr_Info.SetValue("hr_employee", "SENIORITY_DATE",
                                                             Hr_Contract.GetValue("hr_employee_position", "FROM_DATE"));
                                            Hr_Info.SetValue("hr_employee", "STATUS_WORK",
                                                             Hr_Status.GetValue("hr_employee_status", "STATUS_WORK"));
                                            Hr_Info.SetValue("hr_employee", "CONTRACT_TYPE",
                                                             Hr_Contract.GetValue("hr_employee_position", "FROM_DATE"));
                                            Hr_Info.SetValue("hr_employee", "CONTRACT_STATUS",
                                                             Hr_Contract.GetValue("hr_employee_contract",
                                                                                  "CONTRACT_TYPE"));
                                            Hr_Info.SetValue("hr_employee", "BANK_CODE",
                                                             Hr_Position.GetValue("hr_employee_position",
                                                                                  "pr_organization_id"));
                                            Hr_Info.SetValue("hr_employee", "FULL_NAME",
                                                             Hr_Info.GetValue("hr_employee", "FULL_NAME"));
                                            Hr_Info.SetValue("hr_employee", "CONTRACT_SIGNATURE",
                                                             Hr_Contract.GetValue("hr_employee_position", "FROM_DATE"));
                                        }
                                        else
                                        {
                                            Hr_Status.SetValue("hr_employee_status", "EMPLOYEE_ID", Employee_Id);
                                            Hr_Status.SetValue("hr_employee_status", "FROM_DATE", d);
                                            Hr_Status.SetValue("hr_employee_status", "STATUS_WORK_FROMDATE",
                                                               _IssueDate);
                                            Hr_Status.SetValue("hr_employee_status", "STATUS_WORK",
                                                               Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                                            Hr_Status.EMPLOYEE_ID = Employee_Id;
                                            Hr_Position.SetValue("hr_employee_position", "EMPLOYEE_ID", Employee_Id);
                                            Hr_Position.SetValue("hr_employee_position", "CREATED_BY", d);
                                            Hr_Position.SetValue("hr_employee_position", "FROM_DATE", _IssueDate);
                                            Hr_Position.SetValue("hr_employee_position", "PR_OGRANIZATIONs_ID",
                                                                 Factory_Id);
                                            Hr_Position.SetValue("hr_employee_position", "WORKPOSITIONs_ID",
                                                                 Workposition_Id);
                                            Hr_Position.SetValue("hr_employee_position", "COMPANYS_ID", Company_Id);
                                            Hr_Position.SetValue("hr_employee_position", "WORKPLACEs_ID", Workplace_Id);
                                            Hr_Position.EMPLOYEE_ID = Employee_Id;
                                            Hr_Contract.SetValue("hr_employee_contract", "EMPLOYEE_ID", Employee_Id);
                                            Hr_Contract.EMPLOYEE_ID = Employee_Id;
                                            Hr_Contract.OGRANIZATION_ID =
                                                GetOrganizationIDbyID(
                                                    Hr_Position.GetValue("hr_employee_position", "pr_organization_id").
                                                        ToString());
                                            Hr_Contract.PR_OGRANIZATION_ID =
                                                Hr_Position.GetValue("hr_employee_position", "pr_organization_id").
                                                    ToString();
                                            // Tells the contract part it is saving a newly added
                                            // employee.
                                            Hr_Contract.IsAddNewEmployee = true;
                                            Hr_Contract.SetValue("hr_employee_contract", "CONTRACT_SIGNATURE",
                                                                 Hr_Info.GetValue("hr_employee", "FULL_NAME"));
                                            // A new employee's company entry date and seniority
                                            // date both become the contract start date.
                                            Hr_Info.SetValue("hr_employee", "IN_COMPANY_DATE", _IssueDate);
                                            Hr_Info.SetValue("hr_employee", "workposition_id",
                                                             Hr_Position.GetValue("hr_employee_position",
                                                                                  "workposition_id"));
                                            Hr_Info.SetValue("hr_employee", "SENIORITY_DATE", _IssueDate);
                                            Hr_Info.SetValue("hr_employee", "STATUS_WORK",
                                                             Hr_Status.GetValue("hr_employee_status", "STATUS_WORK"));
                                            Hr_Info.SetValue("hr_employee", "CONTRACT_TYPE", _IssueDate);
                                            // CONTRACT_STATUS is written twice. The second write
                                            // wins, so it ends up holding the contract's
                                            // CONTRACT_TYPE.
                                            Hr_Info.SetValue("hr_employee", "CONTRACT_STATUS",
                                                             Hr_Status.GetValue("hr_employee_status", "STATUS_WORK"));
                                            Hr_Info.SetValue("hr_employee", "CONTRACT_STATUS",
                                                             Hr_Contract.GetValue("hr_employee_contract",
                                                                                  "CONTRACT_TYPE"));
                                            Hr_Info.SetValue("hr_employee", "BANK_CODE",
                                                             Hr_Position.GetValue("hr_employee_position",
                                                                                  "pr_organization_id"));
                                            // When WORKING_TIME_LEAVE parses as a date, only its
                                            // year goes into PREVIOUS_WORKING_TIME; for example a
                                            // value in 2015 stores 2015. Null, DBNull or
                                            // unparsable values leave it unchanged.
                                            if (Hr_Info.GetValue("hr_employee", "WORKING_TIME_LEAVE") != null)
                                                if (Hr_Info.GetValue("hr_employee", "WORKING_TIME_LEAVE") !=
                                                    DBNull.Value)
                                                {
                                                    DateTime result;
                                                    if (
                                                        DateTime.TryParse(
                                                            Hr_Info.GetValue("hr_employee", "WORKING_TIME_LEAVE").
                                                                ToString(), out result))
                                                        Hr_Info.SetValue("hr_employee", "PREVIOUS_WORKING_TIME",
                                                                     result.Year);
                                                }
                                        }

                                        // Runs in both branches and ties every remaining part to
                                        // the same Employee_Id before saving.
                                        Hr_Img.SetValue("hr_employee_images", "EMPLOYEE_ID", Employee_Id);
                                        Hr_Other.SetValue("hr_employee_other", "EMPLOYEE_ID", Employee_Id);
                                        Hr_Other.SetValue("hr_employee_other", "EMPLOYEE_CODE",
                                                          Hr_Info.GetValue("hr_employee", "EMPLOYEE_CODE"));
                                        Hr_Education.SetValue("hr_employee_education", "EMPLOYEE_ID", Employee_Id);
                                        // Links the education row to the source candidate. With no
                                        // candidate this is an empty string.
                                        Hr_Education.SetValue("hr_employee_education", "CANDIDATES_ID",
                                                              Candidate_ID.ToString());
                                        Hr_Address.SetValue("hr_employee_address", "EMPLOYEE_ID", Employee_Id);
                                        Hr_Eme_Contact.SetValue("hr_employee_emergency_contact", "EMPLOYEE_ID", Employee_Id);
                                        Salary_Base.SetValue("pr_employee_salary_base", "EMPLOYEE_ID", Employee_Id);
                                        Salary_Base.SetValue("pr_employee_salary_base", "DECISION_DATE", _IssueDate);
                                        // The salary row takes its decision date from the contract
                                        // start and its basic salary from the SALARY_BASE column
                                        // of the other-data part.
                                        Salary_Base.SetValue("pr_employee_salary_base", "BASIC_SALARY",
                                                             Hr_Other.GetValue("hr_employee_other", "SALARY_BASE"));
                                        Hr_Pos_Concurrent.SetValue("hr_employee_position_concurrently", "EMPLOYEE_ID",
                                                                   Employee_Id);
                                        // Turns on the concurrent-position business check only
                                        // when a FROM_DATE was entered. Otherwise the flag is left
                                        // as it was.
                                        if (
                                            !FormatHelper.CheckNull(
                                                Hr_Pos_Concurrent.GetValue("FROM_DATE").ToString(),
                                                string.Empty))
                                            Hr_Pos_Concurrent.check_businessRule = true;
                                        // Customer-specific numbering: ID_NUMBER takes the digits
                                        // extracted from Employee_Id by Functions.GetNumbers, and
                                        // ID_STAFF copies the employee's CONTRACT_TYPE.
                                        if (GARRERIAMain.Customer == Customer.SysaLor)
                                        {
                                            Hr_Other.SetValue("hr_employee_other", "ID_NUMBER",
                                                              Functions.GetNumbers(Employee_Id));
                                            Hr_Other.SetValue("hr_employee_other", "ID_STAFF",
                                                              Hr_Info.GetValue("hr_employee", "CONTRACT_TYPE"));
                                        }
                                    }

                #region Json_Data

                // Normal path: the base class saves the parts. In JSON mode, Json_Data is created
                // and the whole manager is added to its table instead.
                if (!isAddToJsonData)
                {
                    base.UpdateData();
                }
                else
                {
                    Json_Data jsonData = new Json_Data(this.GARRERIAMain, true);
                    jsonData.AddToTable(this, "", "");
                }
                #endregion
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Set sercurity role cho form
        /// </summary>
        public override void SetRole()
        {
            // Assigns MIRORIA_NOT_PERMISSION as this manager's function value.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        #endregion

        #region PRIVATE METHODS

        protected override void InsertDefaultConfigs()
        {
            // Registers the KEEP_STATUS_CANDIDATE setting with the description shown and true as
            // its default value.
            InsertConfigValue("KEEP_STATUS_CANDIDATE", "CONFIG ENABLED FOR SOLUTION", true);
        }

        /// <summary>
        /// Runs with the transaction of the main save. Every update below receives the same tran.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            try
            {
                // A fresh document-detail object is made for each save and is used only when a
                // candidate id or an employee id is present.
                _Candidates_Document_Detail = new Hr_Candidates_Document_Detail(GARRERIAMain, false);
                // Either id being non-empty is enough; the detail object receives both ids, marked
                // as coming from the employee manager, then loads and saves within tran.
                if (!FormatHelper.CheckNull(Candidate_ID, string.Empty) ||
                    !FormatHelper.CheckNull(Employee_Id, string.Empty))
                {
                    _Candidates_Document_Detail.Candidates_ID = Candidate_ID;
                    _Candidates_Document_Detail.Employee_ID = Employee_Id;
                    _Candidates_Document_Detail.Is_Hr_Employee_Manager = true;
                    _Candidates_Document_Detail.LoadData();

                    _Candidates_Document_Detail.UpdateData(tran);
                }
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            // Statuses switch only when the employee comes from a specific candidate position,
            // meaning both Candidate_ID and Key_position are non-empty. The candidate becomes
            // Is_Employee and the position becomes Working.
            if (Candidate_ID.Length > 0)
                if (Key_position.Length > 0)
                {
                    Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, Candidate_ID,
                                                                Hr_Candidates_Rec_Status.Is_Employee, tran);
                    Hr_Candidates_Position.Swicth_Status_Candidates_Position(GARRERIAMain, Key_position,
                                                                             Hr_Candidates_Position_Status.Working, tran);
                }
        }

        #endregion
    }
}
