/*
 * Coordinates one SMS sending transaction made of a master object and a detail object that work on
 * the manager's DataSet. The constructor loads the branch and SMS template lookups first. It then
 * builds both objects with default values for the transaction id and registers them in ObjectList,
 * with the master at index 0 and the detail at index 1. AddNewData relies on that order to link a
 * new detail row to its master through FR_KEY. The detail object reads the master row and the
 * template lookup back through this manager when it validates.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using log4net.Config;

namespace GARRERIA.POSBusiness.Sale
{
    #region Pos_Send_Sms_CdManage

    public class Pos_Send_Sms_CdManage : ManagerBase
    {
        private Pos_Send_Sms_Cd mPos_Send_Sms_Cd;
        private Pos_Send_Sms_Cd_Detail mPos_Send_Sms_Cd_Detail;
        #region Constructor

        public Pos_Send_Sms_CdManage(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
        {
            //Them to chuc
            this.IsOrganizationFilter = true;
            // The lookups must be in the DataSet before the detail validates, because its
            // CheckBusinessRules copies DM_TEMPLATESMS from this DataSet.
            this.LoadDm();

            // The master and the detail both receive this manager and both work on the same
            // DataSet.
            mPos_Send_Sms_Cd = new Pos_Send_Sms_Cd(ftsmain, DataSet, this.TranId,this);
            mPos_Send_Sms_Cd.LoadDefaultValue(this.TranId);
            mPos_Send_Sms_Cd_Detail = new Pos_Send_Sms_Cd_Detail(ftsmain, DataSet, this);
            mPos_Send_Sms_Cd_Detail.LoadDefaultValue(this.TranId);
            // The order of these two Add calls fixes the indexes that AddNewData uses.
            this.ObjectList.Add(mPos_Send_Sms_Cd);
            this.ObjectList.Add(mPos_Send_Sms_Cd_Detail);
            //Khai bao cac thu cua chung tu
            TranDateField = "TRAN_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";

            this.RegisterDefaultValues();
        }
        #endregion

        #region Properties
        public Pos_Send_Sms_Cd Pos_Send_Sms_Cd
        {
            get { return mPos_Send_Sms_Cd; }
        }
        public Pos_Send_Sms_Cd_Detail Pos_Send_Sms_Cd_Detail
        {
            get { return mPos_Send_Sms_Cd_Detail; }
        }
        #endregion

        #region Common
        public override void AddNewData()
        {
            this.ClearData();
            // Creates exactly one master row and one detail row. The detail's fr_key takes the
            // master's pr_key, so the two are joined before EndEdit.
            DataRow master = this.ObjectList[0].AddNew();
            DataRow detail = this.ObjectList[1].AddNew();
            detail["fr_key"] = master["pr_key"];
            this.EndEdit();
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            
        }

        protected override void InsertDefaultConfigs()
        {
            // Each entry gives a config name, its value type and a default value. For example,
            // AUTO_TRAN_NO defaults to true, while ALLOW_DUPLICATE_TRAN_NO defaults to false.
            this.InsertConfigValue("POS_SEND_SMS_CD", "STRING", false);
            this.InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", false);
            this.InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
        }

        /// <summary>
        /// Writes one log entry for the first master row. It does nothing when logging is off or
        /// when the master table has no rows.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging)
                return;

            //Log
            if (mPos_Send_Sms_Cd.DataTable.Rows.Count > 0)
            {

                DataRow row = mPos_Send_Sms_Cd.DataTable.Rows[0];
                // When IsValidRow fails, the row is logged as a delete using only Original values,
                // which are the values a deleted DataRow still exposes.
                if (mPos_Send_Sms_Cd.IsValidRow(row))
                {

                    // A valid Added row logs its new values. A valid row in any other state logs
                    // its number and VAT number as original->current, for example No:0001->0002.
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + ((DateTime)row["TRAN_DATE"]).Date.ToString() + ",No: " + row["TRAN_NO"] + ",VAT: " + row["VAT_TRAN_NO"]);
                    }
                    else
                        //Edit
                        Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + ", Date: " + ((DateTime)row["TRAN_DATE"]).Date.ToString() + ", No:" + row["TRAN_NO", DataRowVersion.Original] + "->" + row["TRAN_NO"] + ",VAT: " + row["VAT_TRAN_NO", DataRowVersion.Original] + "->" + row["VAT_TRAN_NO"]);
                }
                else
                    //Delete
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + ((DateTime)row["TRAN_DATE", DataRowVersion.Original]).Date.ToString() + "," + row["TRAN_NO", DataRowVersion.Original] + ", Vat: " + row["VAT_TRAN_NO", DataRowVersion.Original]);
            }

        }

        public override void EndEdit()
        {
            base.EndEdit();
        }

        public override void LoadDm()
        {
            if (!DataSet.Tables.Contains("DM_BRANCH"))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRANCH", "*", "ACTIVE=1");
            if (!DataSet.Tables.Contains("DM_TEMPLATESMS"))
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TEMPLATESMS", "*", "ACTIVE=1");
        }


        /// <summary>
        /// The name is matched after trimming and upper-casing, so " dm_branch" loads DM_BRANCH.
        /// Other names are ignored, and a table that is already present is not reloaded.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename.Trim().ToUpper())
            {
                case "DM_BRANCH":
                    if (!DataSet.Tables.Contains("DM_BRANCH"))
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRANCH", "*", "ACTIVE=1");
                    break;
                case "DM_TEMPLATESMS":
                    if (!DataSet.Tables.Contains("DM_TEMPLATESMS"))
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TEMPLATESMS", "*", "ACTIVE=1");
                    break;
            }
        }

        /// <summary>
        /// Reloads both lookups even when they are present, unlike the LoadDm overloads.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BRANCH", "*", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TEMPLATESMS", "*", "ACTIVE=1");
        }
        #endregion

    }
    #endregion
}
