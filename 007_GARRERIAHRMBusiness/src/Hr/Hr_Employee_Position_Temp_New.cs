/*
 * Holds rows of the HR_EMPLOYEE_POSITION_TEMP_NEW table in the DataSet inherited from ObjectBase
 * and prepares new rows for that table. LoadFields describes the columns. LoadData,
 * LoadDataByFrkey and LoadEmptyData each clear the table and refill it, using either a select
 * built by GenSelectStringSQL or a fixed query that returns no rows. LoadEmptyData then calls
 * LoadOtherDm, which adds lookup tables to the same DataSet, but only when they are missing and
 * NoDanhmuc is false. Both AddNew overloads fill user, status and date fields and share
 * dtNextRecord, which moves forward seven days after each row they create. SetRole picks the
 * access right according to the security mode.
 */
#region using

using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.JobOfferManagement;

#endregion using

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Phiếu bổ nhiệm nhân sự
    /// </summary>
    public class Hr_Employee_Position_Temp_New : ObjectBase
    {
        public Guid Fr_Key = new Guid();
        /// <summary>
        /// Serves as the fallback key for LoadData and as the FR_KEY_INFO value written into every
        /// row made by the parameterless AddNew.
        /// </summary>
        public Guid Fr_Key_Info = new Guid();
        /// <summary>
        /// Holds the BEG_DT for the next new row. It starts at today's date when the object is
        /// built, and both AddNew overloads push it seven days ahead, so the dates run today,
        /// today+7, today+14.
        /// </summary>
        public DateTime dtNextRecord = DateTime.Today;
        public string Employee_Id = string.Empty;
        #region Constructor

        /// <summary>
        /// When isempty is false, rows are loaded at once. LoadData then runs before a caller can
        /// set Fr_Key or Fr_Key_Info, so it filters by their initial values. LoadFields runs in
        /// every case, after any load.
        /// </summary>
        public Hr_Employee_Position_Temp_New(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Tablename.HR_EMPLOYEE_POSITION_TEMP_NEW)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works like the first constructor but also passes nodanhmuc to the base constructor.
        /// </summary>
        public Hr_Employee_Position_Temp_New(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Tablename.HR_EMPLOYEE_POSITION_TEMP_NEW, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion Constructor

        #region Function Overrides

        public override void LoadFields()
        {
            // A fresh list is built on each call, so calling LoadFields again replaces the field
            // metadata instead of appending duplicate entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.FR_KEY, DbType.Guid, true));//Business key
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.DEP_KEY, DbType.Guid, true));//Organization
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.POS_KEY, DbType.Guid, true));//Position
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.LVL_KEY, DbType.Guid, true));//Level Code 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.CARE_KEY, DbType.Guid, true));//Career
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.BRCH_KEY, DbType.Guid, true));//Branch
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.EMP_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.EMP_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PRE_DEP_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PRE_POS_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.REP_DEP_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.REP_POS_KEY, DbType.Guid, true));//Report Position key 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.APVER_DEP_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.APVER_POS_KEY, DbType.Guid, true));//Report Position key
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.COM_POS_KEY, DbType.Guid, true));//Compare Position key
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.REL_CMP_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.REL_DEP_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.WORK_PLC, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PRE_WORK_PLC, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.BEG_DT, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.END_DT, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.NOTE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.NOTE_DOCUMENT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PRE_EMP_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.CLASS, DbType.String, false));//Salary Class
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.SER_NUM, DbType.Double, false));//Serial Number for insert or delete
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.GRP_KEY, DbType.Guid, true));//Group HM
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.STT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.CONF_ST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.CONF_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.CONF_DT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.LAST_CONF_ST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.DURATION, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.DURATION_TY, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.BEG_DFR_AM, DbType.Decimal, false));//Date Effect variable percent
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.BEG_DFR_PCT, DbType.Decimal, false));//Date Effect Fix
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.END_DFR_AM, DbType.Decimal, false));//Date Effect Fix
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.END_DFR_PCT, DbType.Decimal, false));//Date Effect variable percent
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.GR_MODE, DbType.Boolean, false));//Cách tính lương nhóm //1 - Tính lương bình quân trong nhóm / 0 - tính lương theo bậc
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.GR_CLASS_MODE, DbType.Boolean, false));//1 - Tính lương theo Class nhóm / 0 tính lương theo từng Class
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.GR_MEMBER_NO, DbType.Int32, false));//Số lượng nhân viên của nhóm 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.GR_CLASS, DbType.String, false));//Salary Class của nhóm 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.Status, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.LAST_UPDATED, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ACTIVATION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMP_NA, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMPADR1, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMPADR2, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMPSTC, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMP_POS_CODE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMP_POS_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMP_LVL, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TMP_DEP, DbType.String, false));
            // Comma-separated names with no spaces, handed to the base class as ExcludedFieldList.
            // It covers the keys, the workflow and confirmation columns, the group-salary settings
            // and the TMP template columns listed above.
            ExcludedFieldList = "FR_KEY,EMP_KEY,EMP_ID,STT,CONF_ST,CONF_BY,CONF_DT,GR_MODE,GR_CLASS_MODE,GR_MEMBER_NO,GR_CLASS,ACTIVATION,TMP_NA,TMPADR1,TMPADR2,TMPSTC,TMP_POS_CODE,TMP_POS_NAME,TMP_LVL,TMP_DEP,LAST_CONF_ST,PRE_EMP_KEY";
        }

        public override void LoadData()
        {
            // The reference value comes from SetEmptyGuid, so the tests below compare each key
            // with that value and not with the local new Guid() default.
            Guid emptyguid = new Guid();
            GARRERIAManager.GARRERIAGlobal.SetEmptyGuid(ref emptyguid);
            string sqlcmd = GenSelectStringSQL();

            // Fr_Key takes priority, and Fr_Key_Info is tried only when the Contrast test on
            // Fr_Key fails. When both fail, the select gets a " where 1=2 " clause, which returns
            // the table's columns with no rows.
            if (GARRERIAUtils.Contrast(Fr_Key, emptyguid))
            {
                // Turns the literal @fr_key placeholder into the provider-specific parameter name
                // that AddInParameter binds below.
                sqlcmd = GARRERIAUtils.ReplaceString(sqlcmd, "@fr_key", GARRERIAMain.BuildParameterName(FieldName.FR_KEY));
            }
            else if (GARRERIAUtils.Contrast(Fr_Key_Info, emptyguid))
            {
                sqlcmd = GARRERIAUtils.ReplaceString(sqlcmd, "@fr_key_info", GARRERIAMain.BuildParameterName(FieldName.FR_KEY_INFO));
            }
            else
            {
                sqlcmd = String.Concat(sqlcmd, " where 1=2 ");
            }

            DbCommand dbcommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);
            // Both parameters are added whichever branch ran, so the command carries a value for
            // each even when the SQL text names only one of them or none.
            GARRERIAMain.DbMain.AddInParameter(dbcommand, FieldName.FR_KEY, DbType.Guid, Fr_Key);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, FieldName.FR_KEY_INFO, DbType.Guid, Fr_Key_Info);

            // Clearing first makes the fill below replace the earlier rows instead of adding to
            // them. The table is cleared only when it already exists in the DataSet.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
        }

        /// <summary>
        /// Loads the rows whose FR_KEY_INFO matches the given key. The key is read through
        /// ToString, so it must be a Guid or a string that the Guid constructor accepts; anything
        /// else throws before any query runs.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            Guid emptyguid = new Guid(fr_key.ToString());
            // The parameter name is appended straight to the generated select. This only forms a
            // valid condition if that text ends where a bare parameter can complete a comparison
            // on FR_KEY_INFO.
            string sqlcmd = String.Concat(GenSelectStringSQL(), GARRERIAMain.BuildParameterName(FieldName.FR_KEY_INFO));
            DbCommand dbcommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, FieldName.FR_KEY_INFO, DbType.Guid, emptyguid);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
        }

        public override void LoadEmptyData()
        {
            // This query never matches a row, so the fill only creates or empties the table with
            // its current column layout, ready for AddNew.
            string sqlcmd = "SELECT * FROM HR_EMPLOYEE_POSITION_TEMP_NEW WHERE 1 = 2";
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);


            // DataTable is pointed at the freshly loaded table before the lookup tables are added
            // beside it.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are loaded at all. Each check below loads a
            // table only if the DataSet lacks it, so repeated calls neither reload nor duplicate a
            // table, and changes made to the loaded copies are kept.
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
                {
                    // This is a copy, so changes made here do not reach the shared organization
                    // table held by GARRERIAMain.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("PR_HR_LEVEL") < 0)
                {
                    // Keeps the active levels plus the row matching @fr_key, so an entry flagged
                    // inactive can still be fetched by its key. PR_HR_CAREER and
                    // PR_HR_ORGANIZATION_REL below use the same filter.
                    string sqlstr2 = "select * from PR_HR_LEVEL where (ACTIVATION = 1 or fr_key = @fr_key)";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_HR_LEVEL", "LVL_CODE"
                                               , "fr_key", sqlstr2);
                }

                if (DataSet.Tables.IndexOf("PR_HR_CAREER") < 0)
                {
                    string sqlstr3 = "select * from PR_HR_CAREER where (ACTIVATION = 1 or fr_key = @fr_key)";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_HR_CAREER", "CARE_CODE"
                                               , "fr_key", sqlstr3);
                }
                if (DataSet.Tables.IndexOf("PR_HR_STATUS") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_STATUS", "CD"
                                               , "fr_key");
                }
                if (DataSet.Tables.IndexOf("PR_HR_POSITION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_POSITION", "POS_CODE"
                                               , "fr_key");
                }
                if (DataSet.Tables.IndexOf("PR_HR_BRANCH") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_BRANCH", "BRCH_CODE"
                                               , "fr_key");
                }
                if (DataSet.Tables.IndexOf("PR_HR_EMPLOYEE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_EMPLOYEE", "EMP_ID"
                                               , "fr_key");
                }
                if (DataSet.Tables.IndexOf("PR_HR_GROUP_CODE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_GROUP_CODE", "CODE"
                                               , "fr_key");
                }

                if (DataSet.Tables.IndexOf("PR_HR_ORGANIZATION_REL") < 0)
                {
                    string sqlcud1 = "select * from PR_HR_ORGANIZATION_REL where (ACTIVATION = 1 or fr_key = @fr_key)";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_HR_ORGANIZATION_REL", "REL_DEP_CODE"
                                               , "fr_key", sqlcud1);
                }
                if (DataSet.Tables.IndexOf("PR_HR_CATEGORY_UPDATED") < 0)
                {
                    // This table and the next three are loaded through LoadTableByFilter with no
                    // SQL of their own, unlike the level, career and relation tables.
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "PR_HR_CATEGORY_UPDATED", "fr_key");
                }
                if (DataSet.Tables.IndexOf("PR_HR_JOB_OFFER_CANDIDATE") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "PR_HR_JOB_OFFER_CANDIDATE", "fr_key");
                }

                if (DataSet.Tables.IndexOf("PR_HR_COMPARE_POSITION") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "PR_HR_COMPARE_POSITION", "fr_key");
                }

                if (DataSet.Tables.IndexOf("PR_HR_COMPARE_LEVEL") < 0)
                {
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "PR_HR_COMPARE_LEVEL", "fr_key");
                }

                if (DataSet.Tables.IndexOf("PR_HR_TEMPLATE_DOC") < 0)
                {
                    // PR_HR_TEMPLATE_DOC and PR_HR_TEMPLATE_TITLE both use TMP_NA as their code
                    // column, and TMP_NA is also a column of this record.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_TEMPLATE_DOC", "TMP_NA"
                                               , "fr_key");
                }

                if (DataSet.Tables.IndexOf("PR_HR_TEMPLATE_TITLE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_HR_TEMPLATE_TITLE", "TMP_NA"
                                               , "fr_key");
                }
            }
        }

        public override DataRow AddNew()
        {
            DataRow newRow;
            newRow = base.AddNew();
            newRow[FieldName.LAST_UPDATED] = DateTime.Now;
            newRow[FieldName.FR_KEY_INFO] = Fr_Key_Info;
            newRow[FieldName.RowState] = Status_Row_State.Added;
            newRow[FieldName.CREATE_USER] = GARRERIAMain.UserInfo.Local_network;
            newRow[FieldName.LAST_UPDATED_BY] = GARRERIAMain.UserInfo.Local_network;
            newRow[FieldName.RowState] = Status_Row_State.Added;
            // New rows start as drafts, with STATUS set to the ACTIVED constant and DURATION at 0.
            // GR_MODE starts false, which the field comments tie to salary by step rather than the
            // group average.
            newRow[FieldName.STT] = Job_Tran_Status.DRAFT;
            newRow[FieldName.STATUS] = FieldName.ACTIVED;
            newRow[FieldName.BEG_DT] = dtNextRecord;
            newRow[FieldName.DURATION] = 0;
            newRow[FieldName.GR_MODE] = false;
            // Organization, position, level and career start with whatever Hr_Default_Values
            // returns for GARRERIAMain, so a new row does not begin with those keys empty.
            newRow[FieldName.DEP_KEY] = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
            newRow[FieldName.POS_KEY] = Hr_Default_Values.GetPosition_Default(GARRERIAMain);
            newRow[FieldName.LVL_KEY] = Hr_Default_Values.GetLevel_Default(GARRERIAMain);
            newRow[FieldName.CARE_KEY] = Hr_Default_Values.GetCareer_Default(GARRERIAMain);
            newRow[FieldName.FR_KEY] = Guid.NewGuid();
            // SER_NUM is set only when the maximum read here is a real number above zero, and it
            // takes that maximum itself, not the next value. A maximum of 12 gives "12", while
            // null, DBNull or 0 leaves SER_NUM as base.AddNew left it. Convert.ToInt32 rounds
            // fractional values, so 12.6 gives "13".
            object maxSer_Num = GARRERIAMain.BaseBusiness.GetMaxValueOfTable(FieldName.SER_NUM, GARRERIAMain);

            if (maxSer_Num != null && maxSer_Num != DBNull.Value)
            {

                if (Convert.ToInt32(maxSer_Num) > 0)
                {
                    newRow[FieldName.SER_NUM] = Convert.ToInt32(maxSer_Num).ToString("0");
                }
            }
            newRow.EndEdit();
            // Moves the start date a week on, so the next row added gets a later BEG_DT.
            dtNextRecord = dtNextRecord.AddDays(7);
            return newRow;
        }

        /// <summary>
        /// Copies an existing row into a new draft row. Every field listed by LoadFields is copied
        /// from the source unless the test below names it; the named columns are then set
        /// explicitly after the loop.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {

            DataRow newRow;
            newRow = base.AddNew();

            foreach (FieldInfo item in this.FieldCollection)
            {
                // The loop visits only FieldCollection, so names in this test that LoadFields
                // never adds, such as PR_KEY or RowState, never come up here; they are set after
                // the loop.
                if ((item.FieldName != FieldName.PR_KEY) && (item.FieldName != FieldName.FR_KEY)
                   && (item.FieldName != FieldName.LAST_UPDATED) && (item.FieldName != FieldName.FR_KEY_INFO)
                   && (item.FieldName != FieldName.BEG_DT) && (item.FieldName != FieldName.RowState)
                   && (item.FieldName != FieldName.CREATE_USER) && (item.FieldName != FieldName.LAST_UPDATED_BY)
                   && (item.FieldName != FieldName.STATUS) && (item.FieldName != FieldName.STT)
                   && (item.FieldName != FieldName.CONF_ST) && (item.FieldName != FieldName.CONF_BY)
                   && (item.FieldName != FieldName.PRE_EMP_KEY) && (item.FieldName != FieldName.WORK_PLC)
                   && (item.FieldName != FieldName.ACTIVATION))
                {
                    newRow[item.FieldName] = row[item.FieldName];
                }
            }

            newRow[FieldName.PR_KEY] = Guid.NewGuid();
            // The copy is linked to its source through FR_KEY, which holds the source row's
            // PR_KEY, while the copy gets its own new PR_KEY and FR_KEY_INFO.
            newRow[FieldName.FR_KEY] = row[FieldName.PR_KEY];
            newRow[FieldName.LAST_UPDATED] = DateTime.Now;
            newRow[FieldName.FR_KEY_INFO] = Guid.NewGuid();

            // The copy's RowState follows the source's DataRowState. Added stays Added and also
            // takes dtNextRecord as BEG_DT, Modified maps to Modifiled, and every other state,
            // Unchanged included, maps to Deleted. Outside the Added case, BEG_DT is neither
            // copied nor set.
            if (row.RowState == DataRowState.Added)
            {
                newRow[FieldName.BEG_DT] = dtNextRecord;
                newRow[FieldName.RowState] = Status_Row_State.Added;
            }
            else if (row.RowState == DataRowState.Modified)
            {
                newRow[FieldName.RowState] = Status_Row_State.Modifiled;
            }
            else
            {
                newRow[FieldName.RowState] = Status_Row_State.Deleted;
            }
            newRow[FieldName.CREATE_USER] = GARRERIAMain.UserInfo.Local_network;
            newRow[FieldName.LAST_UPDATED_BY] = GARRERIAMain.UserInfo.Local_network;
            newRow[FieldName.STATUS] = FieldName.ACTIVED;
            newRow[FieldName.STT] = Job_Tran_Status.DRAFT;
            newRow[FieldName.CONF_ST] = 0;
            // CONF_BY and PRE_EMP_KEY both receive the current user's ID. CONF_ST starts at 0,
            // WORK_PLC is emptied, and ACTIVATION gets the ADD_NEW_EMPLOYEE action code.
            newRow[FieldName.CONF_BY] = GARRERIAMain.UserInfo.UserID;
            newRow[FieldName.PRE_EMP_KEY] = GARRERIAMain.UserInfo.UserID;
            newRow[FieldName.WORK_PLC] = String.Empty;
            newRow[FieldName.ACTIVATION] = Hr_Employee_ActionID.ADD_NEW_EMPLOYEE;

            newRow.EndEdit();
            // dtNextRecord advances here too, even when the source was not Added and BEG_DT was
            // left unused.
            dtNextRecord = dtNextRecord.AddDays(7);
            return newRow;
        }

        public override void SetRole()
        {
            // Which right is checked depends on which security model is on: the newer model uses
            // mMIRORIAFunction and the older one uses GARRERIAFunction. Only one of the two is set.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_POSITION_TEMP_NEW;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_TEMP_NEW;
            }
        }
        #endregion Function Overrides
    }
}
