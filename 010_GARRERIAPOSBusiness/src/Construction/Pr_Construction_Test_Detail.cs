/*
 * Handles rows of PR_CONSTRUCTION_TEST_DETAIL inside a DataSet supplied by the caller, and leaves
 * loading and row creation to the base class. LoadOtherDm keeps the active DM_CATEGORIES_TEST
 * lookup in the same DataSet. CheckBusinessRules requires each live row to name a test category
 * and a result.
 */
using System;
using GARRERIA.Base.Classes;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSBusiness.Construction
{
    public class Pr_Construction_Test_Detail : ObjectBase
    {
        /// <summary>
        /// Runs no query here: rows come through the DataSet passed in, and only the field metadata
        /// is built.
        /// </summary>
        public Pr_Construction_Test_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PR_CONSTRUCTION_TEST_DETAIL", true)
        {
            this.LoadFields();
        }

        #region Load fields
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORIES_TEST_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RESULT", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_FINISH", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
        }
        #endregion

        #region Common Methods
        public override void LoadData()
        {
            base.LoadData();
            
        }

        //Lay du lieu rong
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            
        }

        //Load cac doi tuong lien two
        public override void LoadOtherDm()
        {
            // Loads all columns of the active categories once per DataSet. RefreshDm below reloads
            // them every time it is called.
            if (!DataSet.Tables.Contains("DM_CATEGORIES_TEST"))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CATEGORIES_TEST", "*", "ACTIVE=1");
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CATEGORIES_TEST", "*", "ACTIVE=1");
        }

        //Phan quyen
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.PR_CONSTRUCTION_TEST_DETAIL;
        }
        #endregion

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Deleted rows are counted too, so the reported index is the row's position in
            // DataTable.Rows.
            int detailIndex = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // The category is checked before the result, so a row missing both reports
                    // CATEGORIES_TEST_ID. A DBNull value counts as blank.
                    if (dr["CATEGORIES_TEST_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "Hạng mục kiểm tra không được để trắng", this.TableName, "CATEGORIES_TEST_ID", detailIndex);
                    }
                    if (dr["RESULT"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "Kết quả không được để trắng", this.TableName, "RESULT", detailIndex);
                    }
                    
                }
                detailIndex++;
            }
        }

        #region AddNew
        public override System.Data.DataRow AddNew()
        {
            // The row gets only what the base class sets. No TRAN_ID or default values are added
            // here.
            return base.AddNew();
        }
        #endregion

    }
}
