/*
 * Holds one employee's profile edit set in a single DataSet: an info object plus education,
 * emergency-contact, vehicle and address objects, all bound to that DataSet and registered in
 * ObjectList with the info object first. Each constructor stores the employee id and calls LoadDm
 * before creating the objects. LoadDm loads that employee's Hr_Employee, Hr_Employee_Vihicle and
 * Hr_Certification rows and, unless NoDanhmuc is set, the lookup tables. AddNewData starts a new
 * info row and vehicle row, prefills them from the loaded employee data and gives both the same
 * GUID in RefId. CheckBusinessRules runs each object's own rules, then applies organisation checks
 * to the first row of the header object.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Derives from ManagerBase, which supplies the shared DataSet, ObjectList, ClearData, EndEdit
    /// and the Tran* fields used below.
    /// </summary>
    public class Hr_Employee_Info_Temp_Web_Manager : ManagerBase
    {
        /// <summary>
        /// Header object. It is added to ObjectList first, and CheckBusinessRules reads
        /// ObjectList[0] as the header, so it must stay first in that list.
        /// </summary>
        public Hr_Employee_Info_Temp_Web Hr_Info;
        public Hr_Certification_Temp_Web Hr_Certification;
        public Hr_Employee_Education_Temp_Web Hr_Education;
        public Hr_Employee_Emergency_Contact_Temp_Web Hr_Emergency;
        public Hr_Employee_Vihicle_Temp_Web Hr_Vihicle;
        public Hr_Employee_Address_New_Temp Hr_Address;
        /// <summary>
        /// Filter value LoadDm uses for Hr_Employee, Hr_Employee_Vihicle and Hr_Certification. It
        /// has to be set before LoadDm runs, because the queries read it.
        /// </summary>
        public string Employee_Id; 
        /// <summary>
        /// When true, LoadDm loads only the three employee-filtered tables and skips every lookup
        /// table. Only the four-argument constructor sets it; the other constructors leave it at
        /// its default of false.
        /// </summary>
        public bool NoDanhmuc;
        /// <summary>
        /// employee_id only filters the tables LoadDm loads. Every child object is keyed by the
        /// logged-in user's GARRERIAMain.UserInfo.EmployeeId instead.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_Manager(GARRERIAMain ftsmain, string tranid, string employee_id, bool NoDanhmuc)
            : base(ftsmain, tranid)
        {
            Employee_Id = string.Empty;
            // Both fields are assigned before LoadDm because LoadDm reads Employee_Id in its
            // filters and NoDanhmuc to decide whether to load lookups.
            this.NoDanhmuc = NoDanhmuc;
            Employee_Id = employee_id;
            LoadDm();
            // The child objects are created only after LoadDm, and each one is given the same
            // DataSet that LoadDm has just filled.
            Hr_Info = new Hr_Employee_Info_Temp_Web(ftsmain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Education = new Hr_Employee_Education_Temp_Web(ftsmain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Emergency = new Hr_Employee_Emergency_Contact_Temp_Web(ftsmain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Vihicle = new Hr_Employee_Vihicle_Temp_Web(GARRERIAMain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Address = new Hr_Employee_Address_New_Temp(GARRERIAMain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            // Order matters here: the loop in CheckBusinessRules runs the child rules in this
            // order, and index 0 is treated as the header.
            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Hr_Emergency);
            ObjectList.Add(Hr_Vihicle);
            ObjectList.Add(Hr_Address);
            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }

        /// <summary>
        /// Same steps as the constructor above, except that NoDanhmuc stays false, so LoadDm also
        /// loads every lookup table.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_Manager(GARRERIAMain ftsmain, string tranid, string employee_id)
            : base(ftsmain, tranid)
        {
            Employee_Id = string.Empty;
            Employee_Id = employee_id;
            LoadDm();
            Hr_Info = new Hr_Employee_Info_Temp_Web(ftsmain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Education = new Hr_Employee_Education_Temp_Web(ftsmain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Emergency = new Hr_Employee_Emergency_Contact_Temp_Web(ftsmain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Vihicle = new Hr_Employee_Vihicle_Temp_Web(GARRERIAMain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            Hr_Address = new Hr_Employee_Address_New_Temp(GARRERIAMain, DataSet, false, GARRERIAMain.UserInfo.EmployeeId);
            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Hr_Emergency);
            ObjectList.Add(Hr_Vihicle);
            ObjectList.Add(Hr_Address);
            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }

        /// <summary>
        /// fr_key replaces the user's EmployeeId as the key passed to each child object, while
        /// employee_id still filters LoadDm. NoDanhmuc stays false, so all lookups load.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_Manager(GARRERIAMain ftsmain, string tranid, object fr_key, string employee_id)
            : base(ftsmain, tranid)
        {
            Employee_Id = String.Empty;
            Employee_Id = employee_id;
            LoadDm();
            Hr_Info = new Hr_Employee_Info_Temp_Web(ftsmain, DataSet, false, fr_key);
            Hr_Education = new Hr_Employee_Education_Temp_Web(ftsmain, DataSet, false, fr_key);
            Hr_Emergency = new Hr_Employee_Emergency_Contact_Temp_Web(ftsmain, DataSet, false, fr_key);
            Hr_Vihicle = new Hr_Employee_Vihicle_Temp_Web(GARRERIAMain, DataSet, false, fr_key);
            Hr_Address = new Hr_Employee_Address_New_Temp(GARRERIAMain, DataSet, false, fr_key);
            ObjectList.Add(Hr_Info);
            ObjectList.Add(Hr_Education);
            ObjectList.Add(Hr_Emergency);
            ObjectList.Add(Hr_Vihicle);
            ObjectList.Add(Hr_Address);
            TranDateField = "";
            TranNoField = "";
            TranIdField = "";
            RegisterDefaultValues();
        }


        /// <summary>
        /// Registers one configuration entry under the key TEMP_WEB_CODE with the value and flag
        /// given here. ManagerBase decides when this override is called.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("TEMP_WEB_CODE", "TN_TemporaryInsert_per_Organization", false);
        }

        /// <summary>
        /// Starts a new draft. ClearData runs first, then only the info and vehicle objects receive
        /// a new row. Both rows are prefilled from the first row LoadDm loaded for Employee_Id and
        /// share one new GUID in RefId. The education, emergency and address objects get no row
        /// here.
        /// </summary>
        public override void AddNewData()
        {
            Guid temp = Guid.NewGuid();
            ClearData();
            DataRow rInfor = Hr_Info.AddNew();
            // Copies only the columns whose names exist in both tables. For example, if
            // Hr_Employee has EmployeeId, FullName and Photo and the info table has EmployeeId,
            // FullName and RefId, only EmployeeId and FullName are copied. Because of Rows[0],
            // Hr_Employee must hold at least one row, or an IndexOutOfRangeException is thrown.
            foreach (DataColumn row in DataSet.Tables["Hr_Employee"].Copy().Columns)
            {
                foreach (DataColumn inrow in Hr_Info.DataTable.Columns)
                {
                    if (row.ColumnName == inrow.ColumnName)
                    {
                        rInfor[inrow.ColumnName] = DataSet.Tables["Hr_Employee"].Copy().Rows[0][row.ColumnName];
                    }
                }
            }
            // Set after the copy, so the new GUID and the current time replace any RefId or
            // ModifiedDate values copied from Hr_Employee.
            rInfor["RefId"] = temp;
            rInfor["ModifiedDate"] = DateTime.Now;

            DataRow rVihicle = Hr_Vihicle.AddNew();
            // If the vehicle table is absent or empty, there is nothing to copy. The else branch
            // then fills in only the two key columns.
            if (DataSet.Tables["Hr_Employee_Vihicle"] != null && DataSet.Tables["Hr_Employee_Vihicle"].Rows.Count > 0)
            {
                foreach (DataColumn row in DataSet.Tables["Hr_Employee_Vihicle"].Copy().Columns)
                {
                    foreach (DataColumn inrow in Hr_Vihicle.DataTable.Columns)
                    {
                        if (row.ColumnName == inrow.ColumnName)
                        {
                            // Same name-matching copy as for the info row, taken from the first
                            // existing vehicle row.
                            rVihicle[inrow.ColumnName] = DataSet.Tables["Hr_Employee_Vihicle"].Copy().Rows[0][row.ColumnName];
                        }
                    }
                }
                // Written after the copy, so the vehicle row carries the same GUID as the info row
                // rather than the stored RefId.
                rVihicle["RefId"] = temp;

            }
            else
            {
                // With no existing vehicle row, the new row is assigned to the logged-in user's
                // EmployeeId, not to Employee_Id.
                rVihicle["EmployeeId"] = GARRERIAMain.UserInfo.EmployeeId;
                rVihicle["RefId"] = temp;
            }
            EndEdit();
        }

        /// <summary>
        /// Runs every child object's own rules first, then, only when organisation filtering is on
        /// and creating for other organisations is not allowed, refuses header changes that touch
        /// the user's own organisation. Throws GARRERIAException on refusal.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Child rules run first. An exception from any child stops the method before the
            // organisation checks are reached.
            foreach (ObjectBase obj in ObjectList)
            {
                obj.CheckBusinessRules();
            }

            // Both conditions must hold for the organisation checks to run; otherwise only the
            // child rules apply.
            if (IsOrganizationFilter && !AllowCreateOtherOrg)
            {
                // As the constructors build ObjectList, the header at index 0 is Hr_Info.
                ObjectBase headerObject = ObjectList[0];
                // When IsValidRow(0) is false, a check runs only if the table has more than one
                // row and its first row is deleted. A single invalid row is not checked at all.
                if (headerObject.IsValidRow(0))
                {
                    if (headerObject.DataTable.Rows[0].RowState == DataRowState.Deleted)
                    {
                        string strOrganization = headerObject.GetValue("OrganizationId").ToString();
                        // A row whose organisation differs from the user's passes untouched. A row
                        // in the user's own organisation passes only when IsDependentChild returns
                        // true and the AllowDeleteChild system variable converts to true. Every
                        // other combination throws.
                        if (strOrganization == GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("Dm_Organization"), strOrganization, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!GARRERIAConstant.ConvertToBoolean(GARRERIAMain.SystemVars["AllowDeleteChild"]))
                                {
                                    throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                            }
                        }
                    }
                    else
                    {
                        // For a row that is kept, both the current and the original organisation
                        // go through the same rule. For example, with original O1 (the user's) and
                        // current O2, the current check passes, but the original check still
                        // applies the rule to O1, so moving out of the user's organisation is
                        // caught as well.
                        string strOrganization_Current = headerObject.GetValue("OrganizationId").ToString();
                        // The Original version is read only when the row has one; a row added
                        // since the last AcceptChanges uses its current value instead.
                        string strOrganization_Original = headerObject.DataTable.Rows[0].HasVersion(DataRowVersion.Original)
                            ? headerObject.DataTable.Rows[0]["OrganizationId", DataRowVersion.Original].ToString()
                            : strOrganization_Current;
                        // Same rule as in the deleted-row branch, applied to the current value.
                        if (strOrganization_Current == GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("Dm_Organization"), strOrganization_Current, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!GARRERIAConstant.ConvertToBoolean(GARRERIAMain.SystemVars["AllowDeleteChild"]))
                                {
                                    throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                            }
                        }
                        // Applied separately, so a row already in the user's organisation is
                        // checked even when its organisation is not being changed.
                        if (strOrganization_Original == GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("Dm_Organization"), strOrganization_Original, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!GARRERIAConstant.ConvertToBoolean(GARRERIAMain.SystemVars["AllowDeleteChild"]))
                                {
                                    throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                            }
                        }
                    }
                }
                else if (headerObject.DataTable.Rows.Count > 1)
                {
                    // Reached only when row 0 is not a valid row and the table has more than one
                    // row. Of those rows, only a deleted first row is checked.
                    if (headerObject.DataTable.Rows[0].RowState == DataRowState.Deleted)
                    {
                        // ADO.NET keeps only the Original version of a deleted row, so the
                        // organisation is read from that version explicitly here.
                        string strOrganization = headerObject.DataTable.Rows[0]["OrganizationId", DataRowVersion.Original].ToString();
                        if (strOrganization == GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("Dm_Organization"), strOrganization, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!GARRERIAConstant.ConvertToBoolean(GARRERIAMain.SystemVars["AllowDeleteChild"]))
                                {
                                    throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("ERR_CanNotDeleteThis_RecordBecauseUnderIsAnyDependentChildOrg!");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A table is loaded only when the DataSet has no table of that name. Calling LoadDm again
        /// therefore adds only the missing tables and leaves existing ones, including any edits, as
        /// they are.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                // StrWhereClauseIf builds the EmployeeId condition with the And connector. The
                // literal filters below use the same leading "and" fragment form.
                string strWhere = SqlConstant.StrWhereClauseIf("EmployeeId", Employee_Id, GARRERIAFrameworkVariable.And);
                var result = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee", "*", "Hr_Employee", strWhere);
            }

            if (DataSet.Tables.IndexOf("Hr_Employee_Vihicle") < 0)
            {
                string strWhere = SqlConstant.StrWhereClauseIf("EmployeeId", Employee_Id, GARRERIAFrameworkVariable.And);
                var result = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee_Vihicle", "*", "Hr_Employee_Vihicle", strWhere);
            }

            if (DataSet.Tables.IndexOf("Hr_Certification") < 0)
            {
                // Certifications are also limited to Org_Type 'Hr_Certification' and to a
                // StartDate whose year is the database's current year or later. For example, with
                // the database clock in year Y, a certificate starting in Y−1 is left out and one
                // starting in Y is kept.
                string strWhere = SqlConstant.StrWhereClauseIf("EmployeeId", Employee_Id, GARRERIAFrameworkVariable.And) 
                    + " and Org_Type = 'Hr_Certification' and Year(StartDate) >= Year(getdate())";

                var result = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Certification", "*", "Hr_Certification", strWhere);
            }

            // Everything below is lookup data, so setting NoDanhmuc to true skips all of it,
            // including the organisation tables.
            if (!NoDanhmuc)
            {
                // Copies of the shared organisation tables are added, so changes in this DataSet
                // do not alter the shared tables on GARRERIAMain.
                if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
                {
                    // Copies of the shared organisation tables are added so changes in this
                    // DataSet do not alter the shared tables on GARRERIAMain.
                    DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Level") < 0)
                {
                    // Only rows with Org_Type 'Hr_Level' are kept, and they are stored under the
                    // table name Pr_Hr_Level.
                    string strWhere = "and Org_Type = 'Hr_Level'";
                    var result = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Hr_Level", "*", "Pr_Hr", strWhere);
                }

                if (DataSet.Tables.IndexOf("Hr_University_Level") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_University_Level", "*", "Hr_University_Level");
                }
                if (DataSet.Tables.IndexOf("Hr_Certification_Level") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Certification_Level", "*", "Hr_Certification_Level");
                }

                if (DataSet.Tables.IndexOf("Art_Position_Category") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Art_Position_Category", "*", "Art_Position_Category");
                }

                if (DataSet.Tables.IndexOf("Hr_Employee_Type") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Type", "*", "Hr_Employee_Type");
                }

                if (DataSet.Tables.IndexOf("Hr_Personal_Type") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Personal_Type", "*", "Hr_Employee_Type");
                }

                if (DataSet.Tables.IndexOf("Hr_Group_Classification") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Group_Classification", "*", "Hr_Employee_Type");
                }

                if (DataSet.Tables.IndexOf("Art_Position_Relationship") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Art_Position_Relationship", "*", "Hr_Employee_Type");
                }
                
                if (DataSet.Tables.IndexOf("Hr_Relationship") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Relationship", "*", "Hr_Employee_Type");
                }
                
                if (DataSet.Tables.IndexOf("Art_Insurance_Place") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Art_Insurance_Place", "*", "Hr_Employee_Type");
                }

                if (DataSet.Tables.IndexOf("Art_Checkin_Place") < 0)
                {
                    // Only active rows (Inactive = 0) are loaded here. The Tab_Currency load below
                    // uses the same filter.
                    string strWhere = "and Inactive = 0";
                    var result = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Art_Checkin_Place", "*", "Hr_Employee_Type", strWhere);
                }

                if (DataSet.Tables.IndexOf("Tab_Currency") < 0)
                {
                    string strWhere = "and Inactive = 0";
                    var result = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Tab_Currency", "*", "Tab_Currency", strWhere);
                }
                if (DataSet.Tables.IndexOf("Hr_Employee_Nationality") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Nationality", "*", "Hr_Employee_Gender");
                }
                if (DataSet.Tables.IndexOf("Hr_Reg_Religion") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Reg_Religion", "*", "Hr_Employee_Gender");
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Career") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Career", "*", "Pr_Hr_Career");
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Education") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Education", "*", "Pr_Hr_Education");
                }

                if (DataSet.Tables.IndexOf("Hr_Language_Level") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Language_Level", "*", "Pr_Hr_Education");
                }

                if (DataSet.Tables.IndexOf("Hr_Employee_Education_Type") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Education_Type", "*", "Pr_Hr_Education");
                }

                if (DataSet.Tables.IndexOf("Hr_Resource_Recruit") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Resource_Recruit", "*", "Tfh_Plan");
                }

                if (DataSet.Tables.IndexOf("Hr_Employee_Sex") < 0)
                {
                    // Built in memory rather than queried. Columns.Add with only a name creates
                    // string columns, so each Id and Name from GetEmployeeSexList is stored in its
                    // string form.
                    DataTable dtSex = new DataTable();
                    DataColumn colId = dtSex.Columns.Add("Id");
                    DataColumn colName = dtSex.Columns.Add("Name");
                    dtSex.TableName = "Hr_Employee_Sex";

                    foreach (var item in Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain))
                    {
                        DataRow rSex = dtSex.Rows.Add(new object[]
                        {
                            item.Id,
                            item.Name,
                        });
                    }

                    // The table is added only after it is filled, so if GetEmployeeSexList throws,
                    // no partial table is left in the DataSet.
                    DataSet.Tables.Add(dtSex);
                }

                if (DataSet.Tables.IndexOf("Hr_Marriaged_Status") < 0)
                {
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Marriaged_Status", "*", "Hr_Employee_Type");
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Provines") < 0)
                {
                    // Only the Pr_Hr_Id column is loaded. It is made the primary key so rows can
                    // be found with Rows.Find by id, and setting the key throws if any loaded
                    // Pr_Hr_Id repeats or is null.
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Provines", "Pr_Hr_Id", "Pr_Hr");
                    DataTable table = DataSet.Tables["Pr_Hr_Provines"];
                    table.PrimaryKey = new DataColumn[] { table.Columns["Pr_Hr_Id"] };
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_District") < 0)
                {
                    // Same pattern as the provinces table: only Pr_Hr_Id is loaded, then it
                    // becomes the primary key, with the same uniqueness and non-null requirement.
                    var result = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_District", "Pr_Hr_Id", "Pr_Hr");
                    DataTable table = DataSet.Tables["Pr_Hr_District"];
                    table.PrimaryKey = new DataColumn[] { table.Columns["Pr_Hr_Id"] };
                }
            }
        }
    }
}
