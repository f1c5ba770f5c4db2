/*
 * Holds the rounds of a recruitment group as rows in a DataSet table. It either loads those rows
 * itself or wraps a DataSet it is given, and then registers the column definitions. Before saving,
 * CheckBusinessRules checks each row that is not deleted: GroupID and Code are required,
 * IndexRound must be at least 1, and IndexRound must not repeat within a group. It also stamps the
 * audit columns with the server time, the current user and the network. NextIndexRound and
 * IsValidIndexRound query the stored rounds of one group: the first proposes the next number, and
 * the second is used by the validation of new rows. LoadOtherDm and RefreshDm pull related lookup
 * tables into the same DataSet.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    public class Dm_Recruitment_Group_Round : ObjectBase
    {
        /// <summary>
        /// Loads the rows first and then registers the fields, so the object is ready to edit right
        /// after construction.
        /// </summary>
        public Dm_Recruitment_Group_Round(GARRERIAMain ftsmain) : base(ftsmain, @"Dm_Recruitment_Group_Round")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty set, the load is skipped and only the field list is built, which gives an
        /// object for new rows without querying existing data.
        /// </summary>
        public Dm_Recruitment_Group_Round(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, @"Dm_Recruitment_Group_Round")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Uses the supplied DataSet as its data and does no load of its own.
        /// </summary>
        public Dm_Recruitment_Group_Round(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, @"Dm_Recruitment_Group_Round")
        {
            this.LoadFields();
        }

        public Dm_Recruitment_Group_Round(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, @"Dm_Recruitment_Group_Round")
        {
            this.LoadFields();
        }
        /// <summary>
        /// Builds a new list on every call, so calling it again replaces the field set rather than
        /// adding duplicates. The DbType passed for each column sets its parameter type, for
        /// example Int32 for IndexRound and IndexOrder and DateTime for the audit dates.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            #region Add Fields Infor

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"Status", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"Code", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"GroupID", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"IndexRound", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"IndexOrder", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"Description", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"Notes", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"CreatedBy", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"CreatedDate", DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"CreatedNetwork", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"ModifiedBy", DbType.AnsiString, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"ModifiedDate", DbType.DateTime, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, @"ModifiedNetwork", DbType.AnsiString, false));

            #endregion

        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet has no table of that name yet, so
        /// repeated calls do not query again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(@"Dm_Recruitment_Group") < 0)
            {
                string checkSql = @"_HRM_FW_Dm_Recruitment_Group_SEL_BY_LstCode";
                DataTable dmTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, @"Dm_Recruitment_Group", @"cls_Dm_Recruitment_Group", "GroupID", checkSql);
            }

            if (DataSet.Tables.IndexOf(@"Hre_Profile") < 0)
            {
                string checkSql = @"_HRM_HR_Hre_Profile_SEL_BY_LstHR";
                DataTable dmTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, @"Hre_Profile", @"cls_Dm_Recruitment_Group", "GroupID", checkSql);
            }
        }

        /// <summary>
        /// Get next index round
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public int NextIndexRound(string groupID)
        {
            string sql = @"_HRM_RM2_GroupRound_SEL_MAX_IndexRound_BY_GroupID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, @"GroupID", DbType.AnsiString, groupID);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, @"Dm_Recruitment_Group_Round");
            DataRow[] rows = dt.Select();
            if (rows == null || rows.Length == 0)
            {
                return 1;
            }
            else
            {
                // The rows are sorted by IndexRound in descending order so that First() yields the
                // maximum, whether the command returns one aggregated row or many.
                return Convert.ToInt32(rows.OrderByDescending(m => m[@"IndexRound"]).First()[@"IndexRound"]) + 1;
            }
        }

        /// <summary>
        /// Check whether the index round already exists in the group
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="indexRound"></param>
        /// <returns></returns>
        public bool IsValidIndexRound(string groupID, int indexRound)
        {
            string sql = @"_HRM_RM2_Dm_Recruitment_Group_Round_SEL_BY_GroupID_AND_IndexRound";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, @"GroupID", DbType.AnsiString, groupID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, @"IndexRound", DbType.Int32, indexRound);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, @"Dm_Recruitment_Group_Round");
            return dt.AsEnumerable().Any();
        }

        /// <summary>
        /// Unlike LoadOtherDm, it runs both lookup commands without first checking whether a table
        /// is already present.
        /// </summary>
        public override void RefreshDm()
        {
            string strSql;
            DataTable dt;
            strSql = @"_HRM_FW_Dm_Recruitment_Group_SEL_BY_LstCode";
            dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, @"Dm_Recruitment_Group", @"cls_Dm_Recruitment_Group", "GroupID", strSql);

            strSql = @"_HRM_HR_Hre_Profile_SEL_BY_LstHR";
            dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, @"Dm_Recruitment_Group", @"cls_Dm_Recruitment_Group", "GroupID", strSql);
        }

        /// <summary>
        /// Stops at the first row that breaks a rule and throws with that row's position. Rows
        /// before it have already been stamped, and rows after it are left unchecked.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // A 1-based position in DataTable.Rows that is also advanced for deleted rows. A row
            // after one deleted row is therefore reported as 2.
            int rowErr = 1;
            // Read once, so every row stamped in this pass gets the same server time.
            DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            string crtUser = GARRERIAMain.UserInfo.UserID;
            string cip = GARRERIAMain.UserInfo.Local_network;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    rowErr += 1;
                    continue;
                }

                #region Check Mandatory

                if (dr[@"GroupID"].ToString().Trim() == string.Empty)
                {
                    throw new GARRERIAException(null, MessageCodes.xxxERR0066024, TableName, @"GroupID", rowErr);
                }
                if (dr[@"Code"].ToString().Trim() == string.Empty)
                {
                    throw new GARRERIAException(null, MessageCodes.xxxERR0066057, TableName, @"Code", rowErr);
                }
                // The value goes through its string form before conversion, and a round below 1 is
                // rejected. For example, 0 throws, and 1 passes.
                if (Convert.ToInt32(dr[@"IndexRound"].ToString().Trim()) < 1)
                {
                    throw new GARRERIAException(null, MessageCodes.xxxERR0066091, TableName, @"IndexRound", rowErr);
                }

                #endregion

                #region Check Unique

                // New rows are checked against the stored rows for their group through
                // IsValidIndexRound.
                if (dr.RowState == DataRowState.Added)
                {
                    if (IsValidIndexRound(dr[@"GroupID"].ToString().Trim(), Convert.ToInt32(dr[@"IndexRound"].ToString().Trim())))
                    {
                        throw new GARRERIAException(null, MessageCodes.xxxERR0066129, TableName, @"IndexRound", rowErr);
                    }
                }
                // Edited rows are checked against the rows in memory instead. Another row that is
                // not deleted, has a different Code, and has the same GroupID and IndexRound
                // causes a throw. The row itself is skipped because its Code matches. For example,
                // editing round R1 of group G to index 2 fails if R2 of group G already has index
                // 2.
                if (dr.RowState == DataRowState.Modified)
                {
                    foreach (DataRow dr2 in DataTable.Rows)
                    {
                        if (dr2.RowState == DataRowState.Deleted)
                            continue;
                        if (dr2[@"Code"].ToString().Trim() == dr[@"Code"].ToString().Trim())
                            continue;
                        if (dr2[@"GroupID"].ToString().Trim() != dr[@"GroupID"].ToString().Trim())
                            continue;
                        if (dr2[@"IndexRound"].ToString().Trim() != dr[@"IndexRound"].ToString().Trim())
                            continue;
                        throw new GARRERIAException(null, MessageCodes.xxxERR0066129, TableName, @"IndexRound", rowErr);
                    }
                }

                #endregion

                // Setting values on an Added row keeps it in the Added state, so the Modified
                // branch below does not also run for it.
                if (dr.RowState == DataRowState.Added)
                {
                    dr[@"CreatedBy"] = crtUser;
                    dr[@"CreatedDate"] = now;
                    dr[@"CreatedNetwork"] = cip;
                    dr.EndEdit();
                }

                // Edited rows get the Modified columns, and the Created columns are overwritten
                // with the same user, time and network.
                if (dr.RowState == DataRowState.Modified)
                {
                    dr[@"ModifiedBy"] = crtUser;
                    dr[@"CreatedBy"] = crtUser;
                    dr[@"ModifiedDate"] = now;
                    dr[@"CreatedDate"] = now;
                    dr[@"ModifiedNetwork"] = cip;
                    dr[@"CreatedNetwork"] = cip;
                    dr.EndEdit();
                }

                rowErr += 1;
            }
        }

        /// <summary>
        /// Assigns the function code that identifies this object's create, read, update and delete
        /// rights.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_RECRUITMENT_GROUP_ROUND;
        }
    }
}
