/*
 * Wraps the asset_detail table of a shared DataSet as a business object. The constructor stores a
 * transaction id and declares the columns, and LoadData then fetches the detail rows of that
 * transaction within the user's organization. New rows get an extra exchange rate looked up from
 * their effective date. CheckBusinessRules validates operation and source codes against the
 * dm_FA_OPERATION and dm_FA_SOURCE tables, which must sit in the same DataSet. The helpers set one
 * column on every live row, drop blank added rows, and find the row whose END_DATE falls on the
 * day before a given date.
 */
using System;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Asset
{
    public class Asset_Detail : ObjectBase
    {
        /// <summary>
        /// An empty value makes LoadData build an empty table instead of querying the database.
        /// </summary>
        private string mTranId=string.Empty;
        public Asset_Detail(GARRERIAMain ftsmain, DataSet ds,string tranid) : 
            base(ftsmain, ds, "asset_detail", true)
        {
            // Stored before LoadFields runs, and later read by LoadData to choose between an empty
            // table and the query.
            mTranId=tranid;
            LoadFields(); 
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            // EFFECTIVE_DATE is cast straight to DateTime, so base.AddNew must already have given
            // it a date; a DBNull there would throw InvalidCastException.
            dr["exchange_rate_extra"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain, (DateTime)dr["EFFECTIVE_DATE"]);
            dr.EndEdit();
            
            return dr;
        }
        #region LoadFields
        /// <summary>
        /// Khai bao cac truong
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling LoadFields again does not duplicate
            // entries; PR_KEY is the only field passed the extra true argument.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_KEY", DbType.Guid,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"FR_KEY", DbType.Guid));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LIST_ORDER", DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"FA_OPERATION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"FA_SOURCE_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EFFECTIVE_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"END_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EXCHANGE_RATE_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"VALUE_ORIG", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"VALUE_PREVIOUS", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"VALUE_INCREASE", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_PREVIOUS", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_INCREASE", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_ORIG", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_ACCU", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_CURRENT", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REMAIN_VALUE_ORIG", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REMAIN_VALUE_CURRENT", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_RATE", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"VALUE_ORIG_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"VALUE_PREVIOUS_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"VALUE_INCREASE_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_PREVIOUS_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_INCREASE_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_ORIG_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_ACCU_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_VALUE_CURRENT_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REMAIN_VALUE_ORIG_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REMAIN_VALUE_CURRENT_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DEP_RATE_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"QUANTITY", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"QUANTITY_INCREASE", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"QUANTITY_PREVIOUS", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LOCKED", DbType.Boolean));
        }
        #endregion

        #region CheckBusinessRules
        /// <summary>
        /// Kiem tra tinh ky hop le cua du lieu
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, so their errors surface before any lookup error below.
            base.CheckBusinessRules ();
            // Counts only non-deleted rows, so the index reported in an error is the position
            // among live rows: if the first table row is deleted, the second one is reported as
            // row 0.
            int row=0;
            foreach(DataRow dr in DataTable.Rows)
            {
                if(dr.RowState==DataRowState.Deleted)
                    continue;
                #region CheckFA_OPERATION_ID
                // An empty code, or a DBNull whose ToString is empty, skips the lookup, so the
                // column is optional.
                if(dr["FA_OPERATION_ID"].ToString().Length>0)
                {
                    // Rows.Find needs a primary key on dm_FA_OPERATION and throws
                    // MissingPrimaryKeyException without one; if that table is absent from the
                    // DataSet, the indexer returns null and this line fails.
                    if(DataSet.Tables["dm_FA_OPERATION"].Rows.Find(dr["FA_OPERATION_ID"])==null)
                        throw new GARRERIAException(null,"MSG_INVALID_FA_OPERATION_ID",
                            TableName,"FA_OPERATION_ID",row);
                }
                #endregion

                #region CheckFA_SOURCE_ID
                if(dr["FA_SOURCE_ID"].ToString().Length > 0)
                {
                    // Same rule as the operation check, against dm_FA_SOURCE.
                    if(DataSet.Tables["dm_FA_SOURCE"].Rows.Find(dr["FA_SOURCE_ID"])==null)
                        throw new GARRERIAException(null,"MSG_INVALID_FA_SOURCE_ID",
                            TableName,"FA_SOURCE_ID",row);
                }
                #endregion

                row++;
            }
        }
        #endregion
        
        #region SetAllRow
        /// <summary>
        /// Writes the value to every non-deleted row, so unchanged rows become Modified and will be
        /// saved again.
        /// </summary>
        public void SetAllRow(string fieldname,object fieldvalue)
        {
            foreach(DataRow dr in DataTable.Rows)
            {
                if(dr.RowState==DataRowState.Deleted)
                    continue;
                dr[fieldname]=fieldvalue;
                dr.EndEdit();
            }
        }
        #endregion

        #region RemoveEmptyRows
        /// <summary>
        /// Rejecting changes on an Added row removes it from the table, which would invalidate the
        /// running foreach, so the method restarts from the top after each removal; the recursion
        /// depth equals the number of blank rows. Rows loaded from the database are kept even when
        /// both codes are blank.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach(DataRow dr in DataTable.Rows)
            {
                if(dr.RowState==DataRowState.Added && dr["FA_SOURCE_ID"].ToString()==string.Empty && dr["FA_OPERATION_ID"].ToString()==string.Empty)
                {
                    dr.RejectChanges();
                    RemoveEmptyRows();
                    return;
                }
            }
        }
        #endregion

        #region GetLastRow
        /// <summary>
        /// Returns the first row that passes IsValidRow, has a non-null END_DATE exactly one day
        /// before date (time of day included), and has the same FA_SOURCE_ID; returns null when
        /// none matches.
        /// </summary>
        public DataRow GetLastRow(DateTime date,string fa_source_id)
        {
            foreach(DataRow dr in DataTable.Rows)
            {
                if(IsValidRow(dr) 
                    && dr["END_DATE"]!=System.DBNull.Value 
                    && DateTime.Compare((DateTime)dr["END_DATE"],date.AddDays(-1))==0 
                    && dr["FA_SOURCE_ID"].ToString()==fa_source_id)
                    
                    
                    return dr;
            }
            return null;
        }
        #endregion 

        #region LoadData
        /// <summary>
        /// Nạp dữ liệu từ CSDL
        /// </summary>
        public override void LoadData()
        {
            if (mTranId==string.Empty)
            {
                LoadEmptyData();
                return;
            }
                
            // The EXISTS clause keeps only details whose parent ASSET row belongs to the user's
            // organization and to this transaction.
            string Sql="SELECT * FROM ASSET_DETAIL WHERE "
                            +"EXISTS(SELECT 'TRUE' FROM ASSET WHERE ASSET.PR_KEY=ASSET_DETAIL.FR_KEY "
                            +"AND ORGANIZATION_ID=@ORGANIZATION_ID "
                            +"AND TRAN_ID=@TRAN_ID)";
            System.Data.Common.DbCommand cmd=GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            System.Data.Common.DbParameter orgParam=cmd.CreateParameter();
            orgParam.ParameterName="@ORGANIZATION_ID";
            // Values go in as parameters, not as text in the SQL; the cast with ?? sends an empty
            // string when the value is null.
            orgParam.Value=(object)GARRERIAMain.UserInfo.OrganizationID ?? string.Empty;
            cmd.Parameters.Add(orgParam);
            System.Data.Common.DbParameter tranParam=cmd.CreateParameter();
            tranParam.ParameterName="@TRAN_ID";
            tranParam.Value=(object)mTranId ?? string.Empty;
            cmd.Parameters.Add(tranParam);
            LoadDataByCommand(cmd);
        }
        #endregion
    }
}
