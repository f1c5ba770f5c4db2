/*
 * Wraps the Cd_Shipping_Declaration table as an in-memory DataTable. Each constructor either runs
 * LoadData against the database or adopts a supplied DataSet, and then calls LoadFields to
 * describe the columns. LoadData filters by the public fields DeclarationId, mStartDate, mEndDate
 * and Declaration_Status, so callers must set those fields before calling it again. LoadOtherDm
 * adds lookup tables to the same DataSet, some loaded through TableManager and some built from
 * Cd_Supervision_Type lists. The static IsExist helpers each run a one-value query, and
 * DeclarationStatusChange rewrites the status of the first loaded row in memory only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CDM
{
    /// <summary>
    /// Business entity class for table [Cd_Shipping_Declaration]
    /// </summary>
    public partial class Cd_Shipping_Declaration : ObjectBase
    {
        public String DeclarationId = string.Empty;
        /// <summary>
        /// Lower bound for ArrivedDate in LoadData. Only the date part is used: LoadData resets the
        /// time to 00:00:00.
        /// </summary>
        public DateTime mStartDate = DateTime.Now;
        /// <summary>
        /// Upper bound for ArrivedDate in LoadData. LoadData sets the time to 23:59:00 of this day,
        /// so a row at 23:59:30 on the end day falls outside the range.
        /// </summary>
        public DateTime mEndDate = DateTime.Now;
        /// <summary>
        /// Status filter for LoadData, passed as a string parameter; an empty value adds no Status
        /// condition.
        /// </summary>
        public string Declaration_Status = String.Empty;

        /// <summary>
        /// Queries right away with the field defaults: both bounds are DateTime.Now, so only rows
        /// whose ArrivedDate falls on today are loaded, with no status or ID filter.
        /// </summary>
        public Cd_Shipping_Declaration(GARRERIAMain ftsmain) : base(ftsmain, TABLE_NAME)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the query is skipped and no rows are loaded; LoadFields still runs, so
        /// field metadata is available either way.
        /// </summary>
        public Cd_Shipping_Declaration(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, TABLE_NAME)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but nodanhmuc is also handed to the base constructor.
        /// LoadOtherDm reads NoDanhmuc to decide whether to add any lookup tables.
        /// </summary>
        public Cd_Shipping_Declaration(GARRERIAMain ftsmain, Boolean isempty, Boolean nodanhmuc) : base(ftsmain, TABLE_NAME, nodanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Adopts an existing DataSet without querying the database; only the field list is built.
        /// </summary>
        public Cd_Shipping_Declaration(GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, TABLE_NAME)
        {
            LoadFields();
        }

        /// <summary>
        /// Like the DataSet constructor, but also passes an explicit tablename to the base
        /// alongside TABLE_NAME.
        /// </summary>
        public Cd_Shipping_Declaration(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename) : base(ftsmain, ds, tablename, TABLE_NAME)
        {
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection on each call rather than appending to it. Each entry comes from
        /// FieldManager for this TableName with the DbType given, and the entries keep the order
        /// listed.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DeclarationID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContainerID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShipID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JDTime", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VoyNo", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OldField", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POV", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FPOD", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BlNo", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount", DbType.Double),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Weight", DbType.Double),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CargoDes", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CbmWeight", DbType.Double),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VesselName", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PODPortId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PODArrivalDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PODUnLoadCompleteDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PODTerminalType", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLPortId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLArrivalDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLUnLoadCompleteDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLTerminalType", DbType.String),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PartnerLoadingTime", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PartnerArrivedTime", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransferPort", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ETADate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ForwardOrder", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransComId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BondedInPort", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SupervisionType", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ContainerType", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ClosedDate", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VoyNoA", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DestinationCode", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DestinationName", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DestinationCode2", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DestinationName2", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IllegalPort", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IllegalPortName", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransPort", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomsOutDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IllegalDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LTransPort", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RouteAgreement", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BKHQ", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ServiceRoute", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RouteCodePartner", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NodeArrivedDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NodeArrivedTime", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATADate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATATime", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FinalDestPort", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OriginalFrom", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SOCOption", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TerminalCode", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SealNumber1", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SealNumber2", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SealNumber3", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReturnPartner", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReturnDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int16),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Attribute", DbType.Int16),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedBy", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedDate", DbType.DateTime) 
            };
        }

        /// <summary>
        /// Adds lookup tables to the shared DataSet, and adds nothing at all when NoDanhmuc is
        /// true. Each block checks first and adds a table only if a table of that name is absent,
        /// so repeat calls neither duplicate nor refresh a table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // DataTableCollection.IndexOf returns -1 for a missing name, so a "< 0" result
                // means the table has not been loaded yet.
                if (DataSet.Tables.IndexOf(Declaration_Status_DM) < 0)
                {
                    // The status list comes from the table named by
                    // BusinessConstant.DECLARATIONSTATUS_TABLENAME and is loaded under the name in
                    // Declaration_Status_DM, localized on COLHT.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Declaration_Status_DM, BusinessConstant.DECLARATIONSTATUS_TABLENAME, COLHT);
                }
                if (DataSet.Tables.IndexOf(Cont_DM) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Cont_DM, Cont_DB, COLHT);
                }
                if (DataSet.Tables.IndexOf(Cont_1_DM) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Cont_1_DM, Cont_1_DB, COLHT);
                }
                if (DataSet.Tables.IndexOf(Cont_2_DM) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Cont_2_DM, Cont_2_DB, COLHT);
                }
                if (DataSet.Tables.IndexOf(BondedInPort_DM) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, BondedInPort_DM, BondedInPort_DB, COLHT);
                }
                // This table is built in memory rather than loaded: each ItemCombobox from
                // GetDeclarationStatus becomes one row. Columns.Add(name) with no type creates
                // string columns, so Id and Name hold strings.
                if (DataSet.Tables.IndexOf(SupervisorStatus_DM) < 0)
                {
                    List<ItemCombobox> lstSupervisionType = Cd_Supervision_Type.GetDeclarationStatus(GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = SupervisorStatus_DM;
                    dt.Clear();
                    DataColumn IdColumn = dt.Columns.Add("Id");
                    DataColumn NameColumn = dt.Columns.Add("Name");
                    foreach (ItemCombobox item in lstSupervisionType)
                    {
                        DataRow row = dt.NewRow();
                        row["Id"] = item.Id;
                        row["Name"] = item.Name;
                        dt.Rows.Add(row);
                    }
                    DataSet.Tables.Add(dt);
                }
                // Same in-memory pattern as the block above, filled from GetTypeDeclaration under
                // TypeStatus_DM; the local variable name is reused only inside this block.
                if (DataSet.Tables.IndexOf(TypeStatus_DM) < 0)
                {
                    List<ItemCombobox> lstSupervisionType = Cd_Supervision_Type.GetTypeDeclaration(GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = TypeStatus_DM;
                    dt.Clear();
                    DataColumn IdColumn = dt.Columns.Add("Id");
                    DataColumn NameColumn = dt.Columns.Add("Name");
                    foreach (ItemCombobox item in lstSupervisionType)
                    {
                        DataRow row = dt.NewRow();
                        row["Id"] = item.Id;
                        row["Name"] = item.Name;
                        dt.Rows.Add(row);
                    }
                    DataSet.Tables.Add(dt);
                }
                // Same pattern again, filled from GetContGeneric under ContGeneric_DM.
                if (DataSet.Tables.IndexOf(ContGeneric_DM) < 0)
                {
                    List<ItemCombobox> lstSupervisionType = Cd_Supervision_Type.GetContGeneric(GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = ContGeneric_DM;
                    dt.Clear();
                    DataColumn IdColumn = dt.Columns.Add("Id");
                    DataColumn NameColumn = dt.Columns.Add("Name");
                    foreach (ItemCombobox item in lstSupervisionType)
                    {
                        DataRow row = dt.NewRow();
                        row["Id"] = item.Id;
                        row["Name"] = item.Name;
                        dt.Rows.Add(row);
                    }
                    DataSet.Tables.Add(dt);
                }
                // The SOC option lookup is loaded through TableManager like the container and
                // bonded-port tables above.
                if (DataSet.Tables.IndexOf(SOCOption_DM) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SOCOption_DM, SOCOption_DB, COLHT);
                }
            }
        }

        #region Methods

        /// <summary>
        /// Finds an Cd_Shipping_Declaration exist
        /// </summary>
        /// <returns>True if Cd_Shipping_Declaration has any rows; otherwise, false.</returns>
        public static bool IsExistDeclarationID(Base.Systems.GARRERIAMain garreriaMain, System.String DeclarationID)
        {

            // Exact equality match, unlike the substring match in LoadData. ExecuteScalar returns
            // the first column of the first row, or null when no row matches. WITH(NOLOCK) can
            // also see rows from transactions that are not yet committed.
            const string strCommand = "SELECT DeclarationID FROM dbo.[Cd_Shipping_Declaration] WITH(NOLOCK) WHERE DeclarationID =@DeclarationID";
            System.Data.Common.DbCommand command = garreriaMain.DbMain.GetSqlStringCommand(strCommand);

            garreriaMain.DbMain.AddInParameter(command, "DeclarationID", DbType.String, DeclarationID);
            object DeclarationIDExist = garreriaMain.DbMain.ExecuteScalar(command);
            // Both null and DBNull count as not found, so any matching row yields true.
            if (DeclarationIDExist != null && DeclarationIDExist != System.DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public override void LoadData()
        {
            // Truncates the start bound to midnight so that the whole first day is included.
            DateTime startDate = new DateTime(mStartDate.Year, mStartDate.Month, mStartDate.Day, 0, 0, 0);
            // Pins the end bound to 23:59:00 of its day; together with the start bound, the range
            // spans whole calendar days.
            DateTime endDate = new DateTime(mEndDate.Year, mEndDate.Month, mEndDate.Day, 23, 59, 0);

            // The date range is built by string concatenation: each date is turned into text by
            // Functions.ParseDate and placed inside quotes. The status and ID filters below use
            // parameters instead.
            string[] args = new string[8];
            args[0] = "Select [DeclarationID] , [ContainerID] , [ShipID] , [JDTime] , [VoyNo] , [OldField] , [POV] , [FPOD] , [BlNo] , [Quantity] , [Amount] , [Weight] , [CargoDes] , [CbmWeight] , [VesselName] , [PODPortId] , [PODArrivalDate] , [PODUnLoadCompleteDate] , [PODTerminalType] , [POLPortId] , [POLArrivalDate] , [POLUnLoadCompleteDate] , [POLTerminalType] , [PartnerLoadingTime] , [PartnerArrivedTime] , [TransferPort] , [ETADate] , [ForwardOrderID],[TransComID], [BondedInPort] , [SupervisionType] , [ContainerType] , [ClosedDate] , [VoyNoA] , [DestinationCode] , [DestinationName] , [DestinationCode2] , [DestinationName2] , [IllegalPort] , [IllegalPortName] , [TransPort] , [TransDate] , [CustomsOutDate] , [IllegalDate] , [LTransPort] , [RouteAgreement] , [BKHQ] , [ServiceRoute] , [RouteCodePartner] , [NodeArrivedDate] , [NodeArrivedTime] , [ATADate] , [ATATime] , [FinalDestPort] , [OriginalFrom] , [SOCOption] , [POL] , [TerminalCode] , [SealNumber1] , [SealNumber2] , [SealNumber3] , [ReturnPartner] , [ReturnDate] , [Status] , [Attribute] , [CreatedBy] , [UpdatedBy] , [CreatedDate] , [UpdatedDate] FROM Cd_Shipping_Declaration AS Declaration WITH(NOLOCK) WHERE ArrivedDate >='";
            args[1] = Functions.ParseDate(startDate);
            args[2] = "' AND ArrivedDate <='";
            args[3] = Functions.ParseDate(endDate);
            args[4] = "'";
            string sqlCommand = string.Concat(args);

            // Optional conditions must be appended before the ORDER BY clause added below, or the
            // SQL would be malformed.
            if (!string.IsNullOrEmpty(Declaration_Status))
            {
                sqlCommand += " AND Status = @Status";
            }

            if (!string.IsNullOrEmpty(DeclarationId))
            {
                // The wildcards are concatenated in SQL around the parameter, so a caller passes a
                // bare fragment with no % of its own.
                sqlCommand += " AND DeclarationID LIKE '%'+@DeclarationID+'%'";
            }

            sqlCommand += " ORDER BY Declaration.CreatedDate ASC";

            System.Data.Common.DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Both parameters are added whether or not their clauses were appended above.
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Status", DbType.String, Declaration_Status);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DeclarationID", DbType.String, DeclarationId);
            // Clears rows already in the table so that a reload replaces the earlier result
            // instead of merging into it.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Fills the table named TableName inside the shared DataSet, creating it on the first
            // load.
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            // Rebinds DataTable to the DataSet's table, because on the first load it may have only
            // just been created by LoadDataSet.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        /// <summary>
        /// Finds an Cd_Shipping_Container exist
        /// </summary>
        /// <returns>True if Cd_Shipping_Container has any rows; otherwise, false.</returns>
        public static bool IsExistCont(Base.Systems.GARRERIAMain garreriaMain, System.String contid)
        {

            // Checks for a container by ContainerID alone, in any declaration; see
            // IsExistContTranShip for the per-declaration check.
            const string strCommand = "SELECT ContainerID FROM dbo.[Cd_Shipping_Container] WITH(NOLOCK) WHERE ContainerID =@ContainerID";
            System.Data.Common.DbCommand command = garreriaMain.DbMain.GetSqlStringCommand(strCommand);

            garreriaMain.DbMain.AddInParameter(command, "ContainerID", DbType.String, contid);
            object contexist = garreriaMain.DbMain.ExecuteScalar(command);
            if (contexist != null && contexist != System.DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Finds an Cd_Shipping_Ship exist
        /// </summary>
        /// <returns>True if Cd_Shipping_Ship has any rows; otherwise, false.</returns>
        public static bool IsExistShip(Base.Systems.GARRERIAMain garreriaMain, System.String shipid)
        {

            // Looks up the ship table by exact ShipID; null or DBNull from ExecuteScalar means not
            // found.
            const string strCommand = "SELECT ShipID FROM dbo.[Cd_Shipping_Ship] WITH(NOLOCK) WHERE ShipID =@ShipID";
            System.Data.Common.DbCommand command = garreriaMain.DbMain.GetSqlStringCommand(strCommand);

            garreriaMain.DbMain.AddInParameter(command, "ShipID", DbType.String, shipid);
            object shipexist = garreriaMain.DbMain.ExecuteScalar(command);
            if (shipexist != null && shipexist != System.DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Finds an Cd_Shipping_Container exist
        /// </summary>
        /// <returns>True if Cd_Shipping_Container has any rows; otherwise, false.</returns>
        public static bool IsExistContTranShip(Base.Systems.GARRERIAMain garreriaMain, System.String declarationid, System.String containerid)
        {

            // Needs both keys to match on the same container row; SELECT top 1 1 returns the
            // constant 1 when such a row exists and null otherwise.
            const string strCommand = "SELECT top 1 1 FROM dbo.[Cd_Shipping_Container] WITH(NOLOCK) WHERE DeclarationID =@DeclarationID AND ContainerID =@ContainerID";
            System.Data.Common.DbCommand command = garreriaMain.DbMain.GetSqlStringCommand(strCommand);

            garreriaMain.DbMain.AddInParameter(command, "DeclarationID", DbType.String, declarationid);
            garreriaMain.DbMain.AddInParameter(command, "ContainerID", DbType.String, containerid);
            object shipexist = garreriaMain.DbMain.ExecuteScalar(command);
            if (shipexist != null && shipexist != System.DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Thay đổi tình trạng xử lí tờ khai
        /// </summary>
        public bool DeclarationStatusChange(string declarationid, int num, string supervisionType)
        {
            // Acts only on the first row of the loaded table and changes it in memory only;
            // nothing here writes to the database. Branches are tried in order: num > 0 with
            // supervisionType "6" sets Daxuly, then supervisionType "13" sets "13" whatever num
            // is, then num == 0 sets Chuaxuly. For example, num 0 with "13" gives "13", because
            // that branch is checked first. Num 2 with "4" matches no branch, so the row is left
            // unchanged, but the method still returns true.
            if (DataTable.Rows.Count > 0)
            {
                if (num > 0 && supervisionType == "6")
                {
                    DataTable.Rows[0][Declaration_Status_DB] = Daxuly;
                    // EndEdit ends any pending edit on the row so that the new value is kept.
                    DataTable.Rows[0].EndEdit();
                }
                else if (supervisionType == "13")
                {
                    DataTable.Rows[0][Declaration_Status_DB] = "13";
                    DataTable.Rows[0].EndEdit();
                }
                else if (num == 0)
                {
                    DataTable.Rows[0][Declaration_Status_DB] = Chuaxuly;
                    DataTable.Rows[0].EndEdit();
                }
                return true;
            }
            // False only when nothing is loaded, such as after the isempty constructor or an empty
            // date range.
            return false;
        }

        /// <summary>
        /// Reports whether at least one container row references this declaration, by exact
        /// DeclarationID match.
        /// </summary>
        private bool CheckIfDeclarationHaveAnyContainerAttach(string DeclarationID)
        {
            const string strCommand = "SELECT top 1 1 FROM dbo.[Cd_Shipping_Container] WITH(NOLOCK) WHERE DeclarationID =@DeclarationID";
            System.Data.Common.DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);

            GARRERIAMain.DbMain.AddInParameter(command, "DeclarationID", DbType.String, DeclarationID);
            object contexist = GARRERIAMain.DbMain.ExecuteScalar(command);
            // ExecuteScalar yields 1 when a row exists and null when none does, so any non-null,
            // non-DBNull value means attached.
            if (contexist != null && contexist != System.DBNull.Value)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
