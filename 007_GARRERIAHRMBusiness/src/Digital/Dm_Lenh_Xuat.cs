/*
 * Keeps the rows of the LENH_XUAT table in the shared DataSet and writes them back to the
 * database. Each constructor chooses whether to load all matching rows, a blank row set, or
 * nothing, and calls LoadFields to describe the columns before or after that load. LoadData and
 * LoadEmptyData fill the table through named database commands, and both end by calling
 * LoadOtherDm. UpdateData closes edits and runs the rule, log and permission checks. It then sends
 * inserts, updates and deletes for the table, plus a data-log table on multi-site setups, through
 * the caller's transaction.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.Digital
{
    public partial class Dm_Lenh_Xuat : ObjectBase
    {
		/// <summary>
		/// Date passed as the ENTER parameter in LoadData, where the value 1/1/1900 selects the
		/// _ALL command instead. No constructor sets it before loading, so a load made by a
		/// constructor sees the default DateTime.MinValue, which differs from 1/1/1900 and takes
		/// the _DATE path.
		/// </summary>
		public DateTime EndDates;
		/// <summary>
		/// Defines the fields first and then loads all rows, so FieldCollection already exists when
		/// LoadData runs.
		/// </summary>
		public  Dm_Lenh_Xuat( GARRERIAMain ftsmain )
            : base(ftsmain,"LENH_XUAT")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// When isEmpty is true, the blank set is loaded before the fields are defined; when false,
        /// all data is loaded. The third constructor uses the same test and loads when isEmpty is false.
        /// </summary>
        public  Dm_Lenh_Xuat( GARRERIAMain ftsmain, bool isEmpty )
            : base(ftsmain,"LENH_XUAT")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            else
            {
                LoadEmptyData();
            }
            LoadFields();
        }
        public  Dm_Lenh_Xuat( GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc )
            : base(ftsmain,"LENH_XUAT",NoDanhmuc)
        {
            // Unlike the two-argument constructor, an isEmpty of true here runs no load at all,
            // not even the blank set, and only the field list is built.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Rebuilds the column list from scratch on each call, so calling it again replaces the
        /// earlier entries instead of duplicating them. Each entry is fetched from FieldManager for
        /// this table by column name and DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

			// The nine columns from ref_id to ref_status pass an extra false argument, while every
			// later field uses the three-argument overload.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_id", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_info", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_dtime", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_note", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_file", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_stype", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_descr", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_dtime_p", DbType.DateTime, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_status", DbType.String, false));
			// Twenty numbered ref_f string fields follow, then twenty ref_l string fields.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f01", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f02", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f03", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f04", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f05", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f06", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f07", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f08", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f09", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f10", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f11", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f12", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f13", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f14", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f15", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f16", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f17", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f18", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f19", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_f20", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l01", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l02", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l03", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l04", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l05", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l06", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l07", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l08", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l09", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l10", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l11", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l12", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l13", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l14", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l15", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l16", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l17", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l18", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l19", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_l20", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_type_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_type", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_type_p", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_lock_p", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_lock", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_agreement_grp", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_opid", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_dptid", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_catid", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_wfid", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_prcid", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_dtlid", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_ent_id", DbType.String));
			// Five DateTime fields and then five Int32 fields, each group numbered 01 to 05.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_d01", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_d02", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_d03", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_d04", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_d05", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_int01", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_int02", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_int03", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_int04", DbType.Int32));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_int05", DbType.Int32));
			// Fields for the creating and updating user and their dates, then Enter and
			// Data_Lock_ID. Data_Lock_ID is also the key column used for the data-log table in
			// UpdateData.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_id", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_create", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_create_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Update", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_update_date", DbType.DateTime));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Enter", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Data_Lock_ID", DbType.String));
        }

        /// <summary>
        /// Builds the command text from a fixed prefix plus a suffix chosen by EndDates. For
        /// example, an EndDates of 1/1/1900 gives LENH_XUAT_FIND_ByKeys_ALL, while any other date
        /// gives LENH_XUAT_FIND_ByKeys_DATE followed by the provider's name for the ENTER
        /// parameter.
        /// </summary>
        public override void LoadData()
        {
            string strSQL = "LENH_XUAT_FIND_ByKeys";
			if(EndDates != Convert.ToDateTime("1/1/1900"))
			{
				strSQL = strSQL + "_DATE " + GARRERIAMain.BuildParameterName("ENTER");
			}
			else
			{
				strSQL = strSQL + "_ALL";
			}
            // Clearing the existing table first makes LoadDataSet refill it, instead of adding the
            // new rows to the rows left from an earlier load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbComand = GARRERIAMain.DBFTSERP.GetSqlStringCommand(strSQL);
			// The ENTER parameter is added on both paths, including the _ALL path, whose text does
			// not name it.
			GARRERIAMain.DBFTSERP.AddInParameter(dbComand,"ENTER",DbType.String,EndDates);
			
            GARRERIAMain.DBFTSERP.LoadDataSet(dbComand, DataSet, TableName);
			// Runs only after the main table is filled, the same order LoadEmptyData uses.
			LoadOtherDm();
		}

        /// <summary>
        /// Loads the row set returned by LENH_XUAT_GET_BLANK under the same table name and points
        /// DataTable at that table before LoadOtherDm runs.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = "LENH_XUAT_GET_BLANK";
			GARRERIAMain.DBFTSERP.LoadDataSet(GARRERIAMain.DBFTSERP.GetSqlStringCommand(strSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Saves the pending changes of the table inside tran, which the caller supplies. This
        /// method neither commits nor rolls that transaction back.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            try
            {
                // Ending edits first pushes any row still being edited into the table, so the
                // business rules and the log see its values.
                EndEdit();
                CheckBusinessRules();
                LogData(LogTypes.ModData);

                // The system variable picks the permission model. Convert.ToBoolean returns false
                // for a null value, so such a setting falls to the single UpdateAction check
                // below. A text that is not a boolean throws and is handled by the catch.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("ALLOW_SELECT_BRANCH")))
                {
                    // In branch mode the checks run only when at least one function object is set
                    // and the table holds rows. Each flag adds its own check, so one save can be
                    // checked for add, delete and edit in turn.
                    if (GARRERIAFunction != null || mMIRORIAFunction != null)
                    {
                        // Rows.Count also counts rows marked as deleted, so a save that holds only
                        // deletions still reaches the checks.
                        if (DataTable.Rows.Count > 0)
                        {
                            if (isCheckAddNew)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.AddAction, "");
                            }
                            if (isCheckDelete)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.DeleteAction, "");
                            }
                            if (isCheckEdit)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.EditAction, "");
                            }
                        }
                    }
                }
                else
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
                }

                // One call sends the inserts, updates and deletes for all changed rows. The insert
                // and update commands leave out the ExcludedFieldList columns, and the update and
                // delete commands find rows by IdField.
                int rlt = GARRERIAMain.DBFTSERP.UpdateDataSet(DataSet, TableName, GARRERIAMain.DBFTSERP.CreateInsertCommand(TableName, DataTable, ExcludedFieldList), GARRERIAMain.DBFTSERP.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList), GARRERIAMain.DBFTSERP.CreateDeleteCommand(TableName, DataTable, IdField), tran);
                if (IsDataLog)
                {
                    // The data-log table is written only when logging is on and the setup is
                    // multi-site. It goes through the same transaction as the main save and is
                    // keyed on Data_Lock_ID.
                    if (GARRERIAMain.IsMultiSite)
                    {
                        int rltdl = GARRERIAMain.DBFTSERP.UpdateTable(mDataLog, GARRERIAMain.DBFTSERP.CreateInsertCommand(TableNameDataLog, mDataLog, "Data_Lock_ID"), GARRERIAMain.DBFTSERP.CreateUpdateCommand(TableNameDataLog, mDataLog, "Data_Lock_ID", "Data_Lock_ID"), GARRERIAMain.DBFTSERP.CreateDeleteCommand(TableNameDataLog, mDataLog, "Data_Lock_ID"), tran);
                    }
                }
                // Changes are accepted only after both writes. A failure before this point leaves
                // the rows still marked as added, modified or deleted, so the same save can be
                // tried again.
                DataSet.Tables[TableName].AcceptChanges();
            }
            catch (Exception ex)
            {
                // The error is logged and then passed to the database exception handler with the
                // table, its original name and the key field. It is then rethrown with a bare
                // throw, so the caller keeps the original stack and can roll back tran.
                ExceptionManager.SaveLogError("SaveLogError", ex);
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                throw;
            }
        }
    }
}
