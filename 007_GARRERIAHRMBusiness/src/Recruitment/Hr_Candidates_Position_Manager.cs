/*
 * Manages a candidate-position record as one master table and one detail table that share the
 * manager's DataSet and sit in ObjectList, so the base-class load, check and save routines reach
 * both. The constructor wires up the two objects and their defaults, and RefreshDm loads the
 * lookup tables. The ColumnValueChanged overloads copy computed lookup values into dependent
 * columns and follow chains of dependencies recursively. Before saving, UpdateData advances the
 * test, interview and final status stages on master rows and sets the matching recruitment status
 * on the candidate, while DeleteData can refuse to delete once a status has moved past New.
 */
#region

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections;
using System.Data;

#endregion

namespace GARRERIA.HRMBusiness.Recruitment {
	// manager
	public partial class Hr_Candidates_Position_Manager : ManagerBase {
		/// <summary>
		/// Master object holding the header rows; its table is the one the status, test and
		/// interview rules read.
		/// </summary>
		public Hr_Candidates_Position hr_master;
		/// <summary>
		/// Detail object whose table receives the temporary lookup columns and the hired-date and
		/// position checks.
		/// </summary>
		public Hr_Candidates_Position_Detail hr_detail;

		public Hr_Candidates_Position_Manager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id) {
			IsOrganizationFilter = GARRERIAMain.Environment.OrganizationFilter;
			LoadDm();
			hr_master = new Hr_Candidates_Position(ftsmain, DataSet, TranId);
			hr_master.LoadDefaultValue(TranId);
			hr_detail = new Hr_Candidates_Position_Detail(ftsmain, DataSet);
			hr_detail.LoadDefaultValue(TranId);

			// Order matters: master is added first and detail second, and LoadRecordWithPrkey
			// relies on the detail sitting at index 1.
			ObjectList.Add(hr_master);
			ObjectList.Add(hr_detail);
			TranDateField = Hr_Candidates_Position.TRAN_DATE_FIELD;
			TranNoField = Hr_Candidates_Position.TRAN_NO_FIELD;
			TranIdField = Hr_Candidates_Position.TRAN_ID_FIELD;

			RegisterDefaultValues();
		}

		protected override void InsertDefaultConfigs() {
			// Auto numbering is switched on for this manager, while auto-loading the tran id and
			// the default action form type are switched off.
			InsertConfigValue(CommonConfig.Symbol.AUTO_NUMBERING_SYMBOL, manager_name, true);
			InsertConfigValue(CommonConfig.Symbol.AUTO_LOADTRANID_SYMBOL, manager_name, false);
			InsertConfigValue(CommonConfig.Symbol.DEFAULT_ACTIONFORM_TYPE_SYMBOL, manager_name, false);
		}

		[GARRERIAMute]
		public override void LoadDm() {
		}

