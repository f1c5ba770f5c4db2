/*
 * Reads rows of the Asm_Rotation_Detail table into a DataSet through the ObjectBase data layer.
 * Each constructor registers the column metadata with LoadFields, and some of them also fill rows
 * first with LoadData. Rows can be loaded by FR_KEY (LoadData, LoadDataByFrkey), by a
 * comma-separated list of PR_KEY values (LoadDataByPrKeys), or as an empty, schema-only table
 * (LoadEmptyData), which also adds lookup tables through LoadOtherDm. Every loader writes into
 * base.DataSet under base.TableName and then points base.DataTable at that table. The validation
 * and save overrides hand their work to the base class.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Data;
    using System.Data.Common;

    public partial class Asm_Rotation_Detail : ObjectBase
    {
        /// <summary>
        /// Filter used by LoadData, where empty means every row. Field initializers run before any
        /// constructor body, so the value is still empty whenever a constructor below calls
        /// LoadData, and that call loads the whole table.
        /// </summary>
        public string FR_KEY = string.Empty;

        /// <summary>
        /// Works on the caller's DataSet and loads no rows, only the field list. The literal false
        /// is passed through to the base class.
        /// </summary>
        public Asm_Rotation_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Asm_Rotation_Detail", false)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Loads every row of the table at construction, because FR_KEY is still empty when
        /// LoadData runs here.
        /// </summary>
        public Asm_Rotation_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Asm_Rotation_Detail")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, the object starts with its field list but this constructor loads
        /// no rows.
        /// </summary>
        public Asm_Rotation_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Asm_Rotation_Detail")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Same choice as the previous constructor, with NoDanhmuc passed through to the base
        /// class.
        /// </summary>
        public Asm_Rotation_Detail(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, "Asm_Rotation_Detail", NoDanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Binds to a caller-supplied DataSet and table name and loads nothing.
        /// </summary>
        public Asm_Rotation_Detail(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Asm_Rotation_Detail")
        {
            this.LoadFields();
        }

        public override void LoadData()
        {
            // The trailing space lets either suffix be appended directly. With FR_KEY set, the
            // text becomes "...where Fr_Key=@Fr_Key order by sortindex".
            string str = "select * from Asm_Rotation_Detail where Fr_Key=@Fr_Key ";
            if (this.FR_KEY == string.Empty)
            {
                // With FR_KEY empty, the parameter below is DBNull, and "Fr_Key = NULL" matches no
                // row. The added "or 1=1" makes every row match, and the result has no ordering.
                str = str + "or 1=1";
            }
            else
            {
                str = str + "order by sortindex";
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Fr_Key", DbType.Guid, this.FR_KEY == string.Empty ? DBNull.Value : this.FR_KEY);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // Re-reads the table from the DataSet after the load, so DataTable refers to whatever
            // table the load filled or created.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // This matches FR_KEY, so it loads the lines of the rotation whose header key is given.
            string sqlCommand = "select *  from Asm_Rotation_Detail where FR_KEY=" + base.GARRERIAMain.DbMain.BuildParameterName("Fr_Key");
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The key is converted through ToString and Guid.Parse. A null fr_key throws
            // NullReferenceException, and text that is not a GUID throws FormatException, before
            // any query runs.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Fr_Key", DbType.Guid, Guid.Parse(fr_key.ToString()));
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        public void LoadDataByPrKeys(string prKeysCsv)
        {
            // Null, empty or whitespace-only input clears the rows already held and returns
            // without querying. The caller sees an empty table rather than the rows from an
            // earlier load.
            if (string.IsNullOrWhiteSpace(prKeysCsv))
            {
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                return;
            }

            // The CSV is split on commas, and each piece is trimmed. Blanks become NULL through
            // nullif, the rest are cast to uniqueidentifier, and duplicates are dropped. For "A,
            // ,A" the pieces give {A, NULL}. NULL never satisfies the join, so only the rows whose
            // pr_key is A come back, ordered by sortindex.
            string sqlCommand = @"
with pr as (
    select distinct cast(nullif(ltrim(rtrim(value)),'') as uniqueidentifier) as pr_key
    from string_split(@PrKeys,',')
)
select rd.*
from Asm_Rotation_Detail rd
join pr on pr.pr_key = rd.pr_key
order by rd.sortindex";

            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The whole list travels as one string parameter, so the SQL text stays the same
            // however many keys are passed.
            base.GARRERIAMain.DbMain.AddInParameter(
                sqlStringCommand,
                "PrKeys",
                DbType.String,
                prKeysCsv
            );

            // Both the cached table and the DataSet's table of that name are cleared before
            // loading, so rows from an earlier load do not sit alongside the new ones.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            if (base.DataSet.Tables.Contains(base.TableName))
            {
                base.DataSet.Tables[base.TableName].Clear();
            }

            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // Marks the freshly loaded rows as Unchanged, so they do not appear as pending
            // additions in the table's change tracking.
            base.DataTable.AcceptChanges();
        }

        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so this returns the table's columns with zero rows.
            string sqlCommand = "select * from Asm_Rotation_Detail where 1=2";
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // Lookup tables are added only on this schema-only path; the other loaders do not call
            // LoadOtherDm.
            this.LoadOtherDm();
        }

        public override void LoadFields()
        {
            // Builds a new list on every call, replacing any previous field collection rather than
            // appending to it.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // PR_KEY and FR_KEY are the only fields registered with true as the last argument;
            // every other field passes false.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ASSET_TYPE_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_QTY", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "D_ITEM_PR", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_RQ_DETAIL", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "D_ITEM_QUANTITY", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INSTALLED_LOCATION_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "B_ISSTICK", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "B_PRINT", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_NUMBERING_SCHEME_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_COST_CENTER_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_GL_CODE_COMBINATION_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_FINANCE_PROFILE_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_PROJECT_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_PLAN_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_SOURCE_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_SEGMENT1_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_SEGMENT2_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_SEGMENT3_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_LAYOUT_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_CUSTOM_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_RESOURCE_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_RESOURCE_ID2", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "C_NOTES", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "L_LOCATION_ID", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SORTINDEX", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INACTIVE", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATED_BY", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATED_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LAST_UPD_BY", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LAST_UPD_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE1", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE2", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE3", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE4", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE5", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE6", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE7", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE8", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE9", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ATTRIBUTE10", DbType.String, false));
            // PR_INDATE and PR_ID are registered with DbType.String, not as a date or a GUID.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_INDATE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ROTATION_LOCATION_ID", DbType.Guid, false));
        }

        public override void LoadOtherDm()
        {
            // When the base NoDanhmuc flag is set, none of the five lookup tables are loaded.
            if (!base.NoDanhmuc)
            {
                // Each lookup is loaded only if the DataSet has no table of that name yet.
                // Repeated calls, or a DataSet already holding the table, therefore do not load it
                // again.
                if (base.DataSet.Tables.IndexOf("AMV_RT_ONLY") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "AMV_RT_ONLY", "Asm_Rotation_Detail_Amv_Rt_Only_Dm", "Asm_Rotation_Detail");
                }
                if (base.DataSet.Tables.IndexOf("ITEM_TYPE_ID") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ITEM_TYPE_ID", "Asm_Rotation_Detail_Item_Type_Id_Dm", "Asm_Rotation_Detail");
                }
                if (base.DataSet.Tables.IndexOf("ASSET_TYPE_ID") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ASSET_TYPE_ID", "Asm_Rotation_Detail_Asset_Type_Id_Dm", "Asm_Rotation_Detail");
                }
                if (base.DataSet.Tables.IndexOf("AM_INV_LOC_DM") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "AM_INV_LOC_DM", "Asm_Rotation_Detail_Am_Inv_Loc_Dm", "Asm_Rotation_Detail");
                }
                if (base.DataSet.Tables.IndexOf("ROTATION_LOCATION_ID") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "ROTATION_LOCATION_ID", "Asm_Rotation_Detail_Rotation_Location_Id_Dm", "Asm_Rotation_Detail");
                }
            }
        }

        public override void CheckBusinessRules()
        {
            // Base-class validation runs first, over the rows now in DataTable.
            base.CheckBusinessRules();
            int rowCount = 0;
            foreach (DataRow row in base.DataTable.Rows)
            {
                DataRowState state = row.RowState;
                rowCount++;
            }
        }

        public override void UpdateData(DbTransaction tran)
        {
            // Saving is left entirely to the base class, using the caller's transaction.
            base.UpdateData(tran);
        }
    }
}
