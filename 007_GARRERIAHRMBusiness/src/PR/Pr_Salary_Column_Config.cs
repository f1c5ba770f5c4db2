/*
 * Manages salary column configuration rows for one data type kept in _TypeData, loading them with
 * SQL formatted by that type and keying the table on COLUMN_ID plus COLUMN_NAME. LoadData also
 * builds a DM_HR_SALARY_COLUMN_VIEW lookup table in the same DataSet, which the instance
 * GetSalaryColumnName reads to map a column id to its name, and copies in the organization table
 * through LoadOtherDm. The type must be set before LoadData runs, because both of its queries and
 * AddNew use it. CheckBusinessRules rejects rows with a blank id, a blank label or a zero UI
 * index.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Salary_Column_Config : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loại dữ liệu (SUMARY_SALARY,SUMMARY_GROUP)
        /// </summary>
        private string _TypeData = string.Empty;

        /// <summary>
        /// Hàm tạo
        /// </summary>
        /// <param name="garreriaMain"></param>
        public Pr_Salary_Column_Config(GARRERIAMain garreriaMain, string typeData)
            : base(garreriaMain, MasterData.Pr_Salary_Column_Config)
        {
            // This assignment must come before LoadData, which formats its SQL with _TypeData; the
            // other constructors load with an empty type.
            _TypeData = typeData;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Hàm tạo khởi tạo và load dữ liệu của bảng
        /// </summary>
        /// <param name="garreriaMain"></param>
        public Pr_Salary_Column_Config(GARRERIAMain garreriaMain)
            : base(garreriaMain, MasterData.Pr_Salary_Column_Config)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Hàm tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Pr_Salary_Column_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, MasterData.Pr_Salary_Column_Config)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Hàm tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Pr_Salary_Column_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, MasterData.Pr_Salary_Column_Config)
        {
           

            // Loads no data; only the field list is built.
            LoadFields();
        }

        /// <summary>
        /// gán, lấy dữ liệu cho biến _TypeData
        /// </summary>
        public string TypeData
        {
            get
            {
                return _TypeData;
            }
            set
            {
                // Setting this does not reload anything; the new value takes effect on the next
                // LoadData or AddNew call.
                _TypeData = value;
            }
        }

        /// <summary>
        /// load toàn bộ các field của bảng vào danh sách để check security
        /// </summary>
        public override void LoadFields()
        {
            // Each GetFileLevel result is written to the shared FieldManager.IsMultiOrgValue and,
            // compared with true, passed to GetFieldInfo, so the shared value ends up holding the
            // result for INS_USER.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.TYPE, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.TYPE))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.COLUMN_ID, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.COLUMN_ID))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.COLUMN_NAME, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.COLUMN_NAME))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.LABEL_DESC, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.LABEL_DESC))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.UI_ID, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.UI_ID))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.TYPE_ID, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.TYPE_ID))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.REMARKS, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.REMARKS))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PR_SALARY_COLUMN_CONFIG.INS_USER, System.Data.DbType.String, true == (GARRERIAMain.FieldManager.IsMultiOrgValue = AccessLevelManager.GetFileLevel(GARRERIAMain, TableName, PR_SALARY_COLUMN_CONFIG.INS_USER))));

            // INS_USER is named as the excluded field even though it was added to FieldCollection
            // above.
            ExcludedFieldList = PR_SALARY_COLUMN_CONFIG.INS_USER;
        }

        /// <summary>
        /// load dữ liệu để sử dụng
        /// </summary>
        public override void LoadData()
        {
            string stmt = string.Empty;

            // Placeholder {0} receives the data type and {1} receives
            // CodeMessage.HRM_ALL_BY_DISPLAY.
            stmt = string.Format(SQLData.Pr_Salary_Column_Config, _TypeData, CodeMessage.HRM_ALL_BY_DISPLAY);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            
            // The two-column key means Rows.Find on this table needs both an id and a name. If the
            // loaded rows repeat an id-name pair, setting the key throws.
            DataTable.PrimaryKey = new DataColumn[2] { DataTable.Columns[PR_SALARY_COLUMN_CONFIG.COLUMN_ID], DataTable.Columns[PR_SALARY_COLUMN_CONFIG.COLUMN_NAME] };


            LoadOtherDm();

            // Defaults to ACCEPT_IS and switches to ACCEPT_IS_VIE only when the language is EN;
            // the chosen name becomes format argument {3} below.
            string accept_is = PR_SALARY_COLUMN_CONFIG.ACCEPT_IS;
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.EN)
            {
                accept_is = PR_SALARY_COLUMN_CONFIG.ACCEPT_IS_VIE;
            }

            // A view table left over from an earlier load is emptied before LoadTableByCommand
            // fills it again.
            if (DataSet.Tables[DB.DBO + CommonFunction.TableName.DM_HR_SALARY_COLUMN_VIEW] != null)
            {
                DataSet.Tables[DB.DBO + CommonFunction.TableName.DM_HR_SALARY_COLUMN_VIEW].Clear();
            }

            // Fills placeholders {0} to {4} of SQLData.Pr_Salary_Column in this order: the
            // language-converted master table name prefixed with DB.DBO, the data type, the
            // COLUMN_ID field name, the acceptance field name and DISPLAY_INDEX.
            string[] lst = { DB.DBO + GARRERIAMain.FieldManager.ConvertTableNameByLanguage(PR_SALARY_COLUMN_CONFIG.SA_COLUMN_MASTER), _TypeData,
                    CommonFunction.FieldName.COLUMN_ID, accept_is, PR_SALARY_COLUMN_CONFIG.DISPLAY_INDEX};
            string ststm = SQLData.Pr_Salary_Column;
            ststm = string.Format(ststm, lst);
            DataTable tb;
            // The view is loaded with COLUMN_ID as the id field and COLUMN_NAME as the name field,
            // matching what GetSalaryColumnName reads.
            tb = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, DB.DBO + CommonFunction.TableName.DM_HR_SALARY_COLUMN_VIEW, CommonFunction.FieldName.COLUMN_ID, CommonFunction.FieldName.COLUMN_NAME, ststm);

        }

        /// <summary>
        /// Load trước dữ liệu có sẵn
        /// </summary>
        public override void LoadEmptyData()
        {

            string stmt = string.Empty;

            // Unlike LoadData, this sets no primary key and does not build the salary column view
            // table.
            stmt = SQLData.Pr_Salary_Column_Config_empty;

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(stmt);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();

        }


        /// <summary>
        /// Hàm kểm tra business rule trước
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The counter advances for every row, deleted ones included, so the index reported in
            // an error matches the row's position in DataTable.Rows.
            int rowIndex = Constant.FIRST_ROW_INDEX;
            foreach (DataRow row in DataTable.Rows)
            {
                // Rows marked deleted are skipped, since reading their current values would throw.
                if (row.RowState != DataRowState.Deleted)
                {
                    // ToString on a DBNull value gives an empty string, so a null COLUMN_ID fails
                    // this check just as a blank one does.
                    if (row[PR_SALARY_COLUMN_CONFIG.COLUMN_ID].ToString().Trim().Equals(string.Empty))
                    {
                        throw new GARRERIAException(null, CodeMessage.ERR_HRM_48, TableName, PR_SALARY_COLUMN_CONFIG.COLUMN_ID, rowIndex);
                    }

                    if (row[PR_SALARY_COLUMN_CONFIG.LABEL_DESC].ToString().Trim().Equals(string.Empty))
                    {
                        throw new GARRERIAException(null, CodeMessage.ERR_HRM_54, TableName, PR_SALARY_COLUMN_CONFIG.LABEL_DESC, rowIndex);
                    }

                    // A row straight from AddNew has UI_INDEX 0 and fails here with ERR_HRM_55
                    // until it is set to a non-zero value. A DBNull UI_INDEX makes
                    // Convert.ToDecimal throw instead.
                    if (Convert.ToDecimal(row[PR_SALARY_COLUMN_CONFIG.UI_INDEX]).Equals(decimal.Zero))
                    {
                        throw new GARRERIAException(null, CodeMessage.ERR_HRM_55, TableName, PR_SALARY_COLUMN_CONFIG.UI_INDEX, rowIndex);
                    }
                }
                rowIndex += Constant.ONE_ROW;
            }

        }


        /// <summary>
        /// thiết lập quyền phụ cho bảng
        /// </summary>
        public override void SetRole()
        {
            // The new security scheme uses the CRUD function entry; otherwise the legacy
            // GARRERIAFunction entry is set.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_SALARY_COLUMN_CONFIG;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_SALARY_COLUMN_CONFIG;
            }


        }

        /// <summary>
        /// load thêm bảng dữ liệu phòng
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is absent. A copy is added only when the index is
            // below Constant.LASTROW_INDEX, because a DataTable cannot belong to two DataSets.
            // LoadData and LoadEmptyData both call this method.
            if ((DataSet.Tables.IndexOf(CommonFunction.TableName.DM_TC_ORGANIZATION)) < Constant.LASTROW_INDEX)
                DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
        }


        /// <summary>
        /// Hàm lọc dữ liệu
        /// </summary>
        public override void RefreshDm()
        {
            // Hands the organization table copied in by LoadOtherDm, with its ORG_ID and
            // ORG_ID_NAME fields, to TableManager.LoadLocalizedTable.
            DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, CommonFunction.TableName.DM_TC_ORGANIZATION, CommonFunction.FieldName.ORG_ID, CommonFunction.FieldName.ORG_ID_NAME);


        }

        /// <summary>
        /// Thêm vào 1 dòng vào cuối cùng của bảng
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow NewRow = base.AddNew();
                // Every new row starts with UI_INDEX 0 and the current data type, so
                // CheckBusinessRules will reject it until a real UI index is entered.
                NewRow[PR_SALARY_COLUMN_CONFIG.UI_INDEX] = 0;
                NewRow[PR_SALARY_COLUMN_CONFIG.TYPE] = _TypeData;
                NewRow.EndEdit();

            return NewRow;
        }

        /// <summary>
        /// Hàm khởi tạo dòng mới
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override DataRow AddNew(DataRow row)
        {

            DataRow NewRow = base.AddNew(row);
                // Unlike the parameterless AddNew, this overload sets neither TYPE nor UI_INDEX.
                NewRow.EndEdit();
            
            return NewRow;
        }

        /// <summary>
        /// Lấy tên từ bảng dm_hr_salary_column_view từ id
        /// </summary>
        /// <param name="column_Id"></param>
        /// <returns></returns>
        public string GetSalaryColumnName(string column_Id)
        {
            // Needs LoadData to have built the view table first; otherwise the Tables lookup
            // returns null. Matching is an exact, case-sensitive comparison, and the first
            // matching row wins.
            foreach (DataRow row in DataSet.Tables[DB.DBO + CommonFunction.TableName.DM_HR_SALARY_COLUMN_VIEW].Rows)
            {
                if (row[PR_SALARY_COLUMN_CONFIG.COLUMN_ID].ToString().Equals(column_Id))
                {
                    return row[PR_SALARY_COLUMN_CONFIG.COLUMN_NAME].ToString();
                }
            }
            // An unknown id returns an empty string, not null.
            return string.Empty;
        }

        /// <summary>
        /// Lấy tên từ bảng dm_hr_salary_column_view từ id
        /// </summary>
        /// <param name="dm_hr_salary_column_view"></param>
        /// <param name="column_Id"></param>
        /// <returns></returns>
        public static string GetSalaryColumnName(DataTable dm_hr_salary_column_view, string column_Id)
        {
            // The fast path applies only when the table is keyed on COLUMN_ID alone; then
            // Rows.Find returns the row directly, and a miss returns empty without scanning. A
            // table keyed on COLUMN_ID plus COLUMN_NAME, such as this class's own DataTable, has a
            // two-column key and falls through to the scan below.
            if (dm_hr_salary_column_view.PrimaryKey.Length == 1)
            {
                if (dm_hr_salary_column_view.PrimaryKey[0].ColumnName.Equals(PR_SALARY_COLUMN_CONFIG.COLUMN_ID))
                {
                    DataRow row = dm_hr_salary_column_view.Rows.Find(column_Id);
                    if (row != null)
                    {
                        return row[PR_SALARY_COLUMN_CONFIG.COLUMN_NAME].ToString();
                    }
                    return string.Empty;
                }
            }

            // Fallback linear scan: it returns the first row whose COLUMN_ID text equals column_Id
            // exactly, or an empty string when no row matches.
            foreach (DataRow row in dm_hr_salary_column_view.Rows)
            {
                if (row[PR_SALARY_COLUMN_CONFIG.COLUMN_ID].ToString().Equals(column_Id))
                {
                    return row[PR_SALARY_COLUMN_CONFIG.COLUMN_NAME].ToString();
                }
            }
            return string.Empty;
        }
    } 
}
