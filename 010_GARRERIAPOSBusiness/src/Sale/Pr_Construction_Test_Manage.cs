/*
 * Coordinates a construction test header and its detail lines, which share one DataSet. The
 * constructor creates both objects, applies their default values and registers them in ObjectList
 * with the header first and the detail second. It then names the date, number and id columns and
 * registers defaults. AddNewData relies on that order to create a header plus one detail row
 * linked through fr_key. AddDefaultDetail rebuilds the detail lines from the category list stored
 * on a construction record.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Sale;
using GARRERIA.POSBusiness.Construction;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.Sale;
using GARRERIA.POSBusiness.Purchase;

namespace GARRERIA.POSBusiness.Sale
{
    public class Pr_Construction_Test_Manage : ManagerBase
    {
        private Pr_Construction_Test mPr_Construction_Test;
        private Pr_Construction_Test_Detail mPr_Construction_Test_Detail;
        public Pr_Construction_Test_Manage(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            LoadDm();

            mPr_Construction_Test = new Pr_Construction_Test(ftsmain, DataSet, TranId);
            mPr_Construction_Test.LoadDefaultValue(TranId);

            mPr_Construction_Test_Detail = new Pr_Construction_Test_Detail(ftsmain, DataSet);
            mPr_Construction_Test_Detail.LoadDefaultValue(TranId);

            // AddNewData addresses these by index, so the header must stay at position 0 and the
            // detail at position 1.
            ObjectList.Add(mPr_Construction_Test);
            ObjectList.Add(mPr_Construction_Test_Detail);

            // Tells the base manager which columns hold the transaction date, number and id.
            TranDateField = "TRAN_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";
            RegisterDefaultValues();
        }
        public Pr_Construction_Test Pr_Construction_Test
        {
            get { return mPr_Construction_Test; }
        }

        public Pr_Construction_Test_Detail Pr_Construction_Test_Detail
        {
            get { return mPr_Construction_Test_Detail; }
        }

        /// <summary>
        /// Clears existing data, then adds a header row and a single detail row. The detail's
        /// fr_key is set to the header's pr_key so the two rows stay linked.
        /// </summary>
        public override void AddNewData()
        {
            this.ClearData();
            DataRow dr = ObjectList[0].AddNew();
            ObjectList[1].AddNew()["fr_key"] = dr["pr_key"];
            EndEdit();
        }


        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        /// <summary>
        /// Registers four configuration entries, each with a name, a value type and a default
        /// argument. Only AUTO_TRAN_NO is given true.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            base.InsertConfigValue("PR_CONSTRUCTION_TEST", "STRING", false);
            base.InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            base.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", false);
            base.InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
        }

        public override void EndEdit()
        {
            base.EndEdit();
        }

        public override void LoadDm()
        {

        }

        public override void LoadDm(string tablename)
        {
            tablename.Trim().ToUpper();
        }

        public override void RefreshDm()
        {

        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

        /// <summary>
        /// Reads CATEGORIES_TEST_ID_LIST for the given construction through a bound parameter. It
        /// then replaces all detail rows with one row per matching category, each pointing to the
        /// first header row's PR_KEY.
        /// </summary>
        public void AddDefaultDetail(string construction_id)
        {
            string s_sql = "select CATEGORIES_TEST_ID_LIST  from DM_CONSTRUCTION where CONSTRUCTION_ID = " + GARRERIAMain.BuildParameterName("CONSTRUCTION_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "CONSTRUCTION_ID", DbType.String, construction_id);
            DataTable Dm_CONSTRUCTION = GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_CONSTRUCTION");
            // Continues only when exactly one construction row matches and its list is non-empty.
            // Zero rows, duplicate rows or a blank list leave the details untouched.
            if (Dm_CONSTRUCTION.Rows.Count == 1 && Dm_CONSTRUCTION.Rows[0]["CATEGORIES_TEST_ID_LIST"].ToString() != String.Empty)
            {

                // The PopulateString result is appended directly after "in", so it must already be
                // a complete list expression.
                string sLstCat = Functions.PopulateString(Dm_CONSTRUCTION.Rows[0]["CATEGORIES_TEST_ID_LIST"].ToString());
                s_sql = "select CATEGORIES_TEST_ID  from DM_CATEGORIES_TEST where CATEGORIES_TEST_ID in " + sLstCat;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
                DataTable Dm_Categories = GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_CATEGORIES_TEST");

                // Existing details are deleted only once at least one category is found and a
                // header row exists. An empty category result or an empty header therefore keeps
                // the current lines.
                if (Dm_Categories.Rows.Count > 0 && Pr_Construction_Test.DataTable.Rows.Count > 0)
                {
                    Pr_Construction_Test_Detail.DeleteAll();
                    foreach (DataRow r in Dm_Categories.Rows)
                    {
                        DataRow dr = Pr_Construction_Test_Detail.AddNew();
                        dr["CATEGORIES_TEST_ID"] = r["CATEGORIES_TEST_ID"];
                        dr["FR_KEY"] = Pr_Construction_Test.DataTable.Rows[0]["PR_KEY"];
                        dr.EndEdit();
                    }
                }
            }
        }
    }
}
