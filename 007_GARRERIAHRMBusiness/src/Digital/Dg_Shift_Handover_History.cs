/*
 * Keeps a history of shift handover status changes for the DG_SHIFT_HANDOVER_HISTORY table.
 * LoadData reads the rows whose TK_KEY matches the public FR_KEY string, newest first, and gives
 * each row a readable status name from the handover status lookup. UpdateHistory adds one history
 * row to the same DataTable for a source record. FR_KEY must be set before LoadData runs, or the
 * load matches only rows with a null TK_KEY.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Shift_Handover_History : ObjectBase
    {
        /// <summary>
        /// Filter value for LoadData, kept as a string. When it is empty, DBNull is bound, so only
        /// rows with a null TK_KEY match.
        /// </summary>
        public string FR_KEY = string.Empty;
        #region Constructors
        public Dg_Shift_Handover_History(GARRERIAMain ftsmain)
            : base(ftsmain, "DG_SHIFT_HANDOVER_HISTORY")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Unlike the first constructor, this one loads data before registering fields and passes
        /// nodanhmuc on to the base.
        /// </summary>
        public Dg_Shift_Handover_History(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty)
            : base(ftsmain, "DG_SHIFT_HANDOVER_HISTORY", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dg_Shift_Handover_History(GARRERIAMain ftsmain, bool isEmpty)
               : base(ftsmain, "DG_SHIFT_HANDOVER_HISTORY")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Override Methods
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TK_KEY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_TIME", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVE_COMMENT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_BY_USER", DbType.Int32, true));
            ExcludedFieldList = "FR_KEY,EMP_ID";
        }

        public override void LoadData()
        {
            string strSql = new StringBuilder().Append("SELECT * ").AppendFormat(@"FROM {0}", this.TableName).Append(" WHERE 1 = 1 ").Append("").ToString();
            // With FR_KEY "12" the query ends "and TK_KEY = @TK_KEY ORDER BY UPDATED_TIME desc"
            // with 12 bound. When FR_KEY is empty, the null test is the only part of the filter
            // that can match.
            if (FR_KEY == string.Empty) 
            { 
                strSql = strSql + @"and (TK_KEY is null or TK_KEY = @TK_KEY) ";
            }
            else
            {
                strSql = strSql + @"and TK_KEY = @TK_KEY ";
            }
            strSql = strSql + @"ORDER BY UPDATED_TIME desc";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TK_KEY", DbType.Int32, FR_KEY == string.Empty ? DBNull.Value : FR_KEY);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            DataTable typeTable = Dg_Status_Handover.DG_DM_STATUS_HANDOVER(GARRERIAMain);
            foreach(DataRow dr in DataTable.Rows)
            {
                // The status key is quoted in the Select filter, and the STATUS_NAME of the first
                // matching lookup row is copied into EMP_STATUS_TEXT.
                DataRow typeRow = typeTable.Select(string.Format(@"STATUS_KEY = '{0}'", dr["EMP_STATUS"])).FirstOrDefault();
                dr["EMP_STATUS_TEXT"] = typeRow["STATUS_NAME"];
            }

            // Accepting the changes keeps the filled-in status names from showing as pending row
            // modifications.
            DataTable.AcceptChanges();
        }

        public void UpdateHistory(DataRow row, bool isNew, string comment, string status)
        {

            DataRow newHistory = this.DataTable.NewRow();
            newHistory["FR_KEY"] = DBNull.Value;
            // The source row's FR_KEY becomes this history row's TK_KEY, which links the history
            // to that record.
            newHistory["TK_KEY"] = row["FR_KEY"].ToString();
            newHistory["EMP_STATUS"] = status;
            newHistory["UPDATED_TIME"] = DateTime.Now;
            // A new record is logged with its own EMP_ID and an empty comment. Later changes
            // record the current user's employee id and the given comment.
            if (isNew)
            {
                newHistory["EMP_ID"] = row["EMP_ID"].ToString();
                newHistory["APPROVE_COMMENT"] = string.Empty;
            }
            else
            {
                newHistory["EMP_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                newHistory["APPROVE_COMMENT"] = comment;
            }
            newHistory["UPDATED_BY_USER"] = GARRERIAMain.UserInfo.UserID;
            // The row is added without AcceptChanges, so it remains in the Added state.
            this.DataTable.Rows.Add(newHistory);
        }



        #endregion
    }
}