		[GARRERIAMute]
		public override void RefreshDm() {
			// Loads the need groups, candidates and their link table, plus the positions and
			// departments filtered by organization, into the shared DataSet so lookups in the
			// screens can find them.
			DataTable recruitmentNeedGroupTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Recruitment_Need_Group.TABLE_NAME, Hr_Recruitment_Need_Group.ID, TranId);
			DataTable candidatesTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Candidates.TABLE_NAME, Hr_Candidates.ID, TranId);
			DataTable hr_recruitment_need_group_candidates = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Recruitment_Need_Group_Candidates.TABLE_NAME,
				Hr_Recruitment_Need_Group_Candidates.NEED_GROUP_ID, Hr_Recruitment_Need_Group_Candidates.CANDIDATE_ID);
			DataTable positionTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Position.TABLE_NAME, Organization.FIELD);
			DataTable departmentTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_Department.TABLE_NAME, Organization.FIELD);
		}

		public override void ChangeTranId() {
			// Acts only once hr_master exists, then reapplies the tran id, defaults and config
			// values in that order.
			if (hr_master != null) {
				hr_master.SetTranId(TranId);
				hr_master.LoadDefaultValue(TranId);
				hr_detail.LoadDefaultValue(TranId);
				RegisterDefaultValues();
				LoadConfigValue();
			}
		}

		[GARRERIAMute]
		public override void RegisterDefaultValues() {
		}

		private void SetColumnValue(DataRow row, string field, object val) {
			row[field] = val;
		}

		/// <summary>
		/// Call on client with no parameter.
		/// </summary>
		[GARRERIAMute]
		public void ColumnValueChanged() {
		}

		/// <summary>
		/// Call on client with one parameter.
		/// </summary>
		[GARRERIAMute]
		public void ColumnValueChanged(DataRow row) {
		}

		/// <summary>
		/// Call on client with a field name.
		/// </summary>
		[GARRERIAMute]
		public void ColumnValueChanged(string fieldName) {
			// Nothing is recomputed while there is no master row.
			if (hr_master.DataTable.Rows.Count == 0) return;
			var listRp = new ArrayList();
			// Selects every dependency rule whose DEPENDFIELDS equals the changed field name,
			// upper-cased and trimmed.
			DataView dvDependFields = new DataView(DataSet.Tables[Dm_Table_Detail.TABLE_NAME],
				Dm_Table_Detail.DEPENDFIELDS + " = '" + fieldName.ToUpper().Trim() + "'",
				string.Empty,
				DataViewRowState.CurrentRows);
			IEnumerator ie = dvDependFields.GetEnumerator();
			while (ie.MoveNext()) {
				DataRowView r = (DataRowView)ie.Current;
				listRp.Add(r[Dm_Table_Detail.FIELD_NAME].ToString().Trim());
				// A temporary computed column named LOOKUPFIELD evaluates the rule's expression,
				// with the schema prefix stripped, for each detail row.
				DataColumn dtCol = new DataColumn(Dm_Table_Detail.LOOKUPFIELD, Type.GetType(DataType.STRING), r[Dm_Table_Detail.EXPRESSION].ToString().Replace(Table.SCHEMA, string.Empty));
				hr_detail.DataTable.Columns.Add(dtCol);

				IEnumerator iedt = hr_detail.DataTable.Rows.GetEnumerator();
				while (iedt.MoveNext()) {
					DataRow dtRow = (DataRow)iedt.Current;
					if (dtRow.RowState != DataRowState.Deleted) {
						// Copies the computed value into the dependent field on each row that is
						// not deleted; deleted rows are skipped.
						SetColumnValue(dtRow, r[Dm_Table_Detail.FIELD_NAME].ToString().Trim(), dtRow[Dm_Table_Detail.LOOKUPFIELD]);
						dtRow.EndEdit();
					}
				}

				// The column must be removed before the next rule runs, because every rule reuses
				// the same column name and adding it twice would fail.
				hr_detail.DataTable.Columns.Remove(dtCol);
			}
			// Each updated field is then treated as changed in turn. For example, if A depends on
			// B and C depends on A, a change to B updates A and then C.
			IEnumerator iepl = listRp.GetEnumerator();
			while (iepl.MoveNext()) {
				object fName = iepl.Current;
				ColumnValueChanged(fName.ToString());
			}
		}

		/// <summary>
		/// Call on client with two parameters.
		/// </summary>
		[GARRERIAMute]
		public void ColumnValueChanged(DataRow row, string fieldName) {
			// Works on a single row. That row must belong to hr_detail's table, since the
			// temporary column is added only there.
			if (hr_master.DataTable.Rows.Count == 0) return;
			var listRp = new ArrayList();
			DataView dvDependFields = new DataView(DataSet.Tables[Dm_Table_Detail.TABLE_NAME],
				Dm_Table_Detail.DEPENDFIELDS + " = '" + fieldName.ToString().Trim() + "'",
				string.Empty,
				DataViewRowState.CurrentRows);
			IEnumerator ie = dvDependFields.GetEnumerator();
			while (ie.MoveNext()) {
				DataRowView r = (DataRowView)ie.Current;
				// A rule applies when it is not released as a lookup, or when the row already has
				// a non-zero LOOKUPFIELD_ID.
				if (
					!r[Dm_Table_Detail.RELEASED].ToString().Equal(Dm_Table_Detail.Released.Yes_Lookup) ||
					Convert.ToDecimal(row[Dm_Table_Detail.LOOKUPFIELD_ID]) != decimal.Zero) {
					listRp.Add(r[Dm_Table_Detail.FIELD_NAME].ToString().Trim());
					DataColumn dtCol = new DataColumn(Dm_Table_Detail.LOOKUPFIELD, Type.GetType(DataType.STRING), r[Dm_Table_Detail.EXPRESSION].ToString().Replace(Table.SCHEMA, string.Empty));
					hr_detail.DataTable.Columns.Add(dtCol);
					SetColumnValue(row, r[Dm_Table_Detail.FIELD_NAME].ToString().Trim(), row[Dm_Table_Detail.LOOKUPFIELD]);
					row.EndEdit();
					hr_detail.DataTable.Columns.Remove(dtCol);
				}
			}
			IEnumerator iepl = listRp.GetEnumerator();
			while (iepl.MoveNext()) {
				object fName = iepl.Current;
				ColumnValueChanged(row, fName.ToString());
			}
		}

		/// <summary>
		/// Loai cac dong du lieu rong
		/// </summary>
		[GARRERIAMute]
		public override void RemoveEmptyRows() {
			hr_detail.RemoveEmptyRows();
		}

		#region Work with Database
		/// <summary>
		/// Kiem tra rang buoc du lieu tren DataSet
		/// Neu It nhat co mot dong du lieu tren DataSet bi sai excaption se duoc
		/// sinh ra
		/// </summary>
		[GARRERIAMute]
		public override void CheckBusinessRules() {
			// Each object's own rules run first, then the cross-table check below.
			foreach (ObjectBase obj in ObjectList) {
				obj.CheckBusinessRules();
			}

			//Check Approve
			int row_index = CommonConstant.ZERO;

			IEnumerator mr_master = hr_master.DataTable.Rows.GetEnumerator();
			while (mr_master.MoveNext()) {
				DataRow drMasterRow = (DataRow)mr_master.Current;
				if (drMasterRow.RowState != DataRowState.Deleted) {
					// For each master row with an Accepted status, every detail row is checked.
					if (drMasterRow[Hr_Candidates_Position.STATUS_FIELD].ToString().Equal(Hr_Candidates_Position_Status.Accepted)) {
						IEnumerator ie = hr_detail.DataTable.Rows.GetEnumerator();
						while (ie.MoveNext()) {
							DataRow drDetailRow = (DataRow)ie.Current;
							if (drDetailRow.RowState != DataRowState.Deleted) {
								// Throws when the hired-date value is present but renders as empty
								// text while POSITION_ID is exactly 0; a DBNull in either field
								// skips the check.
								if (drDetailRow[Hr_Candidates_Position_Detail.HIRED_DATE_FIELD] != null) {
									if (drDetailRow[Hr_Candidates_Position_Detail.HIRED_DATE_FIELD] != DBNull.Value) {
										if (drDetailRow[Hr_Candidates_Position_Detail.HIRED_DATE_FIELD].ToString().Equal(string.Empty)) {
											if (drDetailRow[Hr_Candidates_Position_Detail.POSITION_ID] != null) {
												if (drDetailRow[Hr_Candidates_Position_Detail.POSITION_ID] != DBNull.Value) {
													if (Convert.ToInt32(drDetailRow[Hr_Candidates_Position_Detail.POSITION_ID]) == 0) {
														throw new GARRERIAException(null, Hr_Candidates_Position_Detail.POSITION_ID, hr_detail.TableName, Hr_Candidates_Position_Detail.HIRED_DATE_FIELD, row_index);
													}
												}
											}
										}
									}
								}
							}
							// The counter advances for every detail row, deleted ones included, so
							// it follows the position in the Rows collection reported by the
							// exception.
							row_index += CommonConstant.ONE;
						}
					}
				}
			}
		}

		[GARRERIAMute]
		public override void LoadRecordWithPrkey(object key) {
			// Existing data is cleared only when both tables exist.
			if (hr_master.DataTable != null) {
				if (hr_detail.DataTable != null) {
					ClearData();
				}
			}
			ObjectList[OBJ_MASTER].LoadDataByID(key);
			// Starts at index 1 and steps by two. With the two objects added in the constructor,
			// only the detail at index 1 is loaded by foreign key.
			int i = CommonConstant.ONE;
			while (i < ObjectList.Count) {
				ObjectList[i].LoadDataByFrkey(key);
				i += CommonConstant.TWO;
			}
		}

		[GARRERIAMute]
		public override void AddNewData() {
			base.AddNewData();
			// Commits the pending edit on the new master row that the base call created.
			hr_master.EndEdit();
		}

		[GARRERIAMute]
		public override void UpdateData() {
			try {
				// Candidate statuses are switched for each changed master row before
				// base.UpdateData saves the DataSet.
				IEnumerator ie = hr_master.DataTable.Rows.GetEnumerator();
				while (ie.MoveNext()) {
					DataRow dr = (DataRow)ie.Current;
					if (dr.RowState == DataRowState.Added) {
						// A newly added row marks its candidate as joining recruitment.
						Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, dr[Hr_Candidates_Position.CANDIDATE_ID].ToString(), Hr_Candidates_Rec_Status.Joining_Recruitment);
					} else if (dr.RowState == DataRowState.Modified) {
						// Only one stage advances per save. An accepted test with an empty
						// interview opens the interview as New, and the flag then stops the final
						// status from also being opened.
						bool interviewStarted = false;
						if (dr[Hr_Candidates_Position.TEST_FIELD].ToString().Equal(Hr_Candidates_Position_Status.Accepted)) {
							if (dr[Hr_Candidates_Position.INTERVIEW_FIELD].ToString().Equal(string.Empty)) {
								dr[Hr_Candidates_Position.INTERVIEW_FIELD] = Hr_Candidates_Position_Status.New;
								dr.EndEdit();
								interviewStarted = true;
							}
						}
						if (!interviewStarted) {
							if (dr[Hr_Candidates_Position.INTERVIEW_FIELD].ToString().Equal(Hr_Candidates_Position_Status.Accepted)) {
								if (dr[Hr_Candidates_Position.STATUS_FIELD].ToString().Equal(string.Empty)) {
									dr[Hr_Candidates_Position.STATUS_FIELD] = Hr_Candidates_Position_Status.New;
									dr.EndEdit();
								}
							}
						}
						// The final status maps to the candidate status: Accepted gives
						// Can_Approved, Not_Accepted gives Fail_Recruitment, and Wait gives
						// Waiting_browse. Any other value leaves the candidate unchanged.
						if (dr[Hr_Candidates_Position.STATUS_FIELD].ToString().Equal(Hr_Candidates_Position_Status.Accepted)) {
							Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, dr[Hr_Candidates_Position.CANDIDATE_ID].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
						} else if (dr[Hr_Candidates_Position.STATUS_FIELD].ToString().Equal(Hr_Candidates_Position_Status.Not_Accepted)) {
							Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, dr[Hr_Candidates_Position.CANDIDATE_ID].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
						} else if (dr[Hr_Candidates_Position.STATUS_FIELD].ToString().Equal(Hr_Candidates_Position_Status.Wait)) {
							Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, dr[Hr_Candidates_Position.CANDIDATE_ID].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
						}
					} else if (dr.RowState == DataRowState.Deleted) {
						// A deleted row's current values cannot be read, so the candidate id comes
						// from the original version.
						Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, dr[Hr_Candidates_Position.CANDIDATE_ID, DataRowVersion.Original].ToString(), Hr_Candidates_Rec_Status.Not_Join_Recruitment);
					}
				}
			} catch (GARRERIAException ex) {
				throw ex;
			}
			base.UpdateData();
		}
		#endregion

		#region [ Delete Data]
		/// <summary>
		/// Kiem tra xem trang thai duyet neu la da duyet k cho xoa
		/// </summary>
		[GARRERIAMute]
		public override void DeleteData() {
			// Only the first master row's status is consulted.
			if (hr_master.DataTable.Rows.Count > CommonConstant.ZERO) {
				string status = hr_master.DataTable.Rows[CommonConstant.ZERO][Hr_Candidates_Position.STATUS_FIELD].ToString();
				// When the Level3 check on the master's ListLevel passes, a status that is neither
				// empty nor New blocks the delete with an error message, and base.DeleteData is
				// not reached.
				if (Hr_Level_Permission_Type.CheckPermission(hr_master.ListLevel, Hr_Level_Permission_Type.Level3)) {
					if (!status.Equal(string.Empty)) {
						if (!status.Equal(Hr_Candidates_Position_Status.New)) {
							GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(ConstantMessageID.ERROR_103));
							return;
						}
					}
				}
			}
			base.DeleteData();
		}
		#endregion
	}
}
