/*
 * Copies active customers and projects, with their type lists, from a separate SQL Server database
 * into the local customer and job lists, adding only records whose IDs are not already there. The
 * constructor builds the source connection string from app settings and reads the name of the
 * target database. Execute runs the copy only when that name matches the current database name,
 * ignoring case. GetJob and GetClient follow one pattern: key the local tables, read the source
 * tables, insert missing type rows and save them once, then insert missing detail rows and save
 * each one. Errors go to the main object's exception manager rather than being thrown.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness.Acc;
using PrDetailType = GARRERIA.Base.Business.PrDetailType;

namespace GARRERIA.AccUI.Systems
{
    /// <summary>
    /// Đồng bộ danh mục khách hàng và dự án từ cơ sở dữ liệu TSHR
    /// </summary>
    public class TSHRData
    {
        /// <summary>
        /// Built in the constructor from four app settings; GetJob and GetClient open a new
        /// connection with it on each call.
        /// </summary>
        private string mTSHRCnnString = string.Empty;
        private string mAccountIDCost = string.Empty;
        private string mAccountIDSaleCost = string.Empty;
        private string mAccountIDIncome = string.Empty;
        private string mAccountIDCash = string.Empty;
        private string mAccountIDBank = string.Empty;
        private string mWarehouseID = string.Empty;
        private bool mTSHRSale = true;
        private bool mTSHRPurchase = true;
        /// <summary>
        /// Name of the database this copy is meant for; Execute compares it with the current
        /// database name.
        /// </summary>
        private string mDesDatabase = string.Empty;
        private GARRERIAMain mGARRERIAMain;
        private bool mTSHRJob;

        #region Constructor & Destructor
        public TSHRData(GARRERIAMain ftsmain)
        {
            mGARRERIAMain = ftsmain;
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Reading .Value on a missing setting throws NullReferenceException, so each of these
            // four keys must exist or construction fails.
            mTSHRCnnString = "Database=" + config.AppSettings.Settings["TSHRDATABASENAME"].Value + ";Server=" + config.AppSettings.Settings["TSHRSERVERNAME"].Value + ";User ID=" +
                config.AppSettings.Settings["TSHRUSERID"].Value + ";Password=" + config.AppSettings.Settings["TSHRPASSWORD"].Value + ";";
            // Unlike the settings above, a missing target-database key is caught here, leaving
            // mDesDatabase empty.
            try
            {
                mDesDatabase = config.AppSettings.Settings["TSHR_DES_DATABASE"].Value;
            }
            catch (Exception ex)
            {
                ex.GetType();
            }
        }
        #endregion

        public void Execute()
        {
            try
            {
                // ToUpper on both sides makes the match case-insensitive, e.g. "acc" matches
                // "ACC".
                if (mDesDatabase.ToUpper() == mGARRERIAMain.DatabaseName.ToUpper())
                {
                    // The steps run in this order; an exception escaping one skips the rest and is
                    // reported below.
                    GetJob();

                    GetClient();

                    GetBilling();
                }
            }
            catch (Exception ex)
            {
                mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Adds each active source client missing from the local customer list, after first adding
        /// any missing client types as local customer classes.
        /// </summary>
        private void GetClient()
        {
            Dm_Pr_Detail mdmPrDetail = new Dm_Pr_Detail(mGARRERIAMain, string.Empty);
            // Setting a primary key lets Rows.Find look rows up by ID; without a key Find throws
            // MissingPrimaryKeyException.
            mdmPrDetail.DataTable.PrimaryKey = new DataColumn[] { mdmPrDetail.DataTable.Columns["PR_DETAIL_ID"] };
            Dm_Pr_Detail_Class mdmDetailClass = new Dm_Pr_Detail_Class(mGARRERIAMain);
            mdmDetailClass.DataTable.PrimaryKey = new DataColumn[] { mdmDetailClass.DataTable.Columns["PR_DETAIL_CLASS_ID"] };
            Dm_Unit mdmUnit = new Dm_Unit(mGARRERIAMain);
            //Thiết lập connection TSHR
            using (SqlConnection cnnTSHR = new SqlConnection(mTSHRCnnString))
            {
                cnnTSHR.Open();
                //Tạo CLIENT_TYPE
                SqlDataAdapter adpt = new SqlDataAdapter("SELECT * FROM DM_CLIENT_TYPE", cnnTSHR);
                DataTable tblClientType = new DataTable();
                adpt.Fill(tblClientType);
                tblClientType.PrimaryKey = new DataColumn[] { tblClientType.Columns["CLIENT_TYPE_ID"] };
                //Tạo Clients
                SqlDataAdapter adptClient = new SqlDataAdapter("SELECT * FROM DM_CLIENT WHERE ACTIVE=1", cnnTSHR);
                DataTable tblPrDetail = new DataTable();
                adptClient.Fill(tblPrDetail);
                tblPrDetail.PrimaryKey = new DataColumn[] { tblPrDetail.Columns["CLIENT_ID"] };
                // Types are matched on ID only, so a local class with the same ID but another name
                // is left as it is.
                foreach (DataRow drTSHR in tblClientType.Rows)
                {
                    if (mdmDetailClass.DataTable.Rows.Find(drTSHR["CLIENT_TYPE_ID"]) == null)
                    {
                        DataRow dr = mdmDetailClass.AddNew();
                        dr["PR_DETAIL_CLASS_ID"] = drTSHR["CLIENT_TYPE_ID"];
                        dr["PR_DETAIL_CLASS_NAME"] = drTSHR["CLIENT_TYPE_NAME"];
                        dr.EndEdit();
                    }
                }
                // All new classes are saved in one call before clients are processed; a failed
                // save is reported and the client pass still runs.
                try
                {
                    mdmDetailClass.UpdateData();
                }
                catch (Exception ex)
                {
                    mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
                // Clients already present by ID are skipped, not updated, so later name or address
                // changes in the source are not copied.
                foreach (DataRow drTSHR in tblPrDetail.Rows)
                {
                    DataRow dr = mdmPrDetail.DataTable.Rows.Find(drTSHR["CLIENT_ID"]);
                    DataRow drClient;
                    if (dr == null)
                    {
                        // New rows get ACTIVE 1, user ADMIN and the customer type; the client name
                        // fills both the local and the English name columns.
                        drClient = mdmPrDetail.AddNew();
                        drClient["PR_DETAIL_ID"] = drTSHR["CLIENT_ID"];
                        drClient["PR_DETAIL_NAME"] = drTSHR["CLIENT_NAME"];
                        drClient["PR_DETAIL_NAME_EN"] = drTSHR["CLIENT_NAME"];
                        drClient["ACTIVE"] = 1;
                        drClient["USER_ID"] = "ADMIN";
                        drClient["PR_DETAIL_TYPE_ID"] = PrDetailType.CUSTOMER;
                        drClient["ADDRESS"] = drTSHR["CLIENT_ADDR"];
                        drClient["CONTACT_PERSON"] = drTSHR["CLIENT_REPRE"];
                        drClient["TAX_FILE_NUMBER"] = drTSHR["CLIENT_TAXCODE"];
                        DataRow drGARRERIA = tblPrDetail.Rows.Find(drTSHR["CLIENT_ID"]);
                        if (drGARRERIA != null)
                        {
                            // Example: a client of type T2 gets class T2 when a local class with
                            // that ID exists; otherwise it falls back to the GetValue result.
                            DataRow drDetailClass = mdmDetailClass.DataTable.Rows.Find(drGARRERIA["CLIENT_TYPE_ID"]);
                            if (drDetailClass != null)
                            {
                                drClient["PR_DETAIL_CLASS_ID"] = drDetailClass["PR_DETAIL_CLASS_ID"];
                            }
                            else
                            {
                                drClient["PR_DETAIL_CLASS_ID"] = mdmDetailClass.GetValue("PR_DETAIL_CLASS_ID"); //Lấy ID đầu tiên
                            }
                        }
                        else
                        {
                            drClient["PR_DETAIL_CLASS_ID"] = mdmDetailClass.GetValue("PR_DETAIL_CLASS_ID"); ; //Lấy ID đầu tiên
                        }
                        // Each new client is saved right after it is built, so one failed save is
                        // reported and the loop goes on with the next client.
                        try
                        {
                            mdmPrDetail.UpdateData();
                        }
                        catch (Exception ex)
                        {
                            mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors GetClient for projects: source project types become local job classes, and
        /// active source projects missing by ID become local jobs.
        /// </summary>
        private void GetJob()
        {
            Dm_Job mdmPrDetail = new Dm_Job(mGARRERIAMain, string.Empty);
            mdmPrDetail.DataTable.PrimaryKey = new DataColumn[] { mdmPrDetail.DataTable.Columns["JOB_ID"] };
            Dm_Job_Class mdmDetailClass = new Dm_Job_Class(mGARRERIAMain);
            mdmDetailClass.DataTable.PrimaryKey = new DataColumn[] { mdmDetailClass.DataTable.Columns["JOB_CLASS_ID"] };
            Dm_Unit mdmUnit = new Dm_Unit(mGARRERIAMain);
            //Thiết lập connection TSHR
            using (SqlConnection cnnTSHR = new SqlConnection(mTSHRCnnString))
            {
                cnnTSHR.Open();
                //Tạo PROJECT_TYPE
                SqlDataAdapter adpt = new SqlDataAdapter("SELECT * FROM DM_PROJECT_TYPE", cnnTSHR);
                DataTable tblClientType = new DataTable();
                adpt.Fill(tblClientType);
                tblClientType.PrimaryKey = new DataColumn[] { tblClientType.Columns["PROJECT_TYPE_ID"] };
                //Tạo Projects
                SqlDataAdapter adptClient = new SqlDataAdapter("SELECT * FROM DM_PROJECT WHERE ACTIVE=1", cnnTSHR);
                DataTable tblPrDetail = new DataTable();
                adptClient.Fill(tblPrDetail);
                tblPrDetail.PrimaryKey = new DataColumn[] { tblPrDetail.Columns["PROJECT_ID"] };
                foreach (DataRow drTSHR in tblClientType.Rows)
                {
                    if (mdmDetailClass.DataTable.Rows.Find(drTSHR["PROJECT_TYPE_ID"]) == null)
                    {
                        DataRow dr = mdmDetailClass.AddNew();
                        dr["JOB_CLASS_ID"] = drTSHR["PROJECT_TYPE_ID"];
                        dr["JOB_CLASS_NAME"] = drTSHR["PROJECT_TYPE_NAME"];
                        dr.EndEdit();
                    }
                }
                try
                {
                    mdmDetailClass.UpdateData();
                }
                catch (Exception ex)
                {
                    mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
                // Existing jobs are skipped by ID, just as clients are, so their fields are never
                // refreshed from the source.
                foreach (DataRow drTSHR in tblPrDetail.Rows)
                {
                    DataRow dr = mdmPrDetail.DataTable.Rows.Find(drTSHR["PROJECT_ID"]);
                    DataRow drClient;
                    if (dr == null)
                    {
                        drClient = mdmPrDetail.AddNew();
                        drClient["JOB_ID"] = drTSHR["PROJECT_ID"];
                        drClient["JOB_NAME"] = drTSHR["PROJECT_NAME"];
                        drClient["ACTIVE"] = 1;
                        drClient["USER_ID"] = "ADMIN";
                        // Partner, client, share rate and contract value are copied from the
                        // source row as they stand, with CLIENT_ID going into PR_DETAIL_ID and
                        // CONTRACT_VALUE into JOB_VALUE.
                        drClient["PARTNER_ID"] = drTSHR["PARTNER_ID"];
                        drClient["PR_DETAIL_ID"] = drTSHR["CLIENT_ID"];
                        drClient["SHARE_RATE"] = drTSHR["SHARE_RATE"];
                        drClient["JOB_VALUE"] = drTSHR["CONTRACT_VALUE"];
                        DataRow drGARRERIA = tblPrDetail.Rows.Find(drTSHR["PROJECT_ID"]);
                        if (drGARRERIA != null)
                        {
                            // The project type picks the job class the same way the client type
                            // picks the customer class, falling back to the GetValue result when
                            // no class matches.
                            DataRow drDetailClass = mdmDetailClass.DataTable.Rows.Find(drGARRERIA["PROJECT_TYPE_ID"]);
                            if (drDetailClass != null)
                            {
                                drClient["JOB_CLASS_ID"] = drDetailClass["JOB_CLASS_ID"];
                            }
                            else
                            {
                                drClient["JOB_CLASS_ID"] = mdmDetailClass.GetValue("JOB_CLASS_ID"); //Lấy ID đầu tiên
                            }
                        }
                        else
                        {
                            drClient["JOB_CLASS_ID"] = mdmDetailClass.GetValue("JOB_CLASS_ID"); ; //Lấy ID đầu tiên
                        }
                        // Each job is saved on its own; a failure is reported and the loop
                        // continues with the next project.
                        try
                        {
                            mdmPrDetail.UpdateData();
                        }
                        catch (Exception ex)
                        {
                            mGARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        }
                    }
                }
            }
        }

        private void GetBilling()
        {

        }
    }
}
