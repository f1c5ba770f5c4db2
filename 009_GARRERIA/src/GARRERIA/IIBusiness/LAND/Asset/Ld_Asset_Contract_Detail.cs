/*
 * Produces one summary row for each asset contract and document template pair, with an amount
 * derived from cost totals, or an empty table with the same columns. LoadData groups
 * ld_asset_contract_detail rows, computes amt_changed in SQL and wraps the result to add a NullRow
 * column, then fills the table named for this class in the DataSet. The DataSet constructor works
 * on a DataSet from the caller and only registers fields.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.LAND.Asset
{
    #region Ld_Asset_Contract_Detail

    public class Ld_Asset_Contract_Detail : ObjectBase
    {
        #region Khởi tạo - Constructor

        public Ld_Asset_Contract_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Ld_Asset_Contract_Detail", true)
        {
            LoadFields();
        }

        public Ld_Asset_Contract_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Ld_Asset_Contract_Detail")
        {
            LoadFields();
            LoadData();
        }

        public Ld_Asset_Contract_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Ld_Asset_Contract_Detail")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Hàm nạp dữ liệu

        /// <summary>
        /// Nap dach cac truong
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "ld_asset_contract_detail_id", DbType.Guid, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "ld_asset_contract_id", DbType.Guid, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "le_document_template_id", DbType.Guid, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "amt_changed", DbType.Currency, true]);
            ExcludedFieldList = "VERSION";

        }

        /// <summary>
        /// Nap du lieu cho cac bang medium
        /// </summary>
        public override void LoadOtherDm()
        {

        }


        /// <summary>
        /// load data rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // 1=2 matches nothing, so only the column layout is fetched.
            string lstrSql = "Select " + FieldList + " From " + TableNameOrig + " where 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(lstrSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Hàm nạp dữ liệu vào đối tượng
        /// </summary>
        public override void LoadData()
        {
            // amt_changed is total cost divided by total coefficient, with a zero total replaced
            // by 1 so there is no division by zero, then rounded to the nearest multiple of 30.
            // With decimal values, a cost of 1000 over a coefficient of 2 gives 500/30 ≈ 16.67,
            // which rounds to 17, so 510.
            string lstrSql = @"SELECT ld_asset_contract_id, le_document_template_id, round((sum(cost) / iif(sum(total_cost_coefficient) = 0, 1, sum(total_cost_coefficient))) / 30) * 30 AS amt_changed FROM ld_asset_contract_detail";
            // The condition is added before GROUP BY is appended inside the subquery, so it
            // filters detail rows before they are summed.
            if (!String.IsNullOrEmpty(Condittion))
            {
                lstrSql += " WHERE " + Condittion;
            }
            // Every returned row carries NullRow set to true as a constant bit column.
            string v_select = @"select ld_asset_contract_id, le_document_template_id, amt_changed, cast(1 as bit) as NullRow from (" + lstrSql + " GROUP BY ld_asset_contract_id, le_document_template_id) t";
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(v_select), DataSet, TableName);
            LoadOtherDm();
        }
        #endregion
    }
    #endregion
}
