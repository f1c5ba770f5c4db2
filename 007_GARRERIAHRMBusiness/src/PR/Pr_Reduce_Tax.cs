/*
 * Maps the tax-reduction settings table, where each row gives the personal and per-dependent
 * reduction amounts that apply from its effective date on. Instances load and edit rows through
 * the base class, under the CRUD_PR_REDUCE_TAX permission that SetRole assigns. The static
 * Get_GTBT_GTNPT needs no instance and reads the one row in force at a given date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Reduce_Tax : ObjectBase
    {
        /// <summary>
        /// Methodology to create source for this Object
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public Pr_Reduce_Tax(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Reduce_Tax")
        {
            // Loads rows before building the field metadata. The isempty constructor can skip this
            // load.
            LoadData();
            LoadFields();
        }

        public Pr_Reduce_Tax(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Reduce_Tax")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();

        }


        /// <summary>
        /// Reuses the caller's DataSet through the base constructor and runs no query.
        /// </summary>
        public Pr_Reduce_Tax(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Reduce_Tax")
        {
            LoadFields();
        }




        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Describes five columns. The two decimal amounts are the ones Get_GTBT_GTNPT reads.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reduce_Type", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Effective_Date", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount_Reduce", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount_Dependent", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", System.Data.DbType.String, false));
        }

        

        public override DataRow AddNew()
        {
            // Adds no defaults beyond what the base class sets.
            DataRow dr = base.AddNew();
            return dr;
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_REDUCE_TAX;
        }

        /// <summary>
        /// No related lookup tables are loaded or refreshed for this object.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {
        }

        /// <summary>
        /// Lấy ra mức giảm trừ bản thân và mức giảm trừ người phụ thuộc của doanh nghiệp tại thời điểm effectivedate
        /// </summary>
        /// <param name="effecitve_date">Thời điểm tính toán</param>
        public static bool Get_GTBT_GTNPT(GARRERIAMain ftsmain, DateTime effecitve_date, out decimal gtbt, out decimal gtnpt)
        {
            // Both outputs start at zero, so callers get 0 for each when no setting applies.
            gtbt = 0;
            gtnpt = 0;
            // Taking the top row by Effective_Date descending, among rows on or before the date,
            // picks the latest setting in force. With settings effective in January and July, a
            // May date returns the January amounts and an August date returns the July ones. A
            // date before January matches no row.
            string strSql = GARRERIASqlFormBuilder.GetSqlCommandSelectTop(ftsmain.GetTableName("Pr_Reduce_Tax"), "*", "", "Effective_Date <= @date ORDER BY Effective_Date DESC", 1);
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSql);
            // The parameter is added under the name @date that the query uses.
            ftsmain.DbMain.AddInParameter(dbCommand, "@date", DbType.DateTime, effecitve_date);
            DataTable dt = ftsmain.DbMain.LoadDataTable(dbCommand, "Pr_Reduce_Tax");
            // An empty result returns false, with both amounts left at zero.
            if (dt.Rows.Count > 0)
            {
                gtbt = Convert.ToDecimal(dt.Rows[0]["Amount_Reduce"]);
                gtnpt = Convert.ToDecimal(dt.Rows[0]["Amount_Dependent"]);
                return true;
            }
            return false;
        }
    }
}
