/*
 * Manages building-provider records: one master provider row plus one kind of detail object chosen
 * by the transaction type (provider detail, equipment or maintenance), all sharing the manager's
 * DataSet. The constructors load lookup tables, build the master object first and then the
 * type-specific detail object, so ObjectList[0] is always the master. Saving runs
 * UpdateData(tran): security and lock checks, EndEdit, RemoveEmptyRows and CheckBusinessRules,
 * then record numbering, a per-object write inside the caller's transaction and a rollback with
 * number restore on failure. Lookups, duplicate-number checks and organization checks all read the
 * first master row.
 */
namespace GARRERIA.HRMBusiness.Building
{
	using System;
	using System.Linq;
	using System.Data;
	using System.Data.Common;

	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using GARRERIA.Base.Controls;
	using GARRERIA.Tools;
	using GARRERIA.Base;
	using GARRERIA.Base.Security;
	using GARRERIA.Base.Business;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	using CP = GARRERIA.HRMBusiness.Building.Hr_Building_Provider_Settings;
	
	#region Manager
	public partial class Hr_Building_Provider_Manager : ManagerBase
	{
		#region Truong hop cho phep tao nghiep vu dieu chuyen
		public bool AllowCreateInternalTransfer = false;
		#endregion

		#region Truong hop cho phep tai khoan
		public bool StopIfNagativeInventory;
		#endregion

		/// <summary>
		/// Holds Sub_Class_id from the Pr_Transaction_Types row whose key is the current
		/// transaction id. It stays empty when no row matches, and ChangeTranId refreshes it.
		/// </summary>
		public string SubTranId;
		/// <summary>
		/// The master object. The constructors always create it, and most methods here read only
		/// its first row.
		/// </summary>
		public Hr_Building_Provider hr_provider;
		/// <summary>
		/// Created only for WIRING_PRO, which RemoveEmptyRows reaches through its final else
		/// branch. It stays null for every other transaction id.
		/// </summary>
		public Hr_Building_Equipment hr_building_equipment;
		/// <summary>
		/// Created for NEW_PRO, and also for ACCEPT_PRO when the constructor that takes fr_key is
		/// used.
		/// </summary>
		public Hr_Building_Provider_Detail hr_provider_detail;
		/// <summary>
		/// Created for CONTRACT_PRO, BID_PRO and ACCEPT_PRO. RemoveEmptyRows uses it for exactly
		/// those three ids.
		/// </summary>
		public Hr_Building_Maintenance hr_maintenance;
		/// <summary>
		/// Set only by the second constructor. When it is non-null, LoadDm loads the
		/// Pr_Poulations_Filter table and AddNewData stamps the key and its building onto a new
		/// master row.
		/// </summary>
		public object Fr_key;

		/// <summary>
		/// The master is added to ObjectList before any detail object, because CheckBusinessRules
		/// and UpdateData(tran) treat ObjectList[0] as the master. LoadDm runs first so that the
		/// lookup tables exist before the objects are built.
		/// </summary>
		public Hr_Building_Provider_Manager(GARRERIAMain ftsmain, string tran_id): base(ftsmain, tran_id)
		{
			SubTranId = string.Empty;
			IsOrganizationFilter = true;
			LoadDm();
			
			//Master
			hr_provider = new Hr_Building_Provider(ftsmain, DataSet, TranId, this);
			hr_provider.LoadDefaultValue(TranId);
			ObjectList.Add(hr_provider);

			// Only one detail object is chosen here. ACCEPT_PRO gets just the maintenance object
			// in this constructor. A transaction id not listed here leaves the manager with the
			// master alone.
			if (tran_id == Hr_Building_Provider_Tran_Type.NEW_PRO)
			{
				hr_provider_detail = new Hr_Building_Provider_Detail(ftsmain, DataSet, this);
				ObjectList.Add(hr_provider_detail);
			}else if (tran_id == Hr_Building_Provider_Tran_Type.WIRING_PRO)
			{
				hr_building_equipment = new Hr_Building_Equipment(ftsmain, DataSet);
				hr_building_equipment.Type = tran_id;
				ObjectList.Add(hr_building_equipment);
			}
			else if (tran_id == Hr_Building_Provider_Tran_Type.CONTRACT_PRO)
			{
				hr_maintenance = new Hr_Building_Maintenance(ftsmain, DataSet);
				ObjectList.Add(hr_maintenance);
			}else if (tran_id == Hr_Building_Provider_Tran_Type.BID_PRO)
			{
				hr_maintenance = new Hr_Building_Maintenance(ftsmain, DataSet);
				ObjectList.Add(hr_maintenance);
			}else if (tran_id == Hr_Building_Provider_Tran_Type.ACCEPT_PRO)
			{
				hr_maintenance = new Hr_Building_Maintenance(ftsmain, DataSet);
				ObjectList.Add(hr_maintenance);
			}
			// Các trường bắt buộc nhập
			TranDateField = "Expiration_Date";
			// These column names tell the base class which master columns hold the date, the
			// record number and the transaction type. They must be set before
			// RegisterDefaultValues runs.
			TranNoField = "Provider_Record_Num";
			TranIdField = "Classify_Id";

			RegisterDefaultValues();

			// Rows.Find looks the row up by primary key. If no row matches, SubTranId keeps the
			// empty string set at the top.
			DataRow r = GetDm(TableName.Pr_Tran_Types).Rows.Find(tran_id);
			if (r != null)
			{
				SubTranId = r["Sub_Class_id"].ToString();
			}
		}

