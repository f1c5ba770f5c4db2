/*
 * Keeps the status of assets in line with asset rotation documents, such as transfers,
 * allocations, loans and returns, each made of one header row and its detail rows of asset
 * numbers. The constructor loads lookup tables into the shared DataSet and registers the header
 * and detail objects in ObjectList; record loading depends on that order. When a document is
 * saved, CheckBusinessRules checks each detail asset for a same-day document or an open loan. It
 * then runs each object's own rules and finally calls RowChange. RowChange reloads the details of
 * each accepted header and writes new status, holder and organization values into the As_Assets
 * table. Static query helpers and combobox builders are shared with other callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.ASM
{
    public partial class As_Rotation_Assets_Status_Manager : ManagerBase
    {
        public static string STATUS_ID_ADDNEW = "0";
        public static string STATUS_ID_LIQUIDATE = "9 ";
        #region Const - Tran type
        /// <summary>
        /// Codes of the two rotation transaction types, offered as a list by
        /// Get_Tran_Rotation_Assets.
        /// </summary>
        public static readonly string Tran_Rotation_Import = "ASM011";
        public static readonly string Tran_Rotation_Export = "ASM012";
        public static readonly string Request_Type_Personal = "A";
        public static readonly string Request_Type_Pr_Org = "B";
        /// <summary>
        /// Asset status codes that RowChange writes into As_Assets and that Get_Status_Assets turns
        /// into a combobox list; As_Status_Using and As_Status_Waiting also decide in
        /// CheckIfAssetsBorrowed whether an asset counts as lent out.
        /// </summary>
        public static readonly string As_Status_New = "1";
        public static readonly string As_Status_Using = "2";
        public static readonly string As_Status_Fixing = "3";
        public static readonly string As_Status_Under_Warranty = "4";
        public static readonly string As_Status_Audit = "5";
        public static readonly string As_Status_Waiting = "6";
        public static readonly string As_Status_Liquidation = "9";

        #endregion

        /// <summary>
        /// Header object; ObjectList[0], so LoadRecordWithPrkey loads it by primary key.
        /// </summary>
        public As_Rotation_Assets_Status as_rotation_assets_status;
        /// <summary>
        /// Detail object holding one row per asset; loaded through the header key.
        /// </summary>
        public As_Rotation_Assets_Status_Detail as_rotation_assets_status_detail;
        /// <summary>
        /// Set by callers that create a movement from the asset screen: conflicts found in
        /// CheckBusinessRules then stop the check quietly instead of throwing, and RowChange is not
        /// run.
        /// </summary>
        public bool Is_Add_From_AsAsset = false;
        public As_Rotation_Assets_Status_Manager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Turns on organization filtering only when the system config marks assets as kept per
            // organization; a null or false value leaves it off.
            IsOrganizationFilter = ftsmain.SystemConfigValues.IsAssetForOrg == true;
            // Lookup tables must be in the DataSet before the entity objects are built on the same
            // DataSet below.
            LoadDm();

            // Header and detail share this.DataSet, so both tables and the lookups live in one
            // set; both take their default values from the current transaction id.
            as_rotation_assets_status = new As_Rotation_Assets_Status(ftsmain, this.DataSet, this.TranId);
            as_rotation_assets_status.LoadDefaultValue(this.TranId);

            as_rotation_assets_status_detail = new As_Rotation_Assets_Status_Detail(ftsmain, this.DataSet);
            as_rotation_assets_status_detail.LoadDefaultValue(this.TranId);


            // Order matters: the header must come first, because LoadRecordWithPrkey loads
            // ObjectList[0] by ID and every later entry by foreign key.
            this.ObjectList.Add(as_rotation_assets_status);
            this.ObjectList.Add(as_rotation_assets_status_detail);

            // The transaction date, number and id column names come from the detail class
            // constants.
            this.TranDateField = As_Rotation_Assets_Status_Detail.TRAN_DATE;
            this.TranNoField = As_Rotation_Assets_Status_Detail.TRAN_NO;
            this.TranIdField = As_Rotation_Assets_Status_Detail.TRAN_ID;

            RegisterDefaultValues();

        }

        #region Insert Default Configs
        protected override void InsertDefaultConfigs()
        {
            // Registers three config values under this manager's class name, each seeded from the
            // matching system-wide setting.
            base.InsertConfigValue("IsCreateLotNoInDay", nameof(As_Rotation_Assets_Status_Manager), this.GARRERIAMain.SystemConfigValues.IsCreateLotNoInDay);
            base.InsertConfigValue("IsCreateNo", nameof(As_Rotation_Assets_Status_Manager), this.GARRERIAMain.SystemConfigValues.IsCreateNo);
            base.InsertConfigValue("IsRotation_Control_Warranty", nameof(As_Rotation_Assets_Status_Manager), this.GARRERIAMain.SystemConfigValues.IsRotation_Control_Warranty);


        }

        #endregion

        public override void RegisterDefaultValues()
        {

        }
        /// <summary>
        /// Adds each lookup table only when the DataSet lacks it, so calling this again does not
        /// load or add a table twice.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf(Hr_Employee.TABLE_NAME) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Employee.TABLE_NAME, Hr_Employee_Personnel.EMPLOYEE_CODE, Hr_Employee_Personnel.EMPLOYEE_NAME);
            }
            if (DataSet.Tables.IndexOf(Hr_Employee_Personnel.TABLE_NAME) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Employee_Personnel.TABLE_NAME, Hr_Employee_Personnel.EMPLOYEE_ID, Hr_Employee_Personnel.EMPLOYEE_NAME);
            }
            if (DataSet.Tables.IndexOf(Pr_Organization.TABLE_NAME) < 0)
            {


                // Adds a copy of the shared organization table, because a DataTable can belong to
                // only one DataSet and Tables.Add throws for a table already owned by another set.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            }
            if (DataSet.Tables.IndexOf(Hr_Department.TABLE_NAME) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Department.TABLE_NAME, Hr_Department.CORE_DEPT_ID, Hr_Department.DEPT_NAME);
            }
            if(DataSet.Tables.IndexOf(As_Assets_Group.TABLE_NAME) < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, As_Assets_Group.TABLE_NAME, As_Assets_Group.CODE, As_Assets_Group.NAME);
            }
        }
        /// <summary>
        /// Reloads the lookups without checking whether they exist, and also loads asset type,
        /// health status, organization and attachment folder tables that LoadDm does not load.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable T_Hr_Employee = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Employee.TABLE_NAME, Hr_Employee_Personnel.EMPLOYEE_CODE, Hr_Employee_Personnel.EMPLOYEE_NAME);
            DataTable T_Hr_Employee_Position = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Employee_Personnel.TABLE_NAME, Hr_Employee_Personnel.EMPLOYEE_ID, Hr_Employee_Personnel.EMPLOYEE_NAME);
            DataTable T_As_Assets_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, As_Assets_Type.TABLE_NAME, As_Assets_Type.CODE, As_Assets_Type.NAME);
            DataTable T_As_Health_Status = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, As_Health_Status.TABLE_NAME, As_Health_Status.CODE, As_Health_Status.NAME);
            DataTable T_Pr_Organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Pr_Organization.TABLE_NAME, Pr_Organization.ID, Pr_Organization.NAME);
            DataTable T_As_Attachment_Folder = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, As_Attachment_Folder.TABLE_NAME, As_Attachment_Folder.CODE, As_Attachment_Folder.NAME);
            DataTable T_As_Assets_Group = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, As_Assets_Group.TABLE_NAME, As_Assets_Group.CODE, As_Assets_Group.NAME);
            DataTable T_Hr_Department = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Department.TABLE_NAME, Hr_Department.CORE_DEPT_ID, Hr_Department.DEPT_NAME);
        }
        /// <summary>
        /// When the transaction id changes, the header takes the new id and its defaults, then
        /// default values and config values are loaded again.
        /// </summary>
        public override void ChangeTranId()
        {
            // Does nothing while the header object has not been created yet.
            if (as_rotation_assets_status != null)
            {
                as_rotation_assets_status.SetTranId(this.TranId);
                as_rotation_assets_status.LoadDefaultValue(this.TranId);
                this.RegisterDefaultValues();
                this.LoadConfigValue();
            }

        }
        public override void RemoveEmptyRows()
        {
            // Only the detail rows are trimmed; the header row is kept as it is.
            this.as_rotation_assets_status_detail.RemoveEmptyRows();
        }
        /// <summary>
        /// Validation runs in three steps: a per-asset check against other documents in the
        /// database, then each object's own rules in ObjectList order, then, unless called from the
        /// asset screen, writing asset changes through RowChange.
        /// </summary>
        public override void CheckBusinessRules()
        {
            //Kiểm tra ngày tạo đn, nếu tài sản = tồn tại trạng thái giao thì không cho tạo
            try
            {
                // The document date is read from the first header row and only its date part is
                // used in the queries below.
                DateTime tranDate = Convert.ToDateTime(as_rotation_assets_status?.DataTable?.Rows[0]?[As_Rotation_Assets_Status.TRAN_DATE]);
                // The header's own ID is passed to the duplicate query so a saved document being
                // saved again does not count as a conflict with itself.
                object currentId = as_rotation_assets_status.DataTable.Rows[0][As_Rotation_Assets_Status.ID];
                List<string> assetNos = new List<string>();
                foreach (DataRow rowDetail in as_rotation_assets_status_detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading a field of a deleted DataRow throws
                    // DeletedRowInaccessibleException.
                    if (rowDetail.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    assetNos.Add(rowDetail[As_Assets_Status.ASSET_NO].ToString());
                }
                // One-based position of the asset in the list, passed with the error so the
                // message can point at the row; with assets A, B, C and a conflict on B the error
                // carries 2.
                int rowBase = 1;
                if (assetNos.Count > 0)
                {
                    foreach (var assetNo in assetNos)
                    {
                        // The same-day check runs first, so the loan check only runs for assets
                        // with no other document on that day.
                        if (IsExistAssetsInDayExceptId(GARRERIAMain, assetNo, tranDate.Date, currentId))
                        {
                            if (!Is_Add_From_AsAsset)
                            {
                                // Rejects the save when another active document on the same date
                                // already holds this asset number.
                                throw new GARRERIAException(Core_Config.MessageErrorPrefix + "." + "CannotInsertExistAssetDay", As_Rotation_Assets_Status.ASSET_NO, rowBase);
                            }
                            else
                            {
                                // When the movement comes from the asset screen, a conflicting
                                // asset is skipped and the loop moves on to the next asset.
                                continue;
                            }
                        }
                        else if (CheckIfAssetsBorrowed(GARRERIAMain, assetNo, tranDate.Date))
                        {
                            if (!Is_Add_From_AsAsset)
                            {
                                // Rejects the save when the asset is under an accepted loan or
                                // assignment that covers the document date.
                                throw new GARRERIAException(Core_Config.MessageErrorPrefix + "." + "CannotInsertExistAssetBorrow", As_Rotation_Assets_Status.ASSET_NO, rowBase);
                            }
                            else
                            {
                                return;
                            }
                        }
                        rowBase++;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }

            // Each object's own business rules run only after every asset passed the database
            // checks.
            foreach (ObjectBase objectBase in this.ObjectList)
            {
                objectBase.CheckBusinessRules();
            }

            if (!Is_Add_From_AsAsset)
            {
                // Collects header rows that are added or modified; RowChange then acts only on
                // those that are modified, not deleted and accepted.
                List<DataRow> changeListRow = new List<DataRow>();
                foreach (DataRow dataRow in as_rotation_assets_status.DataTable.Rows)
                {
                    if (dataRow.RowState != DataRowState.Unchanged)
                    {
                        changeListRow.Add(dataRow);
                    }

                }
                RowChange(changeListRow, GARRERIAMain);
            }
        }
        /// <summary>
        /// Finds out whether the asset already appears on a rotation document dated today by server
        /// time.
        /// </summary>
        public static bool IsExistAssetsInCurrentDay(GARRERIAMain garreriaMain, string AssetNo)
        {
            // The WHERE condition on Core_Tran_Type.STATUS drops documents whose type has no
            // match, since a NULL status never passes != 0, so the left join works as an inner
            // join here.
            string sql = @"Select TranId from As_Rotation_Assets_Status
                            left join CORE_TRAN_TYPE on As_Rotation_Assets_Status.TRAN_TYPE = Core_Tran_Type.TRAN_TYPE    
                                where As_Rotation_Assets_Status.ASSET_NO=@ASSET_NO 
                            and As_Rotation_Assets_Status.TRAN_DATE=CONVERT(date,@Working_Day) 
                            and Core_Tran_Type.STATUS != 0
                            ";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@ASSET_NO", DbType.String, AssetNo);
            garreriaMain.DbMain.AddInParameter(cmd, "@Working_Day", DbType.Date, Functions.GetDateTimeServer(garreriaMain).Date);
            // ExecuteScalar returns the first column of the first row, or null when no row
            // matches.
            object tranId = garreriaMain.DbMain.ExecuteScalar(cmd);
            // Null means no row matched and DBNull means a row with an empty TranId; only a real
            // value counts as found.
            if (tranId != null)
            {
                if (tranId != DBNull.Value)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return false;

        }

        /// <summary>
        /// Same query as the overload above, but the caller supplies the day.
        /// </summary>
        public static bool IsExistAssetsInCurrentDay(GARRERIAMain garreriaMain, string AssetNo, DateTime inputDay)
        {
            string sql = @"Select TranId from As_Rotation_Assets_Status 
                            left join CORE_TRAN_TYPE on As_Rotation_Assets_Status.TRAN_TYPE = Core_Tran_Type.TRAN_TYPE    
                                                              where As_Rotation_Assets_Status.ASSET_NO=@ASSET_NO 
                            and As_Rotation_Assets_Status.TRAN_DATE=CONVERT(date,@Working_Day)
                            and Core_Tran_Type.STATUS != 0
                            ";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@ASSET_NO", DbType.String, AssetNo);
            // The date is sent as DbType.Date and CONVERT(date, ...) on the server, so any time of
            // day in inputDay has no effect.
            garreriaMain.DbMain.AddInParameter(cmd, "@Working_Day", DbType.Date, inputDay);
            object tranId = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (tranId != null)
            {
                if (tranId != DBNull.Value)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return false;
        }
        /// <summary>
        /// Same query for the document date, leaving out the document with the given ID, so that
        /// saving a stored document again does not find itself.
        /// </summary>
        private static bool IsExistAssetsInDayExceptId(GARRERIAMain garreriaMain, string AssetNo, DateTime inputDay, object id)
        {
            // When @ID is null, for example for a header not yet stored, no document is left out;
            // otherwise the document with that ID is excluded.
            string sql = @"Select TranId from As_Rotation_Assets_Status 
                            left join CORE_TRAN_TYPE on As_Rotation_Assets_Status.TRAN_TYPE = Core_Tran_Type.TRAN_TYPE    
                                                              where As_Rotation_Assets_Status.ASSET_NO=@ASSET_NO 
                            and As_Rotation_Assets_Status.TRAN_DATE=CONVERT(date,@Working_Day)
                            and Core_Tran_Type.STATUS != 0
                            and (@ID is null or As_Rotation_Assets_Status.ID <> @ID)
                            ";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@ASSET_NO", DbType.String, AssetNo);
            garreriaMain.DbMain.AddInParameter(cmd, "@Working_Day", DbType.Date, inputDay);
            // The ID is sent as a decimal; a DBNull id makes the @ID is null branch true.
            garreriaMain.DbMain.AddInParameter(cmd, "@ID", DbType.Decimal, id);
            object tranId = garreriaMain.DbMain.ExecuteScalar(cmd);
            // Same result rule as the overloads above: found only for a non-null, non-DBNull
            // TranId.
            return tranId != null && tranId != DBNull.Value;
        }
        public override void LoadRecordWithPrkey(object key)
        {
            // Existing data is cleared first so rows from the previous record do not mix with the
            // new one.
            if ((this.as_rotation_assets_status.DataTable != null) && (this.as_rotation_assets_status_detail.DataTable != null))
            {
                this.ClearData();

            }

            // The header at index 0 is loaded by its primary key and each later object by that
            // same key as foreign key.
            this.ObjectList[0].LoadDataByID(key);
            int i = 1;
            while (i < this.ObjectList.Count)
            {
                this.ObjectList[i].LoadDataByFrkey(key);
                i = i + 1;
            }
        }
        /// <summary>
        /// Returns true when an accepted document (TRAN_STATUS 'A'), not of the reclaim type, has a
        /// detail for this asset whose VALID_FROM to VALID_TO range covers dateCheck and whose
        /// header or employee meets the loan conditions in the query.
        /// </summary>
        public static bool CheckIfAssetsBorrowed(GARRERIAMain garreriaMain, string AssetsNo, DateTime dateCheck)
        {
            // The status and type codes placed into the text are class constants, while the asset
            // number and date travel as parameters. A document counts when its status is Using, or
            // when it is Waiting and dispatched to an organization or to a person whose
            // main-department position has the configured position type, or when the target
            // employee is on probation. A detail valid from the 1st to the 10th matches a check on
            // the 5th but not on the 11th.
            string sql = $@"SELECT
                              CASE
                                  WHEN Exists(
                                  SELECT 
                                       As_Rotation_Assets_Status.ID                                                                                                                   
                                  FROM 
                                  As_Rotation_Assets_Status 
                                  left join As_Rotation_Assets_Status_Detail on As_Rotation_Assets_Status.TranId = As_Rotation_Assets_Status_Detail.TRAN_ID 
                                  left join As_Assets_Type on As_Assets_Type.ASSET_TYPE_ID=As_Rotation_Assets_Status_Detail.ASSET_TYPE_ID
                                  left join As_Assets  on As_Assets.ASSET_NO=As_Rotation_Assets_Status_Detail.ASSET_NO
                                  LEFT JOIN Pr_Organization ON Rotation_Reason = Pr_Organization.ID
                                  LEFT JOIN HR_Employee_Personnel ON Dispatch_To_Person = HR_Employee_Personnel.EMPLOYEE_ID
                                  LEFT JOIN HR_Employee_Position ON HR_Employee_Position.EMPLOYEE_ID = HR_Employee_PersonneL.EMPLOYEE_ID
                                  WHERE As_Rotation_Assets_Status.TRAN_STATUS = 'A' AND As_Rotation_Assets_Status_Detail.VALID_FROM <= CONVERT(date, @WORKING_DAY) and  As_Rotation_Assets_Status_Detail.VALID_TO >= CONVERT(date, @WORKING_DAY) 
                                   AND  As_Rotation_Assets_Status_Detail.ASSET_NO = @ASSET_NO
                                  AND As_Rotation_Assets_Status.ROTATION_TYPE !='{Rotation_Type.Rotation_Type_Reclaim}'
                                  AND (
                                  As_Rotation_Assets_Status.STATUS='{As_Status_Using}'
                                  or (((Dispatch_Type = '{Rotation_Request_Type.Request_Type_Personal}' 
                                  and HR_Employee_Position.POSITION_TYPE_NOP = @POSITION_TYPE_NOP
                                  and HR_Employee_Position.IS_MAIN_DEPT = 1)
                                  or (Dispatch_Type = '{Rotation_Request_Type.Request_Type_Pr_Org}')) and As_Rotation_Assets_Status.STATUS=@STATUS)
                                  or HR_Employee_Position.EMPLOYEE_STATUS='{Employee_Status.Probation}'
                                   )) THEN 1
                                  ELSE 0
                              END AS Existed";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@ASSET_NO", DbType.String, AssetsNo);
            garreriaMain.DbMain.AddInParameter(cmd, "@WORKING_DAY", DbType.Date, dateCheck);
            // @STATUS carries the Waiting code for the dispatch conditions, while the Using code
            // is written into the query text.
            garreriaMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, As_Status_Waiting);
            // The configured position type is turned into a string, so a null setting becomes an
            // empty string.
            garreriaMain.DbMain.AddInParameter(cmd, "@POSITION_TYPE_NOP", DbType.String, $"{garreriaMain.SystemConfigValues.Position_Type_NOP}");
            object existed = garreriaMain.DbMain.ExecuteScalar(cmd);
            // The CASE always returns one row with 1 or 0, so only a non-zero value means
            // borrowed; the null and DBNull branches return false.
            if (existed != null)
            {
                if (existed != DBNull.Value)
                {
                    return Convert.ToInt32(existed) != 0;
                }
                else
                {
                    return false;
                }

            }
            return false;
        }
        /// <summary>
        /// Same query as the overload above, checked against the current server time.
        /// </summary>
        public static bool CheckIfAssetsBorrowed(GARRERIAMain garreriaMain, string AssetsNo)
        {
            // Server time is used, so the check does not depend on the clock of the machine
            // running this code.
            DateTime now = Functions.GetDateTimeServer(garreriaMain);
            string sql = $@"SELECT
                              CASE
                                  WHEN Exists(
                                  SELECT 
                                       As_Rotation_Assets_Status.ID                                                                                                                   
                                  FROM 
                                  As_Rotation_Assets_Status 
                                  left join As_Rotation_Assets_Status_Detail on As_Rotation_Assets_Status.TranId = As_Rotation_Assets_Status_Detail.TRAN_ID 
                                  left join As_Assets_Type on As_Assets_Type.ASSET_TYPE_ID=As_Rotation_Assets_Status_Detail.ASSET_TYPE_ID
                                  left join As_Assets  on As_Assets.ASSET_NO=As_Rotation_Assets_Status_Detail.ASSET_NO
                                  LEFT JOIN Pr_Organization ON Rotation_Reason = Pr_Organization.ID
                                  LEFT JOIN HR_Employee_Personnel ON Dispatch_To_Person = HR_Employee_Personnel.EMPLOYEE_ID
                                  LEFT JOIN HR_Employee_Position ON HR_Employee_Position.EMPLOYEE_ID = HR_Employee_PersonneL.EMPLOYEE_ID
                                  WHERE As_Rotation_Assets_Status.TRAN_STATUS = 'A' AND As_Rotation_Assets_Status_Detail.VALID_FROM <= CONVERT(date, @WORKING_DAY) and  As_Rotation_Assets_Status_Detail.VALID_TO >= CONVERT(date, @WORKING_DAY) 
                                   AND  As_Rotation_Assets_Status_Detail.ASSET_NO = @ASSET_NO
                                  AND As_Rotation_Assets_Status.ROTATION_TYPE !='{Rotation_Type.Rotation_Type_Reclaim}'
                                  AND (
                                  As_Rotation_Assets_Status.STATUS='{As_Status_Using}'
                                  or (((Dispatch_Type = '{Rotation_Request_Type.Request_Type_Personal}'
                                  and HR_Employee_Position.POSITION_TYPE_NOP = @POSITION_TYPE_NOP
                                  and HR_Employee_Position.IS_MAIN_DEPT = 1)
                                  or (Dispatch_Type = '{Rotation_Request_Type.Request_Type_Pr_Org}')) and As_Rotation_Assets_Status.STATUS=@STATUS)
                                  or HR_Employee_Position.EMPLOYEE_STATUS='{Employee_Status.Probation}'
                                   )) THEN 1
                                  ELSE 0
                              END AS Existed";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "@ASSET_NO", DbType.String, AssetsNo);
            garreriaMain.DbMain.AddInParameter(cmd, "@WORKING_DAY", DbType.Date, now);
            garreriaMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, As_Status_Waiting);
            garreriaMain.DbMain.AddInParameter(cmd, "@POSITION_TYPE_NOP", DbType.String, $"{garreriaMain.SystemConfigValues.Position_Type_NOP}");
            object existed = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (existed != null)
            {
                if (existed != DBNull.Value)
                {
                    return Convert.ToInt32(existed) != 0;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the effect of accepted rotation documents into As_Assets. For each modified,
        /// accepted header it reloads that document's detail asset numbers from the database, then
        /// sets status, holder, organization or transition point by rotation type. Assets not found
        /// in the assets table are skipped, and changes are saved after each header.
        /// </summary>
        public static void RowChange(List<DataRow> listRow, GARRERIAMain ftsmain)
        {
            // A separate detail object, so reloading details here does not touch the detail rows
            // of the manager's DataSet.
            As_Rotation_Assets_Status_Detail ent_As_Rotation_Assets_Status_Detail = new As_Rotation_Assets_Status_Detail(ftsmain, true);
            // ASSET_NO is set as the primary key because DataRowCollection.Find needs one and
            // throws MissingPrimaryKeyException without it.
            As_Assets tableAssets = new As_Assets(ftsmain); tableAssets.DataTable.PrimaryKey = new[] { tableAssets.DataTable.Columns[As_Assets.ASSET_NO] };


            // Fallback values for the current user and organization; a missing system variable
            // gives an empty string.
            String userName = ftsmain.SystemVars[Core_SystemVariables.USER_NAME]?.ToString() ?? string.Empty;
            String org_id = (ftsmain.SystemVars[Core_SystemVariables.ORGANIZATION_ID])?.ToString() ?? string.Empty;
            foreach (DataRow dataRow in listRow)
            {
                // Deleted and newly added header rows are passed over; only rows that already
                // existed and were changed go on.
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    if (dataRow.RowState != DataRowState.Added)
                    {
                        // Only a header whose STATUS, trimmed, equals the accept code changes any
                        // asset.
                        if (dataRow[As_Rotation_Assets_Status.STATUS].ToString().Trim() == Job_Tran_Status.ACCEPT)
                        {
                            // Details are read from the database by the header's transaction id,
                            // so unsaved in-memory detail rows are not seen here.
                            ent_As_Rotation_Assets_Status_Detail.LoadDataByFrkey(dataRow[As_Rotation_Assets_Status.TRAN_ID]);
                            // Asset numbers are trimmed so they match the trimmed-free keys used
                            // by Rows.Find below only when the stored values carry no extra
                            // spaces.
                            var details = ent_As_Rotation_Assets_Status_Detail.DataTable.Select().Select(row => row[As_Rotation_Assets_Status_Detail.ASSET_NO].ToString().Trim()).ToList();
                            //giao
                            if (dataRow[As_Rotation_Assets_Status.ROTATION_TYPE].ToString().Trim() == Rotation_Type.Rotation_Type_Transfer)
                            {
                                foreach (var assetNo in details)
                                {
                                    DataRow drAssets = tableAssets.DataTable.Rows.Find(assetNo);
                                    if (drAssets != null)
                                    {
                                        // The document's organization and transition point win
                                        // when filled; otherwise the current user's organization
                                        // and user name are used.
                                        drAssets[As_Assets.ORGANIZATION_CODE] = !string.IsNullOrEmpty(dataRow[As_Rotation_Assets_Status.ORGANIZATION_ID].ToString()) ? dataRow[As_Rotation_Assets_Status.ORGANIZATION_ID] : org_id;
                                        drAssets[As_Assets.STATUS] = As_Status_Using;
                                        drAssets[As_Assets.POINT_OF_TRANSITION] = !string.IsNullOrEmpty(dataRow[As_Rotation_Assets_Status.POINT_OF_TRANSITION].ToString()) ? dataRow[As_Rotation_Assets_Status.POINT_OF_TRANSITION] : userName;
                                    }
                                }
                            }
                            //phân bổ
                            else if (dataRow[As_Rotation_Assets_Status.ROTATION_TYPE].ToString().Trim() == Rotation_Type.Rotation_Type_Allocation)
                            {
                                foreach (var assetNo in details)
                                {
                                    DataRow drAssets = tableAssets.DataTable.Rows.Find(assetNo);
                                    if (drAssets != null)
                                    {
                                        drAssets[As_Assets.EMPLOYEE_ID] = dataRow[As_Rotation_Assets_Status.DISPATCH_TO_PERSON];
                                        // The asset's organization is taken from the employee's
                                        // latest position organization as of the local clock,
                                        // DateTime.Now, not the server time.
                                        drAssets[As_Assets.ORGANIZATION_CODE] = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(ftsmain, dataRow[As_Rotation_Assets_Status.DISPATCH_TO_PERSON].ToString(), System.DateTime.Now);
                                        drAssets[As_Assets.STATUS] = As_Status_Using;
                                    }
                                }
                            }
                            //thanh lý
                            else if (dataRow[As_Rotation_Assets_Status.ROTATION_TYPE].ToString().Trim() == Rotation_Type.Rotation_Type_Liquidation)
                            {
                                foreach (var assetNo in details)
                                {
                                    DataRow drAssets = tableAssets.DataTable.Rows.Find(assetNo);
                                    if (drAssets != null)
                                    {
                                        // Organization and transition point are copied from the
                                        // header as they are, even when empty, and the asset is
                                        // marked liquidated at level CAP_1.
                                        drAssets[As_Assets.ORGANIZATION_CODE] = dataRow[As_Rotation_Assets_Status.ORGANIZATION_ID];
                                        drAssets[As_Assets.POINT_OF_TRANSITION] = dataRow[As_Rotation_Assets_Status.POINT_OF_TRANSITION];
                                        drAssets[As_Assets.STATUS] = As_Status_Liquidation;
                                        drAssets[As_Assets.ASSET_LEVEL] = MIRORIAAppConstant.CAP_1;
                                    }
                                }
                            }
                            //Thu hồi tạm thời
                            else if (dataRow[As_Rotation_Assets_Status.ROTATION_TYPE].ToString().Trim() == Rotation_Type.Rotation_Type_Pre_Liquidation)
                            {
                                foreach (var assetNo in details)
                                {
                                    DataRow dr = tableAssets.DataTable.Rows.Find(assetNo);
                                    if (dr != null)
                                    {
                                        // Organization comes from the header and the dispatch
                                        // person is stored as the transition point, with the asset
                                        // set to waiting.
                                        dr[As_Assets.ORGANIZATION_CODE] = dataRow[As_Rotation_Assets_Status.ORGANIZATION_ID];
                                        dr[As_Assets.POINT_OF_TRANSITION] = dataRow[As_Rotation_Assets_Status.DISPATCH_TO_PERSON];
                                        dr[As_Assets.STATUS] = As_Status_Waiting;
                                    }
                                }
                            }
                            //Mượn
                            else if (dataRow[As_Rotation_Assets_Status.ROTATION_TYPE].ToString().Trim() == Rotation_Type.Rotation_Type_Borrow)
                            {
                                foreach (var assetNo in details)
                                {
                                    DataRow drAssets = tableAssets.DataTable.Rows.Find(assetNo);
                                    if (drAssets != null)
                                    {
                                        drAssets[As_Assets.EMPLOYEE_ID] = dataRow[As_Rotation_Assets_Status.DISPATCH_TO_PERSON];
                                        drAssets[As_Assets.ORGANIZATION_CODE] = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(ftsmain, dataRow[As_Rotation_Assets_Status.DISPATCH_TO_PERSON].ToString(), System.DateTime.Now);
                                        drAssets[As_Assets.STATUS] = As_Status_Using;
                                    }
                                }
                            }
                            //Trả
                            else if (dataRow[As_Rotation_Assets_Status.ROTATION_TYPE].ToString().Trim() == Rotation_Type.Rotation_Type_Return)
                            {
                                foreach (var assetNo in details)
                                {
                                    DataRow drAssets = tableAssets.DataTable.Rows.Find(assetNo);
                                    if (drAssets != null)
                                    {
                                        // A return clears the holder and hands the asset back to
                                        // the current organization and user, with status waiting.
                                        drAssets[As_Assets.EMPLOYEE_ID] = string.Empty;
                                        drAssets[As_Assets.ORGANIZATION_CODE] = org_id;
                                        drAssets[As_Assets.STATUS] = As_Status_Waiting;
                                        drAssets[As_Assets.POINT_OF_TRANSITION] = userName;
                                    }
                                }
                            }
                            //Thay đổi trạng thái
                            else if (dataRow[As_Rotation_Assets_Status.ROTATION_TYPE].ToString().Trim() == Rotation_Type.Rotation_Type_ChangeStatus)
                            {
                                foreach (var assetNo in details)
                                {
                                    DataRow drAssets = tableAssets.DataTable.Rows.Find(assetNo);
                                    if (drAssets != null)
                                    {
                                        // The new status is taken from the header's
                                        // ADVANCE_PROCEEDS column, and the holder and their
                                        // organization from the dispatch person.
                                        drAssets[As_Assets.STATUS] = dataRow[As_Rotation_Assets_Status.ADVANCE_PROCEEDS];
                                        drAssets[As_Assets.EMPLOYEE_ID] = dataRow[As_Rotation_Assets_Status.DISPATCH_TO_PERSON];
                                        drAssets[As_Assets.ORGANIZATION_CODE] = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(ftsmain, dataRow[As_Rotation_Assets_Status.DISPATCH_TO_PERSON].ToString(), System.DateTime.Now);
                                    }
                                }
                            }
                            // Saves the asset changes once per accepted header, after all its
                            // detail assets have been changed in memory.
                            tableAssets.UpdateData();
                        }
                    }
                }
            }
        }

        public override void SetRole()
        {
            // Ties this manager to the rotation-status CRUD function used for role checks.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS_STATUS;
        }

        #region get Combobox value from Controller
        /// <summary>
        /// Builds combobox items pairing each transaction type code with localized text looked up
        /// by that code, with an English text as the second argument.
        /// </summary>
        public static List<ItemCombobox> Get_Tran_Rotation_Assets(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
           {
               new ItemCombobox(Tran_Rotation_Import, garreriaMain.ResourceManager.GetLocalizedText(Tran_Rotation_Import, "Tran Rotation Import")),
               new ItemCombobox(Tran_Rotation_Export, garreriaMain.ResourceManager.GetLocalizedText(Tran_Rotation_Export, "Tran Rotation Export")),

           };

        }
        /// <summary>
        /// Same pattern for the two request types, personal and organization.
        /// </summary>
        public static List<ItemCombobox> Get_Request_Type_Assets(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
           {
               new ItemCombobox(Request_Type_Personal, garreriaMain.ResourceManager.GetLocalizedText(Request_Type_Personal, "Request Type Personal")),
               new ItemCombobox(Request_Type_Pr_Org, garreriaMain.ResourceManager.GetLocalizedText(Request_Type_Pr_Org, "Request Type Pr Org")),


           };

        }
        /// <summary>
        /// Lists all seven asset status codes with their localized names, in the order of the
        /// constants.
        /// </summary>
        public static List<ItemCombobox> Get_Status_Assets(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
           {
               new ItemCombobox(As_Status_New, garreriaMain.ResourceManager.GetLocalizedText(As_Status_New, "As Status New")),
               new ItemCombobox(As_Status_Using, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Using, "As Status Using")),
               new ItemCombobox(As_Status_Fixing, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Fixing, "As Status Fixing")),
               new ItemCombobox(As_Status_Under_Warranty, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Under_Warranty, "As Status Under Warranty")),
               new ItemCombobox(As_Status_Audit, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Audit, "As Status Audit")),
               new ItemCombobox(As_Status_Waiting, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Waiting, "As Status Waiting")),
               new ItemCombobox(As_Status_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Liquidation, "As Status Liquidation")),

           };

        }
        #endregion
    }
}
