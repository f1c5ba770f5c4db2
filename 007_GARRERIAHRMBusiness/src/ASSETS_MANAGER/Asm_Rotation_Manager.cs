/*
 * Handles an asset rotation transaction made of one header (asm_rotation) and its detail rows
 * (asm_rotation_detail), which share the manager's dataSet and sit in ObjectList in that order.
 * Before saving, CheckBusinessRules queries the database for each detail asset and rejects it if
 * another rotation with RequestType 1 or an open borrowing uses it on the header's posting date,
 * unless Is_Add_From_AsAsset is set. It then runs each object's own checks. For changed header
 * rows, RowChange reads the stored detail asset numbers of accepted rotations and rewrites the
 * matching Asm_Assets rows by rotation type, then calls UpdateData. Static helpers repeat the date
 * checks for other callers and build localized combobox lists from the code constants.
 */
using DevExpress.Xpo.DB;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Rotation_Manager : ManagerBase
    {
        public static string STATUS_ID_ADDNEW = "0";
        public static string STATUS_ID_LIQUIDATE = "1";     //được liquidate or ko không còn quản lí thì set là đã thanh lý
        /// <summary>
        /// Codes for the direction of a rotation, offered as choices by Get_Tran_Rotation_Assets.
        /// </summary>
        public static readonly string Tran_Rotation_Import = "1";
        public static readonly string Tran_Rotation_Export = "2";

        /// <summary>
        /// The SQL checks below hard-code RequestType=1, which equals Request_Type_Personal, so
        /// only rows of that request type can cause a date conflict or a borrowing match.
        /// </summary>
        public static readonly string Request_Type_Personal = "1";
        public static readonly string Request_Type_Pr_Org = "2";

        /// <summary>
        /// Asset status codes. RowChange writes them to Asm_Assets status, and
        /// CheckIfAssetsBorrowed compares detail rows against As_Status_Waiting.
        /// </summary>
        public static readonly string As_Status_New = "1";      //new-mới
        public static readonly string As_Status_Using = "2";    //using-sử dụng
        public static readonly string As_Status_Fixing = "3";   //fixing-gán/sửa chửa
        public static readonly string As_Status_Under_Warranty = "4";   //under warranty-bảo hành
        public static readonly string As_Status_Audit = "5";    //audit-kiểm toán
        public static readonly string As_Status_Waiting = "6";  //waiting-chờ phân bổ(nhân viên ko làm việc =) return-chờ phân bổ
        public static readonly string As_Status_Liquidation = "7";  //liquidation=>Thanh lý


        /// <summary>
        /// Header and detail objects are built on the same dataSet, so the lookup tables loaded by
        /// LoadDm are visible to both.
        /// </summary>
        public Asm_Rotation asm_rotation;
        public Asm_Rotation_Detail asm_rotation_detail;

        /// <summary>
        /// When true, CheckBusinessRules raises no conflict errors for assets and does not call
        /// RowChange.
        /// </summary>
        public bool Is_Add_From_AsAsset = false; //indicates not add Asset info and Asset Binning info
        /// <summary>
        /// Registers the master code, organization code and transaction date settings for the
        /// Asm_Rotation table, each flagged by whether organization filtering is on.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            this.InsertConfigValue(_MasterCodeField, TableName.Asm_Rotation, (IsOrganizationFilter == true));
            this.InsertConfigValue(_OrganizationCodeField, TableName.Asm_Rotation, (IsOrganizationFilter == true));
            this.InsertConfigValue(_TranDateField, TableName.Asm_Rotation, (IsOrganizationFilter == true));
        }

        
        /// <summary>
        /// The order of steps matters. The filter flag and the lookup tables are set before the
        /// header is built on dataSet. The header is added to ObjectList before the detail, because
        /// LoadRecordWithPrkey loads ObjectList[0] by primary key and every later entry by foreign
        /// key.
        /// </summary>
        public Asm_Rotation_Manager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            LoadDm();
            asm_rotation = new Asm_Rotation(ftsmain, dataSet, this.TranId);
            asm_rotation.LoadDefaultValue(tranId);
           
            asm_rotation_detail = new Asm_Rotation_Detail(ftsmain, dataSet);
            asm_rotation_detail.LoadDefaultValue(tranId);

            ObjectList.Add(asm_rotation);
            ObjectList.Add(asm_rotation_detail);
            // Tells the base manager which header columns hold the transaction date, number and
            // id.
            TranDateField = Asm_Rotation.CONST_FIELD_TRANDATE;
            TranNoField = Asm_Rotation.CONST_FIELD_TRANNO;
            TranIdField = Asm_Rotation.CONST_FIELD_TRANID;
            RegisterDefaultValues();

        }
        public override void RegisterDefaultValues()
        {
          
        }
        /// <summary>
        /// Loads each lookup table only when dataSet lacks it, so repeated calls do not reload or
        /// duplicate tables.
        /// </summary>
        public override void LoadDm()
        {
            if (dataSet.Tables.IndexOf(AsAsset.TableName) < 0)
            {
                garreRiaMain.TableManager.LoadOrganizationTable(dataSet, AsAsset.TableName);
            }
            if (dataSet.Tables.IndexOf(AsAssetAndUserBinding.TableName) < 0)
            {
                garreRiaMain.TableManager.LoadOrganizationTable(dataSet, AsAssetAndUserBinding.TableName);
            }
            if (dataSet.Tables.IndexOf(Pr_Hr_Organization.TABLE_NAME) < 0)
            {
                // The shared organization table is copied because a DataTable can belong to only
                // one DataSet at a time. Adding the shared instance directly would fail if it is
                // already in another set.
                dataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            } 

            if (dataSet.Tables.IndexOf(Pr_Hr_Position_Level.TABLE_NAME) < 0)
            {
                garreRiaMain.TableManager.LoadOrganizationTable(dataSet, Pr_Hr_Position_Level.TABLE_NAME);
            }
            if (dataSet.Tables.IndexOf(Pr_Hr_Position.TABLE_NAME) < 0)
            {
                garreRiaMain.TableManager.LoadOrganizationTable(dataSet, Pr_Hr_Position.TABLE_NAME);
            }
        }

        /// <summary>
        /// Reloads the lookup tables every time, with no presence check. The list also includes the
        /// two Fw_Check_Response tables and the organization level and organization-position
        /// tables, which LoadDm does not load.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, AsAsset.TableName);
            DataTable dt1 = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, AsAssetAndUserBinding.TableName);
            DataTable dt2 = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, "Fw_Check_Response");
            DataTable dt3 = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, "Fw_Check_Response_Detail");
            DataTable dt4 = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, Pr_Hr_Organization.TABLE_NAME);
            DataTable dt5 = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, Pr_Hr_Organization_Level.TABLE_NAME);
            DataTable dt6 = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, Pr_Hr_Organization_Pr_Hr_Position.TABLE_NAME);
            DataTable dt7 = garreRiaMain.TableManager.LoadOrganizationTable(dataSet, Pr_Hr_Position.TABLE_NAME);
        }
        /// <summary>
        /// Only the header is switched to the new tranId and given fresh defaults. Config values
        /// are reloaded afterwards so they match the new id. The detail object keeps the defaults
        /// it got in the constructor.
        /// </summary>
        public override void ChangeTranId()
        {
            if (asm_rotation != null)
            {
                asm_rotation.SetTranId(tranId);
                asm_rotation.LoadDefaultValue(tranId);
                this.RegisterDefaultValues();
                this.LoadConfigValue();
            }
        }

        /// <summary>
        /// Only detail rows are pruned, because the header is always a single row.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            asm_rotation_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// The checks run in a fixed order: first a per-asset database conflict check against the
        /// posting date, then each object's own CheckBusinessRules, then the asset updates in
        /// RowChange for changed header rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            try
            {
                // Reads the posting date from the first header row. A null reached through the
                // null-conditional chain becomes DateTime.MinValue, and only its date part is
                // passed to the queries below.
                var postingDate = Convert.ToDateTime(this.asm_rotation?.DataTable?.Rows[0]?[Asm_Rotation.CONST_FIELD_POSTINGDATE]);
                var lstAssetNo = new List<string>();
                foreach (var row in asm_rotation_detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading a field from a deleted DataRow
                    // throws.
                    if (((DataRow)row).RowState == DataRowState.Deleted)
                        continue;
                    lstAssetNo.Add(((DataRow)row)[Asm_Rotation_Detail.CONST_FIELD_ASSETSNO].ToString());
                }
                // Tracks the grid row reported with a thrown error. It starts at FIRST_ROW_INDEX
                // and advances by NEXT_ROW_INDEX after each asset that passes both checks, so the
                // error points at the offending detail row.
                var row_index = Asm_Rotation.FIRST_ROW_INDEX;
                // The current header's id is passed so this transaction's own rows are excluded
                // from the conflict query.
                var currentTranId = this.asm_rotation.DataTable.Rows[0][Asm_Rotation.CONST_FIELD_TRANID];
                if (lstAssetNo.Count > 0)
                {
                    foreach (var assetNo in lstAssetNo)
                    {
                        // Any other rotation of the same asset on this posting date counts as a
                        // conflict, including one whose posting date is still null, because the
                        // query matches null posting dates on every day.
                        if (IsExistAssetsInOtherTran(GARRERIAMain, assetNo, postingDate.Date, currentTranId))
                        {
                            // When the rotation is created from the asset screen, a conflict is
                            // not raised as an error. The remaining checks for this asset are
                            // skipped and the loop moves on to the next asset.
                            if (!Is_Add_From_AsAsset)
                            {
                                throw new GARRERIAException(ResourcesMessage.Asm_Rotation_ExistAssetInCurDay, Asm_Rotation_Detail.CONST_FIELD_ASSETSNO, row_index, COL_DETAIL);
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // An asset counts as borrowed when a RequestType 1 rotation posted on that
                        // exact date has a detail row with status As_Status_Waiting for it.
                        if (CheckIfAssetsBorrowed(GARRERIAMain, assetNo, postingDate.Date))  //check current borrow
                        {
                            if (!Is_Add_From_AsAsset)
                            {
                                throw new GARRERIAException(ResourcesMessage.Asm_Rotation_ExistAssetBorrowed, Asm_Rotation_Detail.CONST_FIELD_ASSETSNO, row_index, COL_DETAIL);
                            }
                            else
                            {
                                return;
                            }
                        }
                        row_index = row_index + Asm_Rotation.NEXT_ROW_INDEX;
                    }
                }

            }
            catch (Exception ex)
            {
                throw;
            }
            // Each registered object then applies its own rules. The header is checked first, then
            // the detail.
            foreach (var obj in this.ObjectList)
            {
                obj.CheckBusinessRules();
            }
           
            if (!Is_Add_From_AsAsset)
            {
                // Only header rows that were added or modified reach RowChange, so loading and
                // saving an untouched transaction does not rewrite assets.
                List<DataRow> lstRow = new List<DataRow>();
                foreach (DataRow row in this.asm_rotation.DataTable.Rows)
                    if (row.RowState != DataRowState.Unchanged)
                        lstRow.Add(row);
                RowChange(lstRow, this.GARRERIAMain);
            }

        }
        /// <summary>
        /// Checks against the server's current date and, unlike IsExistAssetsInOtherTran, does not
        /// exclude any transaction. A record already stored for this asset therefore counts against
        /// itself.
        /// </summary>
        public static bool IsExistAssetsInCurrentDay(GARRERIAMain garreriaMain, string AssetNo)
        {
            string sqlStmt = @"select count(1) from Asm_Rotation_Detail, Asm_Rotation
                            where Asm_Rotation_Detail.AssetsNo=@AssetsNo
                            and Asm_Rotation_Detail.TranId=Asm_Rotation.TranId
                            and Asm_Rotation.RequestType=1 
                            --and (Asm_Rotation.TranDate IS NULL OR (Convert(date,Asm_Rotation.TranDate)=Convert(date,@TranDate)))
                            and (Asm_Rotation.PostingDate IS NULL OR (Convert(date,Asm_Rotation.PostingDate)=Convert(date,@PostingDate)))";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlStmt);
            garreriaMain.DbMain.AddInParameter(dbCommand, "AssetsNo", DbType.AnsiStringFixedLength, AssetNo);
            // The server time is cut to its date, and the SQL also converts both sides to date, so
            // any time of day on the same calendar day matches.
            garreriaMain.DbMain.AddInParameter(dbCommand, "PostingDate", DbType.DateTime, Functions.GetDateTimeServer(garreriaMain).Date);

            object val = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            // count(1) returns a number, and Convert.ToBoolean turns 0 into false and any positive
            // count into true. For example, two matching rotations give 2, which gives true.
            return val != null && val != DBNull.Value && Convert.ToBoolean(val) ? true : false;
        }
        /// <summary>
        /// Same check as the overload above, but the day is supplied by the caller. The SQL's date
        /// conversion ignores any time part of inputDay.
        /// </summary>
        public static bool IsExistAssetsInCurrentDay(GARRERIAMain garreriaMain, string AssetNo, DateTime inputDay)
        {
            string sqlStmt = @"select count(1) from Asm_Rotation_Detail, Asm_Rotation
                            where Asm_Rotation_Detail.AssetsNo=@AssetsNo
                            and Asm_Rotation_Detail.TranId=Asm_Rotation.TranId
                            and Asm_Rotation.RequestType=1 
                            --and (Asm_Rotation.TranDate IS NULL OR Convert(date,Asm_Rotation.TranDate)=Convert(date,@TranDate))
                            and (Asm_Rotation.PostingDate IS NULL OR Convert(date,Asm_Rotation.PostingDate)=Convert(date,@PostingDate))";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlStmt);
            garreriaMain.DbMain.AddInParameter(dbCommand, "AssetsNo", DbType.AnsiStringFixedLength, AssetNo);
            garreriaMain.DbMain.AddInParameter(dbCommand, "PostingDate", DbType.DateTime, inputDay);
            object val = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            return val != null && val != DBNull.Value && Convert.ToBoolean(val) ? true : false;
        }
        /// <summary>
        /// Counts RowOrder rows of RequestType 1 for this asset in transactions other than tranId
        /// whose posting date is null or falls on inputDay. Rotations with a null posting date
        /// match every day.
        /// </summary>
        private static bool IsExistAssetsInOtherTran(GARRERIAMain garreriaMain, string AssetNo, DateTime inputDay, object tranId)
        {
            string sqlStmt = @"select count(1) from Asm_Rotation_Detail, Asm_Rotation
                            where Asm_Rotation_Detail.AssetsNo=@AssetsNo
                            and Asm_Rotation_Detail.TranId=Asm_Rotation.TranId
                            and Asm_Rotation.RequestType=1 
                            and (@TranId IS NULL OR Asm_Rotation.TranId<>@TranId)
                            and (Asm_Rotation.PostingDate IS NULL OR Convert(date,Asm_Rotation.PostingDate)=Convert(date,@PostingDate))";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlStmt);
            garreriaMain.DbMain.AddInParameter(dbCommand, "AssetsNo", DbType.AnsiStringFixedLength, AssetNo);
            // A missing tranId, whether null or DBNull, is sent as DBNull, which makes "@TranId IS
            // NULL" true so that every transaction is counted. Otherwise the id is sent as text
            // and its own rows are excluded.
            garreriaMain.DbMain.AddInParameter(dbCommand, "TranId", DbType.AnsiString, tranId == null || tranId == DBNull.Value ? (object)DBNull.Value : tranId.ToString());
            garreriaMain.DbMain.AddInParameter(dbCommand, "PostingDate", DbType.DateTime, inputDay);
            object val = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            return val != null && val != DBNull.Value && Convert.ToBoolean(val) ? true : false;
        }
        /// <summary>
        /// Existing data is cleared only when both header and detail tables exist. The header is
        /// then loaded by primary key and each later object by the same key as a foreign key.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            if (asm_rotation.DataTable != null)
            {
                if (asm_rotation_detail.DataTable != null)
                {
                    this.ClearData();
                }
            }
            ObjectList[0].LoadDataByID(key);
            int objIndex = 1;
            while (objIndex < ObjectList.Count)
            {
                ObjectList[objIndex].LoadDataByFrkey(key);
                objIndex = objIndex + 1;
            }
        }

        /// <summary>
        /// Unlike the conflict queries, a null PostingDate never matches here, because converting
        /// NULL gives NULL and the equality is then not true. The date is compared directly to the
        /// converted posting date, so callers pass a value already cut to midnight, as
        /// CheckBusinessRules does with postingDate.Date.
        /// </summary>
        public static bool CheckIfAssetsBorrowed(GARRERIAMain garreriaMain, string AssetsNo, DateTime dateCheck)                    //check current borrow
        {
            string sqlStmt = @"select count(1) from Asm_Rotation_Detail, Asm_Rotation
                            where Asm_Rotation_Detail.AssetsNo=@AssetsNo
                            and Asm_Rotation_Detail.TranId=Asm_Rotation.TranId
                            and Asm_Rotation.RequestType=1 
                            --and Convert(date,Asm_Rotation.TranDate)=@TranDate
                            and Convert(date,Asm_Rotation.PostingDate)=@TranDate --IF POSTINGDATE IS NULL
                            and Asm_Rotation_Detail.Status=@Status";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlStmt);
            garreriaMain.DbMain.AddInParameter(dbCommand, "AssetsNo", DbType.AnsiStringFixedLength, AssetsNo);
            garreriaMain.DbMain.AddInParameter(dbCommand, "TranDate", DbType.DateTime, dateCheck);
            garreriaMain.DbMain.AddInParameter(dbCommand, "Status", DbType.AnsiString, As_Status_Waiting); //=> WAITING MEANS BORROWING
            object val = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            return val != null && val != DBNull.Value && Convert.ToBoolean(val) ? true : false;
        }

        /// <summary>
        /// Uses the server date as the day to match. The other overload receives a date
        /// already cut to midnight.
        /// </summary>
        public static bool CheckIfAssetsBorrowed(GARRERIAMain garreriaMain, string AssetsNo)                    //check current borrow
        {
            var currentDate = Functions.GetDateTimeServer(garreriaMain).Date;
            string sqlStmt = @"select count(1) from Asm_Rotation_Detail, Asm_Rotation
                            where Asm_Rotation_Detail.AssetsNo=@AssetsNo
                            and Asm_Rotation_Detail.TranId=Asm_Rotation.TranId
                            and Asm_Rotation.RequestType=1 
                            --and Convert(date,Asm_Rotation.TranDate)=@TranDate
                            and Convert(date,Asm_Rotation.PostingDate)=@TranDate --IF POSTINGDATE IS NULL
                            and Asm_Rotation_Detail.Status=@Status";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlStmt);
            garreriaMain.DbMain.AddInParameter(dbCommand, "AssetsNo", DbType.AnsiStringFixedLength, AssetsNo);
            garreriaMain.DbMain.AddInParameter(dbCommand, "TranDate", DbType.DateTime, currentDate);
            garreriaMain.DbMain.AddInParameter(dbCommand, "Status", DbType.AnsiString, As_Status_Waiting); //=> WAITING MEANS BORROWING
            object val = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            return val != null && val != DBNull.Value && Convert.ToBoolean(val) ? true : false;
        }
        /// <summary>
        /// Processes only header rows that are neither detached nor deleted and whose job status
        /// trimmed equals ACCEPT. For each such row, it reloads that transaction's detail asset
        /// numbers, updates the matching asset rows by rotation type, and saves the asset table
        /// once per row. Asset numbers with no matching asset row are skipped.
        /// </summary>
        public static void RowChange(List<DataRow> listRow, GARRERIAMain ftsmain)
        {
            Asm_Rotation_Detail rotation_detail = new Asm_Rotation_Detail(ftsmain, true);
            Asm_Assets asm_assets = new Asm_Assets(ftsmain);
            // A primary key on the asset key column is required for Rows.Find below. Without one,
            // Find throws.
            asm_assets.DataTable.PrimaryKey=new DataColumn[] { asm_assets.DataTable.Columns[Asm_Assets.KeyFields] };
            // Missing system variables fall back to an empty string, and Transfer and Return then
            // write that empty value as the fallback holder.
            var employeeId = ftsmain.SystemVars.GetSystemVar(SystemVariable.EMPLOYEEID)?.ToString() ?? string.Empty;
            var Pr_Org_Id = ftsmain.SystemVars.GetSystemVar(SystemVariable.PROR_ORGANIZATION_ID)?.ToString() ?? string.Empty;
            foreach (var row in listRow)
            {
                if (row.RowState != DataRowState.Detached)
                    if (row.RowState != DataRowState.Deleted)
                        if (row[Asm_Rotation.JOB_TRAN_STATUS].ToString().Trim().Equals(Job_Tran_Status.ACCEPT))
                        {
                            // The detail rows are read through a separate detail object loaded by
                            // this header's id, not from the manager's in-memory detail table.
                            rotation_detail.LoadDataByFrkey(row[Asm_Rotation.CONST_FIELD_TRANID]);
                            var lstAssetNo = rotation_detail.DataTable.Select().Select(c => c[Asm_Rotation_Detail.CONST_FIELD_ASSETSNO].ToString().Trim()).ToList();
                            if (row[Asm_Rotation.CONST_FIELD_ROTATION_TYPE].ToString().Trim().Equals(Rotation_Type.Rotation_Type_Transfer))
                            {
                                foreach (var assetNo in lstAssetNo)
                                {
                                    var AssetsRow = asm_assets.DataTable.Rows.Find(assetNo);
                                    if (AssetsRow != null)
                                    {
                                        // The Transfer target falls back to the current user's
                                        // organization and employee when its name or id field is
                                        // empty. A DBNull field also gives an empty string and
                                        // takes the fallback. For example, a blank user-to name
                                        // gives Pr_Org_Id as the new user name.
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME] = !row[Asm_Rotation.CONST_FIELD_USER_NAME_TO].ToString().Equals(string.Empty) ? row[Asm_Rotation.CONST_FIELD_USER_NAME_TO] : Pr_Org_Id;
                                        AssetsRow[Asm_Assets.CONST_FIELD_STATUS] = As_Status_Using;
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_ID] = !row[Asm_Rotation.CONST_FIELD_USER_NAME_TO_ID].ToString().Equals(string.Empty) ? row[Asm_Rotation.CONST_FIELD_USER_NAME_TO_ID] : employeeId;
                                    }
                                }
                            }
                            else if (row[Asm_Rotation.CONST_FIELD_ROTATION_TYPE].ToString().Trim().Equals(Rotation_Type.Rotation_Type_Allocation))
                            {
                                foreach (var assetNo in lstAssetNo)
                                {
                                    var AssetsRow = asm_assets.DataTable.Rows.Find(assetNo);
                                    if (AssetsRow != null)
                                    {
                                        // Allocation keeps the previous holder in the old-name
                                        // column and sets the user name to the organization id
                                        // that the lookup returns for that holder at the current
                                        // local time.
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME_OLD] = row[Asm_Rotation.CONST_FIELD_USER_NAME_FROM];
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME] = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(ftsmain, row[Asm_Rotation.CONST_FIELD_USER_NAME_FROM].ToString(), DateTime.Now);
                                        AssetsRow[Asm_Assets.CONST_FIELD_STATUS] = As_Status_Using;
                                    }
                                }
                            }
                            else if (row[Asm_Rotation.CONST_FIELD_ROTATION_TYPE].ToString().Trim().Equals(Rotation_Type.Rotation_Type_Liquidation))
                            {
                                foreach (var assetNo in lstAssetNo)
                                {
                                    var AssetsRow = asm_assets.DataTable.Rows.Find(assetNo);
                                    if (AssetsRow != null)
                                    {
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME] = row[Asm_Rotation.CONST_FIELD_USER_NAME_TO];
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_ID] = row[Asm_Rotation.CONST_FIELD_USER_NAME_TO_ID];
                                        AssetsRow[Asm_Assets.CONST_FIELD_STATUS] = As_Status_Liquidation;
                                        // Liquidation sets the liquidation status and also marks
                                        // the asset inactive with FLAG_NO.
                                        AssetsRow[Asm_Assets.CONST_FIELD_ISACTIVE] = ValueDataType.FLAG_NO;
                                    }
                                }
                            }
                            else if (row[Asm_Rotation.CONST_FIELD_ROTATION_TYPE].ToString().Trim().Equals(Rotation_Type.Rotation_Type_Pre_Liquidation))
                            {
                                foreach (var assetNo in lstAssetNo)
                                {
                                    var AssetsRow = asm_assets.DataTable.Rows.Find(assetNo);
                                    if (AssetsRow != null)
                                    {
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME] = row[Asm_Rotation.CONST_FIELD_USER_NAME_TO];
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_ID] = row[Asm_Rotation.CONST_FIELD_USER_NAME_FROM];
                                        AssetsRow[Asm_Assets.CONST_FIELD_STATUS] = As_Status_Waiting;
                                    }
                                }
                            }
                            else if (row[Asm_Rotation.CONST_FIELD_ROTATION_TYPE].ToString().Trim().Equals(Rotation_Type.Rotation_Type_Borrow))
                            {
                                foreach (var assetNo in lstAssetNo)
                                {
                                    var AssetsRow = asm_assets.DataTable.Rows.Find(assetNo);
                                    if (AssetsRow != null)
                                    {
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME_OLD] = row[Asm_Rotation.CONST_FIELD_USER_NAME_FROM];
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME] = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(ftsmain, row[Asm_Rotation.CONST_FIELD_USER_NAME_FROM].ToString(), DateTime.Now);
                                        AssetsRow[Asm_Assets.CONST_FIELD_STATUS] = As_Status_Using;
                                    }
                                }
                            }
                            else if (row[Asm_Rotation.CONST_FIELD_ROTATION_TYPE].ToString().Trim().Equals(Rotation_Type.Rotation_Type_Return))
                            {
                                foreach (var assetNo in lstAssetNo)
                                {
                                    var AssetsRow = asm_assets.DataTable.Rows.Find(assetNo);
                                    if (AssetsRow != null)
                                    {
                                        // Return clears the previous holder and hands the asset to
                                        // the current user's organization and employee id. The
                                        // status becomes waiting, the same code
                                        // CheckIfAssetsBorrowed treats as borrowing.
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME_OLD] = "";
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME] = Pr_Org_Id;
                                        AssetsRow[Asm_Assets.CONST_FIELD_STATUS] = As_Status_Waiting;
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_ID] = employeeId;
                                    }
                                }
                            }
                            else if (row[Asm_Rotation.CONST_FIELD_ROTATION_TYPE].ToString().Trim().Equals(Rotation_Type.Rotation_Type_ChangeStatus))
                            {
                                foreach (var assetNo in lstAssetNo)
                                {
                                    var AssetsRow = asm_assets.DataTable.Rows.Find(assetNo);
                                    if (AssetsRow != null)
                                    {
                                        // Change-status copies the status chosen on the header as
                                        // is, so it is expected to be one of the As_Status codes.
                                        AssetsRow[Asm_Assets.CONST_FIELD_STATUS] = row[Asm_Rotation.CONST_FIELD_ASSETS_STATUS];
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME_OLD] = row[Asm_Rotation.CONST_FIELD_USER_NAME_FROM];
                                        AssetsRow[Asm_Assets.CONST_FIELD_USER_NAME] = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(ftsmain, row[Asm_Rotation.CONST_FIELD_USER_NAME_FROM].ToString(), DateTime.Now);
                                    }
                                }
                            }
                            // The save happens inside the accepted-row branch, so each accepted
                            // header triggers its own save of the asset table.
                            asm_assets.UpdateData();
                        }

            }
        }

        /// <summary>
        /// Sets the function permission used for this screen's create, read, update and delete
        /// rights.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS_STATUS;
        }
        /// <summary>
        /// Each item pairs a code constant with its localized text, so the selected value can be
        /// stored and compared against the same constants.
        /// </summary>
        public static List<ItemCombobox> Get_Tran_Rotation_Assets(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Tran_Rotation_Import, garreriaMain.ResourceManager.GetLocalizedText(Tran_Rotation_Import, "Import")),
                new ItemCombobox(Tran_Rotation_Export, garreriaMain.ResourceManager.GetLocalizedText(Tran_Rotation_Export, "Export")),

            };
        }
        /// <summary>
        /// Offers the two request types. Only the personal code, 1, matches the hard-coded
        /// RequestType=1 filter in the SQL checks.
        /// </summary>
        public static List<ItemCombobox> Get_Request_Type_Assets(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(Request_Type_Personal, garreriaMain.ResourceManager.GetLocalizedText(Request_Type_Personal, "Cá nhân")),
                new ItemCombobox(Request_Type_Pr_Org, garreriaMain.ResourceManager.GetLocalizedText(Request_Type_Pr_Org, "Phòng ban")),

            };
        }

        /// <summary>
        /// Lists all seven asset status codes in numeric order, from New to Liquidation.
        /// </summary>
        public static List<ItemCombobox> Get_Status_Assets(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(As_Status_New, garreriaMain.ResourceManager.GetLocalizedText(As_Status_New, "New")),
                new ItemCombobox(As_Status_Using, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Using, "Using")),
                new ItemCombobox(As_Status_Fixing, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Fixing, "Fixing")),
                new ItemCombobox(As_Status_Under_Warranty, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Under_Warranty, "Under warranty")),
                new ItemCombobox(As_Status_Audit, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Audit, "Audit")),
                new ItemCombobox(As_Status_Waiting, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Waiting, "Waiting")),
                new ItemCombobox(As_Status_Liquidation, garreriaMain.ResourceManager.GetLocalizedText(As_Status_Liquidation, "Liquidation")),
            };
        }
    }
}
