/*
 * Handles a building HR document made of one header row plus detail objects that all share the
 * manager's DataSet: it loads lookup tables, checks organization rights and transaction-number
 * uniqueness, and saves inside a DbTransaction. The constructor always builds the header and an
 * equipment object, and builds a pay-group object for CONTRACT documents, registering them in
 * ObjectList in that order. The validation and save loops walk ObjectList. A save runs the
 * security check, CheckLock, EndEdit, RemoveEmptyRows and CheckBusinessRules before any object
 * writes. If a save fails, the placeholder transaction number and related temporary numbers are
 * put back and the transaction is rolled back. Auto-approve marks new documents approved, and
 * EndEdit clears that mark for users without the approval right.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
 
namespace GARRERIA.HRMBusiness.Building
{
	public class Hr_Building_Manager : ManagerBase
	{
        /// <summary>
        /// Header object, created in every constructor call and added to ObjectList before any
        /// detail object; the organization, number and approval logic below all read its row 0.
        /// </summary>
        public Hr_Building hr_building;
        /// <summary>
        /// Equipment detail object, created for every transaction id; outside CONTRACT it also
        /// receives the transaction id as its Type.
        /// </summary>
        public Hr_Building_Equipment hr_building_equipment;
        /// <summary>
        /// Pay-group detail object, created only when the transaction id is CONTRACT, so it is null
        /// for every other id.
        /// </summary>
        public Hr_Building_Pay_Ground hr_building_pay_group;
        public bool AllowCreateInternalTransfer = false;
        /// <summary>
        /// Sub-transaction id read from the transaction lookup table by the constructor and
        /// ChangeTranId; it stays empty when the id has no row there.
        /// </summary>
        public string SubTranId = string.Empty;
        public bool StopIfNagativeInventory = false;
        public DataTable dt_item_price = new DataTable();
		public Hr_Building_Manager(GARRERIAMain ftsmain, string tran_id)
			: base(ftsmain,tran_id)
		{
			// Switches on the organization ownership checks in CheckBusinessRules; with this off,
			// only each object's own rules run.
			IsOrganizationFilter = true;
			// Loads the organization, employee and building-type lookups into the shared DataSet
			// before the header and detail objects are built on it.
			LoadDm();
			
			hr_building = new Hr_Building(ftsmain, base.DataSet, base.TranId, this);
			// Header defaults depend on the transaction id, so they are loaded straight after the
			// header is created and before it is registered.
			hr_building.LoadDefaultValue(base.TranId);
			
			ObjectList.Add(hr_building);

            // CONTRACT documents get pay-group and equipment details, with pay group registered
            // first; any other id gets only the equipment details.
            if (tran_id == Hr_Building_Tran_Type.CONTRACT)
            {
                hr_building_pay_group = new Hr_Building_Pay_Ground(ftsmain, base.DataSet, this);
                ObjectList.Add(hr_building_pay_group);

                hr_building_equipment = new Hr_Building_Equipment(ftsmain, base.DataSet, this);
                ObjectList.Add(hr_building_equipment);
            }
            else
            {
                hr_building_equipment = new Hr_Building_Equipment(ftsmain, base.DataSet, this);
                hr_building_equipment.Type = tran_id;
                ObjectList.Add(hr_building_equipment);
            }
			
			// Tells the base class which header columns hold date, number and transaction id;
			// UpdateData reads TranNoField when it swaps in generated numbers.
			base.TranDateField = "date_tran";
			base.TranNoField = "no_tran";
			base.TranIdField = "tran_id";

			// Default values are registered only after every object exists, so the objects they
			// refer to are already in ObjectList.
			RegisterDefaultValues();
            //Lấy mã giao dịch phụ
            DataRow r_tran = GetDm(Hr_Building_Table.HR_BUILDING_TRAN).Rows.Find(tran_id);
            // Rows.Find searches by the lookup table's primary key; an id with no matching row
            // leaves SubTranId as the empty string.
            if (r_tran != null)
            {
                this.SubTranId = r_tran["sub_tran_id"].ToString();
            }
		}

        /// <summary>
        /// Runs the same lookup as the constructor, but on every read and against the current
        /// TranId, so the value follows a changed TranId; returns an empty string when no row
        /// matches.
        /// </summary>
        public string TranSubClass
        {
            get
            {
                DataRow r_tran = GetDm(Hr_Building_Table.HR_BUILDING_TRAN).Rows.Find(this.TranId);
                if (r_tran != null)
                {
                    return r_tran["sub_tran_id"].ToString();
                }

                return string.Empty;
            }
        }

		#region Init configs
		/// <summary>
		/// Registers defaults for the settings this class reads: editing approved documents,
		/// automatic numbering used by UpdateData, auto approve used by AddNewData and EndEdit,
		/// duplicate numbers used by CheckDuplicateTranNo, and the template string that filters the
		/// user lookup.
		/// </summary>
		protected override void InsertDefaultConfigs()
		{
			InsertConfigValue(ConfigVariables.ALLOW_EDIT_APPROVED, "0",
				false);

			InsertConfigValue(ConfigVariables.AUTO_GEN_TRANNO, "0",
				false);

			InsertConfigValue(ConfigVariables.AUTO_APPROVE, "0",
				false);

            InsertConfigValue(ConfigVariables.DUPLICATE_TRANNO, "0",
                false);

			InsertConfigValue(ConfigVariables.TRAN_TEMPLATE, string.Empty, string.Empty);
		}		
		#endregion

		public override void AddNewData()
		{
			base.AddNewData();
            // Acts only when the base call left a valid header row 0; with no such row the new
            // document keeps its unapproved default.
            if (hr_building.IsValidRow(0))
            {
                // Under auto approve a new document starts approved; EndEdit decides later
                // whether the user may keep it approved.
                if(Functions.ConvertToBool(base.GetConfigValue(ConfigVariables.AUTO_APPROVE)))
                    hr_building.DataTable.Rows[0][Hr_Building_Table.IS_APPROVED] = "1";
            }
		}

		/// <summary>
		/// Ends the edit on the new detail row before handing it back, so its values are already
		/// committed when the caller reads them; the overload without a row returns the base result
		/// untouched.
		/// </summary>
		public override DataRow AddNewDetail(int detailID, DataRow r)
		{
			DataRow r1=base.AddNewDetail(detailID, r);
            r1.EndEdit();
            return r1;
		}

		public override DataRow AddNewDetail(int detailID)
		{
			return base.AddNewDetail(detailID);
		}

		/// <summary>
		/// Rebinds the header to the new TranId and reloads everything keyed on it: the
		/// sub-transaction id, the header defaults, the configs and the registered defaults.
		/// Nothing happens when the header has not been created yet.
		/// </summary>
		public override void ChangeTranId()
		{
            if (hr_building != null)
            {
                this.hr_building.TranId = this.TranId;

                //Lấy mã giao dịch phụ
                DataRow r_tran = this.GetDm(Hr_Building_Table.HR_BUILDING_TRAN).Rows.Find(this.TranId);
                if (r_tran != null)
                {
                    this.SubTranId = r_tran["sub_tran_id"].ToString();
                }
                // Defaults come first, then configs are reloaded and their defaults inserted, and
                // only then are default values registered, which matches the order the constructor
                // establishes.
                this.hr_building.LoadDefaultValue(this.TranId);
                this.LoadConfigValue();
                this.InsertDefaultConfigs();
                this.RegisterDefaultValues();
            }			
		}

        /// <summary>
        /// Runs each object's own rules first. Then, unless creating for other organizations is
        /// allowed, the header's organization must be the user's own, or a dependent child of it
        /// with CAN_EDIT_OTHER_ORGANIZATION switched on; any other case throws a GARRERIAException.
        /// </summary>
        public override void CheckBusinessRules()
        {
            foreach (ObjectBase o in ObjectList)
            {
                o.CheckBusinessRules();
            }
            if (IsOrganizationFilter && !AllowCreateOtherOrg)
            {
                ObjectBase h = ObjectList[RulesDefine.INDEX_FIRST_OBJECT_ZERO];
                if (h.IsValidRow(0))
                {
                    // A new header has no earlier version, so only its current organization is
                    // checked.
                    if (h.DataTable.Rows[0].RowState == System.Data.DataRowState.Added)
                    {
                        string _organization_id = h.GetValue(Hr_Building_Table.ORGANIZATION_ID).ToString();
                        if (_organization_id != GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(GARRERIA.Base.Business.Dm_Table.ORGANIZATION), _organization_id, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!Functions.ConvertToBool(GARRERIAMain.SystemVars[SystemConfigVariable.CAN_EDIT_OTHER_ORGANIZATION]))
                                {
                                    throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                            }
                        }
                    }
                    else
                    {
                        // For an edited header both the current and the original organization must
                        // pass, so a document can be moved neither into nor out of an organization
                        // the user may not edit.
                        string _organization_id = h.GetValue(Hr_Building_Table.ORGANIZATION_ID).ToString();
                        string _original_id = h.DataTable.Rows[0][Hr_Building_Table.ORGANIZATION_ID, DataRowVersion.Original].ToString();

                        if (_organization_id != GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(GARRERIA.Base.Business.Dm_Table.ORGANIZATION), _organization_id, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!Functions.ConvertToBool(GARRERIAMain.SystemVars[SystemConfigVariable.CAN_EDIT_OTHER_ORGANIZATION]))
                                {
                                    throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                            }
                        }
                        // Example: a user in organization A edits a document that belonged to B
                        // and is now A. The current value passes, but the original B must still be
                        // a dependent child of A with the system flag on, or the save throws.
                        if (_original_id != GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(GARRERIA.Base.Business.Dm_Table.ORGANIZATION), _original_id, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!Functions.ConvertToBool(GARRERIAMain.SystemVars[SystemConfigVariable.CAN_EDIT_OTHER_ORGANIZATION]))
                                {
                                    throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                            }
                        }
                    }
                }
                else if (h.DataTable.Rows.Count > 0)
                {
                    if (h.DataTable.Rows[0].RowState == System.Data.DataRowState.Deleted)
                    {
                        // Reading the current version of a deleted DataRow throws, so the Original
                        // version supplies the organization.
                        string _original_id = h.DataTable.Rows[0][Hr_Building_Table.ORGANIZATION_ID, DataRowVersion.Original].ToString();
                        if (_original_id != GARRERIAMain.UserInfo.OrganizationID)
                        {
                            if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(GARRERIA.Base.Business.Dm_Table.ORGANIZATION), _original_id, GARRERIAMain.UserInfo.OrganizationID))
                            {
                                if (!Functions.ConvertToBool(GARRERIAMain.SystemVars[SystemConfigVariable.CAN_EDIT_OTHER_ORGANIZATION]))
                                {
                                    throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                                }
                            }
                            else
                            {
                                throw new GARRERIAException("Bạn không có quyền chỉnh sửa chứng từ của đơn vị khác");
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Looks for a header with the same organization, transaction id and number, whose date is
		/// in the same calendar year as this header's date and inside the current-year range. Any
		/// hit throws DUPLICATED_TRANNO_DETAIL. The check is skipped for a deleted header or when
		/// DUPLICATE_TRANNO allows repeats.
		/// </summary>
		public override void CheckDuplicateTranNo()
		{
			if(hr_building.DataTable.Rows.Count>RulesDefine.INDEX_FIRST_OBJECT_ZERO)
			{
				if(hr_building.DataTable.Rows[RulesDefine.INDEX_FIRST_OBJECT_ZERO].RowState != DataRowState.Deleted)
				{
					if(!Functions.ConvertToBool(base.GetConfigValue(ConfigVariables.DUPLICATE_TRANNO)))
					{
						DataRow r=hr_building.DataTable.Rows[0];
						// Row values travel as command parameters; only the current-year start and
						// end are placed in the text, through Functions.ParseDate.
						string _sql = "SELECT " + Dm_Organization.ORGANIZATION_ID + " FROM " + hr_building.TableName
                            + " WHERE " + Hr_Building_Table.ORGANIZATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.ORGANIZATION_ID)
                            + " AND " + Hr_Building_Table.TRAN_ID_FIELD + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.TRAN_ID_FIELD)
                            + " AND " + Hr_Building_Table.NO_TRAN_FIELD + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.NO_TRAN_FIELD)
                            + " AND YEAR(" + Hr_Building_Table.DATE_TRAN_FIELD + ") = YEAR(" + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.DATE_TRAN_FIELD) + ")"
                            + " AND " + Hr_Building_Table.DATE_TRAN_FIELD + " >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                            + " AND " + Hr_Building_Table.DATE_TRAN_FIELD + " <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

						DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.ORGANIZATION_ID, DbType.Int32, r[Hr_Building_Table.ORGANIZATION_ID]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.TRAN_ID_FIELD, DbType.String, r[Hr_Building_Table.TRAN_ID_FIELD]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.NO_TRAN_FIELD, DbType.String, r[Hr_Building_Table.NO_TRAN_FIELD]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.DATE_TRAN_FIELD, DbType.DateTime, r[Hr_Building_Table.DATE_TRAN_FIELD]);
						object val=GARRERIAMain.DbMain.ExecuteScalar(cmd);
						// ExecuteScalar returns null when no row matches and DBNull when the first
						// column holds NULL; both mean no clash.
						if(val!=null && val!=System.DBNull.Value)
						{
							throw new GARRERIAException(null,GARRERIA.Base.Services.MessageList.DUPLICATED_TRANNO_DETAIL,
								hr_building.TableName,
								Hr_Building_Table.NO_TRAN_FIELD,0,
								r[Hr_Building_Table.NO_TRAN_FIELD].ToString().Trim());
						}
					}
				}
			}
		}

        /// <summary>
        /// Same query as the parameterless overload, but it tests a number supplied by the caller,
        /// so a candidate can be checked before it is written into the header row.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (hr_building.DataTable.Rows.Count > RulesDefine.INDEX_FIRST_OBJECT_ZERO)
            {
                if (hr_building.DataTable.Rows[RulesDefine.INDEX_FIRST_OBJECT_ZERO].RowState != DataRowState.Deleted)
                {
                    if (!Functions.ConvertToBool(base.GetConfigValue(ConfigVariables.DUPLICATE_TRANNO)))
                    {
                        DataRow r = hr_building.DataTable.Rows[0];
                        string _sql = "SELECT " + Dm_Organization.ORGANIZATION_ID + " FROM " + hr_building.TableName
                            + " WHERE " + Hr_Building_Table.ORGANIZATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.ORGANIZATION_ID)
                            + " AND " + Hr_Building_Table.TRAN_ID_FIELD + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.TRAN_ID_FIELD)
                            + " AND " + Hr_Building_Table.NO_TRAN_FIELD + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.NO_TRAN_FIELD)
                            + " AND YEAR(" + Hr_Building_Table.DATE_TRAN_FIELD + ") = YEAR(" + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.DATE_TRAN_FIELD) + ")"
                            + " AND " + Hr_Building_Table.DATE_TRAN_FIELD + " >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                            + " AND " + Hr_Building_Table.DATE_TRAN_FIELD + " <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.ORGANIZATION_ID, DbType.Int32, r[Hr_Building_Table.ORGANIZATION_ID]);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.TRAN_ID_FIELD, DbType.String, r[Hr_Building_Table.TRAN_ID_FIELD]);
                        // Only the number parameter differs from the other overload; organization,
                        // id and date still come from header row 0.
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.NO_TRAN_FIELD, DbType.String, tranno);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.DATE_TRAN_FIELD, DbType.DateTime, r[Hr_Building_Table.DATE_TRAN_FIELD]);

                        object val = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                        if (val != null && val != System.DBNull.Value)
                        {
                            throw new GARRERIAException(null, GARRERIA.Base.Services.MessageList.DUPLICATED_TRANNO_DETAIL,
                                hr_building.TableName,
                                Hr_Building_Table.NO_TRAN_FIELD, 0,
                                tranno);
                        }
                    }
                }
            }
        }

		/// <summary>
		/// After the base has committed pending edits, it checks whether anything changed and
		/// auto-approve is on. If so, a user without the transaction-approve execute right gets
		/// IS_APPROVED set back to "0", so an automatic approval stays only for users who could
		/// also approve by hand.
		/// </summary>
		public override void EndEdit()
		{
			base.EndEdit();
            if (hr_building.DataTable.Rows.Count > RulesDefine.INDEX_FIRST_OBJECT_ZERO)
            {
                if (hr_building.DataTable.Rows[RulesDefine.INDEX_FIRST_OBJECT_ZERO].RowState != DataRowState.Deleted)
                {
                    // GetChanges returns null when nothing changed, so an untouched document keeps
                    // its approval flag.
                    if (base.DataSet.GetChanges() != null)
                    {
                        if (Functions.ConvertToBool(base.GetConfigValue(ConfigVariables.AUTO_APPROVE)))
                        {
                            // CheckSecurityInvisible is used here as a yes/no test of the approve
                            // right rather than a check that stops the save.
                            if (!base.GARRERIAMain.SecurityManager.CheckSecurityInvisible(
                                GARRERIAFunctionCollection.TRANSACTION_APPROVE,
                                MIRORIAFunctionCollection.EXECU_TRANSACTION_APPROVE,
                                DataAction.ExecuteAction,
                                string.Empty))
                            {
                                hr_building.SetValue(Hr_Building_Table.IS_APPROVED, "0");
                            }
                        }
                    }
                }

            }

		}

        /// <summary>
        /// Returns the transaction id when a header with that id exists for the current header's
        /// organization, otherwise null. A missing organization is sent as DBNull, and SQL never
        /// matches NULL with "=", so that case also returns null.
        /// </summary>
        public object GetCorrespondingTransaction(string tranid)
        {
            string _sql = "SELECT " + Hr_Building_Table.TRAN_ID_FIELD + " FROM " + Hr_Building_Table.HR_BUILDING
                + " WHERE " + Hr_Building_Table.TRAN_ID_FIELD + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.TRAN_ID_FIELD)
                + " AND " + Hr_Building_Table.ORGANIZATION_ID + " = " + GARRERIAMain.DbMain.BuildParameterName(Hr_Building_Table.ORGANIZATION_ID);

            object _organization_id = hr_building.GetValue(Dm_Organization.ORGANIZATION_ID);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.TRAN_ID_FIELD, DbType.String, tranid);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Building_Table.ORGANIZATION_ID, DbType.Int32, _organization_id ?? DBNull.Value);

            object _result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // No matching row gives null from ExecuteScalar and a NULL column gives DBNull; both
            // leave the method as null.
            return _result != DBNull.Value ? _result : null;
        }

        /// <summary>
        /// Returns the header currency as text, or null when there is no valid header row; a DBNull
        /// currency becomes an empty string through ToString.
        /// </summary>
        public string GetCurrency()
        {
            if (hr_building.IsValidRow(0))
            {
                return hr_building.DataTable.Rows[0][Hr_Building_Table.CURRENCY_ID].ToString();
            }
            return null;
        }

		#region Restore reference numbers
		/// <summary>
		/// Only these three lookups are loaded up front; the other tables are loaded by name
		/// through LoadDm(string) when needed.
		/// </summary>
		public override void LoadDm()
		{
            LoadDm(Dm_Table.ORGANIZATION);
			LoadDm(Dm_Table.EMPLOYEE);

            LoadDm(Hr_Building_Table.HR_BUILDING_TYPE);
		}

		/// <summary>
		/// The name is upper-cased and trimmed before matching, and each case loads its table only
		/// when the DataSet does not yet hold it, so repeated calls cost nothing. A name with no
		/// case does nothing.
		/// </summary>
		public override void LoadDm(string tablename)
		{
			switch(tablename.ToUpper().Trim())
			{
                case Hr_Building_Table.HR_BUILDING_TRAN:
					if(base.DataSet.Tables.IndexOf(Hr_Building_Table.HR_BUILDING_TRAN) < 0)
                        base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Building_Table.HR_BUILDING_TRAN, Hr_Building_Table.TRANTYPE_ID, Hr_Building_Table.TRANTYPE_NAME);
					break;
                case Dm_Table.ITEM:
                    if (base.DataSet.Tables.IndexOf(Dm_Table.ITEM) < 0)
                        base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.ITEM, Dm_Table.ITEM_ID, Dm_Table.OBSOLETE);
                    break;
                case Dm_Table.EMPLOYEE:
                    if (base.DataSet.Tables.IndexOf(Dm_Table.EMPLOYEE) < 0)
                        base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.EMPLOYEE, Dm_Table.EMPLOYEE_ID, Dm_Table.EMPLOYEE_NAME);
                    break;
                case Hr_Building_Table.HR_BUILDING_TYPE:
                    if (base.DataSet.Tables.IndexOf(Hr_Building_Table.HR_BUILDING_TYPE) < 0)
                        base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Building_Table.HR_BUILDING_TYPE, Hr_Building_Table.BUILDING_TYPE_ID, Hr_Building_Table.BUILDING_TYPE_NAME);
                    break;
                case Hr_Building_Table.HR_EQUIPMENT:
                    if (base.DataSet.Tables.IndexOf(Hr_Building_Table.HR_EQUIPMENT) < 0)
                        base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Building_Table.HR_EQUIPMENT, Hr_Building_Table.EQUIPMENT_ID, Hr_Building_Table.EQUIPMENT_NAME);
                    break;
                case Dm_Table.SECUSER:
					if(base.DataSet.Tables.IndexOf(Dm_Table.SECUSER) < 0)
                    {
                        // An empty TRAN_TEMPLATE loads all users. Otherwise an IN condition on
                        // USER_ID, built from the template by Functions.PopulateString, is passed
                        // in place of the name column.
                        if (base.GetConfigValue(ConfigVariables.TRAN_TEMPLATE).ToString() == string.Empty)
                        {
                            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.SECUSER, Dm_Table.USER_ID, Dm_Table.COMP_NAME);
                        }
                        else
                        {
                            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.SECUSER, Dm_Table.USER_ID,
                                Dm_Table.USER_ID + " IN " + Functions.PopulateString(base.GetConfigValue(ConfigVariables.TRAN_TEMPLATE).ToString()));
                        }
                    }
                    break;
                case Dm_Table.ORGANIZATION_TYPE:
                    if (base.DataSet.Tables.IndexOf(Dm_Table.ORGANIZATION_TYPE) < 0)
                        base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.ORGANIZATION_TYPE, Dm_Table.ORGANIZATION_TYPE_ID, Dm_Table.ORGANIZATION_TYPE_NAME);
                    break;
				case Dm_Table.ORGANIZATION:
					if(base.DataSet.Tables.IndexOf(Dm_Table.ORGANIZATION) < 0)
                        base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.ORGANIZATION, Dm_Organization.ORGANIZATION_ID, Dm_Organization.ORG_NAME);
					break;
			}
		}

		/// <summary>
		/// Unlike LoadDm(string), this reloads its tables whether or not they are already present;
		/// building type and equipment are not reloaded here.
		/// </summary>
		public override void RefreshDm()
		{
            DataTable dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.ITEM, Dm_Table.ITEM_ID, Dm_Table.OBSOLETE);
			dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.EMPLOYEE, Dm_Table.EMPLOYEE_ID, Dm_Table.EMPLOYEE_NAME);

            // Uses the same template rule as the SECUSER case of LoadDm(string), so both paths
            // fill the user lookup the same way.
            if (base.GetConfigValue(ConfigVariables.TRAN_TEMPLATE).ToString() == string.Empty)
            {
                dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.SECUSER, Dm_Table.USER_ID, Dm_Table.COMP_NAME);
            }
            else
            {
                dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.SECUSER, Dm_Table.USER_ID,
                    Dm_Table.USER_ID + " IN " + Functions.PopulateString(base.GetConfigValue(ConfigVariables.TRAN_TEMPLATE).ToString()));
            }
            dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIA.Base.Business.Dm_Table.ORGANIZATION_TYPE, GARRERIA.Base.Business.Dm_Table.ORGANIZATION_TYPE_ID, GARRERIA.Base.Business.Dm_Table.ORGANIZATION_TYPE_NAME);
            dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.ORGANIZATION, Dm_Organization.ORGANIZATION_ID, Dm_Organization.ORG_NAME);
            dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Building_Table.HR_BUILDING_TRAN, Hr_Building_Table.TRANTYPE_ID, Hr_Building_Table.TRANTYPE_NAME);
		}
		#endregion

		/// <summary>
		/// Reloads the user lookup under the TRAN_TEMPLATE rule and the unit table through
		/// LoadTableByFilter; unlike RefreshDm, it leaves every other lookup alone.
		/// </summary>
		public void RefreshDmItem()
		{
			DataTable dt;
			if(base.GetConfigValue(ConfigVariables.TRAN_TEMPLATE).ToString() == string.Empty)
			{
				dt=base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.SECUSER, Dm_Table.USER_ID, Dm_Table.COMP_NAME);
			}
			else
			{
				dt=base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Table.SECUSER, Dm_Table.USER_ID, 
					Dm_Table.USER_ID + " IN " + Functions.PopulateString(base.GetConfigValue(ConfigVariables.TRAN_TEMPLATE).ToString()));
			}
			dt=base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, Dm_Table.UNIT, Dm_Table.UNIT_NAME);
		}

        #region Remove empty row

        /// <summary>
        /// The branch follows TranId: CONTRACT documents prune only pay-group rows, and every other
        /// id prunes only equipment rows, so the pay-group object, which exists only for CONTRACT,
        /// is never touched otherwise.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            if (this.TranId == Hr_Building_Tran_Type.CONTRACT)
            {
                this.hr_building_pay_group.RemoveEmptyRows();
            }
            else
            {
                this.hr_building_equipment.RemoveEmptyRows();
            }
        }
        #endregion
        /// <summary>
        /// Commits the row's pending edits so its proposed values become current.
        /// </summary>
        public void ValidateQuantity(DataRow row)
        {
            row.EndEdit();
        }
		#region Update Data
        /// <summary>
        /// Picks where to save. In LocalDb mode with UPDATE_DATA_VIA_SERVER on, or when Pfs exists,
        /// is Ready and this process is not AtPfs, the data is prepared and sent through
        /// UpdateDataServer. Otherwise the base local save runs.
        /// </summary>
        public override void UpdateData()
        {            
            if (base.GARRERIAMain.DbMain.WorkingMode == WorkingMode.LocalDb)
            {
                if (Functions.ConvertToBool(base.GARRERIAMain.SystemVars[SystemConfigVariable.UPDATE_DATA_VIA_SERVER]))
                {
                    this.PrepareUpdateData();
                    // mHasCheckedRules is true only while UpdateDataServer runs, after
                    // PrepareUpdateData, and is cleared again before returning.
                    this.mHasCheckedRules = true;
                    base.UpdateDataServer();
                    this.mHasCheckedRules = false;
                    return;
                }
            }
            if (base.GARRERIAMain.Pfs != null)
            {
                if (base.GARRERIAMain.Pfs.Ready && !base.GARRERIAMain.AtPfs)
                {
                    this.PrepareUpdateData();
                    this.mHasCheckedRules = true;
                    base.UpdateDataServer();
                    this.mHasCheckedRules = false;
                    return;
                }
            }
            base.UpdateData();
        }
       
        /// <summary>
        /// Saves inside the caller's transaction. Any failure restores the placeholder number and
        /// related temporary numbers and attempts a rollback before the exception leaves.
        /// </summary>
        public void UpdateData(DbTransaction tran)
        {
            string _old_tran_no = string.Empty;
            string _old_tran_no_temp = string.Empty;
            try
            {
                // With the approval process on, the right checked follows the header row state:
                // Added checks add, Deleted checks delete, and anything else checks edit. With no
                // header row, no right is checked in that branch.
                if (Functions.ConvertToBool(base.GARRERIAMain.SystemVars[SystemConfigVariable.ALLOW_APPROVAL_PROCESS]))
                {
                    if (ObjectList[0].DataTable.Rows.Count > 0)
                    {
                        if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                            base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, base.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.AddAction, string.Empty);
                        else if(ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                            base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, base.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.DeleteAction, string.Empty);
                        else
                            base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, base.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.EditAction, string.Empty);
                    }
                }
                else
                {
                    base.GARRERIAMain.SecurityManager.CheckSecurity(base.GARRERIAFunction, base.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.UpdateAction, GARRERIA.Base.Classes.DataAction.EditAction);
                }
                // Lock check, edit commit, empty-row pruning and rule checks all run before any
                // change snapshot is taken, so the snapshot reflects the pruned, validated rows.
                CheckLock();
                EndEdit();
                RemoveEmptyRows();
                CheckBusinessRules();
                DataSet changes = base.DataSet.GetChanges();
                if (changes != null)
                {
                    // When the header number equals the TRANNO_TEMP_PREFIX placeholder, a
                    // temporary number is drawn within the transaction and checked for duplicates.
                    // _old_tran_no keeps the placeholder so every failure path can put it back.
                    if (Functions.ConvertToBool(base.GetConfigValue(ConfigVariables.AUTO_GEN_TRANNO)))
                    {
                        if (base.TranNoField.Length != 0)
                        {
                            if (ObjectList[0].DataTable.Rows.Count > 0)
                            {
                                if (ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                                {
                                    _old_tran_no = ObjectList[0].DataTable.Rows[0][base.TranNoField].ToString();
                                    if (_old_tran_no == GARRERIAMain.SystemVars[SystemConfigVariable.TRANNO_TEMP_PREFIX].ToString())
                                    {
                                        ObjectList[0].DataTable.Rows[0][base.TranNoField] = GetTranNoTemp(tran);
                                        CheckDuplicateTranNo();
                                    }
                                }
                            }
                        }
                    }
                    //Update related temp trannos to No Tran Temp
                    _old_tran_no_temp = UpdateOtherTranNoTemp(tran);

                    // Changes are collected again because the header number and related temporary
                    // numbers were rewritten after the first snapshot.
                    changes = base.DataSet.GetChanges();
                    if (changes != null)
                    {
                        // Each object writes its share of the changes, in ObjectList order, into
                        // the same transaction, and then UpdateOtherData runs.
                        foreach (ObjectBase o in ObjectList)
                        {
                            o.UpdateData(changes, tran);
                        }
                        UpdateOtherData(tran);
                        //update actual tranno
                        if (_old_tran_no == GARRERIAMain.SystemVars[SystemConfigVariable.TRANNO_TEMP_PREFIX].ToString()) //Nếu trannno tự sinh sau mới update
                        {
                            string _new_tran_no = GetTranNo(tran);
                        }
                        //update actual tranno
                        string _tranno_temps = UpdateOtherTranNo(tran);
                    }
                    else
                    {
                        // Nothing remained to write: the placeholder number is restored, related
                        // temporary numbers are reverted, and the transaction is rolled back.
                        if (_old_tran_no == GARRERIAMain.SystemVars[SystemConfigVariable.TRANNO_TEMP_PREFIX].ToString())
                        {
                            ObjectList[0].DataTable.Rows[0][base.TranNoField] = _old_tran_no;
                        }
                        //return old tranno
                        RestoreOtherTranNo(_old_tran_no_temp);
                        // Rollback transaction
                        try
                        {
                            // A failing rollback is swallowed so the restore steps above still
                            // complete.
                            tran.Rollback();
                        }
                        catch (Exception)
                        { }
                    }
                }
            }
            catch (GARRERIAException)
            {
                // The same restore happens here as in the general handler, but the
                // GARRERIAException is rethrown unchanged so its message reaches the caller; every
                // other exception is wrapped at the end of the handler below.
                if (_old_tran_no == GARRERIAMain.SystemVars[SystemConfigVariable.TRANNO_TEMP_PREFIX].ToString())
                {
                    ObjectList[0].DataTable.Rows[0][base.TranNoField] = _old_tran_no;
                }
                //return old tranno
                RestoreOtherTranNo(_old_tran_no_temp);
                // Rollback transaction
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                { }
                throw;
            }
            catch (Exception ex)
            {
                if (_old_tran_no == GARRERIAMain.SystemVars[SystemConfigVariable.TRANNO_TEMP_PREFIX].ToString())
                {
                    ObjectList[0].DataTable.Rows[0][base.TranNoField] = _old_tran_no;
                }
                //return old tranno
                RestoreOtherTranNo(_old_tran_no_temp);
                // Rollback transaction
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                { }
                throw new GARRERIAException(ex);
            }
        }
		#endregion

        public override void DeleteOtherData()
        {
        }

        /// <summary>
        /// Runs the transaction-approve execute check before touching the row, then sets
        /// IS_APPROVED on header row 0 and saves through UpdateData. Nothing happens without a
        /// valid header row.
        /// </summary>
        public void Approve()
        {
            if (hr_building.IsValidRow(0))
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(
                    GARRERIAFunctionCollection.TRANSACTION_APPROVE,
                    MIRORIAFunctionCollection.EXECU_TRANSACTION_APPROVE,
                    DataAction.ExecuteAction,string.Empty);

                // With AUTO_APPROVE on, the EndEdit inside the save runs an approve-right test on
                // this same flag; with AUTO_APPROVE off, EndEdit does not reset it.
                hr_building.SetValue(0, Hr_Building_Table.IS_APPROVED, "1");
                this.UpdateData();
            }
        }
	}
}
