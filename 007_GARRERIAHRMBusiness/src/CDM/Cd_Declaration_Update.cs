/*
 * Reads and prepares rows of the CD_Declaration_Update table, with container, ship, declaration
 * and a Day_Start range as optional filters. Constructors pass the table name to ObjectBase, then
 * call LoadData and LoadFields. When a DataSet is supplied or an empty object is requested, they
 * call only LoadFields. LoadData builds a SELECT whose WHERE clause grows with each filter that is
 * set, while LoadEmptyData fetches the columns with no rows and then loads the lookup tables.
 * CheckBusinessRules stamps the creation date on new rows.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.CDM
{
    public class Cd_Declaration_Update : ObjectBase
    {
        #region "Khai Báo Biến"
        /// <summary>
        /// Lower bound of the Day_Start filter; it only takes effect when Day_End is also set,
        /// since both must differ from DateTime.MinValue.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Filter value where an empty string means no filter on that column; the same holds for
        /// Ship and Declaration.
        /// </summary>
        public string Cont = string.Empty;
        public string Ship = string.Empty;
        public string Declaration = string.Empty;
        #endregion

        #region "Constructor"
        /// <summary>
        /// Loads at once with the filter fields still at their defaults, so this first load adds no
        /// filters and returns every row; set the fields and call LoadData again to narrow it.
        /// </summary>
        public Cd_Declaration_Update(GARRERIAMain ftsmain) : base(ftsmain, cls_Plus_Minus.Tbl_Cd_Declaration_Update)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs; NoDanhMuc goes to the base and is later read as
        /// NoDanhmuc to skip the lookup tables.
        /// </summary>
        public Cd_Declaration_Update(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, cls_Plus_Minus.Tbl_Cd_Declaration_Update, NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses an existing DataSet, so only the field list is built and nothing is queried.
        /// </summary>
        public Cd_Declaration_Update(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, cls_Plus_Minus.Tbl_Cd_Declaration_Update)
        {
            LoadFields();
        }

        public Cd_Declaration_Update(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, cls_Plus_Minus.Tbl_Cd_Declaration_Update)
        {
            LoadFields();
        }
        #endregion

        #region "Override Function"
        public override void LoadFields()
        {            
            // A new list replaces any previous one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_CRUser, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_CRDate, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_Cont, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_Ship, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_Declaration, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_Day_Start, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_Day_End, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_UMuser, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, cls_Tbl_Cd_Declaration_Update.Field_UMdate, DbType.DateTime, true));
            // Names the two creation fields in one semicolon-separated string; CRDate is instead
            // set by CheckBusinessRules.
            ExcludedFieldList = "CRUser;CRDate";            
        }

        public override void LoadData()
        {
            // WHERE 1=1 lets each filter below be appended as an AND clause without checking
            // whether it comes first.
            string sqlcmd = "SELECT [CRUser],[CRDate],[Cont],[Ship],[Declaration],[Day_Start],[Day_End],[UMuser],[UMdate] FROM [CD_Declaration_Update] WHERE 1=1";
            string szWhere = ((Declaration != string.Empty) ? (" AND [Declaration]=@Declaration") : string.Empty);
            sqlcmd += szWhere;
            if (Cont != string.Empty)
            {
                sqlcmd += " AND [Cont]=@Cont";
            }
            if (Ship != string.Empty)
            {
                sqlcmd += " AND [Ship]=@Ship";
            }
            // Both ends are needed: with Day_Start set to 1 Jan and Day_End left at MinValue, no
            // date clause is added and every date matches. BETWEEN includes both bounds.
            if (Day_Start != DateTime.MinValue && Day_End != DateTime.MinValue)
            {
                sqlcmd += " AND [Day_Start] BETWEEN @Day_Start AND @Day_End";
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd);
            // All five parameters are added whichever filters were appended; any the SQL text does
            // not reference go unused.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, cls_Tbl_Cd_Declaration_Update.Field_Cont, DbType.String, Cont);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, cls_Tbl_Cd_Declaration_Update.Field_Ship, DbType.String, Ship);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, cls_Tbl_Cd_Declaration_Update.Field_Declaration, DbType.String, Declaration);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, cls_Tbl_Cd_Declaration_Update.Field_Day_Start, DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, cls_Tbl_Cd_Declaration_Update.Field_Day_End, DbType.DateTime, Day_End);

            // Clearing the old rows before refilling the same table keeps a reload from mixing
            // earlier results with new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup table is loaded only when the DataSet lacks it, so repeated calls do
                // not load it twice.
                if (DataSet.Tables.IndexOf(cls_Plus_Minus.Dm_Cont) < 0)
                {
                    DataTable dtCont = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Plus_Minus.Dm_Cont, cls_Tbl_Cd_Declaration_Update.Field_Declaration, cls_Plus_Minus.Dm_Cont__Field_Cont);
                }
                if (DataSet.Tables.IndexOf(cls_Plus_Minus.Dm_Ship) < 0)
                {
                    DataTable dtShip = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, cls_Plus_Minus.Dm_Ship, cls_Plus_Minus.Dm_Ship__Field_Ship, cls_Plus_Minus.Dm_Cont__Field_Cont);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but still gives the table its columns, ready for new
            // entries.
            string sqlcmd = "SELECT [CRUser],[CRDate],[Cont],[Ship],[Declaration],[Day_Start],[Day_End],[UMuser],[UMdate] FROM [CD_Declaration_Update] WHERE 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are loaded here but not in LoadData.
            LoadOtherDm();
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Only rows in the Added state get CRDate, so existing rows keep their stored creation
            // time; this runs after the base checks.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    dr[cls_Tbl_Cd_Declaration_Update.Field_CRDate] = DateTime.Now;
                }
            }
        }
        #endregion
    }
}
