/*
 * Manages one recruitment record made of a single header row and one detail row, both held in the
 * manager's shared DataSet. The constructor loads lookup tables, creates the header and detail
 * objects in a fixed order, and points the base class at the header's date, number and id fields.
 * AddNewData fills both new rows with the same audit values and links the detail to the header's
 * Tran_Id. CheckBusinessRules runs the base checks and then a query that rejects a transaction
 * number already used this year. Static helpers query positions that can still take applicants,
 * filtered by approval state, expiry date and optional application types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data;
using GARRERIA.Tools;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_New_Manager : ManagerBase
    {
        /// <summary>
        /// Header object; it is added to ObjectList first, so code that reads ObjectList[0] gets
        /// this object.
        /// </summary>
        private Hr_Recruitment_New _Hr_Recruitment_New;
        /// <summary>
        /// Detail object; it is added to ObjectList second and is read back as ObjectList[1].
        /// </summary>
        private Hr_Recruitment_New_Detail _Hr_Recruitment_New_Detail;

        /// <summary>
        /// Order matters here: the lookup tables are loaded into DataSet before the header and
        /// detail objects are built on that same DataSet.
        /// </summary>
        public Hr_Recruitment_New_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Any non-zero config value turns the organization filter on; a missing or non-numeric
            // value gives whatever ConvertToInt returns, and only a non-zero result enables it.
            IsOrganizationFilter = GARRERIA.Base.Utilities.Functions.ConvertToInt(GetConfigValue(Hr_Config.IS_ONLY_MANAGE_ORGANIZATION)) != 0;
            //dm
            LoadDm();

            //header
            base.TranId = tran_id;
            // The header gets TranId so its default values can depend on the transaction type; the
            // detail constructor takes only the DataSet and receives the id through
            // LoadDefaultValue.
            _Hr_Recruitment_New = new Hr_Recruitment_New(ftsmain, base.DataSet, base.TranId);
            _Hr_Recruitment_New.LoadDefaultValue(base.TranId);
            //detail
            _Hr_Recruitment_New_Detail = new Hr_Recruitment_New_Detail(ftsmain, base.DataSet);
            _Hr_Recruitment_New_Detail.LoadDefaultValue(base.TranId);


            // AddNewData and other code index ObjectList by position, so swapping these two Add
            // calls would put the detail row where the header is expected.
            base.ObjectList.Add(_Hr_Recruitment_New);
            base.ObjectList.Add(_Hr_Recruitment_New_Detail);

            // These field names are what the base class uses for the date, number and id;
            // AddNewData only fills the number when TranNoField is non-empty.
            base.TranDateField = Hr_Recruitment_New.Fields.Tran_Date;
            base.TranNoField = Hr_Recruitment_New.Fields.Tran_No;
            base.TranIdField = Hr_Recruitment_New.Fields.Tran_Id;

            RegisterDefaultValues();
        }

        /// <summary>
        /// Read-only access to the header object created in the constructor.
        /// </summary>
        public Hr_Recruitment_New Hr_Recruitment_New
        {
            get
            {
                return _Hr_Recruitment_New;
            }
        }

        /// <summary>
        /// Read-only access to the detail object created in the constructor.
        /// </summary>
        public Hr_Recruitment_New_Detail Hr_Recruitment_New_Detail
        {
            get
            {
                return _Hr_Recruitment_New_Detail;
            }
        }

        /// <summary>
        /// Adds no behaviour of its own; it only passes the call to the base class.
        /// </summary>
        public override void ChangeTranId()
        {
            base.ChangeTranId();
        }

        /// <summary>
        /// Assigns the MIRORIA_NOT_PERMISSION constant every time, whatever the current user is.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Loads each lookup table only when no table with that name is in DataSet yet, so calling
        /// this again does not reload or duplicate tables.
        /// </summary>
        public override void LoadDm()
        {
            //Dm_FStatus
            if (DataSet.Tables.IndexOf(Dm_FStatus.__TABLE) < 0)
            {
                // The returned table is not used here; the call is made for its effect of putting
                // the table into DataSet.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_FStatus.__TABLE, Dm_FStatus.Fields.FState, TABLE_FILTER);
            }

            //dm_command_type
            if (DataSet.Tables.IndexOf(Dm_Command_Type.__TABLE) < 0)
            {
                // Limits command types to the current user's organization and its parent
                // organizations; the codes are joined into the IN list as text and are not passed
                // as parameters.
                string murule = Dm_Command_Type.Fields.Org_Code + " IN(" + GARRERIAMain.SystemVars.GetOrgCodeOfCurrentUser() + "," + GARRERIAMain.SystemVars.GetParentsOrgCodeOfCurrentUser() + ")";

                DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Dm_Command_Type.__TABLE, Dm_Command_Type.Fields.FState, TABLE_FILTER, murule);
            }

            //Dm_Position
            if (DataSet.Tables.IndexOf(Dm_Position.__TABLE) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Position.__TABLE, Dm_Position.Fields.FState, TABLE_FILTER);
            }


            //hr_organization
            if (DataSet.Tables.IndexOf(Hr_Organization.__TABLE) < 0)
            {
                // In multi-organization mode a row passes if it belongs to the current user id or
                // if its Org_Code matches the child-only filter; otherwise only the Org_Code
                // filter applies.
                string strRule;

                if (GARRERIAMain.IsMultiOrganization)
                {
                    // Builds a filter like "(User_Id = 15 OR Org_Code<child filter>)"; the user id
                    // goes in through string.Format, and the org part is added to the format
                    // string before formatting.
                    strRule = string.Format("(" + Dm_Organization.Fields.User_Id + " = {0} OR " + Dm_Organization.Fields.Org_Code + SqlBuilder.FindForChildOnly(GetOrganizationFilter()) + ")", GARRERIAMain.UserInfo.UserID);

                    // In this branch the organization filter is also passed as the load's own
                    // filter argument, where the single-organization branch passes TABLE_FILTER.
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Organization.__TABLE, Dm_Organization.Fields.FState, GetOrganizationFilter(), strRule);
                }
                else
                {
                    strRule = Dm_Organization.Fields.Org_Code + SqlBuilder.FindForChildOnly(GetOrganizationFilter());
                    DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Organization.__TABLE, Dm_Organization.Fields.FState, TABLE_FILTER, strRule);
                }
            }

            //Pr_Hr_Organization
            if (DataSet.Tables.IndexOf(Pr_Hr_Organization.__TABLE) < 0)
            {
                // A copy of the shared table is added because a DataTable can belong to only one
                // DataSet; adding the shared instance itself would fail or tie it to this manager.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            //dm_organization
            if (DataSet.Tables.IndexOf(Dm_Organization.__TABLE) < 0)
            {
                // Same copy rule as above for the shared organization table.
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
            }

            //dm_employee
            if (DataSet.Tables.IndexOf(Dm_Employee.__TABLE) < 0)
            {
                // Employees are passed Display_Name where most other lookups pass TABLE_FILTER.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee.__TABLE, Dm_Employee.Fields.FState, Dm_Employee.Fields.Display_Name);
            }

            //dm_area
            if (DataSet.Tables.IndexOf(Dm_Area.__TABLE) < 0)
            {
                // The area lookup is loaded with the employee FState field name as its state
                // field.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Area.__TABLE, Dm_Employee.Fields.FState, TABLE_FILTER);
            }

            //job tran status
            if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.__TABLE) < 0)
            {
                // The status table from LoadStatus2 is copied before it is added, for the same
                // one-DataSet-per-table reason as the organization tables.
                DataTable dtstatus = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy();
                DataSet.Tables.Add(dtstatus);
            }
        }

        /// <summary>
        /// Loads one lookup table by name. The name is upper-cased before it is compared with the
        /// table constants, and a name with no case here does nothing.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            //cau lenh switch bat su kien ghi dm
            switch (tablename.ToUpper())
            {
                // Like LoadDm(), this case skips loading when the table is already present.
                case Dm_FStatus.__TABLE:
                    if (DataSet.Tables.IndexOf(Dm_FStatus.__TABLE) < 0)
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_FStatus.__TABLE, Dm_FStatus.Fields.FState, TABLE_FILTER);
                    }
                    break;
                // Copies the shared table into DataSet only when it is absent.
                case Pr_Hr_Organization.__TABLE:
                    if (DataSet.Tables.IndexOf(Pr_Hr_Organization.__TABLE) < 0)
                    {
                        DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                    }
                    break;
                // Unlike the other cases, this one does not check whether the table exists first,
                // so it runs the load command again on every call.
                case Hr_Organization.__TABLE:
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        // Same filter text as in LoadDm(): the user id OR the child-only
                        // organization code filter.
                        string strRule = string.Format("(" + Dm_Organization.Fields.User_Id + " = {0} OR " + Dm_Organization.Fields.Org_Code + SqlBuilder.FindForChildOnly(GetOrganizationFilter()) + ")", GARRERIAMain.UserInfo.UserID);

                        DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Organization.__TABLE, Dm_Organization.Fields.FState, GetOrganizationFilter(), strRule);
                    }
                    else
                    {
                        // Single-organization mode filters only on the organization codes, and
                        // passes TABLE_FILTER to the load.
                        string strRule = Dm_Organization.Fields.Org_Code + SqlBuilder.FindForChildOnly(GetOrganizationFilter());
                        DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Organization.__TABLE, Dm_Organization.Fields.FState, TABLE_FILTER, strRule);
                    }
                    break;
                case Dm_Organization.__TABLE:
                    if (DataSet.Tables.IndexOf(Dm_Organization.__TABLE) < 0)
                    {
                        DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                    }
                    break;
                // Uses the same filter on the current user's organization and its parents as
                // LoadDm().
                case Dm_Command_Type.__TABLE:
                    if (DataSet.Tables.IndexOf(Dm_Command_Type.__TABLE) < 0)
                    {
                        string murule = Dm_Command_Type.Fields.Org_Code + " IN(" + GARRERIAMain.SystemVars.GetOrgCodeOfCurrentUser() + "," + GARRERIAMain.SystemVars.GetParentsOrgCodeOfCurrentUser() + ")";
                        DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Dm_Command_Type.__TABLE, Dm_Command_Type.Fields.FState, TABLE_FILTER, murule);
                    }
                    break;
                case Dm_Employee.__TABLE:
                    if (DataSet.Tables.IndexOf(Dm_Employee.__TABLE) < 0)
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee.__TABLE, Dm_Employee.Fields.FState, Dm_Employee.Fields.Display_Name);
                    }
                    break;
                case Dm_Position.__TABLE:
                    if (DataSet.Tables.IndexOf(Dm_Position.__TABLE) < 0)
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Position.__TABLE, Dm_Position.Fields.FState, TABLE_FILTER);
                    }
                    break;
                // The Dm_Area load here passes Display_Name as its fourth argument, while LoadDm()
                // passes TABLE_FILTER for the same table.
                case Dm_Area.__TABLE:
                    if (DataSet.Tables.IndexOf(Dm_Area.__TABLE) < 0)
                    {
                        DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Area.__TABLE, Dm_Employee.Fields.FState, Dm_Employee.Fields.Display_Name);
                    }
                    break;                
            }

        }

        /// <summary>
        /// Reloads the listed lookups every time, with no check that they are present.
        /// Hr_Organization and the job status table are not reloaded here.
        /// </summary>
        public override void RefreshDm()
        {
            //dm_organization
            DataTable dtorganization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Organization.__TABLE, Dm_Organization.Fields.FState, TABLE_FILTER);

            //Dm_FStatus
            DataTable dtstatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_FStatus.__TABLE, Dm_FStatus.Fields.FState, TABLE_FILTER);

            //Pr_Hr_Organization
            DataTable dtpr_organization = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Hr_Organization.__TABLE, Dm_Organization.Fields.FState, Dm_Employee.Fields.Display_Name);

            //dm_command_type
            DataTable dtcommand_type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Command_Type.__TABLE, Dm_Command_Type.Fields.FState, TABLE_FILTER);

            //Dm_Position
            DataTable dtposition = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Position.__TABLE, Dm_Position.Fields.FState, TABLE_FILTER);

            // These two tables are re-added from the shared copies only when they are missing, so
            // tables already in DataSet are kept.
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf(GARRERIAMain.TableDm_Organization.TableName) < 0)
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());

            //dm_employee
            DataTable dtemployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee.__TABLE, Dm_Employee.Fields.FState, Dm_Employee.Fields.Display_Name);

            // The area reload uses the employee FState field, the same as the first load in
            // LoadDm().
            DataTable dtarea = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Area.__TABLE, Dm_Employee.Fields.FState, TABLE_FILTER);
        }

        /// <summary>
        /// Starts a new record: existing data is cleared, then one header row and one detail row
        /// are added and filled with the same audit values.
        /// </summary>
        public override void AddNewData()
        {
            // Without this clear, the new rows would be added next to rows from the record that
            // was loaded before.
            ClearData();

            // ObjectList[0] is the header because of the order of the Add calls in the
            // constructor.
            DataRow rowmaster = base.ObjectList[0].AddNew();
            // A single server time is read once and used for both the create and modified dates on
            // both rows, so all four timestamps are equal.
            DateTime dateTimeServer = Functions.GetDateTimeServer(GARRERIAMain);
            string local_network = GARRERIAMain.UserInfo.Local_network;

            // These rows are filled using the Hr_Recruitment.Fields column names.
            rowmaster[Hr_Recruitment.Fields.Tran_Id] =        base.TranId;
            rowmaster[Hr_Recruitment.Fields.Creator] =        GARRERIAMain.UserInfo.UserID;
            rowmaster[Hr_Recruitment.Fields.Modifier] =       GARRERIAMain.UserInfo.UserID;
            rowmaster[Hr_Recruitment.Fields.Create_Date] =    dateTimeServer;
            rowmaster[Hr_Recruitment.Fields.Modified_Date] =  dateTimeServer;
            rowmaster[Hr_Recruitment.Fields.Local_Creator] =  local_network;
            rowmaster[Hr_Recruitment.Fields.Local_Modifier] = local_network;

            // load maximum tran no
            if (GARRERIA.Base.Utilities.Functions.ConvertToBool(GetConfigValue(Hr_Config.IS_AUTO_TRAN_NO)))
            {
                // The number is assigned only when auto-numbering is turned on in config and a
                // number field was set in the constructor; otherwise the row is left without a
                // number.
                if (string.IsNullOrEmpty(base.TranNoField) == false)
                {
                    // The number is taken from the system variable kept for the Hr_Recruitment
                    // table key.
                    rowmaster[base.TranNoField] = GARRERIAMain.SystemVars.GetSystemVar(Gl_DataFormat.TABLEKEY_Hr_Recruitment);
                }
            }

            // load max sub id for detail
            DataRow rowdetail = base.ObjectList[1].AddNew();

            // Copying Tran_Id from the header is what ties the detail row to its header.
            rowdetail[Hr_Recruitment_Detail.Fields.Tran_Id] = rowmaster[Hr_Recruitment_Detail.Fields.Tran_Id];
            rowdetail[Hr_Recruitment_Detail.Fields.Creator] =       GARRERIAMain.UserInfo.UserID;
            rowdetail[Hr_Recruitment_Detail.Fields.Modifier] =      GARRERIAMain.UserInfo.UserID;
            rowdetail[Hr_Recruitment_Detail.Fields.Create_Date] =   dateTimeServer;
            rowdetail[Hr_Recruitment_Detail.Fields.Modified_Date] = dateTimeServer;
            rowdetail[Hr_Recruitment_Detail.Fields.Local_Creator] = local_network;
            rowdetail[Hr_Recruitment_Detail.Fields.Local_Modifier] = local_network;

            // Ends the edit on the rows filled above.
            EndEdit();
        }

        /// <summary>
        /// The base checks run first; then the duplicate-number check runs only for a header row
        /// that exists and is not deleted.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            if (_Hr_Recruitment_New.DataTable.Rows.Count > 0)
            {
                // Reading the columns of a deleted DataRow throws DeletedRowInaccessibleException,
                // so deleted headers are skipped before CheckDuplicateTranNo reads them.
                if (_Hr_Recruitment_New.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    CheckDuplicateTranNo();
                }
            }
        }

        /// <summary>
        /// Runs one of two stored SQL texts. An empty pr_key selects the version filtered only by
        /// company; any other value selects _v2 and adds a position id parameter.
        /// </summary>
        public static DataTable GetPositionNotExpired(GARRERIAMain ftsmain, string company_id, string pr_key = "", bool isUseEmployeeLevel = false)
        {
            string mSql = string.Empty;

            if (pr_key == string.Empty)
            {
                mSql = Properties.Resources.Hr_Recruitment_GetRateOfPositionNotExpired;
            }
            else
            {
                mSql = Properties.Resources.Hr_Recruitment_GetRateOfPositionNotExpired_v2;
            }

            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(mSql);
            // company_id is a string passed with DbType.Guid, so it must be a valid Guid text for
            // the command to run.
            ftsmain.DbMain.AddInParameter(cmd, Hr_Recruitment.Fields.Company_Id, System.Data.DbType.Guid, company_id);

            if (pr_key != string.Empty)
            {
                // new Guid throws FormatException when pr_key is not a valid Guid string.
                ftsmain.DbMain.AddInParameter(cmd, Hr_Recruitment_Detail.Fields.Position_Id, System.Data.DbType.Guid, new Guid(pr_key));
            }

            return ftsmain.DbMain.LoadDataTable(cmd, DataAccess.TABLENAME);
        }

        /// <summary>
        /// Returns active positions that have an approved, unexpired detail row whose header is in
        /// the Recevied_Apply state, with a _quantity column that is always 0.
        /// </summary>
        public static DataTable GetPositionNew(GARRERIAMain ftsmain, string pr_key = "")
        {
            // The inner joins return one row for each matching detail, so a position approved in
            // two such records appears twice.
            string mSql = string.Format("{0} {1} {2} {3}"
                               , "SELECT p.*,0 AS _quantity FROM Dm_Position p"
                               , string.Format("INNER JOIN Hr_Recruitment_Detail d ON p.[_key] = d.Position_Id AND d.State = '{0}' AND d.[Position_Expire_Date] >= @date", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED)
                               , string.Format("INNER JOIN Hr_Recruitment r ON d.Tran_Id = r.Tran_Id AND r.State = '{0}'", Hr_Recruitment_Status.Recevied_Apply)
                               , "WHERE p.FState = 0"
                               );

            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(mSql);

            // The expiry test is "expire date >= @date" with today's date, so a position expiring
            // today is still returned.
            ftsmain.DbMain.AddInParameter(cmd, "@date", System.Data.DbType.DateTime, DateTime.Today);

            return ftsmain.DbMain.LoadDataTable(cmd, DataAccess.TABLENAME);
        }

        /// <summary>
        /// Returns a numbered list of open positions with code-and-name display columns and the
        /// approved quantity, optionally limited to a comma-separated list of application types.
        /// </summary>
        public static DataTable GetPosition(GARRERIAMain ftsmain, string application_types = "")
        {
            // The two display columns differ only in the name column they use: _cv1 uses Name2 and
            // _cv2 uses Name, each resolved through GetResourceValue.
            string mSql = string.Format("{0} {1} {2} {3}"
                              , "SELECT ROW_NUMBER() OVER(ORDER BY p.Name) AS _row , p.[_key],p.[Code] + ' - ' + [dbo].[GetResourceValue](p.[Name2],DEFAULT) AS _cv1 ,p.[Code] + ' - ' + [dbo].[GetResourceValue](p.[Name],DEFAULT) AS _cv2,p.Code,p.Name,p.Description,p.Max_Quantity,d.Quantity,d.Position_Expire_Date"
                              , string.Format("FROM Dm_Position p INNER JOIN Hr_Recruitment_Detail d ON p.[_key] = d.Position_Id AND d.State = '{0}' AND d.[Position_Expire_Date] >= @date", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED)
                              , string.Format("INNER JOIN Hr_Recruitment r ON d.Tran_Id = r.Tran_Id AND r.State = '{0}'", Hr_Recruitment_Status.Recevied_Apply)
                              , "WHERE p.FState = 0"
                              );

            string[] arrApplicationTypes = new string[0];
            List<string> applicationTypeParams = new List<string>();

            if (!string.IsNullOrEmpty(application_types))
            {
                // Splits on each character of CmdDefine.STR_COMMA. For example "A, B" gives "A"
                // and " B"; empty parts such as those in "A,,B" stay in the list as empty strings.
                arrApplicationTypes = application_types.Split(CmdDefine.STR_COMMA.ToArray());

                for (int index = 0; index < arrApplicationTypes.Length; index++)
                {
                    // One parameter name is made for each part, so "A, B" gives @Application_Type0
                    // and @Application_Type1.
                    applicationTypeParams.Add("@Application_Type" + index);
                }

                // The values are added as parameters and never written into the SQL. The condition
                // is appended after "WHERE p.FState = 0", so it narrows that WHERE clause.
                mSql = mSql + " AND " + Hr_Recruitment.Fields.Application_Type + " IN (" + string.Join(CmdDefine.STR_COMMA, applicationTypeParams) + ")";
            }

            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(mSql);

            ftsmain.DbMain.AddInParameter(cmd, "@date", System.Data.DbType.DateTime, DateTime.Today);

            // applicationTypeParams and arrApplicationTypes have the same length, so index i binds
            // the i-th part, trimmed, to @Application_Type{i}.
            for (int index = 0; index < applicationTypeParams.Count; index++)
            {
                ftsmain.DbMain.AddInParameter(cmd, applicationTypeParams[index], System.Data.DbType.String, arrApplicationTypes[index].Trim());
            }

            return ftsmain.DbMain.LoadDataTable(cmd, DataAccess.TABLENAME);
        }

        #region business
        /// <summary>
        /// Throws when another active record in the current year has the same number, command type
        /// and organization. It is skipped when config allows duplicate numbers.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (_Hr_Recruitment_New.DataTable.Rows.Count > 0)
            {
                if (_Hr_Recruitment_New.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!GARRERIA.Base.Utilities.Functions.ConvertToBool(GetConfigValue(Hr_Config.IS_DUPLICATE_TRAN_NO)))
                    {
                        DataRow headerRow = _Hr_Recruitment_New.DataTable.Rows[0];

                        // "TOP 1 1" returns 1 when any matching row exists and no row otherwise.
                        // "Tran_Id <> @Tran_Id" stops an edited record from matching itself, and
                        // "FState = 0" leaves out inactive rows.
                        string sqlString
                            = "SELECT TOP 1 1 "
                            + "FROM " + _Hr_Recruitment_New.TableName + " "
                            + "WHERE (" + Hr_Recruitment_New.Fields.Tran_No + " = @Tran_No) "
                            + "AND (" + Hr_Recruitment_New.Fields.Command_Type_Id + " = @Command_Type_Id) "
                            + "AND (" + Hr_Recruitment_New.Fields.Org_Code + " = @Org_Code) "
                            + "AND (" + Hr_Recruitment_New.Fields.Tran_Date + " BETWEEN @Start_Date AND @End_Date) "
                            + "AND (" + Hr_Recruitment_New.Fields.Tran_Id + " <> @Tran_Id) "
                            + "AND (" + Hr_Recruitment_New.Fields.FState + " = 0) ";

                        System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Tran_No, System.Data.DbType.String, headerRow[Hr_Recruitment_New.Fields.Tran_No]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Org_Code, System.Data.DbType.String, headerRow[Hr_Recruitment_New.Fields.Org_Code]);
                        // The year range comes from DayStartOfCurrentYear and DayEndOfCurrentYear,
                        // so the same number in a different year is not counted as a duplicate.
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", System.Data.DbType.DateTime, GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear));
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Command_Type_Id, System.Data.DbType.String, headerRow[Hr_Recruitment_New.Fields.Command_Type_Id]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", System.Data.DbType.DateTime, GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear));
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Tran_Id, System.Data.DbType.Guid, headerRow[Hr_Recruitment_New.Fields.Tran_Id]);

                        // ExecuteScalar gives null when the query returns no rows; either null or
                        // DBNull means the number is free.
                        object existed = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                        if (existed != null && existed != DBNull.Value)
                        {
                            // The error message shows the number trimmed of surrounding spaces;
                            // the query itself compares the untrimmed value.
                            throw new GARRERIAException(null,
                                    GARRERIAErrors.INSERT_DUPLICATED_1KEYID_VALUE,
                                    _Hr_Recruitment_New.TableName,
                                    Hr_Recruitment_New.Fields.Tran_No,
                                    MsgID.GARRERIA_VALUE,
                                    String.Format(Message.FTSMSG_WRONG_DUPLICATE_VALUE_CONTENT, Hr_Recruitment_New.Fields.Tran_No, headerRow[Hr_Recruitment_New.Fields.Tran_No].ToString().Trim()));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Same check as the overload without arguments, but the number tested is the tranno
        /// argument, not the header's value. Organization, command type and Tran_Id still come from
        /// the header row.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (_Hr_Recruitment_New.DataTable.Rows.Count > 0)
            {
                if (_Hr_Recruitment_New.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!GARRERIA.Base.Utilities.Functions.ConvertToBool(GetConfigValue(Hr_Config.IS_DUPLICATE_TRAN_NO)))
                    {
                        DataRow headerRow = _Hr_Recruitment_New.DataTable.Rows[0];

                        string sqlString
                            = "SELECT TOP 1 1 "
                            + "FROM " + _Hr_Recruitment_New.TableName + " "
                            + "WHERE (" + Hr_Recruitment_New.Fields.Tran_No + " = @Tran_No) "
                            + "AND (" + Hr_Recruitment_New.Fields.Command_Type_Id + " = @Command_Type_Id) "
                            + "AND (" + Hr_Recruitment_New.Fields.Org_Code + " = @Org_Code) "
                            + "AND (" + Hr_Recruitment_New.Fields.Tran_Date + " BETWEEN @Start_Date AND @End_Date) "
                            + "AND (" + Hr_Recruitment_New.Fields.Tran_Id + " <> @Tran_Id) "
                            + "AND (" + Hr_Recruitment_New.Fields.FState + " = 0) ";

                        System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                        // Only this parameter differs from the other overload: it binds tranno, so
                        // a candidate number can be tested before it is written to the row.
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Tran_No, System.Data.DbType.String, tranno);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Org_Code, System.Data.DbType.String, headerRow[Hr_Recruitment_New.Fields.Org_Code]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", System.Data.DbType.DateTime, GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear));
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Command_Type_Id, System.Data.DbType.String, headerRow[Hr_Recruitment_New.Fields.Command_Type_Id]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", System.Data.DbType.DateTime, GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear));
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Recruitment_New.Fields.Tran_Id, System.Data.DbType.Guid, headerRow[Hr_Recruitment_New.Fields.Tran_Id]);

                        object existed = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                        if (existed != null && existed != DBNull.Value)
                        {
                            // The message reports the tranno that was checked, not the value
                            // stored in the header.
                            throw new GARRERIAException(null,
                                    GARRERIAErrors.INSERT_DUPLICATED_1KEYID_VALUE,
                                    _Hr_Recruitment_New.TableName,
                                    Hr_Recruitment_New.Fields.Tran_No,
                                    MsgID.GARRERIA_VALUE,
                                    String.Format(Message.FTSMSG_WRONG_DUPLICATE_VALUE_CONTENT, Hr_Recruitment_New.Fields.Tran_No, tranno));
                        }
                    }

                }
            }
        }
        #endregion

        /// <summary>
        /// Registers the three settings this manager reads: the duplicate-number switch,
        /// auto-numbering and the number format, each under Hr_Config.COMBINED with true.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue(Hr_Config.IS_DUPLICATE_TRAN_NO, Hr_Config.COMBINED, true);
            InsertConfigValue(Hr_Config.IS_AUTO_TRAN_NO, Hr_Config.COMBINED, true);
            InsertConfigValue(Hr_Config.TRAN_NO_FORMAT, Hr_Config.COMBINED, true);
        }
    }
}
