/*
 * Holds asset contract deposit rows with an amount and a date for each contract and template.
 * Construction registers the columns and, unless isempty is true, loads data through the LoadData
 * inherited from ObjectBase; LoadOtherDm is left empty, so no lookup tables are added.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.LAND.Asset
{
    #region Ld_Asset_Contract_Deposit

    public class Ld_Asset_Contract_Deposit : ObjectBase
    {
        #region Khởi tạo - Constructor

        public Ld_Asset_Contract_Deposit(GARRERIAMain ftsmain)
            : base(ftsmain, "Ld_Asset_Contract_Deposit")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Unlike the other constructor, this one also passes isempty to the base constructor.
        /// </summary>
        public Ld_Asset_Contract_Deposit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Ld_Asset_Contract_Deposit", isempty)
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
            // The list is rebuilt on each call; ld_asset_contract_id is the only entry given the
            // extra true argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "ld_asset_contract_id", DbType.Guid, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "le_document_template_id", DbType.Guid]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "sotrx", DbType.String]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "dep_amt", DbType.Decimal]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "ngaytrx", DbType.Date]);
        }

        /// <summary>
        /// Nap du lieu cho cac bang medium
        /// </summary>
        public override void LoadOtherDm()
        {
        }
        #endregion
    }
    #endregion
}