		/// <summary>
		/// Same build as the first constructor, except that Fr_key is kept and ACCEPT_PRO also gets
		/// a provider detail object.
		/// </summary>
		public Hr_Building_Provider_Manager(GARRERIAMain ftsmain, string tran_id, object fr_key): base(ftsmain, tran_id)
		{
			SubTranId = string.Empty;
			IsOrganizationFilter = true;
			// Fr_key is assigned before LoadDm because LoadDm reads it to decide whether to load
			// the filter table.
			Fr_key = fr_key;

			LoadDm();
			
			//Master
			hr_provider = new Hr_Building_Provider(ftsmain, DataSet, TranId, this);
			hr_provider.LoadDefaultValue(TranId);
			ObjectList.Add(hr_provider);

			if (tran_id == Hr_Building_Provider_Tran_Type.NEW_PRO)
			{
				hr_provider_detail = new Hr_Building_Provider_Detail(ftsmain, DataSet, this);
				ObjectList.Add(hr_provider_detail);
			}else if (tran_id == Hr_Building_Provider_Tran_Type.WIRING_PRO)
			{
				hr_building_equipment = new Hr_Building_Equipment(ftsmain, DataSet);
				hr_building_equipment.Type = tran_id;
				ObjectList.Add(hr_building_equipment);
			}
			else if (tran_id == Hr_Building_Provider_Tran_Type.CONTRACT_PRO)
			{
				hr_maintenance = new Hr_Building_Maintenance(ftsmain, DataSet);
				ObjectList.Add(hr_maintenance);
			}else if (tran_id == Hr_Building_Provider_Tran_Type.BID_PRO)
			{
				hr_maintenance = new Hr_Building_Maintenance(ftsmain, DataSet);
				ObjectList.Add(hr_maintenance);
			}else if (tran_id == Hr_Building_Provider_Tran_Type.ACCEPT_PRO)
			{
				// For ACCEPT_PRO the maintenance object is added before the provider detail
				// object, and both are written in that order on save.
				hr_maintenance = new Hr_Building_Maintenance(ftsmain, DataSet);
				ObjectList.Add(hr_maintenance);
				hr_provider_detail = new Hr_Building_Provider_Detail(ftsmain, DataSet, this);
				ObjectList.Add(hr_provider_detail);
			}
			// Các trường bắt buộc nhập
			TranDateField = "Expiration_Date";
			TranNoField = "Provider_Record_Num";
			TranIdField = "Classify_Id";

			RegisterDefaultValues();

			DataRow r = GetDm(TableName.Pr_Tran_Types).Rows.Find(tran_id);
			if (r != null)
			{
				SubTranId = r["Sub_Class_id"].ToString();
			}
		}

