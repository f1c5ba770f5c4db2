/*
 * Reads and holds the Hr_Carrer_Path_Kpi rows that belong to one parent key, FR_KEY, and declares
 * five fields on them. LoadData filters on the public FR_KEY string, LoadDataByFrkey filters on a
 * key passed by the caller, and LoadEmptyData returns only the table's shape. Each loader clears
 * the current rows first and then points DataTable at the filled table. Only LoadEmptyData also
 * loads the KPI template detail lookup into the same DataSet.
 */
namespace GARRERIA.HRMBusiness.PR.Carrer_Path
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public class Hr_Carrer_Path_Kpi : ObjectBase
    {
        /// <summary>
        /// Holds the parent key as text; LoadData parses it with Guid.Parse, so a non-empty value
        /// must be a valid Guid or the parse throws.
        /// </summary>
        public string FR_KEY = string.Empty;

        /// <summary>
        /// Field initializers run before this body, so FR_KEY is still empty here and LoadData
        /// binds a freshly generated Guid, which in practice matches no stored row.
        /// </summary>
        public Hr_Carrer_Path_Kpi(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Carrer_Path_Kpi")
        {
            LoadData();

            LoadFields();
        }

        public Hr_Carrer_Path_Kpi(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Carrer_Path_Kpi")
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// NoDanhMuc is passed to the base, and LoadOtherDm later reads it as NoDanhmuc to skip
        /// loading the lookup table.
        /// </summary>
        public Hr_Carrer_Path_Kpi(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, "Hr_Carrer_Path_Kpi", NoDanhMuc)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo> {
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KPI_CODE", DbType.String, true),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, true),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KPI_NCODE", DbType.String, true),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEF_TYPE", DbType.String, true),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATING", DbType.String, true)
                };

            ExcludedFieldList = "RATING";
        }

        public override void LoadOtherDm()
        {
            // When set, this skips the lookup load so that only the main table is read.
            if (NoDanhmuc) return;

            // Loads the lookup only if the DataSet does not already contain it, so repeated calls
            // never add a second copy.
            if (DataSet.Tables.IndexOf("HR_KPI_TEMPLATE_DETAIL") < 0)
            {
                var v_Dt_KPI_TEMPLATE_DETAIL = GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, "HR_KPI_TEMPLATE_DETAIL",
                    "KPI_TEMPL_DTL", "KPI_TEMPL_DTL");
            }
        }

        private string GetSqlLoadData()
        {
            return string.Format(@"
                    SELECT 
                        *
                    FROM {0} WITH(NOLOCK)
                    WHERE FR_KEY = @FR_KEY 
                ", TableName);
        }

        public override void LoadEmptyData()
        {
            // Appending the always-false predicate returns the table schema with no rows; the
            // @FR_KEY placeholder is bound to an empty Guid so the query stays valid.
            var v_SqlCommand = GetSqlLoadData() + " AND 1!=1 ";

            var v_DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlCommand);
            GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "FR_KEY", DbType.Guid, Guid.Empty);

            // Clears the old rows first, because filling an existing table would otherwise keep
            // stale rows next to the new ones.
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, DataSet, TableName);

            // Re-reads the table from the DataSet because the fill may have created it.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            var v_SqlCommand = GetSqlLoadData();
            var v_DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlCommand);

            // With FR_KEY empty, a new random Guid is bound and matches nothing, so the result is
            // the schema with no rows. Otherwise the text is parsed, for example a stored key
            // string filters to its own child rows.
            GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "FR_KEY", DbType.Guid, (this.FR_KEY == string.Empty) ? Guid.NewGuid() : Guid.Parse(this.FR_KEY));

            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null) DataTable.Clear();

            var v_SqlCommand = GetSqlLoadData();
            var v_DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlCommand);

            // The key is bound as text and converted with ToString, so a null fr_key throws
            // NullReferenceException before any query runs.
            GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "@FR_KEY", DbType.String, fr_key.ToString());

            GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
        }

    }

}
