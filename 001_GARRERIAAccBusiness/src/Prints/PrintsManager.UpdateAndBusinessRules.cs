/*
 * Validates the prints objects held in PrintsObjectList, inserts them as new prints rows, and
 * deletes stored rows by transaction id and key. Update runs CheckBusinessRules first when
 * HasCheckBusinessRules is false. That check covers the period lock, the required ids and, through
 * CheckResultStatus, whether each serial is available for the movement. On a multi-site setup
 * where PRINTS is bound, Update and RemoveAll also write zipped XML copies of the affected rows
 * into the shared mDataLog table and then into DATA_LOG. The two Update overloads mainly differ in
 * whether the loads and inserts run inside a caller's transaction.
 */
using System;
using GARRERIA.Global.Interface;
using GARRERIA.Base.Controls;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global.Utilities;
using GARRERIA.Global.Classes;
using System.Data.Common;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Prints
{
    public partial class PrintsManager
    {
        /// <summary>
        /// Inserts each object in PrintsObjectList whose Seri_Quantity is not zero as a new prints
        /// row, with no caller transaction. An empty list, or one where every quantity is zero,
        /// inserts nothing and raises no error.
        /// </summary>
        public void Update()
        {
            try
            {
                DataSet ds = new DataSet();
                // The always-false filter returns no rows, so the load brings only the column
                // schema of prints. The table then holds just the rows added below, and the insert
                // covers exactly those.
                string sql = "select * from prints where 1=0";

                // Validation runs before any row is built, so a failing rule throws before
                // anything is written. Passing null makes the serial lookups inside
                // CheckResultStatus run outside any transaction.
                if (!HasCheckBusinessRules)
                {
                    CheckBusinessRules(null);
                }
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "prints");
                DataTable table = ds.Tables["prints"];                 

                // Objects are taken in list order, and a zero Seri_Quantity skips the object
                // silently, so the table can end up with fewer rows than the list.
                foreach (PrintsObject psobject in PrintsObjectList)
                {
                    if (psobject.Seri_Quantity != 0)
                    {
                        DataRow r = table.NewRow();                       
                        r["Pr_Key"] = psobject.Pr_Key;
                        // Each row gets a freshly generated key, so calling Update twice with the
                        // same list inserts every row twice rather than updating it.
                        r["PR_KEY_PRINTS"] = Guid.NewGuid();         
                        r["Pr_Key_Detail"] = psobject.Pr_Key_Detail;
                        r["Tran_ID"] = psobject.Tran_Id;
                        r["Tran_Date"] = psobject.Tran_Date;
                        r["Tran_No"] = psobject.Tran_No;
                        r["Warehouse_ID"] = psobject.Warehouse_Id;
                        r["Department_ID"] = psobject.Department_Id;
                        r["EXPORT_TYPE_ID"] = psobject.Export_Type_Id;
                        r["Organization_ID"] = psobject.Organization_Id;
                        r["Employee_ID"] = psobject.Employee_Id;
                        r["Dealer_Id"] = psobject.Dealer_Id;
                        r["Comments"] = psobject.Comments;
                        r["Prints_Id"] = psobject.Prints_Id;
                        r["Batch_Quantity"] = psobject.Batch_Quantity;
                        r["Batch_no"] = psobject.Batch_No;
                        r["Seri_Start"] = psobject.Seri_Start;
                        r["Prints_Serie"] = psobject.Prints_Serie;
                        r["Seri_End"] = psobject.Seri_End;
                        r["Seri_quantity"] = psobject.Seri_Quantity;
                        r["Issue_Receive"] = psobject.Issue_Receive;
                        r["account_id"] = psobject.Account_Id;
                        r["account_id_contra"] = psobject.Account_Id_Contra;
                        r["quantity"] = psobject.Quantity;
                        r["unit_id"] = psobject.Unit_Id;
                        r["unit_price"] = psobject.Unit_Price;
                        r["amount"] = psobject.Amount;
                        r["receipt_date"] = psobject.Receipt_Date;
                        r["serie_no"] = psobject.Serie_No;
                        r["seri_no_old"] = psobject.Seri_No_Old;
                        r["prints_serie_old"] = psobject.Prints_Serie_Old;
                        r["Valid_Date_End"] = psobject.Valid_Date_End;
                        r["Valid_Date_Start"] = psobject.Valid_Date_Start;
                        r["Item_Id"] = psobject.Item_Id;
                        r["Status_Prints"] = psobject.Status_Prints;
                        r["Status_Mail"] = psobject.Status_Mail;
                        r["Status_SMS"] = psobject.Status_SMS;
                        r["Status_Convert"] = psobject.Status_Convert;
                        r["Batch_No_Old"] = psobject.Batch_No_Old;
                        r["Prints_Id_Old"] = psobject.Prints_Id_Old;
                        r["Converter_Name"] = psobject.Converter_Name;
                        r["Convert_Date"] = psobject.Convert_Date;
                        r["VERIFICATION_CODE"] = psobject.VERIFICATION_CODE;                        
                        // A DataRow column cannot hold a C# null, so an empty nullable date is
                        // stored as DBNull.Value.
                        if (psobject.Vat_Tran_Date.HasValue)
                        {
                            r["VAT_TRAN_DATE"] = psobject.Vat_Tran_Date;
                        }
                        else
                        {
                            r["VAT_TRAN_DATE"] = DBNull.Value;
                        }
                        r["Pr_Key_EInvoice"] = psobject.Pr_Key_EInvoice;

                        table.Rows.Add(r);
                    }
                }

                // Change logging applies only when the installation is multi-site and the
                // communicate manager marks PRINTS as bound. Otherwise only the prints insert
                // below runs.
                if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
                {
                    // mDataLog is an instance field that RemoveAll also fills, so it is cleared
                    // here to drop any rows left from an earlier call before this batch is logged.
                    mDataLog.Clear();
                    foreach (DataRow dr in table.Rows)
                    {
                        // The type registered for PRINTS is created empty and then filled from the
                        // new row. Its IdValue comes from the column named by tb.IdField.
                        ClassInfo tb = (ClassInfo)Registrator.Hash["PRINTS"];
                        object ob = Activator.CreateInstance(tb.Type);
                        // Rows are logged only when PRINTS is also a visible field. Otherwise the
                        // loop adds nothing, and the DATA_LOG insert below receives an empty
                        // table.
                        if (GARRERIAMain.CommunicateManager.IsVisibleField("PRINTS"))
                        {
                            ((IHead)ob).DataState = DataState.NEW;
                            ((IHead)ob).IdValue = dr[tb.IdField];
                            dr.CopyObjectFromDataRow(ob);
                            DataRow newr = mDataLog.NewRow();
                            newr["TABLE_NAME"] = "PRINTS";
                            newr["LOG_TIME"] = DateTime.Now;
                            // The object is serialized to XML and zipped, so a whole row fits in
                            // the single OBJECT_VALUE column.
                            newr["OBJECT_VALUE"] = Functions.Zip(ob.ToXml());
                            newr["IS_UPLOAD"] = 0;
                            newr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                            // A child site stores an empty IS_DOWNLOAD. Any other site stores one
                            // character per workstation: with 3 workstations this is "000" when
                            // PRINTS is a name or primary-key field, and "111" otherwise.
                            if (GARRERIAMain.IsChildSite)
                            {
                                newr["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string tempstring = string.Empty;
                                // Convert.ToInt32 turns a null system variable into 0, which
                                // leaves tempstring empty. A non-numeric value throws, and the
                                // catch below wraps that as a GARRERIAException.
                                int intvalue = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                                {
                                    for (int i = 0; i < intvalue; i++)
                                    {
                                        tempstring = tempstring + "0";
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < intvalue; i++)
                                    {
                                        tempstring = tempstring + "1";
                                    }
                                }
                                newr["IS_DOWNLOAD"] = tempstring;
                            }
                            newr.EndEdit();
                            mDataLog.Rows.Add(newr);
                        }
                    }
                    // The log rows are inserted before the prints rows. The two inserts are
                    // separate calls with no shared transaction.
                    GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, UpdateBehavior.Standard);
                                        
                }

                // Inserts the rows added to table. AcceptChanges then marks them unchanged, so the
                // DataSet no longer reports them as pending.
                GARRERIAMain.DbMain.UpdateDataSet(ds, "prints", GARRERIAMain.DbMain.CreateInsertCommand("prints", table, ""), null, null, UpdateBehavior.Standard);
                ds.AcceptChanges();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ftsex)
            { throw ftsex; }
            catch (Exception ex)
            { throw new GARRERIA.Base.Systems.GARRERIAException(ex); }
        }

        /// <summary>
        /// Follows the same build, log and insert steps as Update(), but passes tran to the rule
        /// checks, the schema load and both inserts. This lets a caller commit or roll back the log
        /// and prints rows together with its own work. When tran is null, the schema load falls
        /// back to the non-transactional overload, while null is still passed to the checks and
        /// both updates.
        /// </summary>
        public void Update(DbTransaction tran)
        {
            try
            {
                DataSet ds = new DataSet();
                string sql = "select * from prints where 1=0";

                if (!HasCheckBusinessRules)
                {
                    CheckBusinessRules(tran);
                }
                // Choosing the overload by tran means a null transaction never reaches the
                // transactional LoadDataSet call.
                if (tran != null)
                {
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "prints", tran);
                }
                else
                {
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "prints");
                }
                DataTable table = ds.Tables["prints"];

                foreach (PrintsObject psobject in PrintsObjectList)
                {
                    if (psobject.Seri_Quantity != 0)
                    {
                        DataRow r = table.NewRow();
                        r["Pr_Key"] = psobject.Pr_Key;
                        r["PR_KEY_PRINTS"] = Guid.NewGuid();
                        r["Pr_Key_Detail"] = psobject.Pr_Key_Detail;
                        r["Tran_ID"] = psobject.Tran_Id;
                        r["Tran_Date"] = psobject.Tran_Date;
                        r["Tran_No"] = psobject.Tran_No;
                        r["Warehouse_ID"] = psobject.Warehouse_Id;
                        r["Department_ID"] = psobject.Department_Id;
                        r["EXPORT_TYPE_ID"] = psobject.Export_Type_Id;
                        r["Organization_ID"] = psobject.Organization_Id;
                        r["Employee_ID"] = psobject.Employee_Id;
                        r["Dealer_Id"] = psobject.Dealer_Id;
                        r["Comments"] = psobject.Comments;
                        r["Prints_Id"] = psobject.Prints_Id;
                        r["Batch_Quantity"] = psobject.Batch_Quantity;
                        r["Batch_no"] = psobject.Batch_No;
                        r["Seri_Start"] = psobject.Seri_Start;
                        r["Prints_Serie"] = psobject.Prints_Serie;
                        r["Seri_End"] = psobject.Seri_End;
                        r["Seri_quantity"] = psobject.Seri_Quantity;
                        r["Issue_Receive"] = psobject.Issue_Receive;
                        r["account_id"] = psobject.Account_Id;
                        r["account_id_contra"] = psobject.Account_Id_Contra;
                        r["quantity"] = psobject.Quantity;
                        r["unit_id"] = psobject.Unit_Id;
                        r["unit_price"] = psobject.Unit_Price;
                        r["amount"] = psobject.Amount;
                        r["receipt_date"] = psobject.Receipt_Date;
                        // The column name's casing differs from Update()'s "serie_no". DataRow
                        // lookup by name falls back to a case-insensitive match, so both spellings
                        // reach the same column.
                        r["Serie_No"] = psobject.Serie_No;
                        r["seri_no_old"] = psobject.Seri_No_Old;
                        r["prints_serie_old"] = psobject.Prints_Serie_Old;
                        r["Valid_Date_End"] = psobject.Valid_Date_End;
                        r["Valid_Date_Start"] = psobject.Valid_Date_Start;
                        r["Item_Id"] = psobject.Item_Id;
                        r["Status_Prints"] = psobject.Status_Prints;
                        r["Status_Mail"] = psobject.Status_Mail;
                        r["Status_SMS"] = psobject.Status_SMS;
                        r["Status_Convert"] = psobject.Status_Convert;
                        r["Batch_No_Old"] = psobject.Batch_No_Old;
                        r["Prints_Id_Old"] = psobject.Prints_Id_Old;
                        r["Converter_Name"] = psobject.Converter_Name;
                        r["Convert_Date"] = psobject.Convert_Date;
                        r["VERIFICATION_CODE"] = psobject.VERIFICATION_CODE;                        
                        if (psobject.Vat_Tran_Date.HasValue)
                        {
                            r["VAT_TRAN_DATE"] = psobject.Vat_Tran_Date;
                        }
                        else
                        {
                            r["VAT_TRAN_DATE"] = DBNull.Value;
                        }
                        r["Pr_Key_EInvoice"] = psobject.Pr_Key_EInvoice;

                        table.Rows.Add(r);
                    }
                }

                // Applies the same logging rules as in Update(): bound and visible PRINTS, with
                // IS_DOWNLOAD built from the workstation count.
                if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
                {
                    mDataLog.Clear();
                    foreach (DataRow dr in table.Rows)
                    {
                        ClassInfo tb = (ClassInfo)Registrator.Hash["PRINTS"];
                        object ob = Activator.CreateInstance(tb.Type);
                        if (GARRERIAMain.CommunicateManager.IsVisibleField("PRINTS"))
                        {
                            ((IHead)ob).DataState = DataState.NEW;
                            ((IHead)ob).IdValue = dr[tb.IdField];
                            dr.CopyObjectFromDataRow(ob);
                            DataRow newr = mDataLog.NewRow();
                            newr["TABLE_NAME"] = "PRINTS";
                            newr["LOG_TIME"] = DateTime.Now;
                            newr["OBJECT_VALUE"] = Functions.Zip(ob.ToXml());
                            newr["IS_UPLOAD"] = 0;
                            newr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                            if (GARRERIAMain.IsChildSite)
                            {
                                newr["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string tempstring = string.Empty;
                                int intvalue = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                                {
                                    for (int i = 0; i < intvalue; i++)
                                    {
                                        tempstring = tempstring + "0";
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < intvalue; i++)
                                    {
                                        tempstring = tempstring + "1";
                                    }
                                }
                                newr["IS_DOWNLOAD"] = tempstring;
                            }
                            newr.EndEdit();
                            mDataLog.Rows.Add(newr);
                        }
                    }
                    // Unlike Update(), the log insert here and the prints insert below both run on
                    // tran, so they commit or roll back with the caller's transaction.
                    GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);

                }
                GARRERIAMain.DbMain.UpdateDataSet(ds, "prints", GARRERIAMain.DbMain.CreateInsertCommand("prints", table, ""), null, null, tran);
                ds.AcceptChanges();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ftsex)
            { throw ftsex; }
            catch (Exception ex)
            { throw new GARRERIA.Base.Systems.GARRERIAException(ex); }
        }

        /// <summary>
        /// Validates every row before saving: period lock, warehouse and prints id present, then
        /// serial availability. Throws GARRERIAException on the first failing row; i is that row's
        /// zero-based index and is passed to the exception.
        /// </summary>
        public void CheckBusinessRules(DbTransaction tran)
        {
            int i = 0;
            // Starting from fresh random keys makes the first object's Pr_Key and Pr_Key_Detail
            // compare as different, so its start serial is checked.
            Guid currentkey = Guid.NewGuid();
            Guid currentkeydetail = Guid.NewGuid();
            string currentpridtran = string.Empty;
            // The empty id and the day before DayStartOfFirstYear are the starting "previous"
            // values, so the first object normally triggers the lock check.
            DateTime currentdatetran = GARRERIAMain.DayStartOfFirstYear.AddDays(-1);
            bool isnphap = false;
            foreach (PrintsObject psobject in PrintsObjectList)
            {
                // The period lock is checked only when Tran_Id or Tran_Date changes from the
                // previous object, so a run of objects sharing both is checked once. When
                // mCheckLock is false, the lock is never checked.
                if (currentpridtran != psobject.Tran_Id || DateTime.Compare(currentdatetran, psobject.Tran_Date) != 0)
                {
                    if(mCheckLock)
                    {
                    GARRERIAMain.Sys_Lock.CheckLock(psobject.Tran_Id, psobject.Tran_Date);
                }
                }
                //Kiem tra tinh hop le cua kho
                if (string.IsNullOrEmpty(psobject.Warehouse_Id))
                {
                    // The missing-warehouse check comes before the prints id check, so an object
                    // lacking both reports the warehouse.
                    throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_PRINTS_WAREHOUSE_ID", "WAREHOUSE", "WAREHOUSE_ID", i);
                }

                if (string.IsNullOrEmpty(psobject.Prints_Id))
                {
                    throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_PRINTS_ID", "DM_PRINTS", "PRINTS_ID", i);
                }
                // Looks up the mapping row for the logged-in user's organization by key; Rows.Find
                // throws if the loaded table has no primary key. If the object's warehouse equals
                // any of the seven warehouse columns, isnphap is set, and the serial checks call
                // the CheckResultStatus overload that takes the flag. When no mapping row is
                // found, the flag is left as it was.
                DataRow rs = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
                if (rs != null)
                {
                    if (psobject.Warehouse_Id == rs["REGISTRY_WAREHOUSE_ID"].ToString())
                    {
                        isnphap = true;
                    }
                    else if (psobject.Warehouse_Id == rs["USE_WAREHOUSE_ID"].ToString())
                    {
                        isnphap = true;
                    }
                    else if (psobject.Warehouse_Id == rs["RELEASE_WAREHOUSE_ID"].ToString())
                    {
                        isnphap = true;
                    }
                    else if (psobject.Warehouse_Id == rs["CANCEL_WAREHOUSE_ID"].ToString())
                    {
                        isnphap = true;
                    }
                    else if (psobject.Warehouse_Id == rs["DELETE_WAREHOUSE_ID"].ToString())
                    {
                        isnphap = true;
                    }
                    else if (psobject.Warehouse_Id == rs["LOSS_WAREHOUSE_ID"].ToString())
                    {
                        isnphap = true;
                    }
                    else if (psobject.Warehouse_Id == rs["HUY_WAREHOUSE_ID"].ToString())
                    {
                        isnphap = true;
                    }
                }

                //Kiem tra tinh hop le cua So that bat dau va so that ket thuc
                if (psobject.Export_Type_Id != ExportType.HUYDOI)
                {
                    // Reached only when the export type is not HUYDOI. PRINTS_XDL receipts fall
                    // into this empty branch, and export types XACTHUC, HUY, XOA and MAT fall into
                    // the next one, so their serials are not checked.
                    if (psobject.Tran_Id == "PRINTS_XDL" && psobject.Issue_Receive == IssueReceive.RECEIVE)
                    {
                    }
                    else
                    {
                        if (psobject.Export_Type_Id == ExportType.XACTHUC || psobject.Export_Type_Id == ExportType.HUY || psobject.Export_Type_Id == ExportType.XOA || psobject.Export_Type_Id == ExportType.MAT)
                        {
                        }
                        else
                        {
                            // For a range, the start serial is checked only when Pr_Key or
                            // Pr_Key_Detail differs from the previous object, while the end serial
                            // is checked for every object. Example: object A (key K, detail D,
                            // serials 1 to 50) followed by B (same K and D, serials 51 to 100)
                            // checks 1 and 50 for A, but only 100 for B.
                            if (psobject.Seri_End != psobject.Seri_Start)
                            {
                                if (psobject.Pr_Key != currentkey || psobject.Pr_Key_Detail != currentkeydetail)
                                {
                                    if (isnphap)
                                    {
                                        CheckResultStatus(psobject, psobject.Seri_Start, tran, isnphap);
                                    }
                                    else
                                    {
                                        CheckResultStatus(psobject, psobject.Seri_Start, tran);
                                    }
    }
                                if (isnphap)
                                {
                                    CheckResultStatus(psobject, psobject.Seri_End, tran, isnphap);
                                }
                                else
                                {
                                    CheckResultStatus(psobject, psobject.Seri_End, tran);
                                }
                            }
                            else
                            {
                                // A single-serial object is checked once, except in PRINTS_RECEIPT
                                // transactions, which skip the check.
                                if (psobject.Tran_Id != "PRINTS_RECEIPT")
                                {
                                    if (isnphap)
                                    {
                                        CheckResultStatus(psobject, psobject.Seri_Start, tran, isnphap);
                                    }
                                    else
                                    {
                                        CheckResultStatus(psobject, psobject.Seri_Start, tran);
                                    }
                                }
                            }
                        }
                    }
                }
                // The previous-object values are updated only after all checks, so the next object
                // compares against this one.
                i = i + 1;
                currentpridtran = psobject.Tran_Id;
                currentdatetran = psobject.Tran_Date;
                currentkey = psobject.Pr_Key;
                currentkeydetail = psobject.Pr_Key_Detail;
            }
        }

        /// <summary>
        /// Looks up serial seri twice, once with the object's Tran_Date and once without, and
        /// throws when the results do not fit the movement. On ISSUE, element 0 of both results
        /// must be true; on any other movement, both must be false. If element 0 of either result
        /// is null, nothing is checked.
        /// </summary>
        public void CheckResultStatus(PrintsObject printsobject, int seri, DbTransaction tran)
        {
            // The active organizations are loaded once and cached in mDmOrganization for later
            // calls on this instance.
            if (mDmOrganization==null)
            {
                mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            object[] isexitsserieno = null;
            object[] isexitsserieno_status = null;
            // When the CHECK_INV_WAREHOUSE_BY_ORG system variable is true, both lookups also get
            // the independent parent of the object's organization, found in the cached table.
            // Otherwise that argument is left out. The cast throws if the variable does not hold a
            // bool.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CHECK_INV_WAREHOUSE_BY_ORG"))
            {  
                isexitsserieno = IsExistSerieNoByBatch(GARRERIA.Base.Business.Dm_Organization.GetIndependantParentOrganization(mDmOrganization,printsobject.Organization_Id), 
                    printsobject.Warehouse_Id, printsobject.Employee_Id, printsobject.Prints_Id, printsobject.Prints_Serie, seri, printsobject.Tran_Date, printsobject.Pr_Key, printsobject.Pr_Key_Detail, tran);
                isexitsserieno_status = IsExistSerieNoByBatch(GARRERIA.Base.Business.Dm_Organization.GetIndependantParentOrganization(mDmOrganization,printsobject.Organization_Id), 
                    printsobject.Warehouse_Id, printsobject.Employee_Id, printsobject.Prints_Id, printsobject.Prints_Serie, seri,
                    printsobject.Pr_Key, printsobject.Pr_Key_Detail, tran);
            }
            else
            {
                isexitsserieno = IsExistSerieNoByBatch(printsobject.Warehouse_Id, printsobject.Employee_Id, printsobject.Prints_Id, printsobject.Prints_Serie, seri, printsobject.Tran_Date, printsobject.Pr_Key, printsobject.Pr_Key_Detail, tran);
                isexitsserieno_status = IsExistSerieNoByBatch(printsobject.Warehouse_Id, printsobject.Employee_Id, printsobject.Prints_Id, printsobject.Prints_Serie, seri, printsobject.Pr_Key, printsobject.Pr_Key_Detail, tran);
            }

            if (isexitsserieno[0] != null && isexitsserieno_status[0] != null)
            {
                if (printsobject.Issue_Receive == IssueReceive.ISSUE)
                {
                    // An issue fails when either lookup reports false. For SU_DUNG, the position
                    // check decides instead and throws only when element 1 of its result is set.
                    // Any other export type throws at once with the dated lookup's array.
                    if (!(bool)isexitsserieno[0] || !(bool)isexitsserieno_status[0])
                    {
                        if (printsobject.Export_Type_Id == ExportType.SU_DUNG)
                        {
                            object[] pass_checkposition = CheckPosotionCurrentPrints(printsobject.Prints_Id, printsobject.Prints_Serie, seri, printsobject.Pr_Key, printsobject.Pr_Key, printsobject.Tran_Id, tran);
                            if (pass_checkposition[1] != null)
                            {                                
                                throw new GARRERIA.Base.Systems.GARRERIAException("MSG_PRINTS_SERIE_NO_IS_USED {7} TRANSACTION_ID {2} TRANSACTION_NO {3} TRANSACTION_DATE {4} STATUS {8}", pass_checkposition);
                            }
                        }
                        else
                        {
                            throw new GARRERIA.Base.Systems.GARRERIAException("MSG_INVALID_NOT_EXIST_SERIE  {1}", isexitsserieno);
                        }
                    }
                }
                else
                {
                    // The dated lookup is tested before the undated one, so when both report true
                    // the message carries the dated lookup's array.
                    if ((bool)isexitsserieno[0])
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException("MSG_INVALID_EXIST_SERIE  {1} IN_WAREHOUSE {2}", isexitsserieno);
                    }
                    if ((bool)isexitsserieno_status[0])
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException("MSG_INVALID_EXIST_SERIE  {1} IN_WAREHOUSE {2}", isexitsserieno_status);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every prints row with the given transaction id and key, with no transaction. On
        /// a multi-site setup where PRINTS is bound, the keys of those rows are read before the
        /// delete, since they are gone afterwards. Their log entries are written only after the
        /// delete has run without throwing.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key)
        {
            string strsql;
            DbCommand cmdDel;
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
            {
                // One PRINTS_KEY is logged for every matching row that is
                // deleted.
                strsql = "select PR_KEY_PRINTS from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
                DbCommand mCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "tran_id", System.Data.DbType.String, tran_id);
                GARRERIAMain.DbMain.AddInParameter(mCommand, "pr_key", System.Data.DbType.Guid, pr_key);
                // Only PR_KEY_PRINTS is selected, because a delete entry needs nothing but the row
                // key.
                DataTable TheTable = GARRERIAMain.DbMain.LoadDataTable(mCommand, "PRINTS");
                mDataLog.Clear();
                foreach (DataRow m in TheTable.Rows)
                {
                    ClassInfo tb = (ClassInfo)Registrator.Hash["PRINTS"];
                    object ob = Activator.CreateInstance(tb.Type);
                    bool isdelete = false;
                    // A delete entry is built only when PRINTS is a required field. The object
                    // then carries just DataState.DELETE and the row key, not the other column
                    // values.
                    if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
                    {
                        isdelete = true;
                        ((IHead)ob).DataState = DataState.DELETE;
                        ((IHead)ob).IdValue = m["PR_KEY_PRINTS"];
                    }
                    if (isdelete)
                    {
                        DataRow newr = mDataLog.NewRow();
                        newr["TABLE_NAME"] = "PRINTS";
                        newr["LOG_TIME"] = DateTime.Now;
                        newr["OBJECT_VALUE"] = Functions.Zip(ob.ToXml());
                        newr["IS_UPLOAD"] = 0;
                        newr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        // IS_DOWNLOAD follows the same rule as in Update: empty on a child site,
                        // otherwise NUMBER_WORKSTATION copies of "0" or "1".
                        if (GARRERIAMain.IsChildSite)
                        {
                            newr["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string tempstring = string.Empty;
                            int intvalue = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") || GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
                            {
                                for (int i = 0; i < intvalue; i++)
                                {
                                    tempstring = tempstring + "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < intvalue; i++)
                                {
                                    tempstring = tempstring + "1";
                                }
                            }
                            newr["IS_DOWNLOAD"] = tempstring;
                        }
                        newr.EndEdit();
                        mDataLog.Rows.Add(newr);
                    }                    
                }
            }            
            // The delete runs whether or not any rows were logged. With no matching rows, it
            // removes nothing.
            strsql = "delete from PRINTS where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + GARRERIAMain.BuildParameterName("pr_key");
            cmdDel = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmdDel, "tran_id", System.Data.DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmdDel, "pr_key", System.Data.DbType.Guid, pr_key);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmdDel);             
            // The log insert waits until after the delete, so entries are written only for a
            // delete that ran. Clearing mDataLog afterwards leaves it empty for the next call.
            if (GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
            {
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, UpdateBehavior.Standard);
                mDataLog.Clear();
            }
        }
    }
}