		// Các field ko thể sửa trong biz
		public string TranSubClass
		{
			get
			{
				// Unlike SubTranId, which is cached, this getter looks the value up again on every
				// read, using whatever TranId currently holds.
				DataRow r = GetDm(TableName.Pr_Tran_Types).Rows.Find(TranId);
				if (r != null)
				{
					return r["Sub_Class_id"].ToString();
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Registers each config code with its default. Man_Type_Single_DEFAULT serves as the
		/// default for the four boolean codes. The provider type list defaults to empty, which
		/// makes LoadDm filter providers by Provider_Type_Single = 1.
		/// </summary>
		protected override void InsertDefaultConfigs()
		{
			base.InsertConfigValue(CP.Config.Man_Type_Single_CODE, CP.Config.Man_Type_Single_DEFAULT, false);
			
			//Ap dung quan tri tu danh so lien tuc theo nam (chung so giua cac chi nhanh)
			base.InsertConfigValue(CP.Config.Sequence_Control_CODE, CP.Config.Man_Type_Single_DEFAULT, false);

			base.InsertConfigValue(CP.Config.Load_Config_Employee_CODE, CP.Config.Man_Type_Single_DEFAULT, false);
			
			base.InsertConfigValue(CP.Config.Allow_Update_Dup_No_CODE, CP.Config.Man_Type_Single_DEFAULT, false);

			//Loai phieu nhap
			base.InsertConfigValue(CP.Config.Provider_Type_Single_CODE, CP.Config.Provider_Type_Single_DEFAULT, string.Empty);
		}

		#region Phuong thuc nap giao dien
		/// <summary>
		/// Runs after the base class has added the blank master row, and fills that row only when
		/// it is valid.
		/// </summary>
		public override void AddNewData()
		{
			base.AddNewData();

			if (hr_provider.IsValidRow(0))
			{
				if (Fr_key != null)
				{
					// With a key from the second constructor, the row gets the key plus the
					// building id and name looked up by GetBuildingID. Both are empty strings when
					// nothing matches.
					hr_provider.DataTable.Rows[0]["Provider_Key"] = Fr_key;
					string building_name = string.Empty;
					hr_provider.DataTable.Rows[0]["Building_Dep_Id"] = GetBuildingID(GARRERIAMain, Fr_key, ref building_name);
					hr_provider.DataTable.Rows[0]["Building_Name"] = building_name;
				}

				// When the Load_Config_Employee flag is on, a new record starts unapproved.
				if (Convert.ToBoolean(GetConfigValue(CP.Config.Load_Config_Employee_CODE)))
				{
					hr_provider.DataTable.Rows[0][FieldName.APPROVED_BY] = CP.Utils.NO;
				}
			}
		}

		public override DataRow AddNewDetail(int detailID, DataRow r)
		{
			DataRow ret = base.AddNewDetail(detailID, r);
			// Ends the row's pending edit so the new detail row is committed into the table before
			// it is returned.
			ret.EndEdit();
			return ret;
		}

		public override DataRow AddNewDetail(int detailID)
		{
			return base.AddNewDetail(detailID);
		}
		#endregion

		#region Phuong thuc ho tro
		// Sub_Class_Id chi sua duoc khi TranId thay doi
		public override void ChangeTranId()
		{
			// Does nothing when the master does not exist. Otherwise it points the master at the
			// new TranId, refreshes SubTranId and reloads the defaults and config values in this
			// order, because RegisterDefaultValues depends on the values loaded before it. The
			// detail objects chosen in the constructor are not rebuilt.
			if(hr_provider != null)
			{
				hr_provider.TranId = TranId;
				
				DataRow r = GetDm(TableName.Pr_Tran_Types).Rows.Find(TranId);
				if (r != null)
				{
					SubTranId = r["Sub_Class_id"].ToString();
				}

				hr_provider.LoadDefaultValue(TranId);
				LoadConfigValue();
				InsertDefaultConfigs();
				RegisterDefaultValues();
			}
		}

		/// <summary>
		/// Every object checks its own rules first. The organization check on the master row
		/// follows, and only when organization filtering is on and creating for other organizations
		/// is not allowed.
		/// </summary>
		public override void CheckBusinessRules()
		{
			foreach (ObjectBase o in ObjectList)
			{
				o.CheckBusinessRules();
			}

			// The rule in each branch below: an organization must equal the user's own, or be a
			// dependent child of it while Allow_Edit_Child_Org is on. Anything else throws
			// INVALID_ORG_ID.
			if (IsOrganizationFilter && !AllowCreateOtherOrg)
			{
				ObjectBase masterObject = this.ObjectList[0];
				if (masterObject.IsValidRow(0))
				{
					// A new row has no original version, so only its current organization is
					// checked.
					if (masterObject.DataTable.Rows[0].RowState == DataRowState.Added)
					{
						#region Added
						string orgid = masterObject.GetValue("Organization_Id").ToString();
						if (orgid != GARRERIAMain.UserInfo.OrganizationID)
						{
							if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(TableName.Dm_Organization), orgid, GARRERIAMain.UserInfo.OrganizationID))
							{
								if (!Convert.ToBoolean(GARRERIAMain.SystemVars[CP.Config.Allow_Edit_Child_Org_CODE]))
									throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
							}
							else
								throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
						}
						#endregion
					}
					else
					{
						#region Modify

						string curr_org = masterObject.GetValue("Organization_Id").ToString();
						// For an edited row, both the current and the original organization must
						// pass. This stops a record from being moved into or out of an
						// organization the user may not edit.
						string old_org = masterObject.DataTable.Rows[0]["Organization_Id", DataRowVersion.Original].ToString();
						if (curr_org != GARRERIAMain.UserInfo.OrganizationID)
						{
							if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(TableName.Dm_Organization), curr_org, GARRERIAMain.UserInfo.OrganizationID))
							{
								if (!Convert.ToBoolean(GARRERIAMain.SystemVars[CP.Config.Allow_Edit_Child_Org_CODE]))
									throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
							}
							else
								throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
						}

						if (old_org != GARRERIAMain.UserInfo.OrganizationID)
						{
							if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(TableName.Dm_Organization), old_org, GARRERIAMain.UserInfo.OrganizationID))
							{
								if (!Convert.ToBoolean(GARRERIAMain.SystemVars[CP.Config.Allow_Edit_Child_Org_CODE]))
									throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
							}
							else
								throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
						}
						#endregion
					}
				}
				else
				{
					// A master row that is not valid here is checked only if it is deleted. Its
					// organization is read from the Original version, because a deleted row has no
					// current values.
					if (masterObject.DataTable.Rows.Count > 0)
					{
						if (masterObject.DataTable.Rows[0].RowState == DataRowState.Deleted)
						{
							string orgid = masterObject.DataTable.Rows[0]["Organization_Id", DataRowVersion.Original].ToString();
							if (orgid != GARRERIAMain.UserInfo.OrganizationID)
							{
								if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm(TableName.Dm_Organization), orgid, GARRERIAMain.UserInfo.OrganizationID))
								{
									if (!Convert.ToBoolean(GARRERIAMain.SystemVars[CP.Config.Allow_Edit_Child_Org_CODE]))
										throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
								}
								else
									throw new GARRERIAException(ErrorCode.INVALID_ORG_ID);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks for another record (a different Provider_Key) with the same branch, classify id
		/// and record number whose Expiration_Date falls in the current year. The check is skipped
		/// when the master row is unchanged or when Allow_Update_Dup_No is on.
		/// </summary>
		public override void CheckDuplicateTranNo()
		{
			if (hr_provider.DataTable.Rows.Count > 0)
			{
				if (hr_provider.DataTable.Rows[0].RowState != DataRowState.Unchanged)
				{
					// Cho phep nhap so chung tu trung de sua lai
					if (!Convert.ToBoolean(GetConfigValue(CP.Config.Allow_Update_Dup_No_CODE)))
					{
                        DataRow r = hr_provider.DataTable.Rows[0];
                        string[] str = new string[14];
                        str[0] = "SELECT " + FieldName.PROVIDER_RECORD_NUM + " FROM ";
                        str[1] = hr_provider.TableName;
                        str[2] = " WHERE " + FieldName.BRANCH_ID + " = ";
                        str[3] = GARRERIAMain.BuildParameterName(FieldName.BRANCH_ID);
                        str[4] = " AND " + FieldName.CLASSIFY_ID + " = ";
                        str[5] = GARRERIAMain.BuildParameterName(FieldName.CLASSIFY_ID);
                        str[6] = " AND " + FieldName.PROVIDER_RECORD_NUM + " = ";
                        str[7] = GARRERIAMain.BuildParameterName(FieldName.PROVIDER_RECORD_NUM);
                        str[8] = " AND " + FieldName.PROVIDER_KEY + " <> ";
                        str[9] = GARRERIAMain.BuildParameterName(FieldName.PROVIDER_KEY);
                        str[10] = " AND " + FieldName.EXPIRATION_DATE + " >= ";
                        // The year bounds are placed in the text as date literals from
                        // Functions.ParseDate. The four key values are sent as parameters.
                        str[11] = Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear);
                        str[12] = " AND " + FieldName.EXPIRATION_DATE + " <= ";
                        str[13] = Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
						string cmdText = string.Concat(str);
						DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.BRANCH_ID, DbType.AnsiString, r[FieldName.BRANCH_ID]);
						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.CLASSIFY_ID, DbType.AnsiString, r[FieldName.CLASSIFY_ID]);
						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.PROVIDER_RECORD_NUM, DbType.AnsiString, r[FieldName.PROVIDER_RECORD_NUM]);
						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.PROVIDER_KEY, DbType.AnsiString, r[FieldName.PROVIDER_KEY]);

						// ExecuteScalar returns null when no row matches and DBNull when the
						// column is null. Only an actual value counts as a duplicate and throws.
						object duplicateNumber = GARRERIAMain.DbMain.ExecuteScalar(cmd);
						if (duplicateNumber != null)
						{
							if (duplicateNumber != DBNull.Value)
							{
								throw new GARRERIAException(null, ErrorCode.SQLERR_CHECK_DUPLICATE_NODATE,
									hr_provider.TableName, FieldName.TRAN_NO, 0, ": " + r[FieldName.PROVIDER_RECORD_NUM].ToString().Trim());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same query, but the record number tested is the given tranno rather than the row's own
		/// value, so a candidate number can be checked before it is written.
		/// </summary>
		public override void CheckDuplicateTranNo(string tranno)
		{
			if (hr_provider.DataTable.Rows.Count > 0)
			{
				if (hr_provider.DataTable.Rows[0].RowState != DataRowState.Unchanged)
				{
					// Cho phep nhap so chung tu trung de sua lai
					if (!Convert.ToBoolean(GetConfigValue(CP.Config.Allow_Update_Dup_No_CODE)))
					{
                        DataRow r = hr_provider.DataTable.Rows[0];
                        string[] str = new string[14];
                        str[0] = "SELECT " + FieldName.PROVIDER_RECORD_NUM + " FROM ";
                        str[1] = hr_provider.TableName;
                        str[2] = " WHERE " + FieldName.BRANCH_ID + " = ";
                        str[3] = GARRERIAMain.BuildParameterName(FieldName.BRANCH_ID);
                        str[4] = " AND " + FieldName.CLASSIFY_ID + " = ";
                        str[5] = GARRERIAMain.BuildParameterName(FieldName.CLASSIFY_ID);
                        str[6] = " AND " + FieldName.PROVIDER_RECORD_NUM + " = ";
                        str[7] = GARRERIAMain.BuildParameterName(FieldName.PROVIDER_RECORD_NUM);
                        str[8] = " AND " + FieldName.PROVIDER_KEY + " <> ";
                        str[9] = GARRERIAMain.BuildParameterName(FieldName.PROVIDER_KEY);
                        str[10] = " AND " + FieldName.EXPIRATION_DATE + " >= ";
                        str[11] = Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear);
                        str[12] = " AND " + FieldName.EXPIRATION_DATE + " <= ";
                        str[13] = Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
						string cmdText = string.Concat(str);
						DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.BRANCH_ID, DbType.AnsiString, r[FieldName.BRANCH_ID]);
						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.CLASSIFY_ID, DbType.AnsiString, r[FieldName.CLASSIFY_ID]);
						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.PROVIDER_RECORD_NUM, DbType.AnsiString, tranno);
						GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.PROVIDER_KEY, DbType.AnsiString, r[FieldName.PROVIDER_KEY]);

						object duplicateNumber = GARRERIAMain.DbMain.ExecuteScalar(cmd);
						if (duplicateNumber != null)
						{
							if (duplicateNumber != DBNull.Value)
							{
								throw new GARRERIAException(null, ErrorCode.SQLERR_CHECK_DUPLICATE_NODATE,
									hr_provider.TableName, FieldName.TRAN_NO, 0, ": " + tranno);
							}
						}

					}
				}
			}
		}

		// Insert du lieu vao bang de thuc hien viec quan tri lich su xoa sua
		private void OnSetLogging()
		{
			// Logging happens only when IsLogging is on, and only the first master row is logged.
			// Added rows log ADD and other valid rows log EDIT with old -> new number. A row that
			// is not valid logs DELETE, with every value read from its Original version.
			if (!IsLogging) return;
			if (hr_provider.DataTable.Rows.Count > 0)
			{
				DataRow row = hr_provider.DataTable.Rows[0];
				if (hr_provider.IsValidRow(row))
				{
					if (row.RowState == DataRowState.Added)
					{
						GARRERIAMain garreriaMain = this.GARRERIAMain;
						string action = ActionType.ADD;
						string data = row[FieldName.FUNCTION_ID].ToString() + ", " + Convert.ToDateTime(row[FieldName.TRAN_DATE]).Date.ToString() + ", No: " + row[FieldName.TRAN_NO]?.ToString();
						Logging.Log(garreriaMain, action, data, true);
					}
					else
					{
						GARRERIAMain garreriaMain = this.GARRERIAMain;
						string action = ActionType.EDIT;
						// The Original version of TRAN_NO supplies the number before the edit. For
						// example, 5 changed to 7 logs "No: 5 -> 7".
						string data = row[FieldName.FUNCTION_ID].ToString() + ", Date: " + Convert.ToDateTime(row[FieldName.TRAN_DATE]).Date.ToString() + ", No: " + row[FieldName.TRAN_NO, DataRowVersion.Original]?.ToString() + " -> " + row[FieldName.TRAN_NO]?.ToString();

						Logging.Log(garreriaMain, action, data, true);
					}
				}
				else
				{
					GARRERIAMain garreriaMain = this.GARRERIAMain;
					string action = ActionType.DELETE;
					string data = row[FieldName.FUNCTION_ID, DataRowVersion.Original].ToString() + ", " + Convert.ToDateTime(row[FieldName.TRAN_DATE, DataRowVersion.Original]).Date.ToString() + ", " + row[FieldName.TRAN_NO, DataRowVersion.Original]?.ToString();
					Logging.Log(garreriaMain, action, data, true);
				}
			}
		}

		/// <summary>
		/// After the base commit, a changed master row has its approval cleared to NO when the
		/// Load_Config_Employee flag is on and the user lacks transaction-approve rights. Any edit
		/// by such a user therefore needs approving again.
		/// </summary>
		public override void EndEdit()
		{
			base.EndEdit();
			if (hr_provider.DataTable.Rows.Count > 0)
			{
				if (hr_provider.DataTable.Rows[0].RowState != DataRowState.Unchanged)
				{
					if (DataSet.GetChanges() != null)
					{
						if (Convert.ToBoolean(GetConfigValue(CP.Config.Load_Config_Employee_CODE)))
						{
							if (!GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.TRANSACTION_APPROVE, MIRORIAFunctionCollection.EXECU_TRANSACTION_APPROVE, DataAction.ExecuteAction, string.Empty))
							{
								hr_provider.SetValue(FieldName.APPROVED_BY, CP.Utils.NO);
							}
						}
						
					}
				}
			}
		}

		/// <summary>
		/// Finds the hr_providers row of type tranid whose Provider_Key equals this record's
		/// PR_KEY. A null tranid or key is sent as an empty string. The caller gets null when no
		/// row matches or when the key column is null.
		/// </summary>
		public object GetCorrespondingTransaction(string tranid)
		{
			object prkey = hr_provider.GetValue(FieldName.PR_KEY);
			string cmdText = "SELECT " + FieldName.PR_KEY + " FROM hr_providers WHERE " + FieldName.CLASSIFY_ID + " = " + GARRERIAMain.BuildParameterName(FieldName.CLASSIFY_ID) + " AND " + FieldName.PROVIDER_KEY + " = " + GARRERIAMain.BuildParameterName(FieldName.PR_KEY);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

			GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.CLASSIFY_ID, DbType.AnsiString, (object)tranid ?? string.Empty);
			GARRERIAMain.DbMain.AddInParameter(cmd, FieldName.PR_KEY, DbType.AnsiString, prkey?.ToString() ?? string.Empty);

			object correspondingKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
			if(correspondingKey == DBNull.Value) return null;
			return correspondingKey;
		}

		/// <summary>
		/// Returns null, not an empty string, when there is no valid master row.
		/// </summary>
		public string GetCurrency()
		{
			if (hr_provider.IsValidRow(0))
				return hr_provider.DataTable.Rows[0][FieldName.CURRENCY_CODE].ToString();
			return null;
		}
		#endregion

		#region Phuong thuc xu ly CSDL

		/// <summary>
		/// Pr_Poulations_Filter is loaded once, and only when Fr_key is set. It holds the distinct
		/// class rows for that key. The four lookup tables then go through the single-table
		/// overload.
		/// </summary>
		public override void LoadDm()
		{
			if (DataSet.Tables.IndexOf("Pr_Poulations_Filter") < 0)
			{
				if (Fr_key != null)
				{
					string cmdText = "SELECT DISTINCT " + FieldName.PROVIDER_KEY + ", " + FieldName.CLASS_NAME + ", " + FieldName.POULATION_DATE + " FROM " + TableName.Pr_Poulations + " WHERE " + FieldName.PROVIDER_KEY + " = " + GARRERIAMain.BuildParameterName("0");
					DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
					GARRERIAMain.DbMain.AddInParameter(cmd, "0", DbType.AnsiString, Fr_key.ToString());
					GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Poulations_Filter");
				}
			}

			LoadDm(TableName.Building_Departments);
			LoadDm(TableName.Hr_Poulations);
			LoadDm(TableName.Ko_Poulations);
			LoadDm(TableName.Pr_Poulations);
		}

		public override void LoadDm(string tablename)
		{
			// The name is upper-cased and trimmed before it is compared. Each table is loaded only
			// if the DataSet lacks it, so repeated calls cost nothing, and a name not listed here
			// is ignored.
			string tname = tablename.ToUpper().Trim();
			if (tname == TableName.Hr_Employees)
			{
				if (DataSet.Tables.IndexOf(TableName.Hr_Employees) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Employees, TableName.Building_Pc_Types, FieldName.EMPLOYEE_ID);
			}
			else if (tname == TableName.Pr_Tran_Types)
			{
				if (DataSet.Tables.IndexOf(TableName.Pr_Tran_Types) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Pr_Tran_Types, TableName.Pr_Tran_Pays, ColumnName.ClassNameCode);
			}
			else if (tname == TableName.Pr_Tran_Materials)
			{
				if (DataSet.Tables.IndexOf(TableName.Pr_Tran_Materials) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Pr_Tran_Materials, TableName.Ko_Tran_Items_Util, ColumnName.ClassNameCode);
			}
			else if (tname == TableName.Hr_Poulations)
			{
				if (DataSet.Tables.IndexOf(TableName.Hr_Poulations) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Poulations, TableName.Hr_Food_Materials, ColumnName.ClassNameCode);
			}
			else if (tname == TableName.Ko_Poulations)
			{
				if (DataSet.Tables.IndexOf(TableName.Ko_Poulations) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Ko_Poulations, TableName.Building_Pc_Units, ColumnName.ClassNameCode);
			}
			else if (tname == TableName.Hr_Customer_Kinds)
			{
				if (DataSet.Tables.IndexOf(TableName.Hr_Customer_Kinds) < 0)
				{
					// With no provider type list configured, providers are filtered by
					// Provider_Type_Single = 1. Otherwise the configured list is turned by
					// Functions.PopulateString into the IN clause.
					if (GetConfigValue(CP.Config.Provider_Type_Single_CODE).ToString() == string.Empty)
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Customer_Kinds, TableName.Providers, "Provider_Type_Single = 1");
					else
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Customer_Kinds, TableName.Providers, "Provider_Type_Id IN " + Functions.PopulateString(GetConfigValue(CP.Config.Provider_Type_Single_CODE).ToString()));
				}
			}
			else if (tname == TableName.Hr_Datasources)
			{
				if (DataSet.Tables.IndexOf(TableName.Hr_Datasources) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Datasources, TableName.Datasources, ColumnName.ClassNameCode);
			}
			else if (tname == TableName.Dm_Organization)
			{
				if (DataSet.Tables.IndexOf(TableName.Dm_Organization) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Dm_Organization, TableName.Organizations, ColumnName.ClassNameCode);
			}
			else if (tname == TableName.Pr_Poulations)
			{
				// This table is loaded by filter, not through the localized loader used by the
				// other tables.
				if (DataSet.Tables.IndexOf(TableName.Pr_Poulations) < 0)
					GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableName.Pr_Poulations, ColumnName.ClassNameCode);
			}
		}

		/// <summary>
		/// Reloads the lookup tables without checking whether they already exist. It expects Fr_key
		/// to be set, since Fr_key is read with ToString. Single quotes in the key are doubled so
		/// that the value stays inside the quoted literal.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Poulations_Filter", TableName.Poulations, "Address = '" + Fr_key.ToString().Replace("'", "''") + "'");
			DataTable dtEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Employees, TableName.Building_Pc_Types, FieldName.EMPLOYEE_ID);

			DataTable dtPoulation = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Poulations, TableName.Hr_Food_Materials, ColumnName.ClassNameCode);

			// Uses the same provider-type rule as LoadDm, so a refresh and a first load give the
			// same provider list.
			if (GetConfigValue(CP.Config.Provider_Type_Single_CODE).ToString() == string.Empty)
			{
				DataTable dtProvider = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Customer_Kinds, TableName.Providers, "Provider_Type_Single = 1");
			}
			else
			{
				DataTable dtProvider = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Customer_Kinds, TableName.Providers, "Provider_Type_Id IN " + Functions.PopulateString(GetConfigValue(CP.Config.Provider_Type_Single_CODE).ToString()));
			}

			DataTable dtDatasource = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Datasources, TableName.Datasources, ColumnName.ClassNameCode);
			DataTable dtOrg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Dm_Organization, TableName.Organizations, ColumnName.ClassNameCode);
			DataTable dtTranType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Pr_Tran_Types, TableName.Pr_Tran_Pays, ColumnName.ClassNameCode);
		}

		public void RefreshDmItem()
		{
			// Reloads only the provider list, by the same config rule, and the food materials
			// table.
			if (GetConfigValue(CP.Config.Provider_Type_Single_CODE).ToString() == string.Empty)
			{
				DataTable dtProvider = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Customer_Kinds, TableName.Providers, "Provider_Type_Single = 1");
			}
			else
			{
				DataTable dtProvider = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName.Hr_Customer_Kinds, TableName.Providers, "Provider_Type_Id IN " + Functions.PopulateString(GetConfigValue(CP.Config.Provider_Type_Single_CODE).ToString()));
			}

			DataTable dtSeafood = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableName.Hr_Food_Materials, ColumnName.ClassNameCode);
		}

		public override void RemoveEmptyRows()
		{
			// Chooses the detail object by TranId. The final branch serves WIRING_PRO, the only id
			// for which the equipment object is created.
			if (TranId == Hr_Building_Provider_Tran_Type.NEW_PRO)
			{
				hr_provider_detail.RemoveEmptyRows();
			}
			else if (TranId == Hr_Building_Provider_Tran_Type.BID_PRO)
			{
				hr_maintenance.RemoveEmptyRows();
			}
			else if (TranId == Hr_Building_Provider_Tran_Type.CONTRACT_PRO)
			{
				hr_maintenance.RemoveEmptyRows();
			}
			else if (TranId == Hr_Building_Provider_Tran_Type.ACCEPT_PRO)
			{
				hr_maintenance.RemoveEmptyRows();
			}
			else
			{
				hr_building_equipment.RemoveEmptyRows();
			}
		}

		public void ValidateQuantity(DataRow row)
		{
			// Only ends the row's pending edit. No quantity is checked here.
			row.EndEdit();
		}

		/// <summary>
		/// The record goes to the server through UpdateDataServer in two cases: in Direct mode with
		/// the FDT service on, or when Pfs is ready and this client is not running at Pfs.
		/// Otherwise the base class saves locally. mHasCheckedRules is raised only for the server
		/// call and lowered when it returns.
		/// </summary>
		public override void UpdateData()
		{
			if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Direct)
			{
				if (Convert.ToBoolean(GARRERIAMain.SystemVars[ServiceCode.FDT_SERVICE]))
				{
					this.PrepareUpdateData();
					mHasCheckedRules = true;
					base.UpdateDataServer();
					mHasCheckedRules = false;
					return;
				}
			}

			if (GARRERIAMain.Pfs != null)
			{
				if (GARRERIAMain.Pfs.Ready)
				{
					if (!GARRERIAMain.AtPfs)
					{
						this.PrepareUpdateData();
						mHasCheckedRules = true;
						base.UpdateDataServer();
						mHasCheckedRules = false;
						return;
					}
				}
			}

			base.UpdateData();
		}

		/// <summary>
		/// Saves inside the caller's transaction in this order: security, lock check, EndEdit,
		/// RemoveEmptyRows, CheckBusinessRules, numbering, then the writes. tranno and tranlist_no
		/// are kept outside the try so that the catch blocks can restore numbers.
		/// </summary>
		public void UpdateData(DbTransaction tran)
		{
			string tranno = string.Empty;
			string tranlist_no = string.Empty;
			try
			{
				// When UPDATE_DATE_CODE is on, the permission checked follows the master row state
				// (add, delete or edit). Otherwise a generic update/edit check is made.
				if (Convert.ToBoolean(GARRERIAMain.SystemVars[FieldName.UPDATE_DATE_CODE]))
				{
					if (ObjectList[0].DataTable.Rows.Count > 0)
					{
						if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
							GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.AddAction, string.Empty);
						else if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
							GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.DeleteAction, string.Empty);
						else
							GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.EditAction, string.Empty);
					}
				}
				else
					GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);

				CheckLock();

				EndEdit();

				RemoveEmptyRows();

				CheckBusinessRules();

				DataSet dsChanges = DataSet.GetChanges();
				if (dsChanges != null)
				{
					// Under sequence control, a master still carrying the temporary number from
					// No_Temp_CODE gets a real number from GetTranNoTemp(tran). That number is
					// then checked for duplicates before anything is written.
					if (Convert.ToBoolean(GetConfigValue(CP.Config.Sequence_Control_CODE)))
					{
						if (TranNoField.Length > 0)
						{
							if (ObjectList[0].DataTable.Rows.Count > 0)
							{
								if (ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Unchanged)
								{
									tranno = ObjectList[0].DataTable.Rows[0][TranNoField].ToString();

									// So chung tu dang su dung default
									if (tranno == GARRERIAMain.SystemVars[CP.Config.No_Temp_CODE].ToString())
									{
										ObjectList[0].DataTable.Rows[0][TranNoField] = GetTranNoTemp(tran);
										CheckDuplicateTranNo();
									}
								}
							}
						}
					}

					// Numbers the other objects. The returned list is kept so that
					// RestoreOtherTranNo can undo it on failure.
					tranlist_no = UpdateOtherTranNoTemp(tran);

					// Lap lai sau khi tinh TranNo cho tat ca cac doi tuong
					dsChanges = DataSet.GetChanges();
					if (dsChanges != null)
					{

						// Each object writes its own changes in ObjectList order, so the master is
						// written before its details.
						foreach (ObjectBase objectBase in ObjectList)
						{
							objectBase.UpdateData(dsChanges, tran);
						}

						UpdateOtherData(tran);

						//
						// Tra ve tranno that
						//
						if (tranno == GARRERIAMain.SystemVars[CP.Config.No_Temp_CODE].ToString())
						{
							// If the temp No is used
							string tranno2 = GetTranNo(tran);
						}


						string tranlist_no2 = UpdateOtherTranNo(tran);
					}
					else
					{
						// Tra ve tranno that neu loi
						if (tranno == GARRERIAMain.SystemVars[CP.Config.No_Temp_CODE].ToString())
						{
							// tranno still holds the temporary value in this branch, so writing it
							// back returns the master to the temporary number.
							ObjectList[0].DataTable.Rows[0][TranNoField] = tranno;
						}

						RestoreOtherTranNo(tranlist_no);

						try
						{
							tran.Rollback();
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (GARRERIAException)
			{
				// The temporary numbers are put back and the transaction is rolled back. Errors
				// from the rollback are swallowed so that the original exception is the one that
				// propagates.
				if (tranno == GARRERIAMain.SystemVars[CP.Config.No_Temp_CODE].ToString())
				{
					// If the temp No is used
					ObjectList[0].DataTable.Rows[0][TranNoField] = tranno;
				}

				RestoreOtherTranNo(tranlist_no);

				try
				{
					tran.Rollback();
				}
				catch (Exception)
				{
				}
				// A GARRERIAException is rethrown unchanged. Any other exception is wrapped before
				// it goes up.
				throw;	// Revert the error to the upper level: Client Error Handler
			}
			catch (Exception x)
			{
				// Same restore and rollback as above. The exception is then wrapped in a
				// GARRERIAException for the caller.
				if (tranno == GARRERIAMain.SystemVars[CP.Config.No_Temp_CODE].ToString())
				{
					// If the temp No is used
					ObjectList[0].DataTable.Rows[0][TranNoField] = tranno;
				}

				RestoreOtherTranNo(tranlist_no);

				try
				{
					tran.Rollback();
				}
				catch (Exception)
				{
				}
				throw new GARRERIAException(x);
			}
		}

		public void Approve()
		{
			// Works only on a valid master row. The approve permission is checked before
			// APPROVED_BY is set to YES, and the change is saved through the normal UpdateData
			// path.
			if (hr_provider.IsValidRow(0))
			{
				GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, MIRORIAFunctionCollection.EXECU_TRANSACTION_APPROVE, DataAction.ExecuteAction, string.Empty);
				hr_provider.SetValue(0, FieldName.APPROVED_BY, CP.Utils.YES);

				UpdateData();
			}
		}

		// Lay building_dep_id theo provider_key
		public string GetBuildingID(GARRERIAMain garreriaMain, object pr_key, ref string building_name)
		{
			// Reads Ko_Poulations by PR_KEY. Only the first returned row is used, with both values
			// trimmed. When no row is found, both the name and the id are empty strings.
			string cmdText = "SELECT DISTINCT Building_Dep_Id, Building_Name FROM Ko_Poulations WHERE " + FieldName.PR_KEY + " = " + garreriaMain.BuildParameterName(FieldName.PR_KEY);

			DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(cmdText);
			garreriaMain.DbMain.AddInParameter(cmd, FieldName.PR_KEY, DbType.AnsiString, pr_key);
			DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, TableName.Ko_Poulations);
			if (dt.Rows.Count > 0)
			{
				building_name = dt.Rows[0]["Building_Name"].ToString().Trim();
				return dt.Rows[0]["Building_Dep_Id"].ToString().Trim();
			}
			else
			{
				building_name = string.Empty;
				return string.Empty;
			}
		}
		#endregion
	}
	#endregion
}
