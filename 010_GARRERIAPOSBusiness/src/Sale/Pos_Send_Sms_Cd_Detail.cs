/*
 * Manages the phone-and-message lines of an SMS sending transaction in POS_SEND_SMS_CD_DETAIL. It
 * holds the owning manager in order to reach the master row and the template lookup. Rows are read
 * with a left join that adds PR_DETAIL_NAME from DM_PR_DETAIL, and that column is marked as
 * excluded because it is not part of the table. CheckBusinessRules first works out from the
 * master's template whether message text may be blank, then checks each live row's phone and
 * content. New rows are tagged as entered by the user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.POS;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using log4net.Config;

namespace GARRERIA.POSBusiness.Sale
{
    #region Pos_Send_Sms_Cd_Detail

    public class Pos_Send_Sms_Cd_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Owning manager. CheckBusinessRules reads the master's first row and the DM_TEMPLATESMS
        /// table through it.
        /// </summary>
        private Pos_Send_Sms_CdManage mPos_Send_Sms_CdManage;
        

        #region Constructure
        //Loai DM Code
        public Pos_Send_Sms_Cd_Detail(GARRERIAMain ftsmain, DataSet ds,Pos_Send_Sms_CdManage _Pos_Send_Sms_CdManage)
            : base(ftsmain, ds, "POS_SEND_SMS_CD_DETAIL", true)
        {
            mPos_Send_Sms_CdManage = _Pos_Send_Sms_CdManage;
            LoadFields();
        }
        #endregion

        #region MyRegion
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTENT_SMS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_NEW", System.Data.DbType.String, false));
            // PR_DETAIL_NAME exists only through the join in LoadData and LoadEmptyData, which is
            // why it is listed as excluded.
            ExcludedFieldList = "PR_DETAIL_NAME";
        }

        public override void LoadData()
        {
            // The left join keeps lines whose PR_DETAIL_ID has no match, with PR_DETAIL_NAME left
            // null.
            string sql ="select POS_SEND_SMS_CD_DETAIL.*,DM_PR_DETAIL.PR_DETAIL_NAME from " + TableNameOrig + " left join DM_PR_DETAIL on POS_SEND_SMS_CD_DETAIL.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID ";
            
            // A non-empty FieldList replaces the whole query, and the join is dropped with it.
            if (FieldList.Length > 0)
            {
                sql = "select " + FieldList + " from " + TableNameOrig;
            }
            // An organization restriction is always appended, and it is joined to Condittion with
            // AND when a condition is set.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    sql = sql + " where " + Condittion + " AND " + this.GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " where " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
                if (IsOrganizationFilter)
                {
                    sql = sql + " where " + this.GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " where " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }

            if (IdField.Length > 0)
            {
                sql = sql + " order by " + IdField;
            }

            // Clearing first keeps a reload from leaving earlier rows beside the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // where 1=0 returns no rows but the full column set, including the joined
            // PR_DETAIL_NAME, so an empty table has the same shape as a loaded one.
            string sql = "select POS_SEND_SMS_CD_DETAIL.*,DM_PR_DETAIL.PR_DETAIL_NAME from " + TableNameOrig + " left join DM_PR_DETAIL on POS_SEND_SMS_CD_DETAIL.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID  where 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // DataTable is assigned here because the load may have just created the table in the
            // DataSet.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.POS_SEND_SMS_CD_DETAIL;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int detailIndex = 0;
            // Reads row 0 of the master table, so the master must hold at least one row before the
            // detail is validated.
            string templateId = mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["TEMPLATE_ID"].ToString();
            // The copy is the table that gets keyed and searched, so the lookup table's own key is
            // left unchanged. Setting the key throws if a TEMPLATE_ID value repeats.
            DataTable t = mPos_Send_Sms_CdManage.DataSet.Tables["DM_TEMPLATESMS"].Copy();
            t.PrimaryKey = new DataColumn[] { t.Columns["TEMPLATE_ID"] };
            DataRow r = t.Rows.Find(mPos_Send_Sms_CdManage.Pos_Send_Sms_Cd.DataTable.Rows[0]["TEMPLATE_ID"].ToString());
            // Content may be blank only when a template is found and its TEMPLATE_SMS_ID equals
            // TemplateSms_Type.ZSN. If no template is found, the content check stays on.
            bool ZSN_Flag = false;
            if (r != null)
            {
                if (r["TEMPLATE_SMS_ID"].ToString() == TemplateSms_Type.ZSN)
                {
                    ZSN_Flag = true;
                }
            }
            // detailIndex includes deleted rows, so it matches the row's position in
            // DataTable.Rows.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {

                    // The phone test runs before the content test, so a row failing both reports
                    // PHONE. Under a ZSN template, a row with a valid phone and blank CONTENT_SMS
                    // passes; under any other template, the same row throws at its index.
                    if (!Functions.Is_Phone(dr["PHONE"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, "Số điện thoại không hợp lệ", this.TableName, "PHONE", detailIndex);
                    }
                    if (dr["CONTENT_SMS"].ToString().Trim() == string.Empty && !ZSN_Flag)
                    {
                        throw new GARRERIAException(null, "Nội dung gửi tin nhắn không được để trắng", this.TableName, "CONTENT_SMS", detailIndex);
                    }

                }
                detailIndex++;
            }
        }

        #endregion

        #region AddNew
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dr = base.AddNew();
            // Rows made here are tagged NEW, which marks them as user-entered rather than IMPORT.
            dr["TYPE_NEW"] =Pos_Send_Sms_Type.NEW;
            dr.EndEdit();
            return dr;
        }
        #endregion
    }
    #endregion
}
