/*
 * Builds a printable fixed-asset report on the TransactionOutput base from an AssetManager whose
 * ObjectList holds the asset header (index 0) and its detail rows (index 1). The constructor
 * copies the detail table into a new DataSet as the report's data member, then lets the base set
 * parameters. Each parameter name from GetPrarameterList is resolved by GetParameter into a
 * string. Company values come from system variables, asset values from the first header row, and
 * detail values from the first detail row with LOCKED = 0, falling back to the first detail row
 * when none is unlocked. Lookup names and date labels come from the shared TableManager and
 * MsgManager.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Asset;

namespace GARRERIA.AccUI.Asset
{
    using Asset = GARRERIA.AccBusiness.Asset.Asset;

    /// <summary>
    /// Report form for one asset; every value it prints assumes the manager's header table has at
    /// least one row.
    /// </summary>
    public class rpt_asset : TransactionOutput
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer-only constructor; without a manager, SetDataSource and GetParameter have
        /// nothing to read.
        /// </summary>
        public rpt_asset()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
        /// <summary>
        /// Registers the report in the given container so it is disposed with it.
        /// </summary>
        public rpt_asset(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);			
            InitializeComponent();

        }
        /// <summary>
        /// Runtime constructor: the base receives the detail table's name, no third argument, the
        /// report file name and the blank count, and the manager must already hold the header at
        /// ObjectList[0] and the detail at ObjectList[1].
        /// </summary>
        public rpt_asset(GARRERIAMain ftsmain, AssetManager manager,string filename,int numberblank)
            : base(ftsmain, manager, null, ((Asset_Detail)manager.ObjectList[1]).TableName,filename, numberblank)
        {
            // Components are created first, then the data source is built, and only after that are
            // parameters set.
            InitializeComponent();
            this.SetDataSource();
            this.SetParameter();
        }
        /// <summary>
        /// Replaces whatever DataSet the base set up with a new one holding a single table,
        /// rpt_Asset, filled with a copy of every detail row.
        /// </summary>
        public override void SetDataSource()
        {
            // Base setup runs first so the assignments below are the ones left in place.
            base.SetDataSource();
            base.DataSet = new DataSet();
            DataTable tbl = ((Asset_Detail)base.ManagerBase.ObjectList[1]).DataTable;
            // Clone copies only the schema, so the rows are copied one by one below and the source
            // table is never bound to the report.
            DataTable dt = tbl.Clone();
            dt.TableName = "rpt_Asset";
            // TRAN_NO, COMMENT and PURCHASE_DATE are added as string columns after the cloned
            // ones; the copied rows carry no values for them.
            dt.Columns.Add("TRAN_NO");
           

            dt.Columns.Add("COMMENT");
            
            dt.Columns.Add("PURCHASE_DATE");
            
            
            base.DataSet.Tables.Add(dt);
            foreach (DataRow row in tbl.Rows)
            {
                DataRow newrow = dt.NewRow();
                // The source ItemArray has three fewer items than the new table has columns, so
                // the copy fills the cloned columns in order and leaves the three added columns at
                // their defaults.
                newrow.ItemArray = (object[])row.ItemArray.Clone();
                dt.Rows.Add(newrow);
            }
            // Marks every copied row as Unchanged so the report table carries no pending changes.
            dt.AcceptChanges();
            base.DataSource = base.DataSet;
            // DataMember must match the TableName set above, or the report binds to nothing.
            base.DataMember = "rpt_Asset";
        }
        /// <summary>
        /// Maps one parameter name to display text, and any name without a case gives an empty
        /// string; both lookups below run on every call, whichever name is asked for.
        /// </summary>
        protected override string GetParameter(string parametername)
        {
            AssetManager manager = (AssetManager)base.ManagerBase;
            // Finds the DM_PR_DETAIL row for the asset's PR_DETAIL_ID; it is used only by
            // OBJECT_USE, which prints empty text when no row is found.
            DataRow rxobjrow = Asset.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            // Current detail rows with LOCKED = 0, in table order; dv[0] below is the first of
            // them, and the cases fall back to detail row 0 when the view is empty.
            DataView dv = new DataView(manager.ObjectList[1].DataTable, "LOCKED = 0", "", DataViewRowState.CurrentRows);

            switch (parametername)
            {
                case "COMPANY_NAME":
                    // Only the address is returned without trimming.
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();

                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();

                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                    
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();

                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();

                case "ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();
                case "ASSET_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["ASSET_ID"].ToString();

                case "ASSET_NO":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["ASSET_NO"].ToString();

                case "DESCRIPTION":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["DESCRIPTION"].ToString();                    

                case "MANU_COUNTRY":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["MANU_COUNTRY"].ToString();

                case "MANU_YEAR":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["MANU_YEAR"].ToString();

                case "COMMENT":
                    // The parameter is COMMENT but the header column read is COMMENTS.
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();
                case "TRAN_NO":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();
                case "PURCHASE_DATE":
                    // The value is cast directly, so PURCHASE_DATE must hold a date here.
                    DateTime rdtmPUR_ASSET_DATE = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["PURCHASE_DATE"];
                    // Unpadded day/month/year, for example 5 March 2021 gives "5/3/2021".
                    return rdtmPUR_ASSET_DATE.Day.ToString() + "/" + rdtmPUR_ASSET_DATE.Month.ToString() + "/" + rdtmPUR_ASSET_DATE.Year.ToString();
                case "OBJECT_USE":
                    if (rxobjrow != null)
                    {
                        return rxobjrow["PR_DETAIL_NAME"].ToString();
                    }
                    return string.Empty;
                case "LIQUID_DATE":
                    // DBNull.ToString() is empty, so a null LIQUID_DATE prints as empty text
                    // instead of failing the cast.
                    if (manager.ObjectList[0].DataTable.Rows[0]["LIQUID_DATE"].ToString() != "")
                    {
                        DateTime rdtm = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["LIQUID_DATE"];
                        // Localized day, month and year labels with a zero-padded day and month,
                        // all lower-cased; 5 March 2021 gives the day label, "05", the month
                        // label, "03", the year label and "2021".
                        return GARRERIAMain.MsgManager.Localize("MSG_DAY").ToLower() + " " + rdtm.Day.ToString().PadLeft(2, '0').ToLower() + " " +
                                GARRERIAMain.MsgManager.Localize("MSG_MONTH").ToLower() + " " + rdtm.Month.ToString().PadLeft(2, '0').ToLower() + " " +
                                GARRERIAMain.MsgManager.Localize("MSG_YEAR").ToLower() + " " + rdtm.Year.ToString().ToLower();
                    }
                    return "";
                case "USE_DATE":
                    if (manager.ObjectList[0].DataTable.Rows[0]["USE_DATE"].ToString() != "")
                    {
                        DateTime rdtmUSE_ASSET_DATE = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["USE_DATE"];
                        // Only the year of USE_DATE is printed.
                        return rdtmUSE_ASSET_DATE.Year.ToString();
                    }
                    return "";

                case "STRING_TRAN_DATE":
                    // Same purchase date as PURCHASE_DATE, laid out like LIQUID_DATE but with the
                    // labels keeping their case.
                    DateTime rdtmPUR_ASSET_DATE1 = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["PURCHASE_DATE"];
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + rdtmPUR_ASSET_DATE1.Day.ToString().PadLeft(2, '0') + " " +
                            GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + rdtmPUR_ASSET_DATE1.Month.ToString().PadLeft(2, '0') + " " +
                            GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + rdtmPUR_ASSET_DATE1.Year.ToString();
                case "FA_CLASS_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["FA_CLASS_ID"].ToString();

                case "FA_CLASS_NAME":
                    // Resolves the class name from the DM_FA_CLASS table held in the manager's
                    // DataSet, keyed by the header's FA_CLASS_ID.
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_CLASS"], "DM_FA_CLASS", ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["FA_CLASS_ID"].ToString());

                case "OBJECT_USE_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString();


                case "FA_STATUS":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_STATUS"], "DM_FA_STATUS", ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["FA_STATUS_ID"].ToString());

                    

                case "FA_ACCOUNT_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["FA_ACCOUNT_ID"].ToString();

                case "DEP_ACCOUNT_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["DEP_ACCOUNT_ID"].ToString();

                case "EXPENSE_ACCOUNT_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["EXPENSE_ACCOUNT_ID"].ToString();

                case "JOB_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["JOB_ID"].ToString();

                case "JOB_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_JOB"], "DM_JOB", ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["JOB_ID"].ToString());

                case "EXPENSE_ID":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["EXPENSE_ID"].ToString();

                case "EXPENSE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_EXPENSE"], "DM_EXPENSE", ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["EXPENSE_ID"].ToString());

                case "FA_SOURCE_NAME":
                    // The source name comes from the first unlocked detail row, or from detail row
                    // 0 when every row is locked.
                    if (dv.Count > 0)
                    {
                        return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_SOURCE"], "DM_FA_SOURCE", dv[0]["FA_SOURCE_ID"].ToString());
                    }
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_SOURCE"], "DM_FA_SOURCE", manager.ObjectList[1].DataTable.Rows[0]["FA_SOURCE_ID"].ToString());

                case "FA_OPERATION_NAME":
                    if (dv.Count > 0)
                    {
                        return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_OPERATION"], "DM_FA_OPERATION", dv[0]["FA_OPERATION_ID"].ToString());
                    }
                    return GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_OPERATION"], "DM_FA_OPERATION", ((Asset_Detail)manager.ObjectList[1]).DataTable.Rows[0]["FA_OPERATION_ID"].ToString());


                case "DEP_LENGTH":
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["DEP_LENGTH"].ToString();
                    

                case "DEP_METHOD":
                    // The localization key is built from the method id, for example id 1 gives
                    // "DEP_METHOD_1".
                    return GARRERIAMain.MsgManager.Localize("DEP_METHOD_" + ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["DEP_METHOD_ID"].ToString());
                    


                case "FA_ID_NAME":
                    // Prints "ASSET_NO - DESCRIPTION" from the header row.
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["ASSET_NO"].ToString() + " - " + ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["DESCRIPTION"].ToString();
                case "FA_CLASS_ID_NAME":
                    // Code and looked-up name joined by " - ", the same pattern as the other
                    // *_ID_NAME cases.
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["FA_CLASS_ID"].ToString() + " - " + GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_CLASS"], "DM_FA_CLASS", ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["FA_CLASS_ID"].ToString());

                case "FA_SOURCE_ID_NAME":
                    if (dv.Count > 0)
                    {
                        return dv[0]["FA_SOURCE_ID"].ToString() + " - " + GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_SOURCE"], "DM_FA_SOURCE", dv[0]["FA_SOURCE_ID"].ToString());
                    }
                    return ((Asset_Detail)manager.ObjectList[1]).DataTable.Rows[0]["FA_SOURCE_ID"].ToString() + " - " + GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_SOURCE"], "DM_FA_SOURCE", ((Asset_Detail)manager.ObjectList[1]).DataTable.Rows[0]["FA_SOURCE_ID"].ToString());

                case "FA_OPERATION_ID_NAME":
                    if (dv.Count > 0)
                    {
                        return dv[0]["FA_OPERATION_ID"].ToString() + " - " + GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_OPERATION"], "DM_FA_OPERATION", dv[0]["FA_OPERATION_ID"].ToString());
                    }
                    return ((Asset_Detail)manager.ObjectList[1]).DataTable.Rows[0]["FA_OPERATION_ID"].ToString() + " - " +
                            GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_FA_OPERATION"], "DM_FA_OPERATION", ((Asset_Detail)manager.ObjectList[1]).DataTable.Rows[0]["FA_OPERATION_ID"].ToString());

                case "OBJECT_USE_ID_NAME":
                    // Unlike the other lookups, no table from the manager's DataSet is passed
                    // here, and the name is fetched through GetNameFieldValue.
                    return ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString() + " - " + GARRERIAMain.TableManager.GetNameFieldValue(null, "DM_PR_DETAIL", ((Asset)manager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                case "END_DATE":
                    DateTime END_DATE;
                    // With an unlocked row, an empty END_DATE prints as empty text; the fallback
                    // row is cast without that check.
                    if (dv.Count > 0)
                    {
                        if (dv[0]["END_DATE"].ToString() != string.Empty)
                        {
                            END_DATE = (DateTime)dv[0]["END_DATE"];
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        END_DATE = (DateTime)((Asset_Detail)manager.ObjectList[1]).DataTable.Rows[0]["END_DATE"];
                    }
                    // Unpadded day/month/year, as for PURCHASE_DATE.
                    return END_DATE.Day.ToString() + "/" + END_DATE.Month.ToString() + "/" + END_DATE.Year.ToString();
                case "VALUE_ORIG":
                    if (dv.Count > 0)
                    {
                        //Trường hợp tăng giảm TSCD
                        if ((decimal)dv[0]["VALUE_PREVIOUS"] > 0)
                        {
                            return ConvertToString(dv[0]["VALUE_PREVIOUS"]);
                        }
                        return ConvertToString(dv[0]["VALUE_ORIG"]);
                    }
                    // With no unlocked detail row nothing is printed, and there is no fallback to
                    // detail row 0 here.
                    return string.Empty;
                case "DEP_VALUE_ORIG":
                    if (dv.Count > 0)
                    {
                        //Trường hợp tăng giảm TSCD
                        if ((decimal)dv[0]["DEP_VALUE_PREVIOUS"] > 0)
                        {
                            return ConvertToString(dv[0]["DEP_VALUE_PREVIOUS"]);
                        }
                        return ConvertToString(dv[0]["DEP_VALUE_ORIG"]);
                    }
                    return string.Empty;
                    
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Lists every parameter name the report asks for; each is answered by GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            
            parameterNames.Add("COMPANY_NAME");
            parameterNames.Add("COMPANY_ADDRESS");
            parameterNames.Add("COMPANY_PHONE");
            parameterNames.Add("COMPANY_FAX");
            parameterNames.Add("COMPANY_TAX_FILE_NUMBER");
            parameterNames.Add("ORGANIZATION_ID");

            parameterNames.Add("ASSET_NO");
            // VAT_TRAN_NO, YEAR_USE, STRING_VAT_TRAN_DATE, PAUSE_USE and REASON_PAUSE have no case
            // in GetParameter, so they resolve to empty through default.
            parameterNames.Add("VAT_TRAN_NO");
            parameterNames.Add("ASSET_ID");
            parameterNames.Add("OBJECT_USE");
            parameterNames.Add("YEAR_USE");
            parameterNames.Add("STRING_TRAN_DATE");
            parameterNames.Add("STRING_VAT_TRAN_DATE");

            parameterNames.Add("PAUSE_USE");
            parameterNames.Add("REASON_PAUSE");
            parameterNames.Add("DESCRIPTION");
            parameterNames.Add("MANU_YEAR");
            parameterNames.Add("MANU_COUNTRY");
            parameterNames.Add("USE_DATE");
            parameterNames.Add("LIQUID_DATE");
            parameterNames.Add("COMMENT");
            parameterNames.Add("PURCHASE_DATE");
            parameterNames.Add("TRAN_NO");
            parameterNames.Add("FA_CLASS_ID");
            parameterNames.Add("FA_CLASS_NAME");

            parameterNames.Add("OBJECT_USE_ID");
            parameterNames.Add("FA_STATUS");
            parameterNames.Add("FA_ACCOUNT_ID");
            parameterNames.Add("DEP_ACCOUNT_ID");
            parameterNames.Add("EXPENSE_ACCOUNT_ID");
            parameterNames.Add("JOB_ID");
            parameterNames.Add("JOB_NAME");
            parameterNames.Add("EXPENSE_ID");
            parameterNames.Add("EXPENSE_NAME");
            parameterNames.Add("FA_SOURCE_NAME");
            parameterNames.Add("FA_OPERATION_NAME");
            parameterNames.Add("DEP_LENGTH");
            parameterNames.Add("DEP_METHOD");

            parameterNames.Add("FA_ID_NAME");
            parameterNames.Add("FA_CLASS_ID_NAME");
            parameterNames.Add("FA_SOURCE_ID_NAME");
            parameterNames.Add("FA_OPERATION_ID_NAME");
            parameterNames.Add("OBJECT_USE_ID_NAME");

            parameterNames.Add("END_DATE");
            parameterNames.Add("VALUE_ORIG");
            parameterNames.Add("DEP_VALUE_ORIG");

            return parameterNames;
        }
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
